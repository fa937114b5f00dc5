/*
 * Represents a decoded discrete alarm event that adds no values of its own to the alarm condition
 * fields it inherits. Its equality, hashing and printing all defer to AlarmConditionTypeRecord,
 * and only EqualityContract sets it apart from that base. The nested Decoder reads positions 0 to
 * 38 exactly as DiscrepancyAlarmTypeRecord.Decoder does, then reads ConditionId at 39, one
 * position past the inherited fields, following the StandardFields order. The nested EventFilters
 * asks EventFilterFactory for a filter keyed by this event type's id.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Record type for Discrete Alarm Type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record DiscreteAlarmTypeRecord : AlarmConditionTypeRecord
    {
        /// <summary>
        /// The type checker.
        /// </summary>
        protected override Type EqualityContract
        {
            get
            {
                // Since no fields are added, returning this exact type is the only thing that
                // separates this record from its base in equality.
                return typeof(DiscreteAlarmTypeRecord);
            }
        }

        /// <summary>
        /// Prints the members.
        /// </summary>
        public override string ToString()
        {
            // Produces "DiscreteAlarmTypeRecord { " followed by the inherited members and " }". If
            // PrintMembers returns false, the text is just "DiscreteAlarmTypeRecord { }".
            var stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("DiscreteAlarmTypeRecord");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Prints the members.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            // No members are added, so the base's text and its return value pass through
            // unchanged. ToString uses that value to decide whether to add a space before the
            // closing brace.
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash equals the base hash because there are no added fields, so instances that
            // Equals treats as equal still produce the same value.
            return base.GetHashCode();
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public virtual bool Equals(DiscreteAlarmTypeRecord? other)
        {
            // Equal when both references are the same or when base.Equals accepts other. With no
            // added fields, nothing else is compared.
            return ((object)this == other || (base.Equals(other)));
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DiscreteAlarmTypeRecord"/> class.
        /// </summary>
        protected DiscreteAlarmTypeRecord(DiscreteAlarmTypeRecord original) : base(original)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DiscreteAlarmTypeRecord"/> class.
        /// </summary>
        public DiscreteAlarmTypeRecord()
        {
        }

        /// <summary>
        /// Provides a static method to decode <see cref="DiscreteAlarmTypeRecord"/> instances.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode.
            /// </summary>
            public static DiscreteAlarmTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // Returns null for a null or empty list. A non-empty list of any length is passed
                // on to the field readers by index, with no check that it holds all 40 entries.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                // Positions 0 to 38 use the same readers and indices as
                // DiscrepancyAlarmTypeRecord.Decoder, but with no discrepancy values ConditionId
                // moves up to index 39 instead of 42. For example, ActiveStateId comes from index
                // 24, whose StandardFields path is ActiveState then Id, and Quality from 18
                // through GetStatusCode. Adding a field before ConditionId means shifting
                // ConditionId's index here and its entry in StandardFields together, or
                // ConditionId would be read from the wrong value.
                return new DiscreteAlarmTypeRecord() { EventId = EventRecordFieldReaders.GetByteString(fields, 0), EventType = EventRecordFieldReaders.GetNodeId(fields, 1), SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2), SourceName = EventRecordFieldReaders.GetString(fields, 3), Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4), ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5), LocalTime = EventRecordFieldReaders.GetVariant(fields, 6), Message = EventRecordFieldReaders.GetLocalizedText(fields, 7), Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8), ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9), ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10), ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11), ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12), ConditionName = EventRecordFieldReaders.GetString(fields, 13), BranchId = EventRecordFieldReaders.GetNodeId(fields, 14), Retain = EventRecordFieldReaders.GetNullableBool(fields, 15), SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16), EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17), Quality = EventRecordFieldReaders.GetStatusCode(fields, 18), LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19), Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20), ClientUserId = EventRecordFieldReaders.GetString(fields, 21), AckedStateId = EventRecordFieldReaders.GetNullableBool(fields, 22), ConfirmedStateId = EventRecordFieldReaders.GetNullableBool(fields, 23), ActiveStateId = EventRecordFieldReaders.GetNullableBool(fields, 24), InputNode = EventRecordFieldReaders.GetNodeId(fields, 25), SuppressedStateId = EventRecordFieldReaders.GetNullableBool(fields, 26), OutOfServiceStateId = EventRecordFieldReaders.GetNullableBool(fields, 27), SuppressedOrShelved = EventRecordFieldReaders.GetNullableBool(fields, 28), MaxTimeShelved = EventRecordFieldReaders.GetNullableDouble(fields, 29), AudibleEnabled = EventRecordFieldReaders.GetNullableBool(fields, 30), AudibleSound = EventRecordFieldReaders.GetVariant(fields, 31), SilenceStateId = EventRecordFieldReaders.GetNullableBool(fields, 32), OnDelay = EventRecordFieldReaders.GetNullableDouble(fields, 33), OffDelay = EventRecordFieldReaders.GetNullableDouble(fields, 34), FirstInGroupFlag = EventRecordFieldReaders.GetNullableBool(fields, 35), LatchedStateId = EventRecordFieldReaders.GetNullableBool(fields, 36), ReAlarmTime = EventRecordFieldReaders.GetNullableDouble(fields, 37), ReAlarmRepeatCount = EventRecordFieldReaders.GetNullableInt16(fields, 38), ConditionId = EventRecordFieldReaders.GetNodeId(fields, 39) };
            }
            /// <summary>
            /// Standard fields arrays.
            /// </summary>
            public readonly static QualifiedName[][] StandardFields = new[]
            {
                    /*  0 EventId              */ new[] { QualifiedName.From("EventId") },
                    /*  1 EventType            */ new[] { QualifiedName.From("EventType") },
                    /*  2 SourceNode           */ new[] { QualifiedName.From("SourceNode") },
                    /*  3 SourceName           */ new[] { QualifiedName.From("SourceName") },
                    /*  4 Time                 */ new[] { QualifiedName.From("Time") },
                    /*  5 ReceiveTime          */ new[] { QualifiedName.From("ReceiveTime") },
                    /*  6 LocalTime            */ new[] { QualifiedName.From("LocalTime") },
                    /*  7 Message              */ new[] { QualifiedName.From("Message") },
                    /*  8 Severity             */ new[] { QualifiedName.From("Severity") },
                    /*  9 ConditionClassId     */ new[] { QualifiedName.From("ConditionClassId") },
                    /* 10 ConditionClassName   */ new[] { QualifiedName.From("ConditionClassName") },
                    /* 11 ConditionSubClassId  */ new[] { QualifiedName.From("ConditionSubClassId") },
                    /* 12 ConditionSubClassName*/ new[] { QualifiedName.From("ConditionSubClassName") },
                    /* 13 ConditionName        */ new[] { QualifiedName.From("ConditionName") },
                    /* 14 BranchId             */ new[] { QualifiedName.From("BranchId") },
                    /* 15 Retain               */ new[] { QualifiedName.From("Retain") },
                    /* 16 SupportsFilteredRetain*/ new[] { QualifiedName.From("SupportsFilteredRetain") },
                    /* 17 EnabledState_Id      */ new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
                    /* 18 Quality              */ new[] { QualifiedName.From("Quality") },
                    /* 19 LastSeverity         */ new[] { QualifiedName.From("LastSeverity") },
                    /* 20 Comment              */ new[] { QualifiedName.From("Comment") },
                    /* 21 ClientUserId         */ new[] { QualifiedName.From("ClientUserId") },
                    /* 22 AckedState_Id        */ new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
                    /* 23 ConfirmedState_Id    */ new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },
                    /* 24 ActiveState_Id       */ new[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") },
                    /* 25 InputNode            */ new[] { QualifiedName.From("InputNode") },
                    /* 26 SuppressedState_Id   */ new[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") },
                    /* 27 OutOfServiceState_Id */ new[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") },
                    /* 28 SuppressedOrShelved  */ new[] { QualifiedName.From("SuppressedOrShelved") },
                    /* 29 MaxTimeShelved       */ new[] { QualifiedName.From("MaxTimeShelved") },
                    /* 30 AudibleEnabled       */ new[] { QualifiedName.From("AudibleEnabled") },
                    /* 31 AudibleSound         */ new[] { QualifiedName.From("AudibleSound") },
                    /* 32 SilenceState_Id      */ new[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") },
                    /* 33 OnDelay              */ new[] { QualifiedName.From("OnDelay") },
                    /* 34 OffDelay             */ new[] { QualifiedName.From("OffDelay") },
                    /* 35 FirstInGroupFlag     */ new[] { QualifiedName.From("FirstInGroupFlag") },
                    /* 36 LatchedState_Id      */ new[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") },
                    /* 37 ReAlarmTime          */ new[] { QualifiedName.From("ReAlarmTime") },
                    /* 38 ReAlarmRepeatCount   */ new[] { QualifiedName.From("ReAlarmRepeatCount") },
                    /* 39 ConditionId          */ Array.Empty<QualifiedName>(),
            };
        }
        /// <summary>
        /// Provides a static method to build an <see cref="EventFilter"/> for <see cref="DiscreteAlarmTypeRecord"/> instances.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an event filter.
            /// </summary>
            /// <param name="registry">An optional decoder registry to use when building the filter. If not specified, the default built-in decoder registry is used.</param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                // Supplies ObjectTypeIds.DiscreteAlarmType and the optional registry to
                // EventFilterFactory.Create. The contents of the filter come from the factory, and
                // this class adds nothing to them.
                return EventFilterFactory.Create(ObjectTypeIds.DiscreteAlarmType, registry);
            }
        }
    }
}
