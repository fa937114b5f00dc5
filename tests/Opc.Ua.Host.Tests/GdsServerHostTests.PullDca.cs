/*
 * Covers pull onboarding. The admin registers the manufacturer's ticket through the registrar's
 * Administration object. The device then connects over a channel secured with its IDevID and runs
 * PullDcaWorkflow. DeviceCredentials activates the selected identity, builds a certificate signing
 * request over a key it keeps, and installs the issued certificate. The workflow reuses the open
 * session. The file also holds the helpers both registrar tests share: host start, ticket writing,
 * certificate stores, device configuration and IDevID creation.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using Opc.Ua.Gds.Client;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;
using StandardServer = Opc.Ua.Server.StandardServer;

namespace Opc.Ua.Host.Tests
{
    public sealed partial class GdsServerHostTests
    {
        [Fact]
        public async Task DeviceWithARegisteredTicketJoinsThroughPullDcaAndGetsItsCertificateFromTheGds()
        {
            // The manufacturer's authority signs the device's ticket and issues its IDevID; the
            // registrar trusts it for tickets and identities, and CN=Admin administers it.
            const string device = "urn:localhost:device:1";
            using X509Certificate2 manufacturer = DefaultCertificateFactory.Instance.CreateCertificateAuthority("CN=Example Manufacturer", 2048).AsX509Certificate2();
            using X509Certificate2 idevid = CreateIdentity(manufacturer, device);
            using X509Certificate2 admin = CreateUserCertificate("CN=Admin");
            using IHost host = await StartRegistrarAsync(manufacturer, admin);
            try
            {
                string ticket = WriteTicket(host, manufacturer, device);
                // Declared outside the admin session because the device's registrar description
                // needs it after that session closes.
                NodeId registrarId;
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                await using (session)
                {
                    registrarId = await FindChildAsync(session, ObjectIds.ObjectsFolder, "DeviceRegistrar");
                    var administration = new DeviceRegistrarAdminTypeClient(
                        session, await FindChildAsync(session, registrarId, "Administration"), TelemetryContext.Null);
                    // One status per ticket, so a single accepted ticket gives [Good].
                    Assert.Equal([StatusCodes.Good], (await administration.RegisterTicketsAsync([ticket])).ToArray());
                    // The admin session is closed, with a 5000 ms timeout and deletion of
                    // subscriptions, before the device joins.
                    await session.CloseAsync(5000, true);
                }

                // The device joins over a channel secured with its IDevID, as the program does.
                Uri url = host.Services.GetRequiredService<StandardServer>().TransportListeners[0].EndpointUrl;
                // The device configuration starts with the IDevID as its application certificate.
                var providers = new DeviceCredentials(CreateDeviceConfiguration(device, idevid), idevid);
                // UpdateBeforeConnect fetches the server's endpoints first, so only the URL, mode
                // and policy are given here.
                await using ManagedSession deviceSession = await ManagedSession.ConnectAsync(
                    new DefaultSessionFactory(TelemetryContext.Null),
                    providers.Configuration,
                    new ConfiguredEndpoint(null, new EndpointDescription
                    {
                        EndpointUrl = url.ToString(),
                        SecurityMode = MessageSecurityMode.SignAndEncrypt,
                        SecurityPolicyUri = SecurityPolicies.Basic256Sha256
                    }) { UpdateBeforeConnect = true });
                // The Directory node is resolved in the device session's namespace table, since
                // namespace indexes belong to the session.
                var registrar = new PullDcaRegistrar(
                    url, registrarId, ExpandedNodeId.ToNodeId(Opc.Ua.Gds.ObjectIds.Directory, deviceSession.NamespaceUris));
                // The default group ID is built in the GDS namespace, then mapped to the index
                // this session uses.
                var group = ExpandedNodeId.ToNodeId(
                    new ExpandedNodeId(Opc.Ua.Gds.Objects.Directory_CertificateGroups_DefaultApplicationGroup, Opc.Ua.Gds.Namespaces.OpcUaGds),
                    deviceSession.NamespaceUris);
                // The session factory ignores both arguments and returns the open session. The
                // same DeviceCredentials serves as identity provider and as credential provider.
                var workflow = new PullDcaWorkflow(
                    new PullDcaOptions { Registrars = [registrar] },
                    (_, _) => new ValueTask<ManagedSession>(deviceSession),
                    providers,
                    providers,
                    TelemetryContext.Null);

                // The offer holds only the IDevID's DER; the profile asks for an RSA-SHA256
                // application certificate from the default group.
                PullDcaResult result = await workflow.RunAsync(
                    registrar,
                    new PullDcaRequest(
                        new PullDcaIdentityOffer([idevid.RawData], [], []),
                        new PullDcaCertificateProfile(group, Opc.Ua.ObjectTypeIds.RsaSha256ApplicationCertificateType),
                        []));

                // The GDS authority of the default application group issued the certificate and
                // heads the trust list the device received.
                using X509Certificate2 issued = X509CertificateLoader.LoadCertificate(result.DcaCredentials!.Certificate.ToArray());
                using X509Certificate2 authority = X509CertificateLoader.LoadCertificate(result.DcaCredentials.IssuerCertificates[0].ToArray());
                Assert.Equal("CN=Opc.Ua.Gds.Server DefaultApplicationGroup CA", authority.Subject);
                Assert.Equal(authority.Subject, issued.Issuer);
                Assert.Contains(result.DcaCredentials.TrustList!.TrustedCertificates.ToArray(), c => c.Span.SequenceEqual(authority.RawData));
                // The device session's channel now presents the issued certificate instead of the
                // IDevID.
                Assert.Equal(issued.RawData, deviceSession.TransportChannel.ClientChannelCertificate);
            }
            finally
            {
                await host.StopAsync();
            }
        }

        /// <summary>
        /// Starts the host with the manufacturer trusted for tickets and identities and CN=Admin,
        /// a trusted certificate user, as its RegistrarAdmin.
        /// </summary>
        private Task<IHost> StartRegistrarAsync(X509Certificate2 manufacturer, X509Certificate2 admin)
        {
            // The manufacturer is trusted in "tickets" to check ticket signatures and in the
            // server's issuer store to check IDevID chains.
            WriteCertificate(Path.Combine("tickets", "trusted"), manufacturer);
            WriteCertificate(Path.Combine("server", "issuer"), manufacturer);
            // RegistrarAdmin is defined in the onboarding namespace, not the GDS namespace.
            return StartWithAdminAsync(admin, "http://opcfoundation.org/UA/Onboarding/", "RegistrarAdmin");
        }

        /// <summary>
        /// The manufacturer's ticket for the device of the configured example product.
        /// </summary>
        private static string WriteTicket(IHost host, X509Certificate2 manufacturer, string device)
        {
            // Model "Example Device" at revision "1.0" with the device URI as both serial number
            // and product instance; the manufacturer is also the signing authority.
            return host.Services.GetRequiredService<OnboardingTicketWriter>().Write(
                new DeviceIdentityTicketType
                {
                    ManufacturerName = "Example Manufacturer",
                    ModelName = "Example Device",
                    SoftwareRevision = "1.0",
                    SerialNumber = device,
                    ProductInstanceUri = device,
                    Authorities = [new CertificateAuthorityType { AuthorityCertificate = manufacturer.RawData }]
                },
                Certificate.From(manufacturer));
        }

        private void WriteCertificate(string store, X509Certificate2 certificate)
        {
            // The file is named by thumbprint under "certs", so writing the same certificate twice
            // overwrites one file.
            Directory.CreateDirectory(Path.Combine(m_root, store, "certs"));
            File.WriteAllBytes(Path.Combine(m_root, store, "certs", certificate.Thumbprint + ".der"), certificate.RawData);
        }

        private ApplicationConfiguration CreateDeviceConfiguration(string applicationUri, X509Certificate2 identity)
        {
            // The device's side is a client whose files sit under the "device" folder of the test
            // root.
            var device = new ApplicationInstance(TelemetryContext.Null) { ApplicationName = "Device", ApplicationType = ApplicationType.Client };
            ApplicationConfiguration configuration = device.CreateApplicationConfiguration(applicationUri, Path.Combine(m_root, "device"));
            // Untrusted server certificates are accepted, so the device connects without the GDS's
            // certificate in its trust store.
            configuration.SecurityConfiguration.AutoAcceptUntrustedCertificates = true;
            // The default application certificate is replaced by the IDevID alone.
            configuration.SecurityConfiguration.ApplicationCertificates = [new CertificateIdentifier(Certificate.From(identity))];
            return configuration;
        }

        /// <summary>
        /// Issues an IDevID under the given authority, carrying the application URI and "localhost"
        /// as subject alternative names. The key usage extension is marked critical.
        /// </summary>
        private static X509Certificate2 CreateIdentity(X509Certificate2 issuer, string applicationUri)
        {
            using RSA key = RSA.Create(2048);
            var request = new CertificateRequest("CN=Device 1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddUri(new Uri(applicationUri));
            // A device's server is reached at this host.
            names.AddDnsName("localhost");
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509KeyUsageExtension(
                X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment, true));
            using X509Certificate2 certificate = request.Create(issuer, DateTimeOffset.UtcNow.AddHours(-1), DateTimeOffset.UtcNow.AddDays(30), [1, 2, 3, 4]);
            // The subject's key is attached so the IDevID can secure channels.
            return certificate.CopyWithPrivateKey(key);
        }

        /// <summary>
        /// The device's own side of the join: it secures its channels with the identity the
        /// registrar selected, requests its certificate over a key it keeps, and installs what the
        /// GDS issued as its application certificate.
        /// </summary>
        private sealed class DeviceCredentials(ApplicationConfiguration configuration, X509Certificate2 identity) : IPullDcaIdentityProvider, IPullDcaCredentialProvider
        {
            /// <summary>
            /// Set by CreateSigningRequestAsync and used by InstallAsync, so a request must come
            /// before installation; each new request replaces the key.
            /// </summary>
            private RSA? m_key;

            public ApplicationConfiguration Configuration { get; } = configuration;

            public ValueTask ActivateAsync(ByteString selected, CancellationToken ct)
            {
                // Fails unless the registrar selected exactly the one identity offered.
                Assert.Equal(identity.RawData, selected.ToArray());
                // The selected identity becomes the device's only application certificate.
                Configuration.SecurityConfiguration.ApplicationCertificates = [new CertificateIdentifier(Certificate.From(identity))];
                return ValueTask.CompletedTask;
            }

            public ValueTask<ByteString> CreateSigningRequestAsync(NodeId applicationId, PullDcaCertificateProfile profile, CancellationToken ct)
            {
                // A fresh 2048-bit key per request, kept in m_key, so the installed certificate
                // pairs with the key its request was signed with.
                m_key = RSA.Create(2048);
                var request = new CertificateRequest("CN=Device 1", m_key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var names = new SubjectAlternativeNameBuilder();
                // The request carries the configuration's application URI, which is the device
                // URI.
                names.AddUri(new Uri(Configuration.ApplicationUri));
                request.CertificateExtensions.Add(names.Build());
                // The request is returned as its DER encoding.
                return new ValueTask<ByteString>(request.CreateSigningRequest().ToByteString());
            }

            public ValueTask InstallAsync(NodeId applicationId, PullDcaCredentials credentials, CancellationToken ct)
            {
                using X509Certificate2 issued = X509CertificateLoader.LoadCertificate(credentials.Certificate.ToArray());
                // The issued certificate is joined with the kept key and becomes the only
                // application certificate, replacing the IDevID.
                Configuration.SecurityConfiguration.ApplicationCertificates =
                    [new CertificateIdentifier(Certificate.From(issued.CopyWithPrivateKey(m_key!)))];
                return ValueTask.CompletedTask;
            }
        }
    }
}
