using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Server.Hosting;

namespace Opc.Ua.Gds.Server.Host
{
    /// <summary>
    /// The GDS server program: a host whose server is built with the server's own builder, with
    /// its settings read from appsettings.json beside the program.
    /// </summary>
    public static class GdsServerHost
    {
        /// <summary>
        /// Creates the host builder with the GDS server, its applications database, onboarding
        /// tickets and identities, the device registrar with its push enrollments, the opc.tcp
        /// transport, the application configuration and its certificate manager registered;
        /// settings come from appsettings.json and the command line.
        /// </summary>
        public static HostApplicationBuilder CreateBuilder(string[] args)
        {
            HostApplicationBuilder builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder(
                new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
            IServiceCollection services = builder.Services;
            // The stack's log messages take their tagged values (application URIs, addresses)
            // from the extended logger, which writes them as given unless redaction is enabled.
            builder.Logging.EnableEnrichment();
            services.Configure<LoggerRedactionOptions>(options => options.ApplyDiscriminator = false);

            services.TryAddSingleton<ITelemetryContext>(
                provider => new TelemetryContext(provider.GetRequiredService<ILoggerFactory>()));
            IConfiguration settings = builder.Configuration;
            DeviceRegistrarOptions registrar = settings.GetSection("DeviceRegistrar").Get<DeviceRegistrarOptions>() ?? new DeviceRegistrarOptions();
            var secrets = new DirectorySecretStore(settings["Onboarding:SecretStore"]!);
            services.AddSingleton<ISecretStore>(secrets);
            services.AddFileSystemOnboardingTicketStore(settings["Onboarding:TicketStore"]!);
            services.AddOpcUaGdsServer(settings.GetSection("Gds"))
                .AddJsonApplicationsDatabase(settings["ApplicationsDatabase"]!)
                .AddOnboardingTickets(settings["Onboarding:TicketTrustedStore"]!, settings["Onboarding:TicketIssuerStore"])
                .AddOnboardingIdentities(settings["Onboarding:IdentityTrustedStore"]!, settings["Onboarding:IdentityIssuerStore"])
                .AddSecretStoreCertificateRequestIssuanceStore(secrets, "issuance")
                .AddDeviceRegistrarPushEnrollments(
                    "enrollments",
                    new ExpandedNodeId(Objects.Directory_CertificateGroups_DefaultApplicationGroup, Namespaces.OpcUaGds),
                    Opc.Ua.ObjectTypeIds.RsaSha256ApplicationCertificateType)
                .AddDeviceRegistrar(providers =>
                {
                    providers.AddHostedFileSystemDeviceRegistrarLifecycle(settings["Onboarding:RegistrarLifecycle"]);
                    providers.AddFileSystemDeviceRegistrarPushWorkStore(settings["Onboarding:PushWork"]!);
                    IServiceProvider? pushServices = null;
                    providers.AddDeviceRegistrarPushConnections(
                        provider => CreatePushConfiguration(pushServices = provider),
                        (device, ct) => SelectPushTargetAsync(pushServices!, device, ct));
                    providers.AddDeviceRegistrarPush();
                    providers.AddHostedDeviceRegistrarAuditing();
                    providers.AddSingleton(provider => new DeviceRegistrarProductPolicy(
                        registrar,
                        provider.GetRequiredService<IApplicationsDatabase>(),
                        provider.GetRequiredService<IDeviceRegistrarCertificateLifecycle>()));
                    providers.AddSingleton<IDeviceRegistrarOnboardingPolicy>(provider => provider.GetRequiredService<DeviceRegistrarProductPolicy>());
                    providers.AddSingleton<IDeviceRegistrarManagerProvider>(provider => provider.GetRequiredService<DeviceRegistrarProductPolicy>());
                    providers.AddSingleton<IDeviceRegistrarApplicationAuthorization>(provider => provider.GetRequiredService<DeviceRegistrarProductPolicy>());
                })
                .AddOpcTcpTransport();

            services.TryAddSingleton(provider =>
                CreateApplicationConfigurationAsync(provider, CancellationToken.None).GetAwaiter().GetResult());
            services.TryAddSingleton(provider => provider.GetRequiredService<ApplicationConfiguration>().CertificateManager!);
            return builder;
        }

        /// <summary>
        /// The client configuration of pushes to devices: the server's own, except that a device's
        /// certificate must be trusted, never accepted untrusted.
        /// </summary>
        private static ApplicationConfiguration CreatePushConfiguration(IServiceProvider provider)
        {
            ApplicationConfiguration server = provider.GetRequiredService<ApplicationConfiguration>();
            var security = (SecurityConfiguration)server.SecurityConfiguration.Clone();
            security.AutoAcceptUntrustedCertificates = false;
            return new ApplicationConfiguration(server) { SecurityConfiguration = security };
        }

        /// <summary>
        /// A device registered for pushes is reached, encrypted, at its first discovery URL as the
        /// application it was registered as, with the server certificate its endpoint names; the
        /// registrar signs in with its application certificate, as a user the device's rules can
        /// admit. Its nodes are those every provisionable device has.
        /// </summary>
        private static async ValueTask<DeviceRegistrarPushTarget> SelectPushTargetAsync(
            IServiceProvider provider,
            ApplicationDescription device,
            CancellationToken ct)
        {
            var endpoint = new ConfiguredEndpoint(null, new EndpointDescription
            {
                EndpointUrl = device.DiscoveryUrls[0],
                SecurityMode = MessageSecurityMode.SignAndEncrypt,
                SecurityPolicyUri = SecurityPolicies.Basic256Sha256,
                Server = device
            });
            // Opening a channel asks the device for its endpoint first (the session of the push
            // takes the endpoint as it is given); the device's certificate is checked on the way.
            ApplicationConfiguration configuration = CreatePushConfiguration(provider);
            using (ITransportChannel channel = await new DefaultSessionFactory(provider.GetRequiredService<ITelemetryContext>())
                .CreateChannelAsync(configuration, null, endpoint, true, false, ct).ConfigureAwait(false))
            {
                await channel.CloseAsync(ct).ConfigureAwait(false);
            }
            using CertificateEntry registrar = configuration.CertificateManager!.AcquireApplicationCertificateByType(
                Opc.Ua.ObjectTypeIds.RsaSha256ApplicationCertificateType) ??
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "The registrar has no RSA application certificate.");
            // The identity signs with a copy of the certificate, so the entry is released here.
            return new DeviceRegistrarPushTarget(
                endpoint,
                new UserIdentity(new X509Certificate2(registrar.Certificate.AsX509Certificate2())),
                29878u, // ProvisionableDevice
                29879u, // ProvisionableDevice/IsSingleton
                12637u, // ServerConfiguration
                Opc.Ua.ObjectIds.ServerConfiguration_CertificateGroups_DefaultApplicationGroup,
                Opc.Ua.ObjectTypeIds.RsaSha256ApplicationCertificateType,
                12642u); // ServerConfiguration/CertificateGroups/DefaultApplicationGroup/TrustList
        }

