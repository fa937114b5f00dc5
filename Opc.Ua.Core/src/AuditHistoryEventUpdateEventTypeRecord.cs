#nullable enable
using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Record for OPC UA object type <c>AuditHistoryEventUpdateEventType</c> (i=2057).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryEventUpdateEventTypeRecord : AuditHistoryUpdateEventTypeRecord, IEquatable<AuditHistoryEventUpdateEventTypeRecord>
    {

        private readonly NodeId m_updatedNode;
        private readonly Variant m_performInsertReplace;
        private readonly Variant m_filter;
        private readonly Variant[] m_newValues;
        private readonly Variant[] m_oldValues;

        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditHistoryEventUpdateEventTypeRecord);

        /// <summary>
        /// BrowseName: <c>UpdatedNode</c>.
        /// </summary>
        public NodeId UpdatedNode
        {
            get => m_updatedNode;
            init => m_updatedNode = value;
        }

        /// <summary>
        /// BrowseName: <c>PerformInsertReplace</c>.
        /// </summary>
        public Variant PerformInsertReplace
        {
            get => m_performInsertReplace;
            init => m_performInsertReplace = value;
        }

        /// <summary>
        /// BrowseName: <c>Filter</c>.
        /// </summary>
        public Variant Filter
        {
            get => m_filter;
            init => m_filter = value;
        }

        /// <summary>
        /// BrowseName: <c>NewValues</c>.
        /// </summary>
        public Variant[] NewValues
        {
            get => m_newValues;
            init => m_newValues = value;
        }

        /// <summary>
        /// BrowseName: <c>OldValues</c>.
        /// </summary>
        public Variant[] OldValues
        {
            get => m_oldValues;
            init => m_oldValues = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AuditHistoryEventUpdateEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("UpdatedNode = ");
            builder.Append(UpdatedNode);
            builder.Append(", PerformInsertReplace = ");
            builder.Append(PerformInsertReplace);
            builder.Append(", Filter = ");
            builder.Append(Filter);
            builder.Append(", NewValues = ");
            builder.Append(NewValues);
            builder.Append(", OldValues = ");
            builder.Append(OldValues);
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((base.GetHashCode() * -1521134295
                        + EqualityComparer<NodeId>.Default.GetHashCode(m_updatedNode)) * -1521134295
                        + EqualityComparer<Variant>.Default.GetHashCode(m_performInsertReplace)) * -1521134295
                        + EqualityComparer<Variant>.Default.GetHashCode(m_filter)) * -1521134295
                        + EqualityComparer<Variant[]>.Default.GetHashCode(m_newValues)) * -1521134295
                        + EqualityComparer<Variant[]>.Default.GetHashCode(m_oldValues));
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditHistoryEventUpdateEventTypeRecord other)
        {
            return ReferenceEquals(this, other) ||
                (base.Equals(other) &&
                 EqualityComparer<NodeId>.Default.Equals(m_updatedNode, other.m_updatedNode) &&
                 EqualityComparer<Variant>.Default.Equals(m_performInsertReplace, other.m_performInsertReplace) &&
                 EqualityComparer<Variant>.Default.Equals(m_filter, other.m_filter) &&
                 EqualityComparer<Variant[]>.Default.Equals(m_newValues, other.m_newValues) &&
                 EqualityComparer<Variant[]>.Default.Equals(m_oldValues, other.m_oldValues));
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected AuditHistoryEventUpdateEventTypeRecord(AuditHistoryEventUpdateEventTypeRecord original) : base(original)
        {
            this.m_updatedNode = original.m_updatedNode;
            this.m_performInsertReplace = original.m_performInsertReplace;
            this.m_filter = original.m_filter;
            this.m_newValues = original.m_newValues;
            this.m_oldValues = original.m_oldValues;
        }

        /// <summary>
        /// Initializes a new instance <see cref="AuditHistoryEventUpdateEventTypeRecord"/> record.
        /// </summary>
        public AuditHistoryEventUpdateEventTypeRecord() : base()
        {
        }

        /// <summary>
        /// Static decoder for <c>AuditHistoryEventUpdateEventType</c>.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode an event notification's Select-clause field list into a
            /// <see cref="AuditHistoryEventUpdateEventTypeRecord"/> record.
            /// </summary>
            public static AuditHistoryEventUpdateEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryEventUpdateEventTypeRecord
                {
                    EventId = fields.GetByteString(0),
                    EventType = fields.GetNodeId(1),
                    SourceNode = fields.GetNodeId(2),
                    SourceName = fields.GetString(3),
                    Time = fields.GetNullableDateTime(4),
                    ReceiveTime = fields.GetNullableDateTime(5),
                    LocalTime = fields.GetVariant(6),
                    Message = fields.GetLocalizedText(7),
                    Severity = fields.GetNullableUInt16(8),
                    ConditionClassId = fields.GetNodeId(9),
                    ConditionClassName = fields.GetLocalizedText(10),
                    ConditionSubClassId = fields.GetNodeIdArray(11),
                    ConditionSubClassName = fields.GetLocalizedTextArray(12),
                    ActionTimeStamp = fields.GetNullableDateTime(13),
                    Status = fields.GetNullableBool(14),
                    ServerId = fields.GetString(15),
                    ClientAuditEntryId = fields.GetString(16),
                    ClientUserId = fields.GetString(17),
                    ClientApplicationUri = fields.GetString(18),
                    ParameterDataTypeId = fields.GetNodeId(19),
                    UpdatedNode = fields.GetNodeId(20),
                    PerformInsertReplace = fields.GetVariant(21),
                    Filter = fields.GetVariant(22),
                    NewValues = fields.GetVariantArray(23),
                    OldValues = fields.GetVariantArray(24),
                };
            }

            /// <summary>
            /// BrowseName paths for each Select-clause slot, in the order used by
            /// <see cref="Decode"/>.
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
                [QualifiedName.From("ActionTimeStamp")],
                [QualifiedName.From("Status")],
                [QualifiedName.From("ServerId")],
                [QualifiedName.From("ClientAuditEntryId")],
                [QualifiedName.From("ClientUserId")],
                [QualifiedName.From("ClientApplicationUri")],
                [QualifiedName.From("ParameterDataTypeId")],
                [QualifiedName.From("UpdatedNode")],
                [QualifiedName.From("PerformInsertReplace")],
                [QualifiedName.From("Filter")],
                [QualifiedName.From("NewValues")],
                [QualifiedName.From("OldValues")],
            ];
        }

        /// <summary>
        /// Type-safe SelectClause builders for <c>AuditHistoryEventUpdateEventType</c>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build an <see cref="EventFilter"/> for <c>AuditHistoryEventUpdateEventType</c>,
            /// optionally using the given <paramref name="registry"/>.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryEventUpdateEventType, registry);
            }

        }
    }
}
