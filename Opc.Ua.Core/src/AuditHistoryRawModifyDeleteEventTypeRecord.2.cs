#nullable enable

using System;
using System.CodeDom.Compiler;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Strongly typed event-field record for the AuditHistoryRawModifyDeleteEventType event type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditHistoryRawModifyDeleteEventTypeRecord : AuditHistoryDeleteEventTypeRecord, IEquatable<AuditHistoryRawModifyDeleteEventTypeRecord>
    {
        private readonly bool? m_isDeleteModified;
        private readonly DateTime? m_startTime;
        private readonly DateTime? m_endTime;
        private readonly Variant[]? m_oldValues;

        /// <summary>
        /// The runtime type that participates in equality checks for this record type.
        /// </summary>
        protected override Type EqualityContract => typeof(AuditHistoryRawModifyDeleteEventTypeRecord);

        /// <summary>
        /// Gets the value of the IsDeleteModified event field.
        /// </summary>
        public bool? IsDeleteModified
        {
            get => m_isDeleteModified;
            init => m_isDeleteModified = value;
        }

        /// <summary>
        /// Gets the value of the StartTime event field.
        /// </summary>
        public DateTime? StartTime
        {
            get => m_startTime;
            init => m_startTime = value;
        }

        /// <summary>
        /// Gets the value of the EndTime event field.
        /// </summary>
        public DateTime? EndTime
        {
            get => m_endTime;
            init => m_endTime = value;
        }

        /// <summary>
        /// Gets the value of the OldValues event field.
        /// </summary>
        public Variant[]? OldValues
        {
            get => m_oldValues;
            init => m_oldValues = value;
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("AuditHistoryRawModifyDeleteEventTypeRecord");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Appends the property values of this record to the provided string builder.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("IsDeleteModified = ");
            builder.Append(IsDeleteModified.ToString());
            builder.Append(", StartTime = ");
            builder.Append(StartTime.ToString());
            builder.Append(", EndTime = ");
            builder.Append(EndTime.ToString());
            builder.Append(", OldValues = ");
            builder.Append(OldValues);
            return true;
        }

        /// <summary>
        /// Returns the hash code of all property values in this record.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((base.GetHashCode() * -1521134295) + EqualityComparer<bool?>.Default.GetHashCode(m_isDeleteModified)) * -1521134295) + EqualityComparer<DateTime?>.Default.GetHashCode(m_startTime)) * -1521134295) + EqualityComparer<DateTime?>.Default.GetHashCode(m_endTime)) * -1521134295 + EqualityComparer<Variant[]?>.Default.GetHashCode(m_oldValues);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public virtual bool Equals(AuditHistoryRawModifyDeleteEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || (base.Equals((AuditHistoryDeleteEventTypeRecord?)other) && EqualityComparer<bool?>.Default.Equals(m_isDeleteModified, other.m_isDeleteModified) && EqualityComparer<DateTime?>.Default.Equals(m_startTime, other.m_startTime) && EqualityComparer<DateTime?>.Default.Equals(m_endTime, other.m_endTime) && EqualityComparer<Variant[]?>.Default.Equals(m_oldValues, other.m_oldValues));
        }

        /// <summary>
        /// Copy constructor for <see cref="AuditHistoryRawModifyDeleteEventTypeRecord"/> for generating with-expressions and
        /// performing non-destructive mutation.
        /// </summary>
        protected AuditHistoryRawModifyDeleteEventTypeRecord(AuditHistoryRawModifyDeleteEventTypeRecord original) : base(original)
        {
            this.m_isDeleteModified = original.m_isDeleteModified;
            this.m_startTime = original.m_startTime;
            this.m_endTime = original.m_endTime;
            this.m_oldValues = original.m_oldValues;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditHistoryRawModifyDeleteEventTypeRecord"/> class.
        /// </summary>
        public AuditHistoryRawModifyDeleteEventTypeRecord()
        {
        }
        /// <summary>
        /// Decodes standard event fields from an event field set.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an event field set into a typed record.
            /// </summary>
            public static AuditHistoryRawModifyDeleteEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryRawModifyDeleteEventTypeRecord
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
                    IsDeleteModified = EventRecordFieldReaders.GetNullableBool(fields, 21),
                    StartTime = EventRecordFieldReaders.GetNullableDateTime(fields, 22),
                    EndTime = EventRecordFieldReaders.GetNullableDateTime(fields, 23),
                    OldValues = EventRecordFieldReaders.GetVariantArray(fields, 24),
                };
            }

            /// <summary>
            /// Standard event field selects by index.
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
        /// Helpers for building typed subscriptions for the AuditHistoryRawModifyDeleteEventType event type.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds a filter selecting the standard and type-specific event fields.
            /// </summary>
            /// <param name="registry">Optional event record decoder registry.</param>
            public static EventFilter Build(
                Opc.Ua.EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(
                    ObjectTypeIds.AuditHistoryRawModifyDeleteEventType,
                    registry);
            }
        }
    }
}
