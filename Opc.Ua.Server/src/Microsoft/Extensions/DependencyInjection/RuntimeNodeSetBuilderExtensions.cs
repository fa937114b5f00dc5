using System;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;
using Opc.Ua.Server.Hosting;
using Opc.Ua.Server.RuntimeNodeSet;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Adds runtime NodeSet sources for mixed dynamic model composition in the server runtime.
/// </summary>
public static class RuntimeNodeSetBuilderExtensions
{
    /// <summary>
    /// Adds a single runtime NodeSet file.
    /// </summary>
    /// <param name="builder">The host-neutral OPC UA server builder.</param>
    /// <param name="filePath">
    /// Path of the NodeSet XML file to load.
    /// </param>
    /// <param name="configure">Optional per-source configurator (namespace mappings, etc.).</param>
    public static IOpcUaServerBuilder AddRuntimeNodeSet(
        this IOpcUaServerBuilder builder,
        string filePath,
        Action<INodeManagerBuilder>? configure = null)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        // Only null is rejected here. An empty path passes through to
        // RuntimeNodeSetSource.FromFile.
        if (filePath == null)
        {
            throw new ArgumentNullException(nameof(filePath));
        }

        // The single file becomes a one-element source list. A null configure is stored unchanged.
        RuntimeNodeSetOptions options = new()
        {
            Sources = ArrayOf.Create(RuntimeNodeSetSource.FromFile(filePath)),
            Configure = configure,
        };

        return builder.AddRuntimeNodeSet(options);
    }

    /// <summary>
    /// Adds a runtime NodeSet option bundle that contributes one or more
    /// model sources to the server's runtime NodeSet node manager.
    /// </summary>
    /// <param name="builder">The host-neutral OPC UA server builder.</param>
    /// <param name="options">
    /// Caller-owned runtime NodeSet options (sources + optional configurator delegate).
    /// </param>
    public static IOpcUaServerBuilder AddRuntimeNodeSet(
        this IOpcUaServerBuilder builder,
        RuntimeNodeSetOptions options)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        if (options == null)
        {
            throw new ArgumentNullException(nameof(options));
        }

        // AddSingleton appends rather than replacing, so each call creates its own factory and
        // node manager. Repeated calls are never merged into one.
        var factory = new RuntimeNodeSetNodeManagerFactory(options);
        // The same factory instance is registered both as IAsyncNodeManagerFactory and inside the
        // node manager registration below.
        builder.Services.AddSingleton<IAsyncNodeManagerFactory>(factory);

        // Also register the factory as a node manager registration.
        builder.Services.AddSingleton(new OpcUaServerNodeManagerRegistration(factory));

        return builder;
    }

    /// <summary>
    /// Adds a runtime NodeSet option bundle using a configuration delegate.
    /// </summary>
    /// <param name="builder">The host-neutral OPC UA server builder.</param>
    /// <param name="configure">Delegate that receives a new <see cref="RuntimeNodeSetOptions"/>.</param>
    public static IOpcUaServerBuilder AddRuntimeNodeSet(
        this IOpcUaServerBuilder builder,
        Action<RuntimeNodeSetOptions> configure)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        if (configure == null)
        {
            throw new ArgumentNullException(nameof(configure));
        }

        // Each call creates fresh options. configure fills them in synchronously, before the
        // factory is created.
        var options = new RuntimeNodeSetOptions();
        configure(options);

        return builder.AddRuntimeNodeSet(options);
    }
}
