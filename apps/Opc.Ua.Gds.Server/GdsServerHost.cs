using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Opc.Ua.Configuration;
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
        /// Creates the host builder with the server, its opc.tcp transport and the application
        /// configuration registered; settings come from appsettings.json and the command line.
        /// </summary>
        public static HostApplicationBuilder CreateBuilder(string[] args)
        {
            HostApplicationBuilder builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder(
                new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
            IServiceCollection services = builder.Services;
            string contentRoot = builder.Environment.ContentRootPath;

            services.TryAddSingleton<ITelemetryContext>(
                provider => new TelemetryContext(provider.GetRequiredService<ILoggerFactory>()));
            services.AddOpcUaServer(builder.Configuration.GetSection("OpcUa")).AddOpcTcpTransport();

            // GDS parts (006), to be added once 006 builds:
            //   AddOpcUaGdsServer, AddJsonApplicationsDatabase, AddDeviceRegistrar,
            //   AddOnboardingTickets, AddDeviceRegistrarPushEnrollments.

            services.TryAddSingleton(provider =>
                CreateApplicationConfigurationAsync(provider, contentRoot, CancellationToken.None).GetAwaiter().GetResult());
            return builder;
        }

        /// <summary>
        /// Creates the server's application configuration from the settings the configuration
        /// features hold, and checks (or creates) its application certificate.
        /// </summary>
        private static async Task<ApplicationConfiguration> CreateApplicationConfigurationAsync(
            IServiceProvider provider,
            string contentRoot,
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
                Path.GetFullPath(application.PkiRoot ?? "pki", contentRoot));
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
