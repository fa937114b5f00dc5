using System.Collections.Generic;

namespace Opc.Ua;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public record RoleMappingRuleChangedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord
{
    public static class Decoder
    {
        /// <summary>
        /// SelectClause (in order): EventId, EventType, SourceNode, SourceName, Time, ReceiveTime, LocalTime, Message, Severity, ConditionClassId, ConditionClassName, ConditionSubClassId, ConditionSubClassName, ActionTimeStamp, Status, ServerId, ClientAuditEntryId, ClientUserId, ClientApplicationUri, MethodId, StatusCodeId, InputArguments, OutputArguments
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

        public static RoleMappingRuleChangedAuditEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
        {
            if (fields is null || fields.Count == 0)
            {
                return null;
            }
            return new RoleMappingRuleChangedAuditEventTypeRecord()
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
        }

    }

    public static class EventFilters
    {
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.RoleMappingRuleChangedAuditEventType, registry);
        }
    }
}
