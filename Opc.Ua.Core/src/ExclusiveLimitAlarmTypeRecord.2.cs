/*
 * Turns a positional list of event field values into an immutable ExclusiveLimitAlarmTypeRecord
 * and builds the event filter for the same type. The nested Decoder keeps two lists in step.
 * StandardFields gives the browse path for each position, and Decode reads the same positions in
 * the same order, 0 through 55. The last entry is an empty path, and it lines up with ConditionId.
 * EventFilters.Build passes the ExclusiveLimitAlarmType type id and an optional registry to
 * EventFilterFactory. The record declares no fields of its own, so PrintMembers and GetHashCode
 * pass through to LimitAlarmTypeRecord, while EqualityContract ties equality to this exact type.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// Typed Part 9 <see cref="ExclusiveLimitAlarmTypeRecord"/> event payload.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record ExclusiveLimitAlarmTypeRecord : LimitAlarmTypeRecord
    {
        /// <summary>
        /// Decodes typed <see cref="ExclusiveLimitAlarmTypeRecord"/> instances from positional event fields.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Standard ordered field paths for <see cref="ExclusiveLimitAlarmTypeRecord"/>.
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
                [],
            ];

            /// <summary>
            /// Decodes a typed <see cref="ExclusiveLimitAlarmTypeRecord"/> from positional event fields.
            /// </summary>
            /// <param name="fields">Positional event payload values.</param>
            /// <returns>The decoded instance, or <see langword="null"/> when no fields are present.</returns>
            public static ExclusiveLimitAlarmTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                // Only a null or empty list is turned away. Any list with at least one value goes
                // on to the per-position readers, even one shorter than the 56 positions read
                // below. What a reader yields for a position past the end of the list is decided
                // inside EventRecordFieldReaders, not here.
                if (fields is null || fields.Count == 0)
                {
                    // Callers must check for null. An absent or empty payload gives no record at
                    // all, rather than a record with default properties, which is why the return
                    // type is nullable.
                    return null;
                }

                // Each property is set once in the object initializer from the position that
                // matches its entry in StandardFields. State flags such as EnabledStateId and
                // AckedStateId come from two-step paths like EnabledState/Id and are read as
                // nullable booleans. Position 55 fills ConditionId and pairs with the empty path.
                // To insert or remove a field, shift every later index here and in StandardFields
                // together, or values land in the wrong properties. For example, adding a field
                // before HighHighLimit would move HighHighLimit from 39 to 40 and ConditionId from
                // 55 to 56.
                return new ExclusiveLimitAlarmTypeRecord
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
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 55),
                };
            }
        }

        /// <summary>
        /// Creates event filters for ExclusiveLimitAlarmTypeRecord.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an <see cref="EventFilter"/> for ExclusiveLimitAlarmTypeRecord.
            /// </summary>
            /// <param name="registry">Optional decoder registry to use when resolving event field definitions.</param>
            /// <returns>The <see cref="EventFilter"/>.</returns>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                // The only inputs are the ExclusiveLimitAlarmType object type id and the registry,
                // which is passed on unchanged. The signature lets registry stay null by default.
                return EventFilterFactory.Create(ObjectTypeIds.ExclusiveLimitAlarmType, registry);
            }
        }

        /// <summary>
        /// Record equality checks EqualityContract before any property. An
        /// ExclusiveLimitAlarmTypeRecord therefore never equals a LimitAlarmTypeRecord, or a
        /// derived ExclusiveRateOfChangeAlarmTypeRecord, even when every shared property holds the
        /// same value.
        /// </summary>
        protected override Type EqualityContract => typeof(ExclusiveLimitAlarmTypeRecord);

        /// <summary>
        /// Append the members of the record to the builder.
        /// </summary>
        /// <param name="builder">The string builder.</param>
        /// <returns>True if any members were appended to the builder.</returns>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // With no members of its own, the text form is exactly the base record's. The base
            // result, true when something was written, is returned unchanged. A derived record
            // such as ExclusiveRateOfChangeAlarmTypeRecord relies on that value to decide whether
            // to write a comma before its own members.
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // The whole hash comes from LimitAlarmTypeRecord's GetHashCode, because this record
            // adds no field to mix in.
            int hashCode = base.GetHashCode();
            // Returning the base value unchanged is enough here. The only extra thing Equals
            // checks for this record is the EqualityContract type, and two instances that are
            // equal must already share that type, so they still get equal hashes.
            return hashCode;
        }
    }
}
