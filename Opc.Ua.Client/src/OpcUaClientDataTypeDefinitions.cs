using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Creates the data type definitions for the client types.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    internal static class OpcUaClientDataTypeDefinitions
    {
        public static StructureDefinition CreateBrowserOptions(NamespaceTable namespaceUris)
        {
            var structureDefinition = new StructureDefinition();

            structureDefinition.BaseDataType = DataTypeIds.Structure;
            structureDefinition.StructureType = StructureType.Structure;
            structureDefinition.FirstExplicitFieldIndex = 0;

            structureDefinition.Fields = new StructureField[] {
                new StructureField() {
                    Name = "RequestHeader",
                    DataType = DataTypeIds.Structure,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "View",
                    DataType = DataTypeIds.Structure,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MaxReferencesReturned",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "BrowseDirection",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ReferenceTypeId",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "IncludeSubtypes",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "NodeClassMask",
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ResultMask",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ContinuationPointPolicy",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MaxNodesPerBrowse",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MaxBrowseContinuationPoints",
                    DataType = DataTypeIds.UInt16,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            };

            return structureDefinition;
        }

        public static StructureDefinition CreateSessionOptions(NamespaceTable namespaceUris)
        {
            var structureDefinition = new StructureDefinition();

            structureDefinition.BaseDataType = DataTypeIds.Structure;
            structureDefinition.StructureType = StructureType.Structure;
            structureDefinition.FirstExplicitFieldIndex = 0;

            structureDefinition.Fields = new StructureField[] {
                new StructureField() {
                    Name = "SessionName",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "IdentityToken",
                    DataType = DataTypeIds.Structure,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ConfiguredEndpoint",
                    DataType = ExpandedNodeId.ToNodeId(new ConfiguredEndpoint().TypeId, namespaceUris, useFallback: false),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CheckDomain",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            };

            return structureDefinition;
        }

        public static StructureDefinition CreateSessionState(NamespaceTable namespaceUris)
        {
            var dataTypeDefinition = SessionOptionsActivator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var fields = new List<StructureField>();

            if (dataTypeDefinition != null)
            {
                if (!dataTypeDefinition.Fields.IsNull)
                {
                    fields.AddRange(dataTypeDefinition.Fields.ToArray());
                }
            }

            int firstExplicitFieldIndex = fields.Count;

            fields.AddRange([
                new StructureField() {
                    Name = "Timestamp",
                    DataType = DataTypeIds.DateTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "SessionId",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "AuthenticationToken",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ServerNonce",
                    DataType = DataTypeIds.ByteString,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ClientNonce",
                    DataType = DataTypeIds.ByteString,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "UserIdentityTokenPolicy",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ServerEccEphemeralKey",
                    DataType = DataTypeIds.ByteString,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Subscriptions",
                    DataType = ExpandedNodeId.ToNodeId(new SubscriptionState().TypeId, namespaceUris, useFallback: false),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = [0],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            ]);

            return new StructureDefinition() {
                BaseDataType = ExpandedNodeId.ToNodeId(SessionOptionsActivator.Instance.CreateInstance().TypeId, namespaceUris, useFallback: false),
                StructureType = dataTypeDefinition != null ? dataTypeDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = fields.ToArray() };
        }

        public static StructureDefinition CreateSessionConfiguration(NamespaceTable namespaceUris)
        {
            var dataTypeDefinition = SessionStateActivator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var fields = new List<StructureField>();

            if (dataTypeDefinition != null)
            {
                if (!dataTypeDefinition.Fields.IsNull)
                {
                    fields.AddRange(dataTypeDefinition.Fields.ToArray());
                }
            }

            int firstExplicitFieldIndex = fields.Count;

            fields.AddRange([]);

            return new StructureDefinition() {
                BaseDataType = ExpandedNodeId.ToNodeId(SessionStateActivator.Instance.CreateInstance().TypeId, namespaceUris, useFallback: false),
                StructureType = dataTypeDefinition != null ? dataTypeDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = fields.ToArray() };
        }

        public static StructureDefinition CreateMonitoredItemOptions(NamespaceTable namespaceUris)
        {
            var structureDefinition = new StructureDefinition();

            structureDefinition.BaseDataType = DataTypeIds.Structure;
            structureDefinition.StructureType = StructureType.Structure;
            structureDefinition.FirstExplicitFieldIndex = 0;

            structureDefinition.Fields = new StructureField[] {
                new StructureField() {
                    Name = "DisplayName",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "StartNodeId",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "RelativePath",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "NodeClass",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "AttributeId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "IndexRange",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Encoding",
                    DataType = DataTypeIds.QualifiedName,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MonitoringMode",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "SamplingInterval",
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Filter",
                    DataType = DataTypeIds.Structure,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "QueueSize",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "DiscardOldest",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            };

            return structureDefinition;
        }

        public static StructureDefinition CreateMonitoredItemState(NamespaceTable namespaceUris)
        {
            var dataTypeDefinition = MonitoredItemOptionsActivator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var fields = new List<StructureField>();

            if (dataTypeDefinition != null)
            {
                if (!dataTypeDefinition.Fields.IsNull)
                {
                    fields.AddRange(dataTypeDefinition.Fields.ToArray());
                }
            }

            int firstExplicitFieldIndex = fields.Count;

            fields.AddRange([
                new StructureField() {
                    Name = "ServerId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ClientId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Timestamp",
                    DataType = DataTypeIds.DateTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TriggeringItemId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TriggeredItems",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = [0],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CacheQueueSize",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ResolvedNodeId",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            ]);

            return new StructureDefinition() {
                BaseDataType = ExpandedNodeId.ToNodeId(MonitoredItemOptionsActivator.Instance.CreateInstance().TypeId, namespaceUris, useFallback: false),
                StructureType = dataTypeDefinition != null ? dataTypeDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = fields.ToArray() };
        }

        public static StructureDefinition CreateMonitoredItemStateV0(NamespaceTable namespaceUris)
        {
            var structureDefinition = new StructureDefinition();

            structureDefinition.BaseDataType = DataTypeIds.Structure;
            structureDefinition.StructureType = StructureType.Structure;
            structureDefinition.FirstExplicitFieldIndex = 0;

            structureDefinition.Fields = new StructureField[] {
                new StructureField() {
                    Name = "DisplayName",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "StartNodeId",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "RelativePath",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "NodeClass",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "AttributeId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "IndexRange",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Encoding",
                    DataType = DataTypeIds.QualifiedName,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MonitoringMode",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "SamplingInterval",
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Filter",
                    DataType = DataTypeIds.Structure,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "QueueSize",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "DiscardOldest",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ServerId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ClientId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Timestamp",
                    DataType = DataTypeIds.DateTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TriggeringItemId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TriggeredItems",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = [0],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CacheQueueSize",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            };

            return structureDefinition;
        }

        public static StructureDefinition CreateSubscriptionOptionsV0(NamespaceTable namespaceUris)
        {
            var structureDefinition = new StructureDefinition();

            structureDefinition.BaseDataType = DataTypeIds.Structure;
            structureDefinition.StructureType = StructureType.Structure;
            structureDefinition.FirstExplicitFieldIndex = 0;

            structureDefinition.Fields = new StructureField[] {
                new StructureField() {
                    Name = "DisplayName",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "PublishingInterval",
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "KeepAliveCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "LifetimeCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MaxNotificationsPerPublish",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "PublishingEnabled",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Priority",
                    DataType = DataTypeIds.Byte,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TimestampsToReturn",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MaxMessageCount",
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MinLifetimeInterval",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "DisableMonitoredItemCache",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "SequentialPublishing",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "RepublishAfterTransfer",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TransferId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            };

            return structureDefinition;
        }

        public static StructureDefinition CreateSubscriptionStateV0(NamespaceTable namespaceUris)
        {
            var dataTypeDefinition = SubscriptionOptionsV0Activator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var fields = new List<StructureField>();

            if (dataTypeDefinition != null)
            {
                if (!dataTypeDefinition.Fields.IsNull)
                {
                    fields.AddRange(dataTypeDefinition.Fields.ToArray());
                }
            }

            int firstExplicitFieldIndex = fields.Count;

            fields.AddRange([
                new StructureField() {
                    Name = "MonitoredItems",
                    DataType = ExpandedNodeId.ToNodeId(new MonitoredItemStateV0().TypeId, namespaceUris, useFallback: false),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = [0],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CurrentPublishingInterval",
                    DataType = DataTypeIds.Double,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CurrentKeepAliveCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CurrentLifetimeCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Timestamp",
                    DataType = DataTypeIds.DateTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            ]);

            return new StructureDefinition() {
                BaseDataType = ExpandedNodeId.ToNodeId(SubscriptionOptionsV0Activator.Instance.CreateInstance().TypeId, namespaceUris, useFallback: false),
                StructureType = dataTypeDefinition != null ? dataTypeDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = fields.ToArray() };
        }

        public static StructureDefinition CreateSessionConfigurationV0(NamespaceTable namespaceUris)
        {
            var structureDefinition = new StructureDefinition();

            structureDefinition.BaseDataType = DataTypeIds.Structure;
            structureDefinition.StructureType = StructureType.Structure;
            structureDefinition.FirstExplicitFieldIndex = 0;

            structureDefinition.Fields = new StructureField[] {
                new StructureField() {
                    Name = "SessionName",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "IdentityToken",
                    DataType = DataTypeIds.Structure,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ConfiguredEndpoint",
                    DataType = ExpandedNodeId.ToNodeId(new ConfiguredEndpoint().TypeId, namespaceUris, useFallback: false),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CheckDomain",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Timestamp",
                    DataType = DataTypeIds.DateTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "SessionId",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "AuthenticationToken",
                    DataType = DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ServerNonce",
                    DataType = DataTypeIds.ByteString,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ClientNonce",
                    DataType = DataTypeIds.ByteString,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "UserIdentityTokenPolicy",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "ServerEccEphemeralKey",
                    DataType = DataTypeIds.ByteString,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Subscriptions",
                    DataType = ExpandedNodeId.ToNodeId(new SubscriptionStateV0().TypeId, namespaceUris, useFallback: false),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = [0],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            };

            return structureDefinition;
        }

        public static StructureDefinition CreateSubscriptionOptions(NamespaceTable namespaceUris)
        {
            var structureDefinition = new StructureDefinition();

            structureDefinition.BaseDataType = DataTypeIds.Structure;
            structureDefinition.StructureType = StructureType.Structure;
            structureDefinition.FirstExplicitFieldIndex = 0;

            structureDefinition.Fields = new StructureField[] {
                new StructureField() {
                    Name = "DisplayName",
                    DataType = DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "PublishingInterval",
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "KeepAliveCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "LifetimeCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MaxNotificationsPerPublish",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "PublishingEnabled",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Priority",
                    DataType = DataTypeIds.Byte,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TimestampsToReturn",
                    DataType = DataTypeIds.Enumeration,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MaxMessageCount",
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "MinLifetimeInterval",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "DisableMonitoredItemCache",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "SequentialPublishing",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "RepublishAfterTransfer",
                    DataType = DataTypeIds.Boolean,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "TransferId",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            };

            return structureDefinition;
        }

        public static StructureDefinition CreateSubscriptionState(NamespaceTable namespaceUris)
        {
            var dataTypeDefinition = SubscriptionOptionsActivator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var fields = new List<StructureField>();

            if (dataTypeDefinition != null)
            {
                if (!dataTypeDefinition.Fields.IsNull)
                {
                    fields.AddRange(dataTypeDefinition.Fields.ToArray());
                }
            }

            int firstExplicitFieldIndex = fields.Count;

            fields.AddRange([
                new StructureField() {
                    Name = "MonitoredItems",
                    DataType = ExpandedNodeId.ToNodeId(new MonitoredItemState().TypeId, namespaceUris, useFallback: false),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = [0],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CurrentPublishingInterval",
                    DataType = DataTypeIds.Double,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CurrentKeepAliveCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "CurrentLifetimeCount",
                    DataType = DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },

                new StructureField() {
                    Name = "Timestamp",
                    DataType = DataTypeIds.DateTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = [],
                    IsOptional = false,
                    Description = LocalizedText.Null },
            ]);

            return new StructureDefinition() {
                BaseDataType = ExpandedNodeId.ToNodeId(SubscriptionOptionsActivator.Instance.CreateInstance().TypeId, namespaceUris, useFallback: false),
                StructureType = dataTypeDefinition != null ? dataTypeDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = fields.ToArray() };
        }
    }
}
