using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Client.Subscriptions.MonitoredItems
{
    /// <summary>
    /// Register encodeable types in factory.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    internal static class OpcUaClientSubscriptionsMonitoredItemsDataTypeExtensions
    {
        /// <summary>
        /// Adds known data types defined in this assembly to
        /// a factory builder.
        /// </summary>
        internal static IEncodeableFactoryBuilder AddOpcUaClientSubscriptionsMonitoredItemsDataTypes(this IEncodeableFactoryBuilder builder)
        {
            builder = builder.AddEncodeableType(new ExpandedNodeId(MonitoredItemStateSnapshotActivator.Instance.XmlName.Name, MonitoredItemStateSnapshotActivator.Instance.XmlName.Namespace, 0u), MonitoredItemStateSnapshotActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, MonitoredItemStateSnapshotActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, MonitoredItemStateSnapshotActivator.Instance);
            return builder;
        }
    }
}
