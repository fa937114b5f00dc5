/*
 * Holds the identity, triggering links and monitoring settings of one monitored item as plain
 * properties, and turns them into an encoded record and back through an OPC UA encoder and
 * decoder. Encode and Decode walk the same seventeen fields in the same fixed order, and IsEqual
 * compares those same fields one by one. The type id is built from the class name in the OpcUaXsd
 * namespace. It also serves as the binary encoding id, while the XML encoding id is left null.
 */
namespace Opc.Ua.Client.Subscriptions.MonitoredItems
{
    /// <summary>
    /// The saved state of a monitored item: its name, ids, triggering links and settings.
    /// </summary>
    public sealed class MonitoredItemStateSnapshot : IEncodeable
    {
        /// <summary>The name of the item.</summary>
        public string? Name { get; set; }

        /// <summary>The client handle.</summary>
        public uint ClientHandle { get; set; }

        /// <summary>The id the server gave the item.</summary>
        public uint ServerId { get; set; }

        /// <summary>The names of the items that trigger this one.</summary>
        public ArrayOf<string> TriggeredByNames { get; set; }

        /// <summary>The position of the item among its subscription's items.</summary>
        public uint Order { get; set; }

        /// <summary>The monitored node.</summary>
        public NodeId StartNodeId { get; set; }

        /// <summary>The timestamps to return.</summary>
        public uint TimestampsToReturn { get; set; }

        /// <summary>The monitored attribute.</summary>
        public uint AttributeId { get; set; }

        /// <summary>The index range.</summary>
        public string? IndexRange { get; set; }

        /// <summary>The data encoding.</summary>
        public QualifiedName Encoding { get; set; }

        /// <summary>The monitoring mode.</summary>
        public uint MonitoringMode { get; set; }

        /// <summary>The sampling interval in milliseconds.</summary>
        public int SamplingIntervalMs { get; set; }

        /// <summary>The filter.</summary>
        public ExtensionObject Filter { get; set; }

        /// <summary>The queue size.</summary>
        public uint QueueSize { get; set; }

        /// <summary>Whether the oldest value is discarded.</summary>
        public bool DiscardOldest { get; set; }

        /// <summary>Whether the queue size follows the publishing interval.</summary>
        public bool AutoSetQueueSize { get; set; }

        /// <summary>The partition the item belongs to.</summary>
        public string? Affinity { get; set; }

        /// <inheritdoc/>
        public ExpandedNodeId TypeId => new(nameof(MonitoredItemStateSnapshot), Namespaces.OpcUaXsd, 0u);

        /// <inheritdoc/>
        public ExpandedNodeId BinaryEncodingId => TypeId;

        /// <inheritdoc/>
        public ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public void Encode(IEncoder encoder)
        {
            // Decode reads the fields back in exactly this order, and a binary stream carries no
            // field names to realign on. If a field is added, removed or moved here without the
            // same change in Decode, every later field is read from the wrong bytes. The nameof
            // labels are the names used by encoders that tag fields, so renaming a property
            // changes the encoded output.
            encoder.WriteString(nameof(Name), Name);
            encoder.WriteUInt32(nameof(ClientHandle), ClientHandle);
            encoder.WriteUInt32(nameof(ServerId), ServerId);
            encoder.WriteStringArray(nameof(TriggeredByNames), TriggeredByNames);
            encoder.WriteUInt32(nameof(Order), Order);
            encoder.WriteNodeId(nameof(StartNodeId), StartNodeId);
            // TimestampsToReturn, AttributeId and MonitoringMode are written as raw UInt32
            // numbers. Decoding therefore restores any stored number as it is, with no check
            // against known values.
            encoder.WriteUInt32(nameof(TimestampsToReturn), TimestampsToReturn);
            encoder.WriteUInt32(nameof(AttributeId), AttributeId);
            encoder.WriteString(nameof(IndexRange), IndexRange);
            encoder.WriteQualifiedName(nameof(Encoding), Encoding);
            encoder.WriteUInt32(nameof(MonitoringMode), MonitoringMode);
            // The sampling interval is a signed Int32 on both sides, so a negative value such as
            // -1 round-trips unchanged. Switching either side to UInt32 would break that.
            encoder.WriteInt32(nameof(SamplingIntervalMs), SamplingIntervalMs);
            encoder.WriteExtensionObject(nameof(Filter), Filter);
            encoder.WriteUInt32(nameof(QueueSize), QueueSize);
            encoder.WriteBoolean(nameof(DiscardOldest), DiscardOldest);
            encoder.WriteBoolean(nameof(AutoSetQueueSize), AutoSetQueueSize);
            encoder.WriteString(nameof(Affinity), Affinity);
        }

