using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    #region ProgramTransitionEventTypeRecord Class
#if (!OPCUA_EXCLUDE_ProgramTransitionEventTypeRecord)
    /// <summary>
    /// A strongly-typed event notification for the ProgramTransitionEventType ObjectType.
    /// Generated from TypeDefinitions/ProgramTransitionEventType to each EventRecord dictionary.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public partial record ProgramTransitionEventTypeRecord : TransitionEventTypeRecord, IEquatable<ProgramTransitionEventTypeRecord>
    {
        #region Properties

        /// <summary>
        /// Get full hierarchical path IntermediateResult
        /// </summary>
        public Variant IntermediateResult { get; init; }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder builder = new();
            builder.Append(nameof(ProgramTransitionEventTypeRecord));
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
            builder.Append("IntermediateResult = ");
            builder.Append(IntermediateResult.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(IntermediateResult);
        }

        /// <inheritdoc/>
        public virtual bool Equals(ProgramTransitionEventTypeRecord other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<Variant>.Default.Equals(IntermediateResult, other.IntermediateResult));
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public ProgramTransitionEventTypeRecord()
        {
        }
        #endregion
        #region Copy Constructor

        /// <inheritdoc/>
        protected ProgramTransitionEventTypeRecord(ProgramTransitionEventTypeRecord original) : base(original)
        {
            IntermediateResult = original.IntermediateResult;
        }
        #endregion
    }
#endif
    #endregion

    #region ProgramTransitionEventTypeRecord.Decoder Class
#if (!OPCUA_EXCLUDE_ProgramTransitionEventTypeRecord)

    public partial record ProgramTransitionEventTypeRecord
    {
        /// <summary>
        /// Strongly-typed CLR POCO decoder for <see cref="ProgramTransitionEventTypeRecord"/>. Uses an
        /// ExplicitPascalCase naming strategy.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an <see cref="ProgramTransitionEventTypeRecord"/> from the values of an EventFilter's
            /// selected-fields list. <c>fields[0]</c> must be <c>EventId</c>.
            /// </summary>
            /// <returns>The decoded record, or <c>null</c> if the fields list is empty or missing.</returns>
            public static ProgramTransitionEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                ProgramTransitionEventTypeRecord record = new ProgramTransitionEventTypeRecord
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

                    // TransitionEventType
                    Transition = EventRecordFieldReaders.GetLocalizedText(fields, 13),
                    FromState = EventRecordFieldReaders.GetLocalizedText(fields, 14),
                    ToState = EventRecordFieldReaders.GetLocalizedText(fields, 15),

                    // ProgramTransitionEventType
                    IntermediateResult = EventRecordFieldReaders.GetVariant(fields, 16),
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

                // TransitionEventType
                new[] { QualifiedName.From("Transition") },
                new[] { QualifiedName.From("FromState") },
                new[] { QualifiedName.From("ToState") },

                // ProgramTransitionEventType
                new[] { QualifiedName.From("IntermediateResult") },
            };
        }
    }

#endif
    #endregion

    #region EventFilters Class
#if (!OPCUA_EXCLUDE_ProgramTransitionEventTypeRecord)

    public partial record ProgramTransitionEventTypeRecord
    {
        /// <summary>
        /// EventFilter builder for event type <see cref="ProgramTransitionEventTypeRecord"/>.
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
                    ObjectTypeIds.ProgramTransitionEventType,
                    registry);
            }
        }
    }

#endif
    #endregion
}
