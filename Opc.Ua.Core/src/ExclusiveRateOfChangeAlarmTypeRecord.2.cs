/*
 * Extends ExclusiveLimitAlarmTypeRecord with one more value, EngineeringUnits, held as a Variant,
 * and repeats the decoder, filter and record plumbing for the new type. Decoder.StandardFields is
 * the parent's list with EngineeringUnits inserted at position 55, which pushes the empty path
 * paired with ConditionId to 56. Decode reads positions 0 through 56 in that same order.
 * EventFilters.Build asks EventFilterFactory for a filter on the ExclusiveRateOfChangeAlarmType
 * type id. PrintMembers and GetHashCode each start from the base result and then add
 * EngineeringUnits, so text, hashing and equality all cover the new field.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// Typed Part 9 <see cref="ExclusiveRateOfChangeAlarmTypeRecord"/> event payload.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record ExclusiveRateOfChangeAlarmTypeRecord : ExclusiveLimitAlarmTypeRecord
    {
        /// <summary>
        /// Readonly backing field for EngineeringUnits. The init accessor means it can only be set
        /// while the object is being built, as Decode does, or through a record with-expression
        /// copy.
        /// </summary>
        private readonly Variant m_engineeringUnits;

        /// <summary>
        /// EngineeringUnits.
        /// </summary>
        public Variant EngineeringUnits { get => m_engineeringUnits; init => m_engineeringUnits = value; }

        /// <summary>
        /// Decodes typed <see cref="ExclusiveRateOfChangeAlarmTypeRecord"/> instances from positional event fields.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Standard ordered field paths for <see cref="ExclusiveRateOfChangeAlarmTypeRecord"/>.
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
                [QualifiedName.From("EngineeringUnits")],
                [],
            ];

            /// <summary>
            /// Decodes a typed <see cref="ExclusiveRateOfChangeAlarmTypeRecord"/> from positional event fields.
            /// </summary>
            /// <param name="fields">Positional event payload values.</param>
            /// <returns>The decoded instance, or <see langword="null"/> when no fields are present.</returns>
            public static ExclusiveRateOfChangeAlarmTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                // Same guard as the parent decoder: only null or an empty list is refused. A list
                // shorter than the 57 positions read below still reaches the readers, which decide
                // what a missing position yields.
                if (fields is null || fields.Count == 0)
                {
                    // A null result, not an empty record, is how callers learn that no payload was
                    // present. They must test for it before using the record.
                    return null;
                }

                // Positions 0 through 54 match the parent decoder one for one. EngineeringUnits is
                // read raw as a Variant at 55, so ConditionId moves to 56 alongside the trailing
                // empty path. A field added anywhere means renumbering every later index here and
                // in StandardFields together. For example, dropping EngineeringUnits would put
                // ConditionId back at 55, as in ExclusiveLimitAlarmTypeRecord.
                return new ExclusiveRateOfChangeAlarmTypeRecord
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
                    EngineeringUnits = EventRecordFieldReaders.GetVariant(fields, 55),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 56),
                };
            }
        }

        /// <summary>
        /// Creates event filters for ExclusiveRateOfChangeAlarmTypeRecord.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an <see cref="EventFilter"/> for ExclusiveRateOfChangeAlarmTypeRecord.
            /// </summary>
            /// <param name="registry">Optional decoder registry to use when resolving event field definitions.</param>
            /// <returns>The <see cref="EventFilter"/>.</returns>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                // Only the object type id differs from the parent's Build. The optional registry
                // is handed to EventFilterFactory unchanged.
                return EventFilterFactory.Create(ObjectTypeIds.ExclusiveRateOfChangeAlarmType, registry);
            }
        }

        /// <summary>
        /// Because record equality compares this type first, an
        /// ExclusiveRateOfChangeAlarmTypeRecord never equals its ExclusiveLimitAlarmTypeRecord
        /// parent, even when EngineeringUnits and all inherited values match.
        /// </summary>
        protected override Type EqualityContract => typeof(ExclusiveRateOfChangeAlarmTypeRecord);

        /// <summary>
        /// Append the members of the record to the builder.
        /// </summary>
        /// <param name="builder">The string builder.</param>
        /// <returns>True if any members were appended to the builder.</returns>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The base call writes the inherited members first and reports whether it wrote
            // anything. That keeps the inherited members ahead of EngineeringUnits in the ToString
            // output.
            if (base.PrintMembers(builder))
            {
                // The separator is added only when the base wrote something. If the base wrote
                // EventId and the other inherited members, the text continues with ",
                // EngineeringUnits = ". If it wrote nothing, the text starts directly with
                // "EngineeringUnits = ", with no leading comma.
                builder.Append(", ");
            }
            // The label is written even when the value is null or empty, so the member always
            // shows up in the text form.
            builder.Append("EngineeringUnits = ");
            // The value goes through StringBuilder.Append(object), so whatever text the Variant
            // produces for itself is what appears after the label.
            builder.Append(EngineeringUnits);
            // Always true, because at least the EngineeringUnits label was written. A further
            // derived record can therefore rely on this to place its own comma.
            return true;
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // Starts from the parent's hash, which already folds in whatever the parent's
            // GetHashCode covers, before mixing in the one field this record adds.
            int hashCode = base.GetHashCode();
            // Multiplies the running hash by a fixed constant, then adds the EngineeringUnits
            // hash, so the order of fields changes the result. For example, a base hash of 1 and a
            // field hash of 0 give -1521134295. The sum is int arithmetic and wraps on overflow in
            // an unchecked context. EqualityComparer<Variant>.Default is the same comparer the
            // record's synthesized Equals uses for this field, so equal records get equal hashes.
            hashCode = hashCode * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(m_engineeringUnits);
            // Returns the combined value. Any field added to this record later would need to be
            // mixed in the same way, or equal records could still collide more often.
            return hashCode;
        }
    }
}
