/*
 * Turns a positional list of received event field values into an immutable record for a history
 * value update audit event, and supplies the matching field paths and an event filter.
 * Decoder.Decode reads each value at a fixed index, and StandardFields lists the path for each
 * index in the same order, so the two must stay in step: index 20 is UpdatedNode in both and index
 * 23 is OldValues in both. The first twenty values fill properties declared on the base record,
 * and the last four fill the properties declared here. EventFilters.Build does not depend on
 * decoding. It only passes this event type's id and an optional registry to the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Auto-generated record for the AuditHistoryValueUpdateEventType event type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryValueUpdateEventTypeRecord : AuditHistoryUpdateEventTypeRecord, IEquatable<AuditHistoryValueUpdateEventTypeRecord> {
        /// <summary>
        /// Gets the UpdatedNode field value.
        /// </summary>
        public NodeId UpdatedNode { get; init; }
        /// <summary>
        /// Gets the PerformInsertReplace field value.
        /// </summary>
        public Variant PerformInsertReplace { get; init; }
        /// <summary>
        /// Gets the NewValues field value.
        /// </summary>
        public Variant[] NewValues { get; init; }
        /// <summary>
        /// Gets the OldValues field value.
        /// </summary>
        public Variant[] OldValues { get; init; }
        /// <summary>
        /// Decoder class for AuditHistoryValueUpdateEventType.
        /// </summary>
        public static class Decoder {
            /// <summary>
            /// Decodes a <see cref="AuditHistoryValueUpdateEventTypeRecord"/> from an event field list.
            /// </summary>
            public static AuditHistoryValueUpdateEventTypeRecord Decode(IReadOnlyList<Variant> fields) {
                // A null or empty list yields null rather than a record with unset properties, so
                // callers must check for null before reading properties. Only emptiness is tested,
                // so a non-empty list with fewer than twenty-four items is passed to the readers
                // unchanged.
                if ((fields == null) || (fields.Count == 0)) {
                    return null;
                }
                // Each index matches the position of the path with the same name in
                // StandardFields. Inserting or removing a path without renumbering every later
                // call shifts values into the wrong properties. For example, in a list of 24
                // values, item 21 becomes PerformInsertReplace, and items 22 and 23 become
                // NewValues and OldValues. The properties are init-only, so this initializer is
                // the only place they are set. For two records to be equal, NewValues and
                // OldValues must be the same array instances or both null; arrays with equal
                // contents are not enough.
                return new AuditHistoryValueUpdateEventTypeRecord {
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
                    ParameterDataTypeId = EventRecordFieldReaders.GetNodeId(fields, 19),
                    UpdatedNode = EventRecordFieldReaders.GetNodeId(fields, 20),
                    PerformInsertReplace = EventRecordFieldReaders.GetVariant(fields, 21),
                    NewValues = EventRecordFieldReaders.GetVariantArray(fields, 22),
                    OldValues = EventRecordFieldReaders.GetVariantArray(fields, 23)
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
        [QualifiedName.From("ClientApplicationUri")],
        [QualifiedName.From("ParameterDataTypeId")],
        [QualifiedName.From("UpdatedNode")],
        [QualifiedName.From("PerformInsertReplace")],
        [QualifiedName.From("NewValues")],
        [QualifiedName.From("OldValues")]
    ];
        }
        /// <summary>
        /// Static class providing event filters for AuditHistoryValueUpdateEventType.
        /// </summary>
        public static class EventFilters {
            /// <summary>
            /// Builds an event filter for the AuditHistoryValueUpdateEventType event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null) {
                // The registry parameter is optional and defaults to null. The only type-specific
                // input is ObjectTypeIds.AuditHistoryValueUpdateEventType, so a filter for another
                // event kind needs a different id, not a change to this method.
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryValueUpdateEventType, registry);
            }
        }
    }
}
