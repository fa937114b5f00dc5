using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    #region ProgressEventTypeRecord Class
#if (!OPCUA_EXCLUDE_ProgressEventTypeRecord)
    /// <summary>
    /// A strongly-typed event notification for the ProgressEventType ObjectType.
    /// Generated from TypeDefinitions/ProgressEventType to each EventRecord dictionary.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public partial record ProgressEventTypeRecord : BaseEventTypeRecord, IEquatable<ProgressEventTypeRecord>
    {
        #region Properties

        /// <summary>
        /// Get full hierarchical path Context
        /// </summary>
        public Variant Context { get; init; }

        /// <summary>
        /// Get full hierarchical path Progress
        /// </summary>
        public ushort? Progress { get; init; }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder builder = new();
            builder.Append(nameof(ProgressEventTypeRecord));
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
            builder.Append("Context = ");
            builder.Append(Context.ToString());
            builder.Append(", Progress = ");
            builder.Append(Progress.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(Context)) * -1521134295 + EqualityComparer<ushort?>.Default.GetHashCode(Progress);
        }

        /// <inheritdoc/>
        public virtual bool Equals(ProgressEventTypeRecord other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<Variant>.Default.Equals(Context, other.Context) && EqualityComparer<ushort?>.Default.Equals(Progress, other.Progress));
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public ProgressEventTypeRecord()
        {
        }
        #endregion
        #region Copy Constructor

        /// <inheritdoc/>
        protected ProgressEventTypeRecord(ProgressEventTypeRecord original) : base(original)
        {
            Context = original.Context;
            Progress = original.Progress;
        }
        #endregion
    }
#endif
    #endregion

    #region ProgressEventTypeRecord.Decoder Class
#if (!OPCUA_EXCLUDE_ProgressEventTypeRecord)

    public partial record ProgressEventTypeRecord
    {
        /// <summary>
        /// Strongly-typed CLR POCO decoder for <see cref="ProgressEventTypeRecord"/>. Uses an
        /// ExplicitPascalCase naming strategy.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an <see cref="ProgressEventTypeRecord"/> from the values of an EventFilter's
            /// selected-fields list. <c>fields[0]</c> must be <c>EventId</c>.
            /// </summary>
            /// <returns>The decoded record, or <c>null</c> if the fields list is empty or missing.</returns>
            public static ProgressEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                ProgressEventTypeRecord record = new ProgressEventTypeRecord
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

                    // ProgressEventType
                    Context = EventRecordFieldReaders.GetVariant(fields, 13),
                    Progress = EventRecordFieldReaders.GetNullableUInt16(fields, 14),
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

                // ProgressEventType
                new[] { QualifiedName.From("Context") },
                new[] { QualifiedName.From("Progress") },
            };
        }
    }

#endif
    #endregion

    #region EventFilters Class
#if (!OPCUA_EXCLUDE_ProgressEventTypeRecord)

    public partial record ProgressEventTypeRecord
    {
        /// <summary>
        /// EventFilter builder for event type <see cref="ProgressEventTypeRecord"/>.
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
                    ObjectTypeIds.ProgressEventType,
                    registry);
            }
        }
    }

#endif
    #endregion
}
