namespace Opc.Ua;

using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;


[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973"), System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S1192:String literals should not be duplicated", Justification = "Auto-generated")]
public record SystemOffNormalAlarmTypeRecord : OffNormalAlarmTypeRecord, IEquatable<SystemOffNormalAlarmTypeRecord>
{
    /// <summary>
    /// Decodes instances of type `SystemOffNormalAlarmType` from a property bag
    /// </summary>
    public static class Decoder
    {
        public static SystemOffNormalAlarmTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0) { return null; }
            return new SystemOffNormalAlarmTypeRecord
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
                NormalState = EventRecordFieldReaders.GetNodeId(fields, 39),
                ConditionId = EventRecordFieldReaders.GetNodeId(fields, 40),
            };
        }
        /// <summary>
        /// The standard fields of a `SystemOffNormalAlarmType` event
        /// </summary>
        /// <remarks>
        /// The list of standard fields is ordered in the same order they appear in the SelectClause.
        /// </remarks>
        public static readonly QualifiedName[][] StandardFields =
        [
            new[] { QualifiedName.From("EventId")},
            new[] { QualifiedName.From("EventType")},
            new[] { QualifiedName.From("SourceNode")},
            new[] { QualifiedName.From("SourceName")},
            new[] { QualifiedName.From("Time")},
            new[] { QualifiedName.From("ReceiveTime")},
            new[] { QualifiedName.From("LocalTime")},
            new[] { QualifiedName.From("Message")},
            new[] { QualifiedName.From("Severity")},
            new[] { QualifiedName.From("ConditionClassId")},
            new[] { QualifiedName.From("ConditionClassName")},
            new[] { QualifiedName.From("ConditionSubClassId")},
            new[] { QualifiedName.From("ConditionSubClassName")},
            new[] { QualifiedName.From("ConditionName")},
            new[] { QualifiedName.From("BranchId")},
            new[] { QualifiedName.From("Retain")},
            new[] { QualifiedName.From("SupportsFilteredRetain")},
            new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("Quality")},
            new[] { QualifiedName.From("LastSeverity")},
            new[] { QualifiedName.From("Comment")},
            new[] { QualifiedName.From("ClientUserId")},
            new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("InputNode")},
            new[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("SuppressedOrShelved")},
            new[] { QualifiedName.From("MaxTimeShelved")},
            new[] { QualifiedName.From("AudibleEnabled")},
            new[] { QualifiedName.From("AudibleSound")},
            new[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("OnDelay")},
            new[] { QualifiedName.From("OffDelay")},
            new[] { QualifiedName.From("FirstInGroupFlag")},
            new[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ReAlarmTime")},
            new[] { QualifiedName.From("ReAlarmRepeatCount")},
            new[] { QualifiedName.From("NormalState")},
            Array.Empty<QualifiedName>(), // Placeholder for additional condition properties
        ];
    }
    /// <summary>
    /// Utilities for building event filters for events of type `SystemOffNormalAlarmType`
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Build an event filter for events of type `SystemOffNormalAlarmType`
        /// </summary>
        /// <param name="registry">Optional event record decoder registry to apply to the filter</param>
        /// <returns>
        /// A partial `EventFilter` that selects all fields of an event of type `SystemOffNormalAlarmType`.
        /// Note that the returned event filter contains no `WhereClause`. It is up to callers to
        /// add a `WhereClause` to the result. For example, to filter events that originated from
        /// a specific node:
        /// 
        ///     var filter = SystemOffNormalAlarmTypeRecord.EventFilters.Build(decoders);
        ///     filter.WhereClause.Push(FilterOperator.InView, sourceNodeId);
        /// </returns>
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.SystemOffNormalAlarmType, registry);
        }
    }
}

[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973"), System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S1192:String literals should not be duplicated", Justification = "Auto-generated")]
public record SystemStatusChangeEventTypeRecord : SystemEventTypeRecord, IEquatable<SystemStatusChangeEventTypeRecord>
{
    /// <summary>
    /// The SystemState field of the event
    /// </summary>
    public Variant SystemState { get; init; }

