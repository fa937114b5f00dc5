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
    /// Strongly typed event-field record for the AuditHistoryEventUpdateEventType event type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditHistoryEventUpdateEventTypeRecord : AuditHistoryUpdateEventTypeRecord, IEquatable<AuditHistoryEventUpdateEventTypeRecord>
    {
        private readonly NodeId m_updatedNode;
        private readonly Variant m_performInsertReplace;
        private readonly Variant m_filter;
        private readonly Variant[]? m_newValues;
        private readonly Variant[]? m_oldValues;

        /// <summary>
        /// The runtime type that participates in equality checks for this record type.
        /// </summary>
        protected override Type EqualityContract => typeof(AuditHistoryEventUpdateEventTypeRecord);

        /// <summary>
        /// Gets the value of the UpdatedNode event field.
        /// </summary>
        public NodeId UpdatedNode
        {
            get => m_updatedNode;
            init => m_updatedNode = value;
        }

        /// <summary>
        /// Gets the value of the PerformInsertReplace event field.
        /// </summary>
        public Variant PerformInsertReplace
        {
            get => m_performInsertReplace;
            init => m_performInsertReplace = value;
        }

        /// <summary>
        /// Gets the value of the Filter event field.
        /// </summary>
        public Variant Filter
        {
            get => m_filter;
            init => m_filter = value;
        }

        /// <summary>
        /// Gets the value of the NewValues event field.
        /// </summary>
        public Variant[]? NewValues
        {
            get => m_newValues;
            init => m_newValues = value;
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
            stringBuilder.Append("AuditHistoryEventUpdateEventTypeRecord");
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
            builder.Append(", PerformInsertReplace = ");
            builder.Append(PerformInsertReplace.ToString());
            builder.Append(", Filter = ");
            builder.Append(Filter.ToString());
            builder.Append(", NewValues = ");
            builder.Append(NewValues);
            builder.Append(", OldValues = ");
            builder.Append(OldValues);
            return true;
        }

        /// <summary>
        /// Returns the hash code of all property values in this record.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((((base.GetHashCode() * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(m_updatedNode)) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_performInsertReplace)) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_filter)) * -1521134295) + EqualityComparer<Variant[]?>.Default.GetHashCode(m_newValues)) * -1521134295 + EqualityComparer<Variant[]?>.Default.GetHashCode(m_oldValues);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public virtual bool Equals(AuditHistoryEventUpdateEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || (base.Equals((AuditHistoryUpdateEventTypeRecord?)other) && EqualityComparer<NodeId>.Default.Equals(m_updatedNode, other.m_updatedNode) && EqualityComparer<Variant>.Default.Equals(m_performInsertReplace, other.m_performInsertReplace) && EqualityComparer<Variant>.Default.Equals(m_filter, other.m_filter) && EqualityComparer<Variant[]?>.Default.Equals(m_newValues, other.m_newValues) && EqualityComparer<Variant[]?>.Default.Equals(m_oldValues, other.m_oldValues));
        }

        /// <summary>
        /// Copy constructor for <see cref="AuditHistoryEventUpdateEventTypeRecord"/> for generating with-expressions and
        /// performing non-destructive mutation.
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
        /// Initializes a new instance of the <see cref="AuditHistoryEventUpdateEventTypeRecord"/> class.
        /// </summary>
        public AuditHistoryEventUpdateEventTypeRecord()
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
            public static AuditHistoryEventUpdateEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryEventUpdateEventTypeRecord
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
                    Filter = EventRecordFieldReaders.GetVariant(fields, 22),
                    NewValues = EventRecordFieldReaders.GetVariantArray(fields, 23),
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
                [QualifiedName.From("PerformInsertReplace")],
                [QualifiedName.From("Filter")],
                [QualifiedName.From("NewValues")],
                [QualifiedName.From("OldValues")],
            ];
        }

        /// <summary>
        /// Helpers for building typed subscriptions for the AuditHistoryEventUpdateEventType event type.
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
                    ObjectTypeIds.AuditHistoryEventUpdateEventType,
                    registry);
            }
        }
    }
}
