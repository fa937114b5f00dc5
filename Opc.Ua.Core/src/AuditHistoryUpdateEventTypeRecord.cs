#nullable enable
using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Record for OPC UA object type <c>AuditHistoryUpdateEventType</c> (i=2087).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryUpdateEventTypeRecord : AuditUpdateEventTypeRecord, IEquatable<AuditHistoryUpdateEventTypeRecord>
    {

        private readonly NodeId m_parameterDataTypeId;

        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditHistoryUpdateEventTypeRecord);

        /// <summary>
        /// BrowseName: <c>ParameterDataTypeId</c>.
        /// </summary>
        public NodeId ParameterDataTypeId
        {
            get => m_parameterDataTypeId;
            init => m_parameterDataTypeId = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AuditHistoryUpdateEventTypeRecord");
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
            builder.Append("ParameterDataTypeId = ");
            builder.Append(ParameterDataTypeId);
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295
                        + EqualityComparer<NodeId>.Default.GetHashCode(m_parameterDataTypeId));
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditHistoryUpdateEventTypeRecord other)
        {
            return ReferenceEquals(this, other) ||
                (base.Equals(other) &&
                 EqualityComparer<NodeId>.Default.Equals(m_parameterDataTypeId, other.m_parameterDataTypeId));
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected AuditHistoryUpdateEventTypeRecord(AuditHistoryUpdateEventTypeRecord original) : base(original)
        {
            this.m_parameterDataTypeId = original.m_parameterDataTypeId;
        }

        /// <summary>
        /// Initializes a new instance <see cref="AuditHistoryUpdateEventTypeRecord"/> record.
        /// </summary>
        public AuditHistoryUpdateEventTypeRecord() : base()
        {
        }

        /// <summary>
        /// Static decoder for <c>AuditHistoryUpdateEventType</c>.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode an event notification's Select-clause field list into a
            /// <see cref="AuditHistoryUpdateEventTypeRecord"/> record.
            /// </summary>
            public static AuditHistoryUpdateEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryUpdateEventTypeRecord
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
            ];
        }

        /// <summary>
        /// Type-safe SelectClause builders for <c>AuditHistoryUpdateEventType</c>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build an <see cref="EventFilter"/> for <c>AuditHistoryUpdateEventType</c>,
            /// optionally using the given <paramref name="registry"/>.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryUpdateEventType, registry);
            }

        }
    }
}
