using Microsoft.Extensions.DependencyInjection.Extensions;
using Opc.Ua;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Registers the transports shared by every OPC UA builder.
/// </summary>
public static class OpcUaTransportBuilderExtensions
{
    /// <summary>
    /// Adds the OPC UA TCP transport (opc.tcp): the server opens a TCP listener for each
    /// opc.tcp base address of its configuration.
    /// </summary>
    public static IOpcUaBuilder AddOpcTcpTransport(this IOpcUaBuilder builder)
    {
        ArgumentNullException.ThrowIfNull(builder);
        builder.Services.TryAddEnumerable(
            ServiceDescriptor.Singleton<IOpcUaTransportRegistration>(new OpcUaTransportRegistration("opc.tcp")));
        return builder;
    }
}
