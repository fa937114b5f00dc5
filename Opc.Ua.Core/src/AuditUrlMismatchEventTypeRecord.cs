using System.Collections.Generic;
using System.Text;
using System.CodeDom.Compiler;
namespace Opc.Ua;
/// <summary>
/// Detailed information for AuditUrlMismatchEventType instances.
/// </summary>
[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public record AuditUrlMismatchEventTypeRecord : AuditCreateSessionEventTypeRecord
{
    /// <summary>
    /// Decodes instances of AuditUrlMismatchEventTypeRecord.
    /// </summary>
    public static class Decoder
    {
        public static AuditUrlMismatchEventTypeRecord Decode(IReadOnlyList<Variant> fields)
        {
            if (fields == null || fields.Count == 0)
            {
                return null;
            }
            AuditUrlMismatchEventTypeRecord ev = new()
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
                StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 19),
                SessionId = EventRecordFieldReaders.GetNodeId(fields, 20),
                SecureChannelId = EventRecordFieldReaders.GetString(fields, 21),
                ClientCertificate = EventRecordFieldReaders.GetByteString(fields, 22),
                ClientCertificateThumbprint = EventRecordFieldReaders.GetString(fields, 23),
                RevisedSessionTimeout = EventRecordFieldReaders.GetNullableDouble(fields, 24),
                EndpointUrl = EventRecordFieldReaders.GetString(fields, 25),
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
            [QualifiedName.From("StatusCodeId")],
            [QualifiedName.From("SessionId")],
            [QualifiedName.From("SecureChannelId")],
            [QualifiedName.From("ClientCertificate")],
            [QualifiedName.From("ClientCertificateThumbprint")],
            [QualifiedName.From("RevisedSessionTimeout")],
            [QualifiedName.From("EndpointUrl")]
        ];
    }
    /// <summary>
    /// The endpoint URL provided by the client.
    /// </summary>
    public string EndpointUrl { get; init; }
    /// <summary>
    /// Event filters for AuditUrlMismatchEventType.
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Builds the event filter for event type AuditUrlMismatchEventType.
        /// </summary>
        public static EventFilter Build(EventRecordDecoderRegistry registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.AuditUrlMismatchEventType, registry);
        }
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AuditUrlMismatchEventTypeRecord");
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
        builder.Append("EndpointUrl = ");
        builder.Append(EndpointUrl);
        return true;
    }
    public override int GetHashCode()
    {
        int currentHash = base.GetHashCode();
        currentHash = (currentHash * -1521134295) + EqualityComparer<string>.Default.GetHashCode(EndpointUrl);
        return currentHash;
    }
    public virtual bool Equals(AuditUrlMismatchEventTypeRecord other)
    {
        return (object)this == other || (base.Equals(other)
                && EqualityComparer<string>.Default.Equals(EndpointUrl, other.EndpointUrl));
    }
    protected AuditUrlMismatchEventTypeRecord(AuditUrlMismatchEventTypeRecord original)
        : base(original)
    {
        EndpointUrl = original.EndpointUrl;
    }
    public AuditUrlMismatchEventTypeRecord()
    {
    }
}
