#nullable enable
using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Record for OPC UA object type <c>AuditHistoryRawModifyDeleteEventType</c> (i=2060).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryRawModifyDeleteEventTypeRecord : AuditHistoryDeleteEventTypeRecord, IEquatable<AuditHistoryRawModifyDeleteEventTypeRecord>
    {

        private readonly bool? m_isDeleteModified;
        private readonly DateTime? m_startTime;
        private readonly DateTime? m_endTime;
        private readonly Variant[] m_oldValues;

        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditHistoryRawModifyDeleteEventTypeRecord);

        /// <summary>
        /// BrowseName: <c>IsDeleteModified</c>.
        /// </summary>
        public bool? IsDeleteModified
        {
            get => m_isDeleteModified;
            init => m_isDeleteModified = value;
        }

        /// <summary>
        /// BrowseName: <c>StartTime</c>.
        /// </summary>
        public DateTime? StartTime
        {
            get => m_startTime;
            init => m_startTime = value;
        }

        /// <summary>
        /// BrowseName: <c>EndTime</c>.
        /// </summary>
        public DateTime? EndTime
        {
            get => m_endTime;
            init => m_endTime = value;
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
            builder.Append("AuditHistoryRawModifyDeleteEventTypeRecord");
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
            builder.Append("IsDeleteModified = ");
            builder.Append(IsDeleteModified);
            builder.Append(", StartTime = ");
            builder.Append(StartTime);
            builder.Append(", EndTime = ");
            builder.Append(EndTime);
            builder.Append(", OldValues = ");
            builder.Append(OldValues);
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return ((((base.GetHashCode() * -1521134295
                        + EqualityComparer<bool?>.Default.GetHashCode(m_isDeleteModified)) * -1521134295
                        + EqualityComparer<DateTime?>.Default.GetHashCode(m_startTime)) * -1521134295
                        + EqualityComparer<DateTime?>.Default.GetHashCode(m_endTime)) * -1521134295
                        + EqualityComparer<Variant[]>.Default.GetHashCode(m_oldValues));
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditHistoryRawModifyDeleteEventTypeRecord other)
        {
            return ReferenceEquals(this, other) ||
                (base.Equals(other) &&
                 EqualityComparer<bool?>.Default.Equals(m_isDeleteModified, other.m_isDeleteModified) &&
                 EqualityComparer<DateTime?>.Default.Equals(m_startTime, other.m_startTime) &&
                 EqualityComparer<DateTime?>.Default.Equals(m_endTime, other.m_endTime) &&
                 EqualityComparer<Variant[]>.Default.Equals(m_oldValues, other.m_oldValues));
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected AuditHistoryRawModifyDeleteEventTypeRecord(AuditHistoryRawModifyDeleteEventTypeRecord original) : base(original)
        {
            this.m_isDeleteModified = original.m_isDeleteModified;
            this.m_startTime = original.m_startTime;
            this.m_endTime = original.m_endTime;
            this.m_oldValues = original.m_oldValues;
        }

        /// <summary>
        /// Initializes a new instance <see cref="AuditHistoryRawModifyDeleteEventTypeRecord"/> record.
        /// </summary>
        public AuditHistoryRawModifyDeleteEventTypeRecord() : base()
        {
        }

        /// <summary>
        /// Static decoder for <c>AuditHistoryRawModifyDeleteEventType</c>.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode an event notification's Select-clause field list into a
            /// <see cref="AuditHistoryRawModifyDeleteEventTypeRecord"/> record.
            /// </summary>
            public static AuditHistoryRawModifyDeleteEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryRawModifyDeleteEventTypeRecord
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
                    IsDeleteModified = fields.GetNullableBool(21),
                    StartTime = fields.GetNullableDateTime(22),
                    EndTime = fields.GetNullableDateTime(23),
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
                [QualifiedName.From("IsDeleteModified")],
                [QualifiedName.From("StartTime")],
                [QualifiedName.From("EndTime")],
                [QualifiedName.From("OldValues")],
            ];
        }

        /// <summary>
        /// Type-safe SelectClause builders for <c>AuditHistoryRawModifyDeleteEventType</c>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build an <see cref="EventFilter"/> for <c>AuditHistoryRawModifyDeleteEventType</c>,
            /// optionally using the given <paramref name="registry"/>.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryRawModifyDeleteEventType, registry);
            }

        }
    }
}
