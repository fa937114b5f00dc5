using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Opc.Ua.Configuration;
using Opc.Ua.Gds.Server.Hosting;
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
        /// tickets, the opc.tcp transport, the application configuration and its certificate
        /// manager registered; settings come from appsettings.json and the command line.
        /// </summary>
        public static HostApplicationBuilder CreateBuilder(string[] args)
        {
            HostApplicationBuilder builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder(
                new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
            IServiceCollection services = builder.Services;

            services.TryAddSingleton<ITelemetryContext>(
                provider => new TelemetryContext(provider.GetRequiredService<ILoggerFactory>()));
            IConfiguration settings = builder.Configuration;
            services.AddOpcUaGdsServer(settings.GetSection("Gds"))
                .AddJsonApplicationsDatabase(settings["ApplicationsDatabase"]!)
                .AddOnboardingTickets(settings["Onboarding:TicketTrustedStore"]!, settings["Onboarding:TicketIssuerStore"])
                .AddOpcTcpTransport();
            // Not yet: AddDeviceRegistrar (its extensions are not in 006's build yet) and
            // AddDeviceRegistrarPushEnrollments, which needs the registrar's services.

            services.TryAddSingleton(provider =>
                CreateApplicationConfigurationAsync(provider, CancellationToken.None).GetAwaiter().GetResult());
            services.TryAddSingleton(provider => provider.GetRequiredService<ApplicationConfiguration>().CertificateManager!);
            return builder;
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

            if (!await instance.CheckApplicationInstanceCertificatesAsync(true, ct: ct).ConfigureAwait(false))
            {
                throw ServiceResultException.ConfigurationError("The application certificate is not valid.");
            }
            return configuration;
        }
    }
}
