#nullable enable

using System.Collections.Generic;
using static Opc.Ua.EventRecordFieldReaders;

namespace Opc.Ua
{
    /// <summary>
    /// A typed strongly typed immutable projection of select
    /// fields from <see cref="NonExclusiveLevelAlarmType"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record NonExclusiveLevelAlarmTypeRecord
        : NonExclusiveLimitAlarmTypeRecord
    {
        /// <summary>
        /// Map of key to decoder used when the event record is received.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes strongly typed event from collected values.
            /// </summary>
            /// <param name="fields">The collected event fields list</param>
            public static NonExclusiveLevelAlarmTypeRecord? Decode(
                IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new NonExclusiveLevelAlarmTypeRecord
                {
                    EventId = GetByteString(fields, 0),
                    EventType = GetNodeId(fields, 1),
                    SourceNode = GetNodeId(fields, 2),
                    SourceName = GetString(fields, 3),
                    Time = GetNullableDateTime(fields, 4),
                    ReceiveTime = GetNullableDateTime(fields, 5),
                    LocalTime = GetVariant(fields, 6),
                    Message = GetLocalizedText(fields, 7),
                    Severity = GetNullableUInt16(fields, 8),
                    ConditionClassId = GetNodeId(fields, 9),
                    ConditionClassName = GetLocalizedText(fields, 10),
                    ConditionSubClassId = GetNodeIdArray(fields, 11),
                    ConditionSubClassName = GetLocalizedTextArray(fields, 12),
                    ConditionName = GetString(fields, 13),
                    BranchId = GetNodeId(fields, 14),
                    Retain = GetNullableBool(fields, 15),
                    SupportsFilteredRetain = GetNullableBool(fields, 16),
                    EnabledStateId = GetNullableBool(fields, 17),
                    Quality = GetStatusCode(fields, 18),
                    LastSeverity = GetNullableUInt16(fields, 19),
                    Comment = GetLocalizedText(fields, 20),
                    ClientUserId = GetString(fields, 21),
                    AckedStateId = GetNullableBool(fields, 22),
                    ConfirmedStateId = GetNullableBool(fields, 23),
                    ActiveStateId = GetNullableBool(fields, 24),
                    InputNode = GetNodeId(fields, 25),
                    SuppressedStateId = GetNullableBool(fields, 26),
                    OutOfServiceStateId = GetNullableBool(fields, 27),
                    SuppressedOrShelved = GetNullableBool(fields, 28),
                    MaxTimeShelved = GetNullableDouble(fields, 29),
                    AudibleEnabled = GetNullableBool(fields, 30),
                    AudibleSound = GetVariant(fields, 31),
                    SilenceStateId = GetNullableBool(fields, 32),
                    OnDelay = GetNullableDouble(fields, 33),
                    OffDelay = GetNullableDouble(fields, 34),
                    FirstInGroupFlag = GetNullableBool(fields, 35),
                    LatchedStateId = GetNullableBool(fields, 36),
                    ReAlarmTime = GetNullableDouble(fields, 37),
                    ReAlarmRepeatCount = GetNullableInt16(fields, 38),
                    HighHighLimit = GetNullableDouble(fields, 39),
                    HighLimit = GetNullableDouble(fields, 40),
                    LowLimit = GetNullableDouble(fields, 41),
                    LowLowLimit = GetNullableDouble(fields, 42),
                    BaseHighHighLimit = GetNullableDouble(fields, 43),
                    BaseHighLimit = GetNullableDouble(fields, 44),
                    BaseLowLimit = GetNullableDouble(fields, 45),
                    BaseLowLowLimit = GetNullableDouble(fields, 46),
                    SeverityHighHigh = GetNullableUInt16(fields, 47),
                    SeverityHigh = GetNullableUInt16(fields, 48),
                    SeverityLow = GetNullableUInt16(fields, 49),
                    SeverityLowLow = GetNullableUInt16(fields, 50),
                    HighHighDeadband = GetNullableDouble(fields, 51),
                    HighDeadband = GetNullableDouble(fields, 52),
                    LowDeadband = GetNullableDouble(fields, 53),
                    LowLowDeadband = GetNullableDouble(fields, 54),
                    HighHighStateId = GetNullableBool(fields, 55),
                    HighStateId = GetNullableBool(fields, 56),
                    LowStateId = GetNullableBool(fields, 57),
                    LowLowStateId = GetNullableBool(fields, 58),
                    ConditionId = GetNodeId(fields, 59)
                };
            }

            /// <summary>
            /// Standard select clause required for the event filter based
            /// on the base event type.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = [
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
                [ QualifiedName.From("ConditionName") ],
                [ QualifiedName.From("BranchId") ],
                [ QualifiedName.From("Retain") ],
                [ QualifiedName.From("SupportsFilteredRetain") ],
                [ QualifiedName.From("EnabledState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("Quality") ],
                [ QualifiedName.From("LastSeverity") ],
                [ QualifiedName.From("Comment") ],
                [ QualifiedName.From("ClientUserId") ],
                [ QualifiedName.From("AckedState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("ActiveState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("InputNode") ],
                [ QualifiedName.From("SuppressedState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("SuppressedOrShelved") ],
                [ QualifiedName.From("MaxTimeShelved") ],
                [ QualifiedName.From("AudibleEnabled") ],
                [ QualifiedName.From("AudibleSound") ],
                [ QualifiedName.From("SilenceState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("OnDelay") ],
                [ QualifiedName.From("OffDelay") ],
                [ QualifiedName.From("FirstInGroupFlag") ],
                [ QualifiedName.From("LatchedState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("ReAlarmTime") ],
                [ QualifiedName.From("ReAlarmRepeatCount") ],
                [ QualifiedName.From("HighHighLimit") ],
                [ QualifiedName.From("HighLimit") ],
                [ QualifiedName.From("LowLimit") ],
                [ QualifiedName.From("LowLowLimit") ],
                [ QualifiedName.From("BaseHighHighLimit") ],
                [ QualifiedName.From("BaseHighLimit") ],
                [ QualifiedName.From("BaseLowLimit") ],
                [ QualifiedName.From("BaseLowLowLimit") ],
                [ QualifiedName.From("SeverityHighHigh") ],
                [ QualifiedName.From("SeverityHigh") ],
                [ QualifiedName.From("SeverityLow") ],
                [ QualifiedName.From("SeverityLowLow") ],
                [ QualifiedName.From("HighHighDeadband") ],
                [ QualifiedName.From("HighDeadband") ],
                [ QualifiedName.From("LowDeadband") ],
                [ QualifiedName.From("LowLowDeadband") ],
                [ QualifiedName.From("HighHighState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("HighState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("LowState"), QualifiedName.From("Id") ],
                [ QualifiedName.From("LowLowState"), QualifiedName.From("Id") ],
                []];
        }

        /// <summary>
        /// Helper to build an event filter projection based on the
        /// <see cref="NonExclusiveLevelAlarmType"/> event type.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Get the event filter for the event type
            /// </summary>
            /// <param name="registry">The registry to get
            /// the standard selected fields from.</param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.NonExclusiveLevelAlarmType, registry);
            }
        }
    }
}