        /// <summary>
        /// Creates the server's application configuration from the settings the configuration
        /// features hold, and checks (or creates) its application certificate.
        /// </summary>
        private static async Task<ApplicationConfiguration> CreateApplicationConfigurationAsync(
            IServiceProvider provider,
            CancellationToken ct)
        {
            var application = new OpcUaApplicationOptions();
            IOpcUaApplicationConfigurationFeature[] features =
                [.. provider.GetServices<IOpcUaApplicationConfigurationFeature>()];
            foreach (IOpcUaApplicationConfigurationFeature feature in features)
            {
                feature.ApplyDefaults(application);
            }

            var instance = new ApplicationInstance(provider.GetRequiredService<ITelemetryContext>())
            {
                ApplicationName = application.ApplicationName,
                ApplicationType = ApplicationType.Server
            };
            ApplicationConfiguration configuration = instance.CreateApplicationConfiguration(
                application.ApplicationUri!,
                application.PkiRoot ?? "pki");
            configuration.ProductUri = application.ProductUri ?? configuration.ProductUri;
            SecurityConfiguration security = configuration.SecurityConfiguration;
            security.ApplicationCertificate.SubjectName = application.SubjectName ?? security.ApplicationCertificate.SubjectName;
            security.AutoAcceptUntrustedCertificates = application.AutoAcceptUntrustedCertificates ?? false;
            security.RejectSHA1SignedCertificates = application.RejectSHA1SignedCertificates ?? true;
            security.MinimumCertificateKeySize = application.MinimumCertificateKeySize ?? security.MinimumCertificateKeySize;

            var builder = new ApplicationConfigurationBuilder(configuration);
            foreach (IOpcUaApplicationConfigurationFeature feature in features)
            {
                feature.Configure(builder);
            }

            // Gds:AuditingEnabled switches the server's audit events on.
            configuration.ServerConfiguration!.AuditingEnabled =
                provider.GetRequiredService<IConfiguration>().GetValue<bool>("Gds:AuditingEnabled");

            if (!await instance.CheckApplicationInstanceCertificatesAsync(true, ct: ct).ConfigureAwait(false))
            {
                throw ServiceResultException.ConfigurationError("The application certificate is not valid.");
            }
            return configuration;
        }
    }
}
