using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// TypedEvent for AuditHistoryUpdateEventType (i=2997).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditHistoryUpdateEventTypeRecord : AuditUpdateEventTypeRecord, IEquatable<AuditHistoryUpdateEventTypeRecord>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditHistoryUpdateEventTypeRecord);

        private readonly NodeId m_parameterDataTypeId;

        public NodeId ParameterDataTypeId
        {
            get => m_parameterDataTypeId;
            init => m_parameterDataTypeId = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(AuditHistoryUpdateEventTypeRecord));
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
            builder.Append("ParameterDataTypeId = ");
            builder.Append(ParameterDataTypeId);
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(m_parameterDataTypeId);
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditHistoryUpdateEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(m_parameterDataTypeId, other.m_parameterDataTypeId));
        }

        /// <inheritdoc/>
        protected AuditHistoryUpdateEventTypeRecord(AuditHistoryUpdateEventTypeRecord original) : base(original)
        {
            m_parameterDataTypeId = original.m_parameterDataTypeId;
        }

        /// <summary>
        /// Creates a new instance of <see cref="AuditHistoryUpdateEventTypeRecord"/>.
        /// </summary>
        public AuditHistoryUpdateEventTypeRecord()
        {
        }

        /// <summary>
        /// Provides decoding utilities for AuditHistoryUpdateEventType.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an AuditHistoryUpdateEventTypeRecord from event fields.
            /// </summary>
            public static AuditHistoryUpdateEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryUpdateEventTypeRecord()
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
                ParameterDataTypeId = EventRecordFieldReaders.GetNodeId(fields, 19)
                };
            }

            /// <summary>
            /// Gets the standard select paths for AuditHistoryUpdateEventType.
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
            ];

        }

        /// <summary>
        /// Provides event filters for AuditHistoryUpdateEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an event filter for the specified event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryUpdateEventType, registry);
            }
        }
    }
}
