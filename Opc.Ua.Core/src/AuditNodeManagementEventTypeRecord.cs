/*
 * Gives node management audit events a typed record that adds no properties of its own, so every
 * value it holds is declared on the base audit record. Decoder.Decode maps nineteen positional
 * field values, at indices 0 through 18, onto those inherited properties. StandardFields lists the
 * nineteen paths in the same order, which is what lets a value's position identify its property.
 * EventFilters.Build supplies a filter for this event type by passing its type id and an optional
 * registry on to the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Auto-generated record for the AuditNodeManagementEventType event type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditNodeManagementEventTypeRecord : AuditEventTypeRecord, IEquatable<AuditNodeManagementEventTypeRecord> {
        /// <summary>
        /// Decoder class for AuditNodeManagementEventType.
        /// </summary>
        public static class Decoder {
            /// <summary>
            /// Decodes a <see cref="AuditNodeManagementEventTypeRecord"/> from an event field list.
            /// </summary>
            public static AuditNodeManagementEventTypeRecord Decode(IReadOnlyList<Variant> fields) {
                // Null or an empty list returns null instead of a record, so the result must be
                // null-checked. Any non-empty list, even a short one, goes on to the readers.
                if ((fields == null) || (fields.Count == 0)) {
                    return null;
                }
                // The index order must mirror StandardFields exactly. For example, item 0 becomes
                // EventId, item 8 becomes Severity, and item 18, the last one read, becomes
                // ClientApplicationUri. Items past index 18 in a longer list are never read, so
                // extra fields in the list are ignored.
                return new AuditNodeManagementEventTypeRecord {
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
                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18)
                };
            }

            /// <summary>
            /// Array of standard field paths for event filters.
            /// </summary>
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
        [QualifiedName.From("ClientApplicationUri")]
    ];
        }
        /// <summary>
        /// Static class providing event filters for AuditNodeManagementEventType.
        /// </summary>
        public static class EventFilters {
            /// <summary>
            /// Builds an event filter for the AuditNodeManagementEventType event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null) {
                // The registry argument may be omitted. Only the event type id differs from the
                // other filter builders here, and that id is what selects node management events.
                return EventFilterFactory.Create(ObjectTypeIds.AuditNodeManagementEventType, registry);
            }
        }
    }
}
