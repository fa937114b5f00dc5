using System;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua;
using Opc.Ua.Server.Hosting;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Adds the OPC UA TCP transport to the server builder.
/// </summary>
public static class OpcUaServerTransportBuilderExtensions
{
    /// <summary>
    /// Adds the built-in OPC UA TCP transport.
    /// </summary>
    public static IOpcUaServerBuilder AddOpcTcpTransport(
        this IOpcUaServerBuilder builder)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        new BuilderAdapter(builder.Services)
            .AddOpcTcpTransport();

        return builder;
    }

    /// <summary>
    /// Exposes the server builder's service collection through the generic builder interfaces, so
    /// the shared AddOpcTcpTransport extension registers into that same collection.
    /// </summary>
    private sealed class BuilderAdapter : IOpcUaBuilder, IOpcUaTransportBuilder, IDependencyInjectionBuilder
    {
        public BuilderAdapter(IServiceCollection services)
        {
            Services = services;
        }

        public IServiceCollection Services { get; }
    }
}
