#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// An immutable typed event payload (<see cref="ExclusiveLevelAlarmTypeRecord"/>).
    /// The <see cref="Decoder"/> and <see cref="EventFilters"/> nested types
    /// expose strongly-typed <see cref="Variant"/>-list decoding and
    /// <see cref="EventFilter"/> construction.
    /// </summary>
[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record ExclusiveLevelAlarmTypeRecord : Opc.Ua.ExclusiveLimitAlarmTypeRecord
    {
        /// <summary>
        /// The expected return type of <see cref="Equals(Opc.Ua.ExclusiveLevelAlarmTypeRecord?)"/>,
        /// indicating that the expected type of <c>this</c> and <c>other</c> are the same.
        /// </summary>
        protected override Type EqualityContract => typeof(ExclusiveLevelAlarmTypeRecord);

        /// <inheritdoc/>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("ExclusiveLevelAlarmTypeRecord");
            sb.Append(" { ");
            if (PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');
            return sb.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the current record object is equal to another object
        /// of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// <c>true</c> if the current object is equal to the <paramref name="other" /> parameter; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(ExclusiveLevelAlarmTypeRecord? other)
        {
            return ReferenceEquals(this, other) || base.Equals((Opc.Ua.ExclusiveLimitAlarmTypeRecord?)other);
        }

        /// <summary>
        /// Used by the copy-with expression to initialize a new instance as a copy of <paramref name="original"/>.
        /// </summary>
        protected ExclusiveLevelAlarmTypeRecord(ExclusiveLevelAlarmTypeRecord original) : base(original)
        {
        }

        /// <summary>Initializes a new record.</summary>
        public ExclusiveLevelAlarmTypeRecord() { }

        /// <summary>Strongly-typed event decoder.</summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode a typed record from a filtered Variant array.
            /// Returns <c>null</c> if the fields array is empty.
            /// </summary>
            public static ExclusiveLevelAlarmTypeRecord? Decode(
                IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new ExclusiveLevelAlarmTypeRecord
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


            /// <summary>
            /// Browse paths of the standard fields, in the order used by
            /// <see cref="Decode"/>. The final empty path corresponds to
            /// the ConditionId slot.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =
            {
                new[] { QualifiedName.From("EventId") },
                new[] { QualifiedName.From("EventType") },
                new[] { QualifiedName.From("SourceNode") },
                new[] { QualifiedName.From("SourceName") },
                new[] { QualifiedName.From("Time") },
                new[] { QualifiedName.From("ReceiveTime") },
                new[] { QualifiedName.From("LocalTime") },
                new[] { QualifiedName.From("Message") },
                new[] { QualifiedName.From("Severity") },
                new[] { QualifiedName.From("ConditionClassId") },
                new[] { QualifiedName.From("ConditionClassName") },
                new[] { QualifiedName.From("ConditionSubClassId") },
                new[] { QualifiedName.From("ConditionSubClassName") },
                new[] { QualifiedName.From("ConditionName") },
                new[] { QualifiedName.From("BranchId") },
                new[] { QualifiedName.From("Retain") },
                new[] { QualifiedName.From("SupportsFilteredRetain") },
                new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("Quality") },
                new[] { QualifiedName.From("LastSeverity") },
                new[] { QualifiedName.From("Comment") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("InputNode") },
                new[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("SuppressedOrShelved") },
                new[] { QualifiedName.From("MaxTimeShelved") },
                new[] { QualifiedName.From("AudibleEnabled") },
                new[] { QualifiedName.From("AudibleSound") },
                new[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("OnDelay") },
                new[] { QualifiedName.From("OffDelay") },
                new[] { QualifiedName.From("FirstInGroupFlag") },
                new[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("ReAlarmTime") },
                new[] { QualifiedName.From("ReAlarmRepeatCount") },
                new[] { QualifiedName.From("HighHighLimit") },
                new[] { QualifiedName.From("HighLimit") },
                new[] { QualifiedName.From("LowLimit") },
                new[] { QualifiedName.From("LowLowLimit") },
                new[] { QualifiedName.From("BaseHighHighLimit") },
                new[] { QualifiedName.From("BaseHighLimit") },
                new[] { QualifiedName.From("BaseLowLimit") },
                new[] { QualifiedName.From("BaseLowLowLimit") },
                new[] { QualifiedName.From("SeverityHighHigh") },
                new[] { QualifiedName.From("SeverityHigh") },
                new[] { QualifiedName.From("SeverityLow") },
                new[] { QualifiedName.From("SeverityLowLow") },
                new[] { QualifiedName.From("HighHighDeadband") },
                new[] { QualifiedName.From("HighDeadband") },
                new[] { QualifiedName.From("LowDeadband") },
                new[] { QualifiedName.From("LowLowDeadband") },
                Array.Empty<QualifiedName>(),
            };
        }

        /// <summary>Strongly-typed event filter authoring.</summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build the recommended <see cref="EventFilter"/> for
            /// <see cref="ExclusiveLevelAlarmTypeRecord"/>.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.ExclusiveLevelAlarmType, registry);
            }

        }
    }
}