    /// <summary>
    /// Decodes instances of type `SystemStatusChangeEventType` from a property bag
    /// </summary>
    public static class Decoder
    {
        public static SystemStatusChangeEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0) { return null; }
            return new SystemStatusChangeEventTypeRecord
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
                SystemState = EventRecordFieldReaders.GetVariant(fields, 13),
            };
        }
        /// <summary>
        /// The standard fields of a `SystemStatusChangeEventType` event
        /// </summary>
        /// <remarks>
        /// The list of standard fields is ordered in the same order they appear in the SelectClause.
        /// </remarks>
        public static readonly QualifiedName[][] StandardFields =
        [
            new[] { QualifiedName.From("EventId")},
            new[] { QualifiedName.From("EventType")},
            new[] { QualifiedName.From("SourceNode")},
            new[] { QualifiedName.From("SourceName")},
            new[] { QualifiedName.From("Time")},
            new[] { QualifiedName.From("ReceiveTime")},
            new[] { QualifiedName.From("LocalTime")},
            new[] { QualifiedName.From("Message")},
            new[] { QualifiedName.From("Severity")},
            new[] { QualifiedName.From("ConditionClassId")},
            new[] { QualifiedName.From("ConditionClassName")},
            new[] { QualifiedName.From("ConditionSubClassId")},
            new[] { QualifiedName.From("ConditionSubClassName")},
            new[] { QualifiedName.From("SystemState")},
        ];
    }
    /// <summary>
    /// Utilities for building event filters for events of type `SystemStatusChangeEventType`
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Build an event filter for events of type `SystemStatusChangeEventType`
        /// </summary>
        /// <param name="registry">Optional event record decoder registry to apply to the filter</param>
        /// <returns>
        /// A partial `EventFilter` that selects all fields of an event of type `SystemStatusChangeEventType`.
        /// Note that the returned event filter contains no `WhereClause`. It is up to callers to
        /// add a `WhereClause` to the result. For example, to filter events that originated from
        /// a specific node:
        /// 
        ///     var filter = SystemStatusChangeEventTypeRecord.EventFilters.Build(decoders);
        ///     filter.WhereClause.Push(FilterOperator.InView, sourceNodeId);
        /// </returns>
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.SystemStatusChangeEventType, registry);
        }
    }
}

[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973"), System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S1192:String literals should not be duplicated", Justification = "Auto-generated")]
public record TransitionEventTypeRecord : BaseEventTypeRecord, IEquatable<TransitionEventTypeRecord>
{
    /// <summary>
    /// The Transition field of the event
    /// </summary>
    public LocalizedText Transition { get; init; }

    /// <summary>
    /// The Id of the Transition field of the event
    /// </summary>
    public Variant TransitionId { get; init; }

    /// <summary>
    /// The FromState field of the event
    /// </summary>
    public LocalizedText FromState { get; init; }

    /// <summary>
    /// The Id of the FromState field of the event
    /// </summary>
    public Variant FromStateId { get; init; }

    /// <summary>
    /// The ToState field of the event
    /// </summary>
    public LocalizedText ToState { get; init; }

    /// <summary>
    /// The Id of the ToState field of the event
    /// </summary>
    public Variant ToStateId { get; init; }

    /// <summary>
    /// Decodes instances of type `TransitionEventType` from a property bag
    /// </summary>
    public static class Decoder
    {
        public static TransitionEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0) { return null; }
            return new TransitionEventTypeRecord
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
                Transition = EventRecordFieldReaders.GetLocalizedText(fields, 13),
                TransitionId = EventRecordFieldReaders.GetVariant(fields, 14),
                FromState = EventRecordFieldReaders.GetLocalizedText(fields, 15),
                FromStateId = EventRecordFieldReaders.GetVariant(fields, 16),
                ToState = EventRecordFieldReaders.GetLocalizedText(fields, 17),
                ToStateId = EventRecordFieldReaders.GetVariant(fields, 18),
            };
        }
        /// <summary>
        /// The standard fields of a `TransitionEventType` event
        /// </summary>
        /// <remarks>
        /// The list of standard fields is ordered in the same order they appear in the SelectClause.
        /// </remarks>
        public static readonly QualifiedName[][] StandardFields =
        [
            new[] { QualifiedName.From("EventId")},
            new[] { QualifiedName.From("EventType")},
            new[] { QualifiedName.From("SourceNode")},
            new[] { QualifiedName.From("SourceName")},
            new[] { QualifiedName.From("Time")},
            new[] { QualifiedName.From("ReceiveTime")},
            new[] { QualifiedName.From("LocalTime")},
            new[] { QualifiedName.From("Message")},
            new[] { QualifiedName.From("Severity")},
            new[] { QualifiedName.From("ConditionClassId")},
            new[] { QualifiedName.From("ConditionClassName")},
            new[] { QualifiedName.From("ConditionSubClassId")},
            new[] { QualifiedName.From("ConditionSubClassName")},
            new[] { QualifiedName.From("Transition")},
            new[] { QualifiedName.From("Transition"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("FromState")},
            new[] { QualifiedName.From("FromState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ToState")},
            new[] { QualifiedName.From("ToState"), QualifiedName.From("Id") },
        ];
    }
    /// <summary>
    /// Utilities for building event filters for events of type `TransitionEventType`
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Build an event filter for events of type `TransitionEventType`
        /// </summary>
        /// <param name="registry">Optional event record decoder registry to apply to the filter</param>
        /// <returns>
        /// A partial `EventFilter` that selects all fields of an event of type `TransitionEventType`.
        /// Note that the returned event filter contains no `WhereClause`. It is up to callers to
        /// add a `WhereClause` to the result. For example, to filter events that originated from
        /// a specific node:
        /// 
        ///     var filter = TransitionEventTypeRecord.EventFilters.Build(decoders);
        ///     filter.WhereClause.Push(FilterOperator.InView, sourceNodeId);
        /// </returns>
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.TransitionEventType, registry);
        }
    }
}

