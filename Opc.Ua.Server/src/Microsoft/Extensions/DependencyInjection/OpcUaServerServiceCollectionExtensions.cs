using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Opc.Ua;
using Opc.Ua.Server;
using Microsoft.Extensions.Options;
using Opc.Ua.Server.Hosting;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Adds an OPC UA server to a host.
/// </summary>
public static class OpcUaServerServiceCollectionExtensions
{
    /// <summary>
    /// Registers <see cref="StandardServer"/> as a hosted service and returns the builder that
    /// server features register into.
    /// </summary>
    /// <param name="services">The host's service collection.</param>
    /// <param name="configure">Optional configuration of the server options.</param>
    public static IOpcUaServerBuilder AddOpcUaServer(
        this IServiceCollection services,
        Action<OpcUaServerOptions>? configure = null)
    {
        ArgumentNullException.ThrowIfNull(services);

        OptionsBuilder<OpcUaServerOptions> options = services.AddOptions<OpcUaServerOptions>();
        if (configure != null)
        {
            options.Configure(configure);
        }

        services.TryAddSingleton(provider => new StandardServer(provider.GetService<ITelemetryContext>()));
        services.TryAddEnumerable(
            ServiceDescriptor.Singleton<IHostedService, OpcUaServerHostedService>());
        services.TryAddEnumerable(
            ServiceDescriptor.Singleton<IServerPreStartupTask, OpcUaServerAliasNameStartupTask>());
        services.TryAddSingleton<IOpcUaApplicationConfigurationFeature,
            OpcUaServerApplicationConfigurationFeature>();
        services.TryAddSingleton<HostedNodeManagerLifecycle>();
        services.TryAddSingleton<INodeManagerLifecycle>(provider => provider.GetRequiredService<HostedNodeManagerLifecycle>());
        // The push configuration keeps the keys of its signing requests and activates installed
        // certificates through these, unless the application registers its own.
        services.TryAddSingleton<IPendingCertificateKeyStore>(_ => new DirectoryPendingCertificateKeyStore());
        services.TryAddSingleton<IServerApplicationCertificateActivator>(provider =>
            new ServerApplicationCertificateActivator(
                provider.GetRequiredService<ApplicationConfiguration>(),
                provider.GetService<ITelemetryContext>()));
        return new OpcUaServerBuilder(services);
    }

    /// <summary>
    /// Registers the server and binds its options from a configuration section.
    /// </summary>
    /// <param name="services">The host's service collection.</param>
    /// <param name="configuration">The section holding <see cref="OpcUaServerOptions"/>.</param>
    public static IOpcUaServerBuilder AddOpcUaServer(
        this IServiceCollection services,
        IConfiguration configuration)
    {
        ArgumentNullException.ThrowIfNull(configuration);
        IOpcUaServerBuilder builder = services.AddOpcUaServer();
        services.AddOptions<OpcUaServerOptions>().Configure(options => configuration.Bind(options));
        IConfigurationSection roles = configuration.GetSection("Roles");
        if (roles.Exists())
        {
            Microsoft.Extensions.Configuration.Binder.SourceGeneration.BindingExtensions.Bind(
                services.AddOptions<RoleConfigurationOptions>(),
                configuration);
        }
        return builder;
    }
}
