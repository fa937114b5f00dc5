using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace Opc.Ua.Client.Subscriptions.MonitoredItems
{
    /// <summary>
    /// Factory for creating MonitoredItemStateSnapshot.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class MonitoredItemStateSnapshotActivator : EncodeableType<MonitoredItemStateSnapshot>
    {
        /// <summary>
        /// Instance to register the encodeable type with.
        /// </summary>
        public static readonly MonitoredItemStateSnapshotActivator Instance = new();

        /// <inheritdoc/>
        public override XmlQualifiedName XmlName { get; } = new(nameof(MonitoredItemStateSnapshot), "http://opcfoundation.org/UA/2008/02/Types.xsd");

        /// <inheritdoc/>
        public override IEncodeable CreateInstance()
        {
            return new MonitoredItemStateSnapshot();
        }

        /// <inheritdoc/>
        public override DataTypeDefinition GetDataTypeDefinition(
            NamespaceTable namespaceUris)
        {
            return OpcUaClientSubscriptionsMonitoredItemsDataTypeDefinitions.CreateMonitoredItemStateSnapshot(namespaceUris);
        }
    }
}
