using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditUpdateEventTypeRecord : AuditEventTypeRecord, IEquatable<AuditUpdateEventTypeRecord>
    {
        /// <summary>
        /// Decodes an Audit Update Event Type Event Record from raw field values.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an <see cref = "AuditUpdateEventTypeRecord"/> from event notification fields.
            /// </summary>
            /// <param name = "fields">The event notification fields.</param>
            /// <returns>The decoded record, or <see langword = "null"/> if <paramref name = "fields"/> is <see langword = "null"/> or empty.</returns>
            public static AuditUpdateEventTypeRecord? Decode(
                IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                var record = new AuditUpdateEventTypeRecord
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
                };
                return record;
            }
            /// <summary>
            /// The SimpleAttributeOperand path for each field, in the order in which <see cref="Decode"/> reads them.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =
            [
                [ QualifiedName.From("EventId") ],
                [ QualifiedName.From("EventType") ],
                [ QualifiedName.From("SourceNode") ],
                [ QualifiedName.From("SourceName") ],
                [ QualifiedName.From("Time") ],
                [ QualifiedName.From("ReceiveTime") ],
                [ QualifiedName.From("LocalTime") ],
            [ QualifiedName.From("Message") ],
            [ QualifiedName.From("Severity") ],
            [ QualifiedName.From("ConditionClassId") ],
            [ QualifiedName.From("ConditionClassName") ],
            [ QualifiedName.From("ConditionSubClassId") ],
            [ QualifiedName.From("ConditionSubClassName") ],
            [ QualifiedName.From("ActionTimeStamp") ],
            [ QualifiedName.From("Status") ],
            [ QualifiedName.From("ServerId") ],
            [ QualifiedName.From("ClientAuditEntryId") ],
            [ QualifiedName.From("ClientUserId") ],
            [ QualifiedName.From("ClientApplicationUri") ],
            ];
        }

        /// <summary>
        /// Builds an <see cref="EventFilter"/> for the Audit Update Event Type event type.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds a standard <see cref="EventFilter"/> for the Audit Update Event Type event type.
            /// </summary>
            /// <param name="registry">An optional decoder registry.</param>
            /// <returns>A filter for events of this type.</returns>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditUpdateEventType, registry);
            }
        }
    }

}
