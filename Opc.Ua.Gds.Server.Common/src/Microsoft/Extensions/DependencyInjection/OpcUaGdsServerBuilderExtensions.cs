using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Opc.Ua;
using Opc.Ua.Gds.Server;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Gds.Server.Database.Linq;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Adds a GDS server to a host.
/// </summary>
public static class OpcUaGdsServerBuilderExtensions
{
    /// <summary>
    /// Adds an OPC UA server that runs the GDS, with its settings bound from a configuration
    /// section, and returns the builder that GDS features register into. The section holds the
    /// server settings as well, so it takes the place of <c>AddOpcUaServer</c>.
    /// </summary>
    public static IGdsServerBuilder AddOpcUaGdsServer(
        this IServiceCollection services,
        IConfiguration configuration)
    {
        ArgumentNullException.ThrowIfNull(configuration);
        IGdsServerBuilder builder = services.AddOpcUaGdsServer();
        Microsoft.Extensions.Configuration.Binder.SourceGeneration.ServerBuilderExtensions.Bind(
            services.AddOptions<GdsServerOptions>(),
            configuration);
        // The section's roles map the identities of sessions to the server's roles.
        Microsoft.Extensions.Configuration.Binder.SourceGeneration.BindingExtensions.Bind(
            services.AddOptions<RoleConfigurationOptions>(),
            configuration);
        return builder;
    }

    /// <summary>
    /// Adds an OPC UA server that runs the GDS and returns the builder that GDS features
    /// register into. An applications database must be registered, for example with
    /// <see cref="AddJsonApplicationsDatabase"/>.
    /// </summary>
    public static IGdsServerBuilder AddOpcUaGdsServer(
        this IServiceCollection services,
        Action<GdsServerOptions>? configure = null)
    {
        ArgumentNullException.ThrowIfNull(services);
        OptionsBuilder<GdsServerOptions> options = services.AddOptions<GdsServerOptions>();
        if (configure != null)
        {
            options.Configure(configure);
        }

        IOpcUaServerBuilder server = services.AddOpcUaServer();
        services.AddOptions<OpcUaServerOptions>()
            .Configure<IOptions<GdsServerOptions>>((target, gds) => gds.Value.ApplyTo(target));
        services.TryAddSingleton(provider => new ApplicationsNodeManagerFactory(
            provider.GetRequiredService<IApplicationsDatabase>(),
            provider.GetRequiredService<IOptions<GdsServerOptions>>().Value,
            provider.GetService<ICertificateRequestIssuanceStore>(),
            provider.GetService<GdsDeviceRegistrarRegistration>()?.Authorization,
            provider.GetService<SecretStoreDeviceRegistrarPushEnrollmentProvider>()));
        // The GDS node manager joins first; a registrar of the GDS joins beside it.
        server.AddNodeManagers((provider, _) =>
        {
            ApplicationsNodeManagerFactory gds = provider.GetRequiredService<ApplicationsNodeManagerFactory>();
            GdsDeviceRegistrarRegistration? registrar = provider.GetService<GdsDeviceRegistrarRegistration>();
            return registrar == null ? [gds] : [gds, registrar.Factory];
        });
        services.AddSingleton<IServerPreStartupTask, GdsServerPreStartupTasks>();
        return new GdsServerBuilder(server);
    }

    /// <summary>
    /// Keeps the applications of the GDS in a JSON file.
    /// </summary>
    public static IGdsServerBuilder AddJsonApplicationsDatabase(this IGdsServerBuilder builder, string fileName)
    {
        ArgumentNullException.ThrowIfNull(builder);
        if (string.IsNullOrWhiteSpace(fileName))
        {
            throw new ArgumentException("A database file name is required.", nameof(fileName));
        }
        builder.Services.TryAddSingleton<IApplicationsDatabase>(_ => JsonApplicationsDatabase.Load(fileName));
        return builder;
    }

    /// <summary>
    /// Runs the pre-startup tasks registered with the GDS builder, in their order.
    /// </summary>
    internal sealed class GdsServerPreStartupTasks : IServerPreStartupTask
    {
        private readonly IServiceProvider m_services;

        public GdsServerPreStartupTasks(IServiceProvider services)
        {
            m_services = services;
        }

        public async ValueTask OnServerStartingAsync(
            IServerContext server,
            CancellationToken cancellationToken = default)
        {
            foreach (GdsServerPreStartupTaskRegistration registration in
                m_services.GetServices<GdsServerPreStartupTaskRegistration>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                IServerPreStartupTask task = registration.Factory(m_services);
                await task.OnServerStartingAsync(server, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