[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973"), System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S1192:String literals should not be duplicated", Justification = "Auto-generated")]
public record TripAlarmTypeRecord : OffNormalAlarmTypeRecord, IEquatable<TripAlarmTypeRecord>
{
    /// <summary>
    /// Decodes instances of type `TripAlarmType` from a property bag
    /// </summary>
    public static class Decoder
    {
        public static TripAlarmTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0) { return null; }
            return new TripAlarmTypeRecord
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
                NormalState = EventRecordFieldReaders.GetNodeId(fields, 39),
                ConditionId = EventRecordFieldReaders.GetNodeId(fields, 40),
            };
        }
        /// <summary>
        /// The standard fields of a `TripAlarmType` event
        /// </summary>
        /// <remarks>
        /// The list of standard fields is ordered in the same order they appear in the SelectClause.
        /// </remarks>
        public static readonly QualifiedName[][] StandardFields =
        [
            new[] { QualifiedName.From("EventId")},
            new[] { QualifiedName.From("EventType")},
            new[] { QualifiedName.From("SourceNode")},
            new[] { QualifiedName.From("SourceName")},
            new[] { QualifiedName.From("Time")},
            new[] { QualifiedName.From("ReceiveTime")},
            new[] { QualifiedName.From("LocalTime")},
            new[] { QualifiedName.From("Message")},
            new[] { QualifiedName.From("Severity")},
            new[] { QualifiedName.From("ConditionClassId")},
            new[] { QualifiedName.From("ConditionClassName")},
            new[] { QualifiedName.From("ConditionSubClassId")},
            new[] { QualifiedName.From("ConditionSubClassName")},
            new[] { QualifiedName.From("ConditionName")},
            new[] { QualifiedName.From("BranchId")},
            new[] { QualifiedName.From("Retain")},
            new[] { QualifiedName.From("SupportsFilteredRetain")},
            new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("Quality")},
            new[] { QualifiedName.From("LastSeverity")},
            new[] { QualifiedName.From("Comment")},
            new[] { QualifiedName.From("ClientUserId")},
            new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("InputNode")},
            new[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("SuppressedOrShelved")},
            new[] { QualifiedName.From("MaxTimeShelved")},
            new[] { QualifiedName.From("AudibleEnabled")},
            new[] { QualifiedName.From("AudibleSound")},
            new[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("OnDelay")},
            new[] { QualifiedName.From("OffDelay")},
            new[] { QualifiedName.From("FirstInGroupFlag")},
            new[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ReAlarmTime")},
            new[] { QualifiedName.From("ReAlarmRepeatCount")},
            new[] { QualifiedName.From("NormalState")},
            Array.Empty<QualifiedName>(), // Placeholder for additional condition properties
        ];
    }
    /// <summary>
    /// Utilities for building event filters for events of type `TripAlarmType`
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Build an event filter for events of type `TripAlarmType`
        /// </summary>
        /// <param name="registry">Optional event record decoder registry to apply to the filter</param>
        /// <returns>
        /// A partial `EventFilter` that selects all fields of an event of type `TripAlarmType`.
        /// Note that the returned event filter contains no `WhereClause`. It is up to callers to
        /// add a `WhereClause` to the result. For example, to filter events that originated from
        /// a specific node:
        /// 
        ///     var filter = TripAlarmTypeRecord.EventFilters.Build(decoders);
        ///     filter.WhereClause.Push(FilterOperator.InView, sourceNodeId);
        /// </returns>
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.TripAlarmType, registry);
        }
    }
}
