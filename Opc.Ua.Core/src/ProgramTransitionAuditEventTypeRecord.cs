using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    #region ProgramTransitionAuditEventTypeRecord Class
#if (!OPCUA_EXCLUDE_ProgramTransitionAuditEventTypeRecord)
    /// <summary>
    /// A strongly-typed event notification for the ProgramTransitionAuditEventType ObjectType.
    /// Generated from TypeDefinitions/ProgramTransitionAuditEventType to each EventRecord dictionary.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public partial record ProgramTransitionAuditEventTypeRecord : AuditUpdateStateEventTypeRecord, IEquatable<ProgramTransitionAuditEventTypeRecord>
    {
        #region Properties

        /// <summary>
        /// Get full hierarchical path Transition
        /// </summary>
        public LocalizedText Transition { get; init; }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder builder = new();
            builder.Append(nameof(ProgramTransitionAuditEventTypeRecord));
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
            builder.Append("Transition = ");
            builder.Append(Transition.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + EqualityComparer<LocalizedText>.Default.GetHashCode(Transition);
        }

        /// <inheritdoc/>
        public virtual bool Equals(ProgramTransitionAuditEventTypeRecord other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<LocalizedText>.Default.Equals(Transition, other.Transition));
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public ProgramTransitionAuditEventTypeRecord()
        {
        }
        #endregion
        #region Copy Constructor

        /// <inheritdoc/>
        protected ProgramTransitionAuditEventTypeRecord(ProgramTransitionAuditEventTypeRecord original) : base(original)
        {
            Transition = original.Transition;
        }
        #endregion
    }
#endif
    #endregion

    #region ProgramTransitionAuditEventTypeRecord.Decoder Class
#if (!OPCUA_EXCLUDE_ProgramTransitionAuditEventTypeRecord)

    public partial record ProgramTransitionAuditEventTypeRecord
    {
        /// <summary>
        /// Strongly-typed CLR POCO decoder for <see cref="ProgramTransitionAuditEventTypeRecord"/>. Uses an
        /// ExplicitPascalCase naming strategy.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an <see cref="ProgramTransitionAuditEventTypeRecord"/> from the values of an EventFilter's
            /// selected-fields list. <c>fields[0]</c> must be <c>EventId</c>.
            /// </summary>
            /// <returns>The decoded record, or <c>null</c> if the fields list is empty or missing.</returns>
            public static ProgramTransitionAuditEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                ProgramTransitionAuditEventTypeRecord record = new ProgramTransitionAuditEventTypeRecord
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

                    // AuditEventType
                    ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),
                    Status = EventRecordFieldReaders.GetNullableBool(fields, 14),
                    ServerId = EventRecordFieldReaders.GetString(fields, 15),
                    ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 17),
                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),

                    // AuditUpdateStateEventType
                    MethodId = EventRecordFieldReaders.GetNodeId(fields, 19),
                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 20),
                    InputArguments = EventRecordFieldReaders.GetVariantArray(fields, 21),
                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22),
                    OldStateId = EventRecordFieldReaders.GetVariant(fields, 23),
                    NewStateId = EventRecordFieldReaders.GetVariant(fields, 24),

                    // ProgramTransitionAuditEventType
                    Transition = EventRecordFieldReaders.GetLocalizedText(fields, 25),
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

                // AuditEventType
                new[] { QualifiedName.From("ActionTimeStamp") },
                new[] { QualifiedName.From("Status") },
                new[] { QualifiedName.From("ServerId") },
                new[] { QualifiedName.From("ClientAuditEntryId") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("ClientApplicationUri") },

                // AuditUpdateStateEventType
                new[] { QualifiedName.From("MethodId") },
                new[] { QualifiedName.From("StatusCodeId") },
                new[] { QualifiedName.From("InputArguments") },
                new[] { QualifiedName.From("OutputArguments") },
                new[] { QualifiedName.From("OldStateId") },
                new[] { QualifiedName.From("NewStateId") },

                // ProgramTransitionAuditEventType
                new[] { QualifiedName.From("Transition") },
            };
        }
    }

#endif
    #endregion

    #region EventFilters Class
#if (!OPCUA_EXCLUDE_ProgramTransitionAuditEventTypeRecord)

    public partial record ProgramTransitionAuditEventTypeRecord
    {
        /// <summary>
        /// EventFilter builder for event type <see cref="ProgramTransitionAuditEventTypeRecord"/>.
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
                    ObjectTypeIds.ProgramTransitionAuditEventType,
                    registry);
            }
        }
    }

#endif
    #endregion
}
