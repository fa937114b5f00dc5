/*
 * Turns one event notification's field list, given as positional Variant values, into an immutable
 * AlarmConditionTypeRecord, and supplies the matching browse paths and a filter builder.
 * Decoder.Decode reads each property from a fixed index. Decoder.StandardFields lists one path per
 * index in the same order, so entry N names the field that Decode reads from position N.
 * EventFilters.Build passes this type's NodeId and an optional registry to EventFilterFactory. The
 * record adds alarm-specific properties to those inherited from
 * AcknowledgeableConditionTypeRecord, and Decode fills both the inherited and the new ones in one
 * object initializer, leaving the result immutable after construction through init-only setters.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// Record containing event fields for ObjectTypes/AlarmConditionType (ns=0;i=2915).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AlarmConditionTypeRecord : AcknowledgeableConditionTypeRecord, IEquatable<AlarmConditionTypeRecord>
    {
        /// <summary>
        /// ActiveState/Id.
        /// </summary>
        public bool? ActiveStateId { get; init; }

        /// <summary>
        /// InputNode.
        /// </summary>
        public NodeId InputNode { get; init; }

        /// <summary>
        /// SuppressedState/Id.
        /// </summary>
        public bool? SuppressedStateId { get; init; }

        /// <summary>
        /// OutOfServiceState/Id.
        /// </summary>
        public bool? OutOfServiceStateId { get; init; }

        /// <summary>
        /// SuppressedOrShelved.
        /// </summary>
        public bool? SuppressedOrShelved { get; init; }

        /// <summary>
        /// MaxTimeShelved.
        /// </summary>
        public double? MaxTimeShelved { get; init; }

        /// <summary>
        /// AudibleEnabled.
        /// </summary>
        public bool? AudibleEnabled { get; init; }

        /// <summary>
        /// AudibleSound.
        /// </summary>
        public Variant AudibleSound { get; init; }

        /// <summary>
        /// SilenceState/Id.
        /// </summary>
        public bool? SilenceStateId { get; init; }

        /// <summary>
        /// OnDelay.
        /// </summary>
        public double? OnDelay { get; init; }

        /// <summary>
        /// OffDelay.
        /// </summary>
        public double? OffDelay { get; init; }

        /// <summary>
        /// FirstInGroupFlag.
        /// </summary>
        public bool? FirstInGroupFlag { get; init; }

        /// <summary>
        /// LatchedState/Id.
        /// </summary>
        public bool? LatchedStateId { get; init; }

        /// <summary>
        /// ReAlarmTime.
        /// </summary>
        public double? ReAlarmTime { get; init; }

        /// <summary>
        /// ReAlarmRepeatCount.
        /// </summary>
        public short? ReAlarmRepeatCount { get; init; }

        /// <summary>
        /// Decoder for AlarmConditionTypeRecord.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes the event fields.
            /// </summary>
            public static AlarmConditionTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                // A null or empty field list yields null rather than a record with every property
                // unset, so callers must test the result before reading it. Any list with at least
                // one entry passes this check, however many of the 40 positions it actually holds.
                // What happens when a later index lies beyond its end is left to
                // EventRecordFieldReaders, since Decode itself does no further length check. Each
                // reader matches its property's type: ReAlarmRepeatCount, a short?, needs
                // GetNullableInt16, and MaxTimeShelved, a double?, needs GetNullableDouble.
                // Changing a property type therefore means switching to the matching reader here.
                if (fields == null || fields.Count == 0) return null;
                // Each index must stay in step with the same position in StandardFields. For
                // example, position 24 is selected by the path ActiveState, Id and lands in
                // ActiveStateId, and position 39 pairs with the trailing empty path and fills the
                // inherited ConditionId. Positions 0 to 23 and 39 fill properties inherited from
                // the base records. Positions 24 to 38 fill the fifteen properties declared on
                // this record. Decode never compares names, so inserting or reordering an entry in
                // one list but not the other silently shifts every later value into the wrong
                // property.
                return new AlarmConditionTypeRecord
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
                    ConditionName = EventRecordFieldReaders.GetString(fields, 13),
                    BranchId = EventRecordFieldReaders.GetNodeId(fields, 14),
                    Retain = EventRecordFieldReaders.GetNullableBool(fields, 15),
                    SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16),
                    EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17),
                    Quality = EventRecordFieldReaders.GetStatusCode(fields, 18),
                    LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19),
                    Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20),
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 21),
                    AckedStateId = EventRecordFieldReaders.GetNullableBool(fields, 22),
                    ConfirmedStateId = EventRecordFieldReaders.GetNullableBool(fields, 23),
                    ActiveStateId = EventRecordFieldReaders.GetNullableBool(fields, 24),
                    InputNode = EventRecordFieldReaders.GetNodeId(fields, 25),
                    SuppressedStateId = EventRecordFieldReaders.GetNullableBool(fields, 26),
                    OutOfServiceStateId = EventRecordFieldReaders.GetNullableBool(fields, 27),
                    SuppressedOrShelved = EventRecordFieldReaders.GetNullableBool(fields, 28),
                    MaxTimeShelved = EventRecordFieldReaders.GetNullableDouble(fields, 29),
                    AudibleEnabled = EventRecordFieldReaders.GetNullableBool(fields, 30),
                    AudibleSound = EventRecordFieldReaders.GetVariant(fields, 31),
                    SilenceStateId = EventRecordFieldReaders.GetNullableBool(fields, 32),
                    OnDelay = EventRecordFieldReaders.GetNullableDouble(fields, 33),
                    OffDelay = EventRecordFieldReaders.GetNullableDouble(fields, 34),
                    FirstInGroupFlag = EventRecordFieldReaders.GetNullableBool(fields, 35),
                    LatchedStateId = EventRecordFieldReaders.GetNullableBool(fields, 36),
                    ReAlarmTime = EventRecordFieldReaders.GetNullableDouble(fields, 37),
                    ReAlarmRepeatCount = EventRecordFieldReaders.GetNullableInt16(fields, 38),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 39),
                };
            }

            /// <summary>
            /// The selected path for each standard field of ObjectTypes/AlarmConditionType.
            /// Extension fields (e.g. ExternalFooEventType) are returned as empty arrays.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =  [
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
                [QualifiedName.From("ConditionName")],
                [QualifiedName.From("BranchId")],
                [QualifiedName.From("Retain")],
                [QualifiedName.From("SupportsFilteredRetain")],
                [QualifiedName.From("EnabledState"), QualifiedName.From("Id")],
                [QualifiedName.From("Quality")],
                [QualifiedName.From("LastSeverity")],
                [QualifiedName.From("Comment")],
                [QualifiedName.From("ClientUserId")],
                [QualifiedName.From("AckedState"), QualifiedName.From("Id")],
                [QualifiedName.From("ConfirmedState"), QualifiedName.From("Id")],
                [QualifiedName.From("ActiveState"), QualifiedName.From("Id")],
                [QualifiedName.From("InputNode")],
                [QualifiedName.From("SuppressedState"), QualifiedName.From("Id")],
                [QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id")],
                [QualifiedName.From("SuppressedOrShelved")],
                [QualifiedName.From("MaxTimeShelved")],
                [QualifiedName.From("AudibleEnabled")],
                [QualifiedName.From("AudibleSound")],
                [QualifiedName.From("SilenceState"), QualifiedName.From("Id")],
                [QualifiedName.From("OnDelay")],
                [QualifiedName.From("OffDelay")],
                [QualifiedName.From("FirstInGroupFlag")],
                [QualifiedName.From("LatchedState"), QualifiedName.From("Id")],
                [QualifiedName.From("ReAlarmTime")],
                [QualifiedName.From("ReAlarmRepeatCount")],
                [],
];
        }

        /// <summary>
        /// EventFilter builders for ObjectTypes/AlarmConditionType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build the standard EventFilter.
            /// </summary>
            /// <remarks>
            /// When <paramref name="registry"/> is <c>null</c>, the filter is built from
            /// <see cref="Decoder.StandardFields"/> and applies only to the standard fields
            /// of ObjectTypes/AlarmConditionType. When a registry is supplied, the filter also
            /// includes any paths reported by <see cref="EventRecordDecoderRegistry.GetSubTypeFields"/>
            /// for each registered sub-type whose supertype chain includes this acestor,
            /// deduplicated against <see cref="Decoder.StandardFields"/>.
            /// </remarks>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                // Hands ObjectTypeIds.AlarmConditionType to the factory so the filter is built for
                // this type's identifier. The registry defaults to null and is passed on
                // unchanged. Any paths beyond the standard ones therefore depend on what a
                // supplied registry holds. Decode reads values purely by position in
                // StandardFields order, so a filter whose results are fed to Decode has to select
                // its fields in that same order, with sub-type paths only after the 40 standard
                // positions. Otherwise the standard properties would be filled from the wrong
                // positions.
                return EventFilterFactory.Create(ObjectTypeIds.AlarmConditionType, registry);
            }
        }
    }
}
