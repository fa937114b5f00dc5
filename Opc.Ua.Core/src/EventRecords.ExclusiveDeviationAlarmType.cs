namespace Opc.Ua
{
#nullable enable

    /// <summary>
    /// The event record for the ObjectType <c>ExclusiveDeviationAlarmType</c>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record ExclusiveDeviationAlarmTypeRecord : ExclusiveLimitAlarmTypeRecord
    {
        /// <summary>
        /// The setpoint node.
        /// </summary>
        public NodeId SetpointNode { get; init; }

        /// <summary>
        /// The base setpoint node.
        /// </summary>
        public NodeId BaseSetpointNode { get; init; }

        /// <summary>
        /// Creates a DTO from an event notification field list.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes the supplied <c>ExclusiveDeviationAlarmType</c> event fields into a DTO.
            /// </summary>
            /// <param name="fields">The raw event notification field values, in filter order.</param>
            /// <returns>The decoded DTO, or <see langword="null"/> if <paramref name="fields"/> is empty.</returns>
            public static ExclusiveDeviationAlarmTypeRecord? Decode(
                System.Collections.Generic.IReadOnlyList<Variant>? fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                return new ExclusiveDeviationAlarmTypeRecord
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
                    SetpointNode = EventRecordFieldReaders.GetNodeId(fields, 55),
                    BaseSetpointNode = EventRecordFieldReaders.GetNodeId(fields, 56),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 57),
                };
            }

            /// <summary>
            /// The standard event fields typed by this record. Pass as the base
            /// of an <c>EventFilter.SelectClauses</c> array before appending any
            /// notifier-specific extension fields.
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
            [QualifiedName.From("HighHighLimit")],
            [QualifiedName.From("HighLimit")],
            [QualifiedName.From("LowLimit")],
            [QualifiedName.From("LowLowLimit")],
            [QualifiedName.From("BaseHighHighLimit")],
            [QualifiedName.From("BaseHighLimit")],
            [QualifiedName.From("BaseLowLimit")],
            [QualifiedName.From("BaseLowLowLimit")],
            [QualifiedName.From("SeverityHighHigh")],
            [QualifiedName.From("SeverityHigh")],
            [QualifiedName.From("SeverityLow")],
            [QualifiedName.From("SeverityLowLow")],
            [QualifiedName.From("HighHighDeadband")],
            [QualifiedName.From("HighDeadband")],
            [QualifiedName.From("LowDeadband")],
            [QualifiedName.From("LowLowDeadband")],
            [QualifiedName.From("SetpointNode")],
            [QualifiedName.From("BaseSetpointNode")],
            [],
            ];
        }

        /// <summary>
        /// Factory methods for wire-ready <see cref="EventFilter"/> instances
        /// matching the DTOs this record produces.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds the <see cref="EventFilter"/> for this event type — the standard field
            /// projection plus the auto-derived extension-field clauses.
            /// </summary>
            /// <param name="registry">Supplies the extension-field template and per-field
            /// type flags. <see langword="null"/> loads the generated-models registry via
            /// <see cref="EventRecordDecoderRegistry.LoadFrom(string?)"/>.</param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.ExclusiveDeviationAlarmType, registry);
            }
        }

    }
}
