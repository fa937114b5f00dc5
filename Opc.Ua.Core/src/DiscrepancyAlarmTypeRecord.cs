/*
 * Represents a decoded alarm event that adds three values to the alarm condition fields it
 * inherits: the node holding a target value, an expected time and a tolerance. The nested Decoder
 * turns a positional list of Variant values into an immutable record. It reads the inherited
 * fields at positions 0 to 38, the three added values at 39 to 41 and ConditionId last at 42, in
 * the same order as StandardFields. The nested EventFilters hands this event type's id to
 * EventFilterFactory. Equality, hashing and printing each run the inherited logic first and then
 * fold in the three added values.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Record type for Discrepancy Alarm Type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record DiscrepancyAlarmTypeRecord : AlarmConditionTypeRecord
    {
        /// <summary>
        /// Backing fields for the three added properties. They are readonly, so only the init
        /// accessors (through an object initializer such as the one in Decode) or the copy
        /// constructor can set them.
        /// </summary>
        private readonly NodeId targetValueNode;
        /// <summary>
        /// ExpectedTime and Tolerance are nullable doubles, so a record can carry no value for
        /// either. Two nulls compare equal in Equals, and a null adds 0 in GetHashCode.
        /// </summary>
        private readonly double? expectedTime;
        private readonly double? tolerance;
        /// <summary>
        /// The type checker.
        /// </summary>
        protected override Type EqualityContract
        {
            get
            {
                // Returns the exact type, which record equality uses to tell this type apart from
                // AlarmConditionTypeRecord and other records that share its inherited values.
                return typeof(DiscrepancyAlarmTypeRecord);
            }
        }
        /// <summary>
        /// Event property 'TargetValueNode'.
        /// </summary>
        public NodeId TargetValueNode
        {
            get
            {
                return this.targetValueNode;
            }
            // Init-only, so after construction the value can change only by making a copy with a
            // with expression, which runs the copy constructor below.
            init
            {
                this.targetValueNode = value;
            }
        }
        /// <summary>
        /// Event property 'ExpectedTime'.
        /// </summary>
        public double? ExpectedTime
        {
            get
            {
                return this.expectedTime;
            }
            init
            {
                this.expectedTime = value;
            }
        }
        /// <summary>
        /// Event property 'Tolerance'.
        /// </summary>
        public double? Tolerance
        {
            get
            {
                return this.tolerance;
            }
            init
            {
                this.tolerance = value;
            }
        }

        /// <summary>
        /// Prints the members.
        /// </summary>
        public override string ToString()
        {
            // Builds the type name, then " { ", then whatever PrintMembers writes, then a space
            // and "}". For example, with an ExpectedTime of 1500 and no Tolerance, the text ends
            // in "ExpectedTime = 1500, Tolerance =  }".
            var stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("DiscrepancyAlarmTypeRecord");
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
            // Inherited members are written first, and the ", " separator is added only when the
            // base reports that it wrote something, so the added members never start the text with
            // a comma.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("TargetValueNode = ");
            builder.Append(TargetValueNode.ToString());
            builder.Append(", ");
            builder.Append("ExpectedTime = ");
            // A null ExpectedTime or Tolerance prints as nothing after the equals sign, because
            // Nullable.ToString returns an empty string when there is no value.
            builder.Append(ExpectedTime.ToString());
            builder.Append(", ");
            builder.Append("Tolerance = ");
            builder.Append(Tolerance.ToString());
            // Always true because this type always writes its three members, which tells ToString
            // to add the space before the closing brace.
            return true;
        }
        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Combines hashes by repeated multiply-and-add. Starting from h = base.GetHashCode(),
            // each step computes h = h * -1521134295 + hash(field) for TargetValueNode,
            // ExpectedTime and Tolerance in that order. If both doubles are null they each add 0,
            // so with base hash B, node hash t and multiplier k the result is ((B * k + t) * k) *
            // k. The field order matters, and because the same three fields are compared in
            // Equals, equal records hash alike.
            return ((((((base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<NodeId>.Default.GetHashCode(this.targetValueNode)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<double?>.Default.GetHashCode(this.expectedTime)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<double?>.Default.GetHashCode(this.tolerance));
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public virtual bool Equals(DiscrepancyAlarmTypeRecord? other)
        {
            // Same reference ends the check at once. Otherwise base.Equals must accept other
            // before the three field comparisons read other's fields, so the added values are
            // compared only after the inherited ones agree.
            return ((object)this == other || (base.Equals(other) && global::System.Collections.Generic.EqualityComparer<NodeId>.Default.Equals(this.targetValueNode, other.targetValueNode) && global::System.Collections.Generic.EqualityComparer<double?>.Default.Equals(this.expectedTime, other.expectedTime) && global::System.Collections.Generic.EqualityComparer<double?>.Default.Equals(this.tolerance, other.tolerance)));
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DiscrepancyAlarmTypeRecord"/> class.
        /// </summary>
        protected DiscrepancyAlarmTypeRecord(DiscrepancyAlarmTypeRecord original) : base(original)
        {
            // Copy constructor used by with expressions. The base(original) call copies the
            // inherited state first, then the three added fields are copied straight from
            // original's backing fields without going through the init accessors.
            this.targetValueNode = original.targetValueNode;
            this.expectedTime = original.expectedTime;
            this.tolerance = original.tolerance;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DiscrepancyAlarmTypeRecord"/> class.
        /// </summary>
        public DiscrepancyAlarmTypeRecord()
        {
        }

        /// <summary>
        /// Provides a static method to decode <see cref="DiscrepancyAlarmTypeRecord"/> instances.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode.
            /// </summary>
            public static DiscrepancyAlarmTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // A null or empty list gives null rather than a record with every field unset. Any
                // non-empty list, even one shorter than 43 entries, goes on to the field readers,
                // each of which gets the index it should read.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                // Each property is read from a fixed position that must stay in step with
                // StandardFields, so inserting a field shifts every later index in both places.
                // For example, Tolerance comes from index 41, whose path is Tolerance, and
                // ConditionId from index 42, whose path is empty and names no child property. The
                // reader chosen for each position sets the expected type, such as GetNullableInt16
                // for ReAlarmRepeatCount at 38 and GetNodeIdArray for ConditionSubClassId at 11.
                return new DiscrepancyAlarmTypeRecord() { EventId = EventRecordFieldReaders.GetByteString(fields, 0), EventType = EventRecordFieldReaders.GetNodeId(fields, 1), SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2), SourceName = EventRecordFieldReaders.GetString(fields, 3), Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4), ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5), LocalTime = EventRecordFieldReaders.GetVariant(fields, 6), Message = EventRecordFieldReaders.GetLocalizedText(fields, 7), Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8), ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9), ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10), ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11), ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12), ConditionName = EventRecordFieldReaders.GetString(fields, 13), BranchId = EventRecordFieldReaders.GetNodeId(fields, 14), Retain = EventRecordFieldReaders.GetNullableBool(fields, 15), SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16), EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17), Quality = EventRecordFieldReaders.GetStatusCode(fields, 18), LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19), Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20), ClientUserId = EventRecordFieldReaders.GetString(fields, 21), AckedStateId = EventRecordFieldReaders.GetNullableBool(fields, 22), ConfirmedStateId = EventRecordFieldReaders.GetNullableBool(fields, 23), ActiveStateId = EventRecordFieldReaders.GetNullableBool(fields, 24), InputNode = EventRecordFieldReaders.GetNodeId(fields, 25), SuppressedStateId = EventRecordFieldReaders.GetNullableBool(fields, 26), OutOfServiceStateId = EventRecordFieldReaders.GetNullableBool(fields, 27), SuppressedOrShelved = EventRecordFieldReaders.GetNullableBool(fields, 28), MaxTimeShelved = EventRecordFieldReaders.GetNullableDouble(fields, 29), AudibleEnabled = EventRecordFieldReaders.GetNullableBool(fields, 30), AudibleSound = EventRecordFieldReaders.GetVariant(fields, 31), SilenceStateId = EventRecordFieldReaders.GetNullableBool(fields, 32), OnDelay = EventRecordFieldReaders.GetNullableDouble(fields, 33), OffDelay = EventRecordFieldReaders.GetNullableDouble(fields, 34), FirstInGroupFlag = EventRecordFieldReaders.GetNullableBool(fields, 35), LatchedStateId = EventRecordFieldReaders.GetNullableBool(fields, 36), ReAlarmTime = EventRecordFieldReaders.GetNullableDouble(fields, 37), ReAlarmRepeatCount = EventRecordFieldReaders.GetNullableInt16(fields, 38), TargetValueNode = EventRecordFieldReaders.GetNodeId(fields, 39), ExpectedTime = EventRecordFieldReaders.GetNullableDouble(fields, 40), Tolerance = EventRecordFieldReaders.GetNullableDouble(fields, 41), ConditionId = EventRecordFieldReaders.GetNodeId(fields, 42) };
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
                    /* 39 TargetValueNode      */ new[] { QualifiedName.From("TargetValueNode") },
                    /* 40 ExpectedTime         */ new[] { QualifiedName.From("ExpectedTime") },
                    /* 41 Tolerance            */ new[] { QualifiedName.From("Tolerance") },
                    /* 42 ConditionId          */ Array.Empty<QualifiedName>(),
            };
        }
        /// <summary>
        /// Provides a static method to build an <see cref="EventFilter"/> for <see cref="DiscrepancyAlarmTypeRecord"/> instances.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an event filter.
            /// </summary>
            /// <param name="registry">An optional decoder registry to use when building the filter. If not specified, the default built-in decoder registry is used.</param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                // Passes ObjectTypeIds.DiscrepancyAlarmType and the registry, which may be null,
                // to EventFilterFactory.Create. The contents of the filter are decided by the
                // factory, not by this record.
                return EventFilterFactory.Create(ObjectTypeIds.DiscrepancyAlarmType, registry);
            }
        }
    }
}