        /// <inheritdoc/>
        public void Decode(IDecoder decoder)
        {
            // Decode assigns every property from the stream, so decoding into a reused instance
            // replaces all of its earlier state. The order must mirror Encode field for field.
            Name = decoder.ReadString(nameof(Name));
            ClientHandle = decoder.ReadUInt32(nameof(ClientHandle));
            ServerId = decoder.ReadUInt32(nameof(ServerId));
            // The string array comes back whole from the decoder. An empty array and one missing
            // on write are whatever the decoder produces for them.
            TriggeredByNames = decoder.ReadStringArray(nameof(TriggeredByNames));
            Order = decoder.ReadUInt32(nameof(Order));
            StartNodeId = decoder.ReadNodeId(nameof(StartNodeId));
            TimestampsToReturn = decoder.ReadUInt32(nameof(TimestampsToReturn));
            AttributeId = decoder.ReadUInt32(nameof(AttributeId));
            IndexRange = decoder.ReadString(nameof(IndexRange));
            Encoding = decoder.ReadQualifiedName(nameof(Encoding));
            MonitoringMode = decoder.ReadUInt32(nameof(MonitoringMode));
            SamplingIntervalMs = decoder.ReadInt32(nameof(SamplingIntervalMs));
            // The filter is read as an ExtensionObject. The snapshot holds it as it is and does
            // not look inside.
            Filter = decoder.ReadExtensionObject(nameof(Filter));
            QueueSize = decoder.ReadUInt32(nameof(QueueSize));
            DiscardOldest = decoder.ReadBoolean(nameof(DiscardOldest));
            AutoSetQueueSize = decoder.ReadBoolean(nameof(AutoSetQueueSize));
            Affinity = decoder.ReadString(nameof(Affinity));
        }

        /// <inheritdoc/>
        public bool IsEqual(IEncodeable? encodeable)
        {
            // The pattern match makes the result false for null or any other encodeable type.
            // Strings are compared by content, for example an Affinity of "a" against null gives
            // false. For ArrayOf<string>, NodeId, QualifiedName and ExtensionObject, the result
            // depends on the == operators those types define. A new property must be added here
            // too, or snapshots that differ only in it count as equal.
            return encodeable is MonitoredItemStateSnapshot value &&
                Name == value.Name &&
                ClientHandle == value.ClientHandle &&
                ServerId == value.ServerId &&
                TriggeredByNames == value.TriggeredByNames &&
                Order == value.Order &&
                StartNodeId == value.StartNodeId &&
                TimestampsToReturn == value.TimestampsToReturn &&
                AttributeId == value.AttributeId &&
                IndexRange == value.IndexRange &&
                Encoding == value.Encoding &&
                MonitoringMode == value.MonitoringMode &&
                SamplingIntervalMs == value.SamplingIntervalMs &&
                Filter == value.Filter &&
                QueueSize == value.QueueSize &&
                DiscardOldest == value.DiscardOldest &&
                AutoSetQueueSize == value.AutoSetQueueSize &&
                Affinity == value.Affinity;
        }
    }
}
