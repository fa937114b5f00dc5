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
    /// Strongly typed event-field record for the AuditHistoryDeleteEventType event type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditHistoryDeleteEventTypeRecord : AuditHistoryUpdateEventTypeRecord, IEquatable<AuditHistoryDeleteEventTypeRecord>
    {
        private readonly NodeId m_updatedNode;

        /// <summary>
        /// The runtime type that participates in equality checks for this record type.
        /// </summary>
        protected override Type EqualityContract => typeof(AuditHistoryDeleteEventTypeRecord);

        /// <summary>
        /// Gets the value of the UpdatedNode event field.
        /// </summary>
        public NodeId UpdatedNode
        {
            get => m_updatedNode;
            init => m_updatedNode = value;
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("AuditHistoryDeleteEventTypeRecord");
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
            builder.Append("UpdatedNode = ");
            builder.Append(UpdatedNode.ToString());
            return true;
        }

        /// <summary>
        /// Returns the hash code of all property values in this record.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(m_updatedNode);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public virtual bool Equals(AuditHistoryDeleteEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || (base.Equals((AuditHistoryUpdateEventTypeRecord?)other) && EqualityComparer<NodeId>.Default.Equals(m_updatedNode, other.m_updatedNode));
        }

        /// <summary>
        /// Copy constructor for <see cref="AuditHistoryDeleteEventTypeRecord"/> for generating with-expressions and
        /// performing non-destructive mutation.
        /// </summary>
        protected AuditHistoryDeleteEventTypeRecord(AuditHistoryDeleteEventTypeRecord original) : base(original)
        {
            this.m_updatedNode = original.m_updatedNode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditHistoryDeleteEventTypeRecord"/> class.
        /// </summary>
        public AuditHistoryDeleteEventTypeRecord()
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
            public static AuditHistoryDeleteEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryDeleteEventTypeRecord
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
            ];
        }

        /// <summary>
        /// Helpers for building typed subscriptions for the AuditHistoryDeleteEventType event type.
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
                    ObjectTypeIds.AuditHistoryDeleteEventType,
                    registry);
            }
        }
    }
}
