using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// The variable values returned when receiving a non-exclusive limit alarm event notification.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record NonExclusiveLimitAlarmTypeRecord : LimitAlarmTypeRecord {
        /// <summary>
        /// The Variant value of the HighHighStateId field.
        /// </summary>
        public bool? HighHighStateId { get; init; }
        /// <summary>
        /// The Variant value of the HighStateId field.
        /// </summary>
        public bool? HighStateId { get; init; }
        /// <summary>
        /// The Variant value of the LowStateId field.
        /// </summary>
        public bool? LowStateId { get; init; }
        /// <summary>
        /// The Variant value of the LowLowStateId field.
        /// </summary>
        public bool? LowLowStateId { get; init; }
        /// <summary>
        /// Decodes flat event field values into a NonExclusiveLimitAlarmTypeRecord.
        /// </summary>
        public static class Decoder {
            /// <summary>
            /// The standard OPC UA event fields as QualifiedName (namespace index + browse name)
            /// tuples in declaration order, including inherited fields from base types.
            /// The order matches the field indices used by <see cref="Decode"/>.
            /// Fields declared via subtype overrides use the override's namespace.
            /// Unknown fields are excluded from this array.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new[] { new[] { QualifiedName.From("EventId") }, new[] { QualifiedName.From("EventType") }, new[] { QualifiedName.From("SourceNode") }, new[] { QualifiedName.From("SourceName") }, new[] { QualifiedName.From("Time") }, new[] { QualifiedName.From("ReceiveTime") }, new[] { QualifiedName.From("LocalTime") }, new[] { QualifiedName.From("Message") }, new[] { QualifiedName.From("Severity") }, new[] { QualifiedName.From("ConditionClassId") }, new[] { QualifiedName.From("ConditionClassName") }, new[] { QualifiedName.From("ConditionSubClassId") }, new[] { QualifiedName.From("ConditionSubClassName") }, new[] { QualifiedName.From("ConditionName") }, new[] { QualifiedName.From("BranchId") }, new[] { QualifiedName.From("Retain") }, new[] { QualifiedName.From("SupportsFilteredRetain") }, new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("Quality") }, new[] { QualifiedName.From("LastSeverity") }, new[] { QualifiedName.From("Comment") }, new[] { QualifiedName.From("ClientUserId") }, new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("InputNode") }, new[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("SuppressedOrShelved") }, new[] { QualifiedName.From("MaxTimeShelved") }, new[] { QualifiedName.From("AudibleEnabled") }, new[] { QualifiedName.From("AudibleSound") }, new[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("OnDelay") }, new[] { QualifiedName.From("OffDelay") }, new[] { QualifiedName.From("FirstInGroupFlag") }, new[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("ReAlarmTime") }, new[] { QualifiedName.From("ReAlarmRepeatCount") }, new[] { QualifiedName.From("HighHighLimit") }, new[] { QualifiedName.From("HighLimit") }, new[] { QualifiedName.From("LowLimit") }, new[] { QualifiedName.From("LowLowLimit") }, new[] { QualifiedName.From("BaseHighHighLimit") }, new[] { QualifiedName.From("BaseHighLimit") }, new[] { QualifiedName.From("BaseLowLimit") }, new[] { QualifiedName.From("BaseLowLowLimit") }, new[] { QualifiedName.From("SeverityHighHigh") }, new[] { QualifiedName.From("SeverityHigh") }, new[] { QualifiedName.From("SeverityLow") }, new[] { QualifiedName.From("SeverityLowLow") }, new[] { QualifiedName.From("HighHighDeadband") }, new[] { QualifiedName.From("HighDeadband") }, new[] { QualifiedName.From("LowDeadband") }, new[] { QualifiedName.From("LowLowDeadband") }, new[] { QualifiedName.From("HighHighState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("HighState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("LowState"), QualifiedName.From("Id") }, new[] { QualifiedName.From("LowLowState"), QualifiedName.From("Id") }, Array.Empty<QualifiedName>() };
            /// <summary>
            /// Decodes a list of event field Variants into a NonExclusiveLimitAlarmTypeRecord.
            /// </summary>
            /// <param name="fields">The event field values.</param>
            public static NonExclusiveLimitAlarmTypeRecord? Decode(IReadOnlyList<Variant> fields) {
                if(fields is null || fields.Count == 0) {
                    return null;
                }
                return new NonExclusiveLimitAlarmTypeRecord {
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
                    HighHighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 39),
                    HighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 40),
                    LowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 41),
                    LowLowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 42),
                    BaseHighHighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 43),
                    BaseHighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 44),
                    BaseLowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 45),
                    BaseLowLowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 46),
                    SeverityHighHigh = EventRecordFieldReaders.GetNullableUInt16(fields, 47),
                    SeverityHigh = EventRecordFieldReaders.GetNullableUInt16(fields, 48),
                    SeverityLow = EventRecordFieldReaders.GetNullableUInt16(fields, 49),
                    SeverityLowLow = EventRecordFieldReaders.GetNullableUInt16(fields, 50),
                    HighHighDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 51),
                    HighDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 52),
                    LowDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 53),
                    LowLowDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 54),
                    HighHighStateId = EventRecordFieldReaders.GetNullableBool(fields, 55),
                    HighStateId = EventRecordFieldReaders.GetNullableBool(fields, 56),
                    LowStateId = EventRecordFieldReaders.GetNullableBool(fields, 57),
                    LowLowStateId = EventRecordFieldReaders.GetNullableBool(fields, 58),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 59)
                };
            }
        }
        /// <summary>
        /// Provides EventFilter instances for querying NonExclusiveLimitAlarmType events.
        /// </summary>
        public static class EventFilters {
            /// <summary>
            /// Builds an EventFilter that selects all fields of a NonExclusiveLimitAlarmType event.
            /// </summary>
            /// <param name="registry">Optional registry for resolving custom ObjectType hierarchies.</param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null) => EventFilterFactory.Create(ObjectTypeIds.NonExclusiveLimitAlarmType, registry);
        }
    }
}
