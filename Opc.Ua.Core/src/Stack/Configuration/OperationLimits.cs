using System;
using System.Xml;

namespace Opc.Ua
{
    #region OperationLimits Class

    /// <summary>
    /// The largest number of operations a single service call may carry; 0 means no limit.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class OperationLimits : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public OperationLimits()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The limit MaxNodesPerRead; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 0)]
        public uint MaxNodesPerRead { get; set; }

        /// <summary>
        /// The limit MaxNodesPerHistoryReadData; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 1)]
        public uint MaxNodesPerHistoryReadData { get; set; }

        /// <summary>
        /// The limit MaxNodesPerHistoryReadEvents; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 2)]
        public uint MaxNodesPerHistoryReadEvents { get; set; }

        /// <summary>
        /// The limit MaxNodesPerWrite; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 3)]
        public uint MaxNodesPerWrite { get; set; }

        /// <summary>
        /// The limit MaxNodesPerHistoryUpdateData; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 4)]
        public uint MaxNodesPerHistoryUpdateData { get; set; }

        /// <summary>
        /// The limit MaxNodesPerHistoryUpdateEvents; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 5)]
        public uint MaxNodesPerHistoryUpdateEvents { get; set; }

        /// <summary>
        /// The limit MaxNodesPerMethodCall; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 6)]
        public uint MaxNodesPerMethodCall { get; set; }

        /// <summary>
        /// The limit MaxNodesPerBrowse; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 7)]
        public uint MaxNodesPerBrowse { get; set; }

        /// <summary>
        /// The limit MaxNodesPerRegisterNodes; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 8)]
        public uint MaxNodesPerRegisterNodes { get; set; }

        /// <summary>
        /// The limit MaxNodesPerTranslateBrowsePathsToNodeIds; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 9)]
        public uint MaxNodesPerTranslateBrowsePathsToNodeIds { get; set; }

        /// <summary>
        /// The limit MaxNodesPerNodeManagement; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 10)]
        public uint MaxNodesPerNodeManagement { get; set; }

        /// <summary>
        /// The limit MaxMonitoredItemsPerCall; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 11)]
        public uint MaxMonitoredItemsPerCall { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("OperationLimits", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteUInt32("MaxNodesPerRead", MaxNodesPerRead);
            encoder.WriteUInt32("MaxNodesPerHistoryReadData", MaxNodesPerHistoryReadData);
            encoder.WriteUInt32("MaxNodesPerHistoryReadEvents", MaxNodesPerHistoryReadEvents);
            encoder.WriteUInt32("MaxNodesPerWrite", MaxNodesPerWrite);
            encoder.WriteUInt32("MaxNodesPerHistoryUpdateData", MaxNodesPerHistoryUpdateData);
            encoder.WriteUInt32("MaxNodesPerHistoryUpdateEvents", MaxNodesPerHistoryUpdateEvents);
            encoder.WriteUInt32("MaxNodesPerMethodCall", MaxNodesPerMethodCall);
            encoder.WriteUInt32("MaxNodesPerBrowse", MaxNodesPerBrowse);
            encoder.WriteUInt32("MaxNodesPerRegisterNodes", MaxNodesPerRegisterNodes);
            encoder.WriteUInt32("MaxNodesPerTranslateBrowsePathsToNodeIds", MaxNodesPerTranslateBrowsePathsToNodeIds);
            encoder.WriteUInt32("MaxNodesPerNodeManagement", MaxNodesPerNodeManagement);
            encoder.WriteUInt32("MaxMonitoredItemsPerCall", MaxMonitoredItemsPerCall);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerRead"))
            {
                MaxNodesPerRead = decoder.ReadUInt32("MaxNodesPerRead");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerHistoryReadData"))
            {
                MaxNodesPerHistoryReadData = decoder.ReadUInt32("MaxNodesPerHistoryReadData");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerHistoryReadEvents"))
            {
                MaxNodesPerHistoryReadEvents = decoder.ReadUInt32("MaxNodesPerHistoryReadEvents");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerWrite"))
            {
                MaxNodesPerWrite = decoder.ReadUInt32("MaxNodesPerWrite");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerHistoryUpdateData"))
            {
                MaxNodesPerHistoryUpdateData = decoder.ReadUInt32("MaxNodesPerHistoryUpdateData");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerHistoryUpdateEvents"))
            {
                MaxNodesPerHistoryUpdateEvents = decoder.ReadUInt32("MaxNodesPerHistoryUpdateEvents");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerMethodCall"))
            {
                MaxNodesPerMethodCall = decoder.ReadUInt32("MaxNodesPerMethodCall");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerBrowse"))
            {
                MaxNodesPerBrowse = decoder.ReadUInt32("MaxNodesPerBrowse");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerRegisterNodes"))
            {
                MaxNodesPerRegisterNodes = decoder.ReadUInt32("MaxNodesPerRegisterNodes");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerTranslateBrowsePathsToNodeIds"))
            {
                MaxNodesPerTranslateBrowsePathsToNodeIds = decoder.ReadUInt32("MaxNodesPerTranslateBrowsePathsToNodeIds");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNodesPerNodeManagement"))
            {
                MaxNodesPerNodeManagement = decoder.ReadUInt32("MaxNodesPerNodeManagement");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxMonitoredItemsPerCall"))
            {
                MaxMonitoredItemsPerCall = decoder.ReadUInt32("MaxMonitoredItemsPerCall");
            }

            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not OperationLimits value)
            {
                return false;
            }

            if (MaxNodesPerRead != value.MaxNodesPerRead) return false;
            if (MaxNodesPerHistoryReadData != value.MaxNodesPerHistoryReadData) return false;
            if (MaxNodesPerHistoryReadEvents != value.MaxNodesPerHistoryReadEvents) return false;
            if (MaxNodesPerWrite != value.MaxNodesPerWrite) return false;
            if (MaxNodesPerHistoryUpdateData != value.MaxNodesPerHistoryUpdateData) return false;
            if (MaxNodesPerHistoryUpdateEvents != value.MaxNodesPerHistoryUpdateEvents) return false;
            if (MaxNodesPerMethodCall != value.MaxNodesPerMethodCall) return false;
            if (MaxNodesPerBrowse != value.MaxNodesPerBrowse) return false;
            if (MaxNodesPerRegisterNodes != value.MaxNodesPerRegisterNodes) return false;
            if (MaxNodesPerTranslateBrowsePathsToNodeIds != value.MaxNodesPerTranslateBrowsePathsToNodeIds) return false;
            if (MaxNodesPerNodeManagement != value.MaxNodesPerNodeManagement) return false;
            if (MaxMonitoredItemsPerCall != value.MaxMonitoredItemsPerCall) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (OperationLimits)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (OperationLimits)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
