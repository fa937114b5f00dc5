using System.Collections.Generic;
using System.Text;
using System.CodeDom.Compiler;
namespace Opc.Ua;
/// <summary>
/// Detailed information for AuditUpdateMethodEventType instances.
/// </summary>
[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public record AuditUpdateMethodEventTypeRecord : AuditEventTypeRecord
{
    /// <summary>
    /// Decodes instances of AuditUpdateMethodEventTypeRecord.
    /// </summary>
    public static class Decoder
    {
        public static AuditUpdateMethodEventTypeRecord Decode(IReadOnlyList<Variant> fields)
        {
            if (fields == null || fields.Count == 0)
            {
                return null;
            }
            AuditUpdateMethodEventTypeRecord ev = new()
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
            [QualifiedName.From("OutputArguments")]
        ];
    }
    /// <summary>
    /// The methodId that was called.
    /// </summary>
    public NodeId MethodId { get; init; }
    /// <summary>
    /// The status of the result of the method call.
    /// </summary>
    public StatusCode StatusCodeId { get; init; }
    /// <summary>
    /// The method parameters provided by the caller.
    /// </summary>
    public Variant[] InputArguments { get; init; }
    /// <summary>
    /// The method parameters returned from the method call.
    /// </summary>
    public Variant[] OutputArguments { get; init; }
    /// <summary>
    /// Event filters for AuditUpdateMethodEventType.
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Builds the event filter for event type AuditUpdateMethodEventType.
        /// </summary>
        public static EventFilter Build(EventRecordDecoderRegistry registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.AuditUpdateMethodEventType, registry);
        }
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AuditUpdateMethodEventTypeRecord");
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
        builder.Append("MethodId = ");
        builder.Append(MethodId.ToString());
        builder.Append(", StatusCodeId = ");
        builder.Append(StatusCodeId.ToString());
        builder.Append(", InputArguments = ");
        builder.Append(InputArguments);
        builder.Append(", OutputArguments = ");
        builder.Append(OutputArguments);
        return true;
    }
    public override int GetHashCode()
    {
        int currentHash = base.GetHashCode();
        currentHash = (currentHash * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(MethodId);
        currentHash = (currentHash * -1521134295) + EqualityComparer<StatusCode>.Default.GetHashCode(StatusCodeId);
        currentHash = (currentHash * -1521134295) + EqualityComparer<Variant[]>.Default.GetHashCode(InputArguments);
        currentHash = (currentHash * -1521134295) + EqualityComparer<Variant[]>.Default.GetHashCode(OutputArguments);
        return currentHash;
    }
    public virtual bool Equals(AuditUpdateMethodEventTypeRecord other)
    {
        return (object)this == other || (base.Equals(other)
                && EqualityComparer<NodeId>.Default.Equals(MethodId, other.MethodId)
                && EqualityComparer<StatusCode>.Default.Equals(StatusCodeId, other.StatusCodeId)
                && EqualityComparer<Variant[]>.Default.Equals(InputArguments, other.InputArguments)
                && EqualityComparer<Variant[]>.Default.Equals(OutputArguments, other.OutputArguments));
    }
    protected AuditUpdateMethodEventTypeRecord(AuditUpdateMethodEventTypeRecord original)
        : base(original)
    {
        MethodId = original.MethodId;
        StatusCodeId = original.StatusCodeId;
        InputArguments = original.InputArguments;
        OutputArguments = original.OutputArguments;
    }
    public AuditUpdateMethodEventTypeRecord()
    {
    }
}
