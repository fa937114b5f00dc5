using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// TypedEvent for AuditHistoryValueUpdateEventType (i=2999).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditHistoryValueUpdateEventTypeRecord : AuditHistoryUpdateEventTypeRecord, IEquatable<AuditHistoryValueUpdateEventTypeRecord>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditHistoryValueUpdateEventTypeRecord);

        private readonly NodeId m_updatedNode;
        private readonly Variant m_performInsertReplace;
        private readonly Variant[] m_newValues;
        private readonly Variant[] m_oldValues;

        public NodeId UpdatedNode
        {
            get => m_updatedNode;
            init => m_updatedNode = value;
        }

        public Variant PerformInsertReplace
        {
            get => m_performInsertReplace;
            init => m_performInsertReplace = value;
        }

        public Variant[] NewValues
        {
            get => m_newValues;
            init => m_newValues = value;
        }

        public Variant[] OldValues
        {
            get => m_oldValues;
            init => m_oldValues = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(AuditHistoryValueUpdateEventTypeRecord));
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
            builder.Append("UpdatedNode = ");
            builder.Append(UpdatedNode);
            builder.Append(", PerformInsertReplace = ");
            builder.Append(PerformInsertReplace);
            builder.Append(", NewValues = ");
            builder.Append(NewValues);
            builder.Append(", OldValues = ");
            builder.Append(OldValues);
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((((base.GetHashCode() * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(m_updatedNode)) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_performInsertReplace)) * -1521134295) + EqualityComparer<Variant[]>.Default.GetHashCode(m_newValues)) * -1521134295) + EqualityComparer<Variant[]>.Default.GetHashCode(m_oldValues);
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditHistoryValueUpdateEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(m_updatedNode, other.m_updatedNode) && EqualityComparer<Variant>.Default.Equals(m_performInsertReplace, other.m_performInsertReplace) && EqualityComparer<Variant[]>.Default.Equals(m_newValues, other.m_newValues) && EqualityComparer<Variant[]>.Default.Equals(m_oldValues, other.m_oldValues));
        }

        /// <inheritdoc/>
        protected AuditHistoryValueUpdateEventTypeRecord(AuditHistoryValueUpdateEventTypeRecord original) : base(original)
        {
            m_updatedNode = original.m_updatedNode;
            m_performInsertReplace = original.m_performInsertReplace;
            m_newValues = original.m_newValues;
            m_oldValues = original.m_oldValues;
        }

        /// <summary>
        /// Creates a new instance of <see cref="AuditHistoryValueUpdateEventTypeRecord"/>.
        /// </summary>
        public AuditHistoryValueUpdateEventTypeRecord()
        {
        }

        /// <summary>
        /// Provides decoding utilities for AuditHistoryValueUpdateEventType.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an AuditHistoryValueUpdateEventTypeRecord from event fields.
            /// </summary>
            public static AuditHistoryValueUpdateEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryValueUpdateEventTypeRecord()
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
                ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),
                Status = EventRecordFieldReaders.GetNullableBool(fields, 14),
                ServerId = EventRecordFieldReaders.GetString(fields, 15),
                ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),
                ClientUserId = EventRecordFieldReaders.GetString(fields, 17),
                ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),
                ParameterDataTypeId = EventRecordFieldReaders.GetNodeId(fields, 19),
                UpdatedNode = EventRecordFieldReaders.GetNodeId(fields, 20),
                PerformInsertReplace = EventRecordFieldReaders.GetVariant(fields, 21),
                NewValues = EventRecordFieldReaders.GetVariantArray(fields, 22),
                OldValues = EventRecordFieldReaders.GetVariantArray(fields, 23)
                };
            }

            /// <summary>
            /// Gets the standard select paths for AuditHistoryValueUpdateEventType.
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
                [QualifiedName.From("NewValues")],
                [QualifiedName.From("OldValues")],
            ];

        }

        /// <summary>
        /// Provides event filters for AuditHistoryValueUpdateEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an event filter for the specified event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryValueUpdateEventType, registry);
            }
        }
    }
}
