using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    #region OffNormalAlarmTypeRecord Class
#if (!OPCUA_EXCLUDE_OffNormalAlarmTypeRecord)
    /// <summary>
    /// A strongly-typed event notification for the OffNormalAlarmType ObjectType.
    /// Generated from TypeDefinitions/OffNormalAlarmType to each EventRecord dictionary.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public partial record OffNormalAlarmTypeRecord : DiscreteAlarmTypeRecord, IEquatable<OffNormalAlarmTypeRecord>
    {
        #region Properties

        /// <summary>
        /// Get full hierarchical path NormalState
        /// </summary>
        public NodeId NormalState { get; init; }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder builder = new();
            builder.Append(nameof(OffNormalAlarmTypeRecord));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("NormalState = ");
            builder.Append(NormalState.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(NormalState);
        }

        /// <inheritdoc/>
        public virtual bool Equals(OffNormalAlarmTypeRecord other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(NormalState, other.NormalState));
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public OffNormalAlarmTypeRecord()
        {
        }
        #endregion
        #region Copy Constructor

        /// <inheritdoc/>
        protected OffNormalAlarmTypeRecord(OffNormalAlarmTypeRecord original) : base(original)
        {
            NormalState = original.NormalState;
        }
        #endregion
    }
#endif
    #endregion

    #region OffNormalAlarmTypeRecord.Decoder Class
#if (!OPCUA_EXCLUDE_OffNormalAlarmTypeRecord)

    public partial record OffNormalAlarmTypeRecord
    {
        /// <summary>
        /// Strongly-typed CLR POCO decoder for <see cref="OffNormalAlarmTypeRecord"/>. Uses an
        /// ExplicitPascalCase naming strategy.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an <see cref="OffNormalAlarmTypeRecord"/> from the values of an EventFilter's
            /// selected-fields list. <c>fields[0]</c> must be <c>EventId</c>.
            /// </summary>
            /// <returns>The decoded record, or <c>null</c> if the fields list is empty or missing.</returns>
            public static OffNormalAlarmTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                OffNormalAlarmTypeRecord record = new OffNormalAlarmTypeRecord
                {
                    // BaseEventType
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

                    // ConditionType
                    ConditionName = EventRecordFieldReaders.GetString(fields, 13),
                    BranchId = EventRecordFieldReaders.GetNodeId(fields, 14),
                    Retain = EventRecordFieldReaders.GetNullableBool(fields, 15),
                    SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16),
                    EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17),
                    Quality = EventRecordFieldReaders.GetStatusCode(fields, 18),
                    LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19),
                    Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20),

                    // AcknowledgeableConditionType mandatory
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 21),

                    // AcknowledgeableConditionType optional
                    AckedStateId = EventRecordFieldReaders.GetNullableBool(fields, 22),
                    ConfirmedStateId = EventRecordFieldReaders.GetNullableBool(fields, 23),

                    // AlarmConditionType optional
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

                    // OffNormalAlarmType
                    NormalState = EventRecordFieldReaders.GetNodeId(fields, 39),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 40),
                };

                return record;
            }

            /// <summary>
            /// Standard selected-fields paths, in the order <see cref="EventFilterFactory"/>
            /// expects. Each entry is the hierarchical browse path from the event node to the
            /// field — multi-step paths (e.g. <c>["AckedState", "Id"]</c>) become
            /// <see cref="SimpleAttributeOperand"/>s with a non-empty BrowsePath.
            /// Useful for building custom <see cref="EventFilter"/>s or
            /// for testing.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new[]
            {
                // BaseEventType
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

                // ConditionType
                new[] { QualifiedName.From("ConditionName") },
                new[] { QualifiedName.From("BranchId") },
                new[] { QualifiedName.From("Retain") },
                new[] { QualifiedName.From("SupportsFilteredRetain") },
                new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("Quality") },
                new[] { QualifiedName.From("LastSeverity") },
                new[] { QualifiedName.From("Comment") },

                // AcknowledgeableConditionType mandatory
                new[] { QualifiedName.From("ClientUserId") },

                // AcknowledgeableConditionType optional
                new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },

                // AlarmConditionType optional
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

                // OffNormalAlarmType
                new[] { QualifiedName.From("NormalState") },

                // Condition node auto-injected
                Array.Empty<QualifiedName>(),
            };
        }
    }

#endif
    #endregion

    #region EventFilters Class
#if (!OPCUA_EXCLUDE_OffNormalAlarmTypeRecord)

    public partial record OffNormalAlarmTypeRecord
    {
        /// <summary>
        /// EventFilter builder for event type <see cref="OffNormalAlarmTypeRecord"/>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an EventFilter describing this event type's OfType clause and its selected
            /// fields.
            /// </summary>
            /// <param name="registry">
            /// Optional <see cref="EventRecordDecoderRegistry"/> forwarded to this event
            /// type's OfType clause. Supply this registry when the caller intends to feed
            /// matching events through an <see cref="EventRecordDecoder"/>, so derived event
            /// types registered during session setup match for callbacks.
            /// </param>
            /// <returns>An <see cref="EventFilter"/> ready to attach to a monitored item.</returns>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(
                    ObjectTypeIds.OffNormalAlarmType,
                    registry);
            }
        }
    }

#endif
    #endregion
}
