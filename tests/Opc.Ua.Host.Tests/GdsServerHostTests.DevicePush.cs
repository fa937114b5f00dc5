/*
 * Covers push onboarding. The GDS host acts as registrar and trusts a manufacturer authority. A
 * second host acts as the device's server, holding its IDevID and the manufacturer's ticket. The
 * admin calls RegisterDeviceEndpoint with the device's discovery URL. The test then polls the
 * registrar's device lifecycle until the device has a DCA certificate. After that it checks four
 * things: who issued the certificate, the device's security stage, the device's peer trust list,
 * and what a new channel to the device presents. StartDeviceAsync lays down the trust stores, the
 * configuration and the ticket before starting the device host.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;
using ISession = Opc.Ua.Client.ISession;
using StandardServer = Opc.Ua.Server.StandardServer;

namespace Opc.Ua.Host.Tests
{
    public sealed partial class GdsServerHostTests
    {
        [Fact]
        public async Task DeviceRegisteredThroughItsEndpointGetsItsCertificateAndTrustListByThePush()
        {
            // The device's server presents its IDevID, issued by the manufacturer whose ticket it
            // holds; it trusts the GDS and lets the GDS's certificate administer its security.
            const string deviceUri = "urn:localhost:device:push";
            using X509Certificate2 manufacturer = DefaultCertificateFactory.Instance.CreateCertificateAuthority("CN=Example Manufacturer", 2048).AsX509Certificate2();
            using X509Certificate2 idevid = CreateIdentity(manufacturer, deviceUri);
            using X509Certificate2 admin = CreateUserCertificate("CN=Admin");
            using IHost host = await StartRegistrarAsync(manufacturer, admin);
            // Stays null until the device host has been built and started, so finally only stops a
            // device that exists.
            IHost? device = null;
            try
            {
                // The GDS's own configuration; its RSA-SHA256 application certificate is what the
                // device trusts and maps to SecurityAdmin.
                ApplicationConfiguration gds = host.Services.GetRequiredService<ApplicationConfiguration>();
                using CertificateEntry gdsCertificate = gds.CertificateManager!.AcquireApplicationCertificateByType(ObjectTypeIds.RsaSha256ApplicationCertificateType)!;
                // The group's trust list names the GDS, so the device still admits the registrar
                // once it holds that list.
                WriteCertificate(Path.Combine("CA", "DefaultApplicationGroup", "trusted"), gdsCertificate.Certificate.AsX509Certificate2());
                // The ticket comes from the registrar's own writer with the manufacturer as
                // signer, as in the pull test.
                string ticket = WriteTicket(host, manufacturer, deviceUri);
                // The device is started before registration so its endpoint can be reached when
                // the registrar contacts it.
                device = await StartDeviceAsync(deviceUri, idevid, manufacturer, gdsCertificate.Certificate.AsX509Certificate2(), ticket);
                // The device's actual endpoint URL is read from its first listener and sent as the
                // discovery URL.
                Uri deviceUrl = device.Services.GetRequiredService<StandardServer>().TransportListeners[0].EndpointUrl;

                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                await using (session)
                {
                    // The registrar object and its method are found by browse name under Objects.
                    NodeId registrarId = await FindChildAsync(session, ObjectIds.ObjectsFolder, "DeviceRegistrar");
                    CallMethodResult result = await CallAsync(session, registrarId, await FindChildAsync(session, registrarId, "RegisterDeviceEndpoint"),
                        Variant.FromStructure(new ApplicationDescription
                        {
                            ApplicationUri = deviceUri,
                            ApplicationType = ApplicationType.Server,
                            ApplicationName = new LocalizedText("Device"),
                            DiscoveryUrls = [deviceUrl.ToString()]
                        }));
                    // Good only confirms the call; the certificate arrives later, which is why the
                    // loop below polls.
                    Assert.Equal(StatusCodes.Good, result.StatusCode);
                }

                // The push ends once the device's channels present the certificate the GDS issued
                // for it from the DefaultApplicationGroup; the device trusts the group's authority.
                IDeviceRegistrarCertificateLifecycle devices = host.Services.GetRequiredService<IDeviceRegistrarCertificateLifecycle>();
                DeviceRegistrarDevice? registered = null;
                // Polls at most 120 times, 500 ms apart, about a minute in all. It stops as soon
                // as a record exists with a non-empty DCA certificate.
                for (int ii = 0; ii < 120 && (registered == null || registered.DcaCertificate.IsEmpty); ii++)
                {
                    await Task.Delay(500);
                    registered = await devices.FindDeviceAsync(deviceUri);
                }
                // If polling ran out without a record, registered is null and this line fails the
                // test.
                Assert.False(registered!.DcaCertificate.IsEmpty);
                using X509Certificate2 issued = X509CertificateLoader.LoadCertificate(registered.DcaCertificate.ToArray());
                // The issued certificate comes from the GDS authority of the
                // DefaultApplicationGroup.
                Assert.Equal("CN=Opc.Ua.Gds.Server DefaultApplicationGroup CA", issued.Issuer);
                // The device itself reports its security as Installed.
                Assert.Equal(ProvisionableDeviceSecurityStage.Installed, await device.Services.GetRequiredService<IProvisionableDeviceSecurity>().GetStageAsync());
                using TrustListData peers = await device.Services.GetRequiredService<ICertificateManager>().ReadTrustListAsync(TrustListIdentifier.Peers, TrustListMasks.All);
                // The pushed trust list reached the device's peer store and contains a certificate
                // whose subject is the issuing authority.
                Assert.Contains(peers.TrustedCertificates, c => c.Subject == issued.Issuer);

                using ITransportChannel channel = await new DefaultSessionFactory(TelemetryContext.Null).CreateChannelAsync(
                    gds, null, new ConfiguredEndpoint(null, new EndpointDescription
                    {
                        EndpointUrl = deviceUrl.ToString(),
                        SecurityMode = MessageSecurityMode.SignAndEncrypt,
                        SecurityPolicyUri = SecurityPolicies.Basic256Sha256
                    }), true, false);
                Assert.Equal(issued.RawData, channel.ServerChannelCertificate);
                await channel.CloseAsync(CancellationToken.None);
            }
            finally
            {
                // The device host is stopped and disposed here because it is not under a using;
                // the GDS host is disposed by its using declaration.
                if (device != null)
                {
                    await device.StopAsync();
                    device.Dispose();
                }
                await host.StopAsync();
            }
        }

        /// <summary>
        /// A device server built with the provisionable device's security and runtime; its
        /// application certificate is its IDevID until the registrar pushes another.
        /// </summary>
        private async Task<IHost> StartDeviceAsync(string deviceUri, X509Certificate2 idevid, X509Certificate2 manufacturer, X509Certificate2 gds, string ticket)
        {
            // Every device file lives under the test root's "device" folder; WriteCertificate
            // paths are relative to that root.
            string root = Path.Combine(m_root, "device");
            // The GDS certificate goes into both the application and user trust stores: the device
            // must accept the GDS's channels and its certificate as a user identity.
            WriteCertificate(Path.Combine("device", "pki", "trusted"), gds);
            WriteCertificate(Path.Combine("device", "pki", "user", "trusted"), gds);
            // The manufacturer authority goes into the issuer store so the IDevID's chain can be
            // built.
            WriteCertificate(Path.Combine("device", "pki", "issuer"), manufacturer);
            // The manufacturer certificate in "tickets" is the folder handed to
            // AddOnboardingTickets, so the device can check its ticket's signer.
            WriteCertificate(Path.Combine("device", "tickets"), manufacturer);
            var instance = new ApplicationInstance(TelemetryContext.Null) { ApplicationName = "Device", ApplicationType = ApplicationType.Server };
            ApplicationConfiguration configuration = instance.CreateApplicationConfiguration(deviceUri, Path.Combine(root, "pki"));
            // The application certificate identifier is pointed at the IDevID by subject. The
            // IDevID, with its private key, is added to that identifier's store.
            CertificateIdentifier own = configuration.SecurityConfiguration.ApplicationCertificate;
            own.SubjectName = idevid.Subject;
            using (ICertificateStore store = own.OpenStore(TelemetryContext.Null)!)
            {
                await store.AddAsync(Certificate.From(idevid));
            }
            // It offers no None endpoint; the registrar still asks for its endpoints unsecured.
            new ApplicationConfigurationBuilder(configuration)
                .SetMaxByteStringLength(4 * 1024 * 1024)
                .AsServer(["opc.tcp://localhost:0"])
                .AddSignAndEncryptPolicies()
                .AddUserTokenPolicy(UserTokenType.Anonymous)
                .AddUserTokenPolicy(UserTokenType.Certificate)
                .SetDiagnosticsEnabled(false);
            // The check has to pass with the IDevID in place before the host is built.
            Assert.True(await instance.CheckApplicationInstanceCertificatesAsync(true));

            // DisableDefaults keeps default configuration sources out of the device host, so only
            // the services registered here apply.
            HostApplicationBuilder builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { DisableDefaults = true });
            IServiceCollection services = builder.Services;
            services.AddSingleton<ITelemetryContext>(TelemetryContext.Null);
            services.AddSingleton(configuration);
            services.AddSingleton(configuration.CertificateManager!);
            // Secrets, the ticket store and the registrar store are separate files under the
            // device folder.
            services.AddSingleton<ISecretStore>(new DirectorySecretStore(Path.Combine(root, "secrets")));
            services.AddFileSystemOnboardingTicketStore(Path.Combine(root, "tickets.json"));
            services.AddFileSystemProvisionableDeviceRegistrarStore(Path.Combine(root, "registrars.json"));
            // Any certificate user is authenticated; the GDS's certificate administers security.
            services.Configure<RoleConfigurationOptions>(options =>
            {
                // Any authenticated user gets AuthenticatedUser; SecurityAdmin is matched only by
                // the thumbprint of the GDS certificate.
                options.Roles.Add(new RoleDefinitionOptions { Name = "AuthenticatedUser", Identities = { new RoleIdentityMappingOptions { CriteriaType = IdentityCriteriaType.AuthenticatedUser } } });
                options.Roles.Add(new RoleDefinitionOptions { Name = "SecurityAdmin", Identities = { new RoleIdentityMappingOptions { CriteriaType = IdentityCriteriaType.Thumbprint, Criteria = gds.Thumbprint } } });
            });
            // Ticket checks, provisionable security for the DefaultApplicationGroup, the runtime
            // and the TCP transport are added to one server.
            services.AddOpcUaServer()
                .AddOnboardingTickets(Path.Combine(root, "tickets"))
                .AddProvisionableDeviceSecurity("device", deviceUri, new ProvisionableDeviceSecurityInstallerOptions
                {
                    ApplicationCertificate = own,
                    DeviceIdentityStorePath = Path.Combine(root, "pki", "identity"),
                    DeviceIdentityStoreType = CertificateStoreType.Directory,
                    CertificateGroupId = ObjectIds.ServerConfiguration_CertificateGroups_DefaultApplicationGroup
                })
                .AddProvisionableDeviceRuntime(false, ["ticket"])
                .AddOpcTcpTransport();
            IHost device = builder.Build();
            // The ticket is stored after the build but before StartAsync, so it is already present
            // when the runtime starts.
            await device.Services.GetRequiredService<ITicketStore>().AddAsync(
                "ticket", Encoding.UTF8.GetBytes(ticket), new TicketMetadata(TicketKind.DeviceIdentity, "Example Manufacturer", "Example Device", deviceUri, deviceUri));
            await device.StartAsync();
            return device;
        }
    }
}
