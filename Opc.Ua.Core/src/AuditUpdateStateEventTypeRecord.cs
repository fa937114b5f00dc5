using System.Collections.Generic;
using System.Text;
using System.CodeDom.Compiler;
namespace Opc.Ua;
/// <summary>
/// Detailed information for AuditUpdateStateEventType instances.
/// </summary>
[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public record AuditUpdateStateEventTypeRecord : AuditUpdateMethodEventTypeRecord
{
    /// <summary>
    /// Decodes instances of AuditUpdateStateEventTypeRecord.
    /// </summary>
    public static class Decoder
    {
        public static AuditUpdateStateEventTypeRecord Decode(IReadOnlyList<Variant> fields)
        {
            if (fields == null || fields.Count == 0)
            {
                return null;
            }
            AuditUpdateStateEventTypeRecord ev = new()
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
                MethodId = EventRecordFieldReaders.GetNodeId(fields, 19),
                StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 20),
                InputArguments = EventRecordFieldReaders.GetVariantArray(fields, 21),
                OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22),
                OldStateId = EventRecordFieldReaders.GetVariant(fields, 23),
                NewStateId = EventRecordFieldReaders.GetVariant(fields, 24),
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
            [QualifiedName.From("MethodId")],
            [QualifiedName.From("StatusCodeId")],
            [QualifiedName.From("InputArguments")],
            [QualifiedName.From("OutputArguments")],
            [QualifiedName.From("OldStateId")],
            [QualifiedName.From("NewStateId")]
        ];
    }
    /// <summary>
    /// The old value of the state.
    /// </summary>
    public Variant OldStateId { get; init; }
    /// <summary>
    /// The new value of the state.
    /// </summary>
    public Variant NewStateId { get; init; }
    /// <summary>
    /// Event filters for AuditUpdateStateEventType.
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Builds the event filter for event type AuditUpdateStateEventType.
        /// </summary>
        public static EventFilter Build(EventRecordDecoderRegistry registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.AuditUpdateStateEventType, registry);
        }
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AuditUpdateStateEventTypeRecord");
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
        builder.Append("OldStateId = ");
        builder.Append(OldStateId.ToString());
        builder.Append(", NewStateId = ");
        builder.Append(NewStateId.ToString());
        return true;
    }
    public override int GetHashCode()
    {
        int currentHash = base.GetHashCode();
        currentHash = (currentHash * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(OldStateId);
        currentHash = (currentHash * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(NewStateId);
        return currentHash;
    }
    public virtual bool Equals(AuditUpdateStateEventTypeRecord other)
    {
        return (object)this == other || (base.Equals(other)
                && EqualityComparer<Variant>.Default.Equals(OldStateId, other.OldStateId)
                && EqualityComparer<Variant>.Default.Equals(NewStateId, other.NewStateId));
    }
    protected AuditUpdateStateEventTypeRecord(AuditUpdateStateEventTypeRecord original)
        : base(original)
    {
        OldStateId = original.OldStateId;
        NewStateId = original.NewStateId;
    }
    public AuditUpdateStateEventTypeRecord()
    {
    }
}
