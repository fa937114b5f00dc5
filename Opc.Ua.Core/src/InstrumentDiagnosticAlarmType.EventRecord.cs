using System;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Class InstrumentDiagnosticAlarmTypeRecord.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record  InstrumentDiagnosticAlarmTypeRecord : OffNormalAlarmTypeRecord, IEquatable<InstrumentDiagnosticAlarmTypeRecord>
    {
        #region Overridden Methods

        /// <inheritdoc />
        protected override Type EqualityContract => typeof(InstrumentDiagnosticAlarmTypeRecord);

        /// <summary>
        /// Returns the string representation of the <see cref="InstrumentDiagnosticAlarmTypeRecord"/> object./>.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("InstrumentDiagnosticAlarmTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Prints the fields of the record to the provided<see cref="StringBuilder"/> object./>.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The right.</param>
        /// <returns>True if objects are equal</returns>
        public virtual bool Equals(InstrumentDiagnosticAlarmTypeRecord? other)
        {
            return (ReferenceEquals(this, other) || base.Equals((OffNormalAlarmTypeRecord?)other));
        }

        /// <summary>
        /// The copy constructor.
        /// </summary>
        /// <param name="original">The original.</param>
        protected InstrumentDiagnosticAlarmTypeRecord(InstrumentDiagnosticAlarmTypeRecord original) : base(original)
        {
        }
        #endregion
        #region AdditionalMembers

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentDiagnosticAlarmTypeRecord"/> class.
        /// </summary> 
        public InstrumentDiagnosticAlarmTypeRecord()
        {
        }

        /// <summary>
        /// Decodes typed event fields for <see cref="InstrumentDiagnosticAlarmTypeRecord"/> event instances.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Materializes a <see cref="InstrumentDiagnosticAlarmTypeRecord"/> from a decoded event field list.
            /// Returns <c>null</c> when the supplied list is null or empty.
            /// </summary>
            public static InstrumentDiagnosticAlarmTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new InstrumentDiagnosticAlarmTypeRecord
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
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 40)
                };
            }

            /// <summary>
            /// The qualified name paths the source generator selected for this event type, in declaration order.
            /// Indices align with the field list produced by <see cref="EventFilters.Build(EventRecordDecoderRegistry?)"/>.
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
                [QualifiedName.From("NormalState")],
                [],
            ];
        }

        /// <summary>
        /// Static helpers for building event filters on
        /// <see cref="InstrumentDiagnosticAlarmTypeRecord"/>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Creates an <see cref="EventFilter"/> that selects the standard event fields
            /// for <see cref="InstrumentDiagnosticAlarmTypeRecord"/> event instances.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.InstrumentDiagnosticAlarmType, registry);
            }
        }
        #endregion
    }
}
