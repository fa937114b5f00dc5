/*
 * Holds a ConditionType event as an immutable record. Decoder.Decode maps the values of an event
 * notification to properties by position, and the position of each value must match the browse
 * path at the same index of StandardFields, which is how an event filter selects the fields.
 * EventFilters.Build creates that filter for ConditionType through EventFilterFactory. The record
 * members (equality, hash, printing and the copy constructor for with-expressions) are written out
 * over private backing fields, and each one first defers to BaseEventTypeRecord. Adding a field
 * means updating Decode, StandardFields, every one of those members and the copy constructor
 * together.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// A typed record for the ConditionType ObjectType.
    /// </summary>
    public record ConditionTypeRecord : BaseEventTypeRecord, IEquatable<ConditionTypeRecord>
    {
        /// <summary>
        /// Equals, GetHashCode and the copy constructor all read these backing fields directly, not
        /// the properties.
        /// </summary>
        private readonly string? m_conditionName;
        private readonly NodeId m_branchId;
        private readonly bool? m_retain;
        private readonly bool? m_supportsFilteredRetain;
        private readonly bool? m_enabledStateId;
        private readonly StatusCode m_quality;
        private readonly ushort? m_lastSeverity;
        private readonly LocalizedText m_comment;
        private readonly string? m_clientUserId;
        private readonly NodeId m_conditionId;

        /// <summary>
        /// Decodes the 'ConditionType' event fields.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes the fields selected by <see cref="StandardFields"/>.
            /// </summary>
            /// <returns>The decoded record, or <see langword="null"/> when the payload is empty.</returns>
            public static ConditionTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // A null or empty list yields null rather than a record with default values.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                // Field i is the value for StandardFields[i]. For example, index 17 is the
                // EnabledState/Id path and fills EnabledStateId, and index 22 is the empty path
                // and fills ConditionId. Indexes 0 to 8 fill properties declared by the base
                // record.
                return new ConditionTypeRecord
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
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 22),
                };
            }

            /// <summary>
            /// The browse paths of the fields, in the order <see cref="Decode"/> reads them. The
            /// empty path selects the node id of the condition.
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
                [],
            ];
        }

        /// <summary>
        /// Creates event filters for this record type.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds the event filter for this record type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                // ObjectTypeIds.ConditionType is the fixed type id; a null registry is passed on
                // as it is to EventFilterFactory.Create.
                return EventFilterFactory.Create(ObjectTypeIds.ConditionType, registry);
            }
        }

        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(ConditionTypeRecord);

        /// <summary>
        /// The name of the condition.
        /// </summary>
        public string? ConditionName
        {
            get => m_conditionName;
            init => m_conditionName = value;
        }

        /// <summary>
        /// The branch of the condition; null for the current state.
        /// </summary>
        public NodeId BranchId
        {
            get => m_branchId;
            // A branch id is assigned only at construction or in a with-expression, like every
            // other property here.
            init => m_branchId = value;
        }

        /// <summary>
        /// Whether the condition is of interest to a client refreshing its conditions.
        /// </summary>
        public bool? Retain
        {
            get => m_retain;
            init => m_retain = value;
        }

        /// <summary>
        /// Whether the server supports filtered retain for the condition.
        /// </summary>
        public bool? SupportsFilteredRetain
        {
            get => m_supportsFilteredRetain;
            init => m_supportsFilteredRetain = value;
        }

        /// <summary>
        /// The semantic value of the 'EnabledState' variable.
        /// </summary>
        public bool? EnabledStateId
        {
            get => m_enabledStateId;
            // Filled from the two-element path EnabledState/Id at index 17, not from EnabledState
            // itself.
            init => m_enabledStateId = value;
        }

        /// <summary>
        /// The quality of the process value of the condition.
        /// </summary>
        public StatusCode Quality
        {
            get => m_quality;
            init => m_quality = value;
        }

        /// <summary>
        /// The severity of the previous state of the condition.
        /// </summary>
        public ushort? LastSeverity
        {
            get => m_lastSeverity;
            init => m_lastSeverity = value;
        }

        /// <summary>
        /// The last comment added to the condition.
        /// </summary>
        public LocalizedText Comment
        {
            get => m_comment;
            init => m_comment = value;
        }

        /// <summary>
        /// The user that last changed the condition.
        /// </summary>
        public string? ClientUserId
        {
            get => m_clientUserId;
            init => m_clientUserId = value;
        }

        /// <summary>
        /// The node id of the condition.
        /// </summary>
        public NodeId ConditionId
        {
            get => m_conditionId;
            // Filled from field 22, whose browse path in StandardFields is empty.
            init => m_conditionId = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Builds the same shape as a compiler-generated record ToString, for example
            // "ConditionTypeRecord { EventId = ..., ConditionName = Alarm1, ... }".
            var builder = new StringBuilder();
            builder.Append("ConditionTypeRecord");
            builder.Append(" { ");
            // This class's PrintMembers always returns true, so a space is always placed before
            // the closing brace.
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
            // The separator is added only when the base record printed at least one member, so the
            // output never starts with a comma.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            // A null string appends nothing, and a nullable without a value prints as an empty
            // string, so a missing Retain appears as "Retain = ".
            builder.Append("ConditionName = ").Append(ConditionName);
            builder.Append(", BranchId = ").Append(BranchId.ToString());
            builder.Append(", Retain = ").Append(Retain.ToString());
            builder.Append(", SupportsFilteredRetain = ").Append(SupportsFilteredRetain.ToString());
            builder.Append(", EnabledStateId = ").Append(EnabledStateId.ToString());
            builder.Append(", Quality = ").Append(Quality.ToString());
            builder.Append(", LastSeverity = ").Append(LastSeverity.ToString());
            builder.Append(", Comment = ").Append(Comment.ToString());
            builder.Append(", ClientUserId = ").Append(ClientUserId);
            builder.Append(", ConditionId = ").Append(ConditionId.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hash = new HashCode();
            // The base hash is combined first, then the fields in declaration order. This has to
            // stay in step with Equals so that equal records hash alike.
            hash.Add(base.GetHashCode());
            hash.Add(m_conditionName);
            hash.Add(m_branchId);
            hash.Add(m_retain);
            hash.Add(m_supportsFilteredRetain);
            hash.Add(m_enabledStateId);
            hash.Add(m_quality);
            hash.Add(m_lastSeverity);
            hash.Add(m_comment);
            hash.Add(m_clientUserId);
            hash.Add(m_conditionId);
            return hash.ToHashCode();
        }

        /// <inheritdoc/>
        public virtual bool Equals(ConditionTypeRecord? other)
        {
            // The same instance short-circuits to true. Otherwise the field comparisons run only
            // if base.Equals(other) holds, and the default comparers treat two nulls as equal.
            return (object)this == other ||
                (base.Equals(other) &&
                EqualityComparer<string?>.Default.Equals(m_conditionName, other.m_conditionName) &&
                EqualityComparer<NodeId>.Default.Equals(m_branchId, other.m_branchId) &&
                EqualityComparer<bool?>.Default.Equals(m_retain, other.m_retain) &&
                EqualityComparer<bool?>.Default.Equals(m_supportsFilteredRetain, other.m_supportsFilteredRetain) &&
                EqualityComparer<bool?>.Default.Equals(m_enabledStateId, other.m_enabledStateId) &&
                EqualityComparer<StatusCode>.Default.Equals(m_quality, other.m_quality) &&
                EqualityComparer<ushort?>.Default.Equals(m_lastSeverity, other.m_lastSeverity) &&
                EqualityComparer<LocalizedText>.Default.Equals(m_comment, other.m_comment) &&
                EqualityComparer<string?>.Default.Equals(m_clientUserId, other.m_clientUserId) &&
                EqualityComparer<NodeId>.Default.Equals(m_conditionId, other.m_conditionId));
        }

        /// <summary>
        /// Copies a record for a with-expression.
        /// </summary>
        protected ConditionTypeRecord(ConditionTypeRecord original) : base(original)
        {
            // Used by with-expressions: base(original) copies the base record's state, and each
            // backing field here is assigned from the original as it is.
            m_conditionName = original.m_conditionName;
            m_branchId = original.m_branchId;
            m_retain = original.m_retain;
            m_supportsFilteredRetain = original.m_supportsFilteredRetain;
            m_enabledStateId = original.m_enabledStateId;
            m_quality = original.m_quality;
            m_lastSeverity = original.m_lastSeverity;
            m_comment = original.m_comment;
            m_clientUserId = original.m_clientUserId;
            m_conditionId = original.m_conditionId;
        }

        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public ConditionTypeRecord()
        {
        }
    }
}
