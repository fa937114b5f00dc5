using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Client.Subscriptions.MonitoredItems
{
    /// <summary>
    /// Data type definitions.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    internal static class OpcUaClientSubscriptionsMonitoredItemsDataTypeDefinitions
    {
        /// <summary>
        /// Create data type definition snapshot.
        /// </summary>
        public static StructureDefinition CreateMonitoredItemStateSnapshot(NamespaceTable namespaceUris)
        {
            // DataTypes define how OPC UA types are composed of zero or more fields.
            var definition = new StructureDefinition
            {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
            };
            definition.Fields =
            [
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.Name),
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.ClientHandle),
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.ServerId),
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.TriggeredByNames),
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = [0],
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.Order),
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.StartNodeId),
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.TimestampsToReturn),
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.AttributeId),
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.IndexRange),
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.Encoding),
                    DataType = DataTypeIds.QualifiedName,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.MonitoringMode),
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.SamplingIntervalMs),
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.Filter),
                    DataType = DataTypeIds.Structure,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.QueueSize),
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.DiscardOldest),
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.AutoSetQueueSize),
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = nameof(MonitoredItemStateSnapshot.Affinity),
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    IsOptional = false,
                    Description = LocalizedText.Null
                }
            ];
            return definition;
        }
    }
}
