using System.CodeDom.Compiler;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditCertificateMismatchEventTypeRecord : AuditCertificateEventTypeRecord
    {
        public static class Decoder
        {
            public static AuditCertificateMismatchEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new AuditCertificateMismatchEventTypeRecord
                {
                    // Event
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

                    // AuditEventType
                    ServerId = EventRecordFieldReaders.GetString(fields, 15),
                    ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 17),
                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),

                    // AuditSecurityEventType
                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 19),

                    // AuditCertificateEventType
                    Certificate = EventRecordFieldReaders.GetByteString(fields, 20)
                };
            }

            public static readonly QualifiedName[][] StandardFields =
            [
                // Event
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

                // AuditEventType
                [QualifiedName.From("ServerId")],
                [QualifiedName.From("ClientAuditEntryId")],
                [QualifiedName.From("ClientUserId")],
                [QualifiedName.From("ClientApplicationUri")],

                // AuditSecurityEventType
                [QualifiedName.From("StatusCodeId")],

                // AuditCertificateEventType
                [QualifiedName.From("Certificate")]
            ];
        }

        /// <summary>
        /// Defines select clauses and filters for AuditCertificateMismatchEventType events
        /// </summary>
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditCertificateMismatchEventType, registry);
            }
        }
    }
}
