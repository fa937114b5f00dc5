using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Opc.Ua;
using Opc.Ua.Schema;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Registers the OPC UA complex type system. The server data type definition resolver is
/// combined with a <see cref="DataTypeDefinitionRegistry"/> when one is registered.
/// </summary>
public static class OpcUaServerComplexTypesBuilderExtensions
{
    /// <summary>
    /// Enables the server complex type system.
    /// </summary>
    public static IOpcUaServerBuilder AddComplexTypeSystem(
        this IOpcUaServerBuilder builder,
        Action<ServerComplexTypeOptions>? configure = null)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        // The configure delegate runs here, at registration. If an options instance is already
        // registered, TryAddSingleton keeps the existing one and these settings are dropped.
        var options = new ServerComplexTypeOptions();
        configure?.Invoke(options);

        IServiceCollection services = builder.Services;

        services.TryAddSingleton(options);
        services.TryAddSingleton<ServerDataTypeDefinitionResolver>();
        // The lookup runs when the resolver is first resolved, so a DataTypeDefinitionRegistry
        // registered after this call is still found.
        services.TryAddSingleton<IDataTypeDefinitionResolver>(sp =>
        {
            ServerDataTypeDefinitionResolver serverResolver =
                sp.GetRequiredService<ServerDataTypeDefinitionResolver>();
            DataTypeDefinitionRegistry? runtimeRegistry =
                sp.GetService<DataTypeDefinitionRegistry>();

            if (runtimeRegistry == null)
            {
                return serverResolver;
            }

            // The server resolver is listed before the runtime registry.
            return new CompositeDataTypeDefinitionResolver(
                [serverResolver, runtimeRegistry]);
        });

        return builder;
    }
}
