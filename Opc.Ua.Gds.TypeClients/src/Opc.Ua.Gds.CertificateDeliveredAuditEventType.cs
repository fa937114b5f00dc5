using System.CodeDom.Compiler;
using System.Text;
using System.Collections.Generic;
#if OPCUA_MODULE_COMBINED_GDS
namespace Opc.Ua.Gds
#else
namespace Opc.Ua.Gds
#endif
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public record CertificateDeliveredAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord
    {
        protected override System.Type EqualityContract => typeof(CertificateDeliveredAuditEventTypeRecord);

        public NodeId CertificateGroup { get; init; }
        public NodeId CertificateType { get; init; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("CertificateDeliveredAuditEventTypeRecord");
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
            builder.Append("CertificateGroup = ");
            builder.Append(this.CertificateGroup.ToString());
            builder.Append(", CertificateType = ");
            builder.Append(this.CertificateType.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            return ((((base.GetHashCode() * -1521134295) + System.Collections.Generic.EqualityComparer<NodeId>.Default.GetHashCode(this.CertificateGroup)) * -1521134295) + System.Collections.Generic.EqualityComparer<NodeId>.Default.GetHashCode(this.CertificateType));
        }

        public virtual bool Equals(CertificateDeliveredAuditEventTypeRecord? other)
        {
            return ((object)this == other || base.Equals((AuditUpdateMethodEventTypeRecord?)other) && System.Collections.Generic.EqualityComparer<NodeId>.Default.Equals(this.CertificateGroup, other.CertificateGroup) && System.Collections.Generic.EqualityComparer<NodeId>.Default.Equals(this.CertificateType, other.CertificateType));
        }

        protected CertificateDeliveredAuditEventTypeRecord(CertificateDeliveredAuditEventTypeRecord original) : base(original)
        {
            this.CertificateGroup = original.CertificateGroup;
            this.CertificateType = original.CertificateType;
        }

        public CertificateDeliveredAuditEventTypeRecord()
        {
        }

        public static class Decoder
        {
            public static CertificateDeliveredAuditEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new CertificateDeliveredAuditEventTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = EventRecordFieldReaders.GetString(fields, 3),
                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = EventRecordFieldReaders.GetUInt16(fields, 8),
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
                    CertificateGroup = EventRecordFieldReaders.GetNodeId(fields, 23),
                    CertificateType = EventRecordFieldReaders.GetNodeId(fields, 24)
                };
            }
            public static readonly QualifiedName[][] StandardFields = [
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
                [QualifiedName.From("CertificateGroup")],
                [QualifiedName.From("CertificateType")]
            ];
        }
        public static class EventFilters
        {
            public static EventFilter Build(NamespaceTable? namespaceUris, EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateDeliveredAuditEventType, namespaceUris), registry);
            }
        }
    }
}
