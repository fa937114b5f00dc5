using System.Collections.Generic;
using System.Text;
using System.CodeDom.Compiler;
namespace Opc.Ua;
/// <summary>
/// Detailed information for AuditWriteUpdateEventType instances.
/// </summary>
[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public record AuditWriteUpdateEventTypeRecord : AuditUpdateEventTypeRecord
{
    /// <summary>
    /// Decodes instances of AuditWriteUpdateEventTypeRecord.
    /// </summary>
    public static class Decoder
    {
        public static AuditWriteUpdateEventTypeRecord Decode(IReadOnlyList<Variant> fields)
        {
            if (fields == null || fields.Count == 0)
            {
                return null;
            }
            AuditWriteUpdateEventTypeRecord ev = new()
            {
                EventId = EventRecordFieldReaders.GetByteString(fields, 0),
                EventType = EventRecordFieldReaders.GetNodeId(fields, 1),
                SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),
                SourceName = EventRecordFieldReaders.GetString(fields, 3),
                Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),
                Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),
                Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),
                ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),
                ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),
                Status = EventRecordFieldReaders.GetNullableBool(fields, 14),
                ServerId = EventRecordFieldReaders.GetString(fields, 15),
                ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),
                ClientUserId = EventRecordFieldReaders.GetString(fields, 17),
                ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),
                AttributeId = EventRecordFieldReaders.GetNullableUInt32(fields, 19),
                IndexRange = EventRecordFieldReaders.GetVariant(fields, 20),
                OldValue = EventRecordFieldReaders.GetVariant(fields, 21),
                NewValue = EventRecordFieldReaders.GetVariant(fields, 22),
            };
            return ev;
        }
        /// <summary>
        /// The standard fields for this event type.
        /// </summary>
        public static readonly QualifiedName[][] StandardFields =
        [
            [QualifiedName.From("EventId")],
            [QualifiedName.From("EventType")],
            [QualifiedName.From("SourceNode")],
            [QualifiedName.From("SourceName")],
            [QualifiedName.From("Time")],
            [QualifiedName.From("ReceiveTime")],
            [QualifiedName.From("LocalTime")],
            [QualifiedName.From("Message")],
            [QualifiedName.From("Severity")],
            [QualifiedName.From("ConditionClassId")],
            [QualifiedName.From("ConditionClassName")],
            [QualifiedName.From("ConditionSubClassId")],
            [QualifiedName.From("ConditionSubClassName")],
            [QualifiedName.From("ActionTimeStamp")],
            [QualifiedName.From("Status")],
            [QualifiedName.From("ServerId")],
            [QualifiedName.From("ClientAuditEntryId")],
            [QualifiedName.From("ClientUserId")],
            [QualifiedName.From("ClientApplicationUri")],
            [QualifiedName.From("AttributeId")],
            [QualifiedName.From("IndexRange")],
            [QualifiedName.From("OldValue")],
            [QualifiedName.From("NewValue")]
        ];
    }
    /// <summary>
    /// The Attribute ID of the value being written to.
    /// </summary>
    public uint? AttributeId { get; init; }
    /// <summary>
    /// The index range associated with the write.
    /// </summary>
    public Variant IndexRange { get; init; }
    /// <summary>
    /// The previous value.
    /// </summary>
    public Variant OldValue { get; init; }
    /// <summary>
    /// The new value.
    /// </summary>
    public Variant NewValue { get; init; }
    /// <summary>
    /// Event filters for AuditWriteUpdateEventType.
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Builds the event filter for event type AuditWriteUpdateEventType.
        /// </summary>
        public static EventFilter Build(EventRecordDecoderRegistry registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.AuditWriteUpdateEventType, registry);
        }
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AuditWriteUpdateEventTypeRecord");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("AttributeId = ");
        builder.Append(AttributeId.ToString());
        builder.Append(", IndexRange = ");
        builder.Append(IndexRange.ToString());
        builder.Append(", OldValue = ");
        builder.Append(OldValue.ToString());
        builder.Append(", NewValue = ");
        builder.Append(NewValue.ToString());
        return true;
    }
    public override int GetHashCode()
    {
        int currentHash = base.GetHashCode();
        currentHash = (currentHash * -1521134295) + EqualityComparer<uint?>.Default.GetHashCode(AttributeId);
        currentHash = (currentHash * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(IndexRange);
        currentHash = (currentHash * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(OldValue);
        currentHash = (currentHash * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(NewValue);
        return currentHash;
    }
    public virtual bool Equals(AuditWriteUpdateEventTypeRecord other)
    {
        return (object)this == other || (base.Equals(other)
                && EqualityComparer<uint?>.Default.Equals(AttributeId, other.AttributeId)
                && EqualityComparer<Variant>.Default.Equals(IndexRange, other.IndexRange)
                && EqualityComparer<Variant>.Default.Equals(OldValue, other.OldValue)
                && EqualityComparer<Variant>.Default.Equals(NewValue, other.NewValue));
    }
    protected AuditWriteUpdateEventTypeRecord(AuditWriteUpdateEventTypeRecord original)
        : base(original)
    {
        AttributeId = original.AttributeId;
        IndexRange = original.IndexRange;
        OldValue = original.OldValue;
        NewValue = original.NewValue;
    }
    public AuditWriteUpdateEventTypeRecord()
    {
    }
}
