/*
 * Exercises server configuration push on two hosts. The first test connects as a certificate user
 * mapped to SecurityAdmin and has the server create a signing request. It signs that request with
 * a test authority the client trusts, pushes and applies the result, and opens a fresh session to
 * see the new server certificate. It then writes a one-entry trust list over the original session
 * and reads it back through the certificate manager. The second test builds a device host by hand
 * from the server builder, gives its installer a certificate for the device's existing key, and
 * checks that the next session's endpoint carries it. Each test stops its host in a finally block,
 * so a failed assertion still releases the listener.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using Opc.Ua.Gds.Server.Onboarding;

namespace Opc.Ua.Host.Tests
{
    /// <summary>
    /// Server configuration push to a host built with the server's builder: the type clients
    /// reach the ServerConfiguration by its standard ids, and new channels present the
    /// certificate that was installed.
    /// </summary>
    public sealed partial class GdsServerHostTests
    {
        /// <summary>
        /// The session opened first stays open across the push: a second session checks the new
        /// certificate, and the first one then writes the trust list.
        /// </summary>
        [Fact]
        public async Task SecurityAdminPushesACertificateNewChannelsPresentAndATrustList()
        {
            using X509Certificate2 admin = CreateUserCertificate("CN=Admin");
            using IHost host = await StartWithAdminAsync(admin, Namespaces.OpcUa, "SecurityAdmin");
            try
            {
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                await using (session)
                {
                    // The ServerConfiguration object is addressed by a numeric id in namespace 0
                    // instead of being found by browsing.
                    var configuration = new ServerConfigurationTypeClient(session, new NodeId(12637u), TelemetryContext.Null);
                    NodeId group = ObjectIds.ServerConfiguration_CertificateGroups_DefaultApplicationGroup;
                    NodeId type = ObjectTypeIds.RsaSha256ApplicationCertificateType;
                    // A harmless first method call that throws here if the SecurityAdmin user
                    // cannot reach the object's methods, before any state is changed.
                    await configuration.GetRejectedListAsync();

                    // An authority of the test signs the server's request; the client trusts it.
                    using RSA authorityKey = RSA.Create(2048);
                    // The authority is a self-signed CA: the basic constraints mark it as a
                    // certificate authority with no path length limit.
                    var authorityRequest = new CertificateRequest("CN=Push Authority", authorityKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    authorityRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                    // The subject key identifier lets the issued certificate's authority key
                    // identifier, added below, point back to this authority.
                    authorityRequest.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(authorityRequest.PublicKey, false));
                    using X509Certificate2 authority = authorityRequest.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
                    // The authority goes into the client's trusted store, so the second session
                    // can validate the chain of the server certificate once it has been pushed.
                    WriteCertificate(Path.Combine("client", "trusted"), authority);
                    // The empty subject name asks for the server's current subject, and true asks
                    // for a new key; the 32 random bytes are the nonce for generating that key.
                    ByteString csr = await configuration.CreateSigningRequestAsync(group, type, string.Empty, true, ByteString.From(RandomNumberGenerator.GetBytes(32)));
                    // UnsafeLoadCertificateExtensions carries the extensions from the server's
                    // request into the certificate; the default load options would drop them.
                    CertificateRequest request = CertificateRequest.LoadSigningRequest(
                        csr.ToArray(), HashAlgorithmName.SHA256, CertificateRequestLoadOptions.UnsafeLoadCertificateExtensions, RSASignaturePadding.Pkcs1);
                    // The key identifier of the authority is included, and its issuer and serial
                    // are not.
                    request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(authority, true, false));
                    using X509Certificate2 issued = request.Create(authority, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(90), RandomNumberGenerator.GetBytes(16));

                    // No private key is sent, because the server generated the key itself. The
                    // issuer list holds the authority, and the true result says ApplyChanges is
                    // needed.
                    Assert.True(await configuration.UpdateCertificateAsync(group, type, ByteString.From(issued.RawData), [ByteString.From(authority.RawData)], string.Empty, default));
                    // Only after ApplyChanges do new channels present the updated certificate; the
                    // session already open keeps its channel.
                    await configuration.ApplyChangesAsync();

                    // The client secures a channel only with the certificate its endpoint names, so
                    // the new session proves that its channel presents the pushed certificate.
                    ISession renewed = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                    await using (renewed)
                    {
                        // The raw DER bytes are compared, so any difference in the presented
                        // certificate fails the test.
                        Assert.Equal(issued.RawData, renewed.ConfiguredEndpoint.Description.ServerCertificate.ToArray());
                        await renewed.CloseAsync(5000, true);
                    }

                    // The trust list, written on the channel opened before the push.
                    using X509Certificate2 peer = CreateUserCertificate("CN=Peer");
                    // The trust list of the default group is addressed by a numeric id as well.
                    // OpenAsync returns a handle that the Write and CloseAndUpdate calls below
                    // must use.
                    var trustList = new TrustListTypeClient(session, new NodeId(12642u), TelemetryContext.Null);
                    uint handle = await trustList.OpenAsync(6);
                    // Only the TrustedCertificates bit is set, so the write names just that list,
                    // holding the one peer certificate. It is binary-encoded with the session's
                    // message context.
                    await trustList.WriteAsync(handle, ByteString.From(BinaryEncoder.EncodeObject(
                        new TrustListDataType { SpecifiedLists = (uint)TrustListMasks.TrustedCertificates, TrustedCertificates = [ByteString.From(peer.RawData)] },
                        session.MessageContext)));
                    // CloseAndUpdate returning true means the new list waits for ApplyChanges,
                    // just as the certificate update did.
                    Assert.True(await trustList.CloseAndUpdateAsync(handle));
                    await configuration.ApplyChangesAsync();
                    using TrustListData peers = await host.Services.GetRequiredService<ICertificateManager>().ReadTrustListAsync(TrustListIdentifier.Peers, TrustListMasks.TrustedCertificates);
                    Assert.Equal(peer.Thumbprint, Assert.Single(peers.TrustedCertificates).Thumbprint);
                    await session.CloseAsync(5000, true);
                }
            }
            finally
            {
                await host.StopAsync();
            }
        }

        /// <summary>
        /// Builds the host directly with the server builder and the onboarding extensions, not the
        /// program's host, so the device installer can be called in-process.
        /// </summary>
        [Fact]
        public async Task CertificateTheDeviceInstallerActivatesIsPresentedByNewChannels()
        {
            const string uri = "urn:localhost:device";
            var device = new ApplicationInstance(TelemetryContext.Null) { ApplicationName = "Device", ApplicationType = ApplicationType.Server };
            // The device's PKI lives under the test root's "device" folder, apart from the
            // client's and the GDS server's folders.
            ApplicationConfiguration configuration = device.CreateApplicationConfiguration(uri, Path.Combine(m_root, "device"));
            configuration.SecurityConfiguration.AutoAcceptUntrustedCertificates = true;
            // Port 0 lets the system pick a free port. Both None and Basic256Sha256 SignAndEncrypt
            // endpoints are offered.
            configuration.ServerConfiguration = new ServerConfiguration
            {
                BaseAddresses = ["opc.tcp://localhost:0"],
                SecurityPolicies =
                [
                    new ServerSecurityPolicy { SecurityMode = MessageSecurityMode.None, SecurityPolicyUri = SecurityPolicies.None },
                    new ServerSecurityPolicy { SecurityMode = MessageSecurityMode.SignAndEncrypt, SecurityPolicyUri = SecurityPolicies.Basic256Sha256 }
                ]
            };
            // The device's application certificate, and with it the key reused below, must exist
            // before the host starts.
            Assert.True(await device.CheckApplicationInstanceCertificatesAsync(true));
            HostApplicationBuilder builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder();
            builder.Services.AddSingleton<ITelemetryContext>(TelemetryContext.Null);
            builder.Services.AddSingleton(configuration);
            // The certificate manager is registered as the same instance the configuration holds,
            // so the installer and the server share it.
            builder.Services.AddSingleton(configuration.CertificateManager!);
            builder.Services.AddSingleton<ISecretStore>(new DirectorySecretStore(Path.Combine(m_root, "device", "secrets")));
            builder.Services.AddFileSystemOnboardingTicketStore(Path.Combine(m_root, "device", "tickets.json"));
            builder.Services.AddFileSystemProvisionableDeviceRegistrarStore(Path.Combine(m_root, "device", "registrars.json"));
            builder.Services.AddOpcUaServer()
                .AddOnboardingTickets(Path.Combine(m_root, "device", "tickets", "trusted"))
                .AddProvisionableDeviceSecurity("device", uri, new ProvisionableDeviceSecurityInstallerOptions
                {
                    ApplicationCertificate = configuration.SecurityConfiguration.ApplicationCertificate,
                    DeviceIdentityStorePath = Path.Combine(m_root, "device", "identity"),
                    DeviceIdentityStoreType = CertificateStoreType.Directory,
                    CertificateGroupId = ObjectIds.ServerConfiguration_CertificateGroups_DefaultApplicationGroup
                })
                .AddProvisionableDeviceRuntime(true, [])
                .AddOpcTcpTransport();
            using IHost host = builder.Build();
            await host.StartAsync();
            try
            {
                // A certificate of the device's own key, as its registrar would issue it.
                NodeId type = configuration.SecurityConfiguration.ApplicationCertificate.CertificateType;
                X509Certificate2 issued;
                // The current certificate's private key is reused, so the issued certificate
                // matches a key the server already holds.
                using (CertificateEntry current = configuration.CertificateManager!.AcquireApplicationCertificateByType(type)!)
                using (RSA key = current.Certificate.GetRSAPrivateKey()!)
                {
                    var request = new CertificateRequest("CN=Device", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    var names = new SubjectAlternativeNameBuilder();
                    // The subject alternative name carries the application URI, which matches the
                    // uri the device was configured with.
                    names.AddUri(new Uri(uri));
                    request.CertificateExtensions.Add(names.Build());
                    issued = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
                }
                using (issued)
                {
                    // The credentials hold the certificate, no issuer chain, and a trust list with
                    // every list specified whose trusted entries are only the issued certificate.
                    await host.Services.GetRequiredService<IProvisionableDeviceSecurityInstaller>().InstallAsync(new ProvisionableDeviceCredentials(
                        ByteString.From(issued.RawData), [], new TrustListDataType { SpecifiedLists = (uint)TrustListMasks.All, TrustedCertificates = [ByteString.From(issued.RawData)] }));

                    // The session is anonymous. The assertion that follows shows that the
                    // installed certificate, not the one created at startup, is presented.
                    ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256);
                    await using (session)
                    {
                        Assert.Equal(issued.RawData, session.ConfiguredEndpoint.Description.ServerCertificate.ToArray());
                        await session.CloseAsync(5000, true);
                    }
                }
            }
            finally
            {
                await host.StopAsync();
            }
        }
    }
}
