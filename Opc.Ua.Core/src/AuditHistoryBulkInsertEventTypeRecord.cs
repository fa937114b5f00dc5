#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditHistoryBulkInsertEventTypeRecord : AuditEventTypeRecord, System.IEquatable<AuditHistoryBulkInsertEventTypeRecord>
    {
        private readonly NodeId updatedNode;
        private readonly DateTime? startTime;
        private readonly DateTime? endTime;

        /// <inheritdoc />
        protected override Type EqualityContract => typeof(AuditHistoryBulkInsertEventTypeRecord);

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditHistoryBulkInsertEventTypeRecord"/> class.
        /// </summary>
        public AuditHistoryBulkInsertEventTypeRecord()
        {
        }
        /// <inheritdoc/>
        public NodeId UpdatedNode { get => updatedNode; init => updatedNode = value; }

        /// <inheritdoc/>
        public DateTime? StartTime { get => startTime; init => startTime = value; }

        /// <inheritdoc/>
        public DateTime? EndTime { get => endTime; init => endTime = value; }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append(nameof(AuditHistoryBulkInsertEventTypeRecord));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(UpdatedNode));
            builder.Append(" = ");
            builder.Append(UpdatedNode);
            builder.Append(", ");
            builder.Append(nameof(StartTime));
            builder.Append(" = ");
            builder.Append(StartTime);
            builder.Append(", ");
            builder.Append(nameof(EndTime));
            builder.Append(" = ");
            builder.Append(EndTime);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = base.GetHashCode() * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(updatedNode);
            hash = hash * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(startTime);
            hash = hash * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(endTime);
            return hash;
        }

        /// <inheritdoc cref="IEquatable{T}.Equals(T)" />
        public virtual bool Equals(AuditHistoryBulkInsertEventTypeRecord? other)
        {
            return ((object)this == other) || (base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(updatedNode, other!.updatedNode) && EqualityComparer<DateTime?>.Default.Equals(startTime, other.startTime) && EqualityComparer<DateTime?>.Default.Equals(endTime, other.endTime));
        }

        /// <summary>Non destructive mutation support.</summary>
        protected AuditHistoryBulkInsertEventTypeRecord(AuditHistoryBulkInsertEventTypeRecord original) : base(original)
        {
            updatedNode = original.updatedNode;
            startTime = original.startTime;
            endTime = original.endTime;
        }

        /// <summary>
        /// Decodes an AuditHistoryBulkInsertEventType event from a list of field values.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an AuditHistoryBulkInsertEventType event from a list of field values.
            /// </summary>
            public static AuditHistoryBulkInsertEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new AuditHistoryBulkInsertEventTypeRecord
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
                    UpdatedNode = EventRecordFieldReaders.GetNodeId(fields, 19),
                    StartTime = EventRecordFieldReaders.GetNullableDateTime(fields, 20),
                    EndTime = EventRecordFieldReaders.GetNullableDateTime(fields, 21),
                };
            }

            /// <summary>
            /// Gets the standard field paths for AuditHistoryBulkInsertEventType. Each entry is the full qualified browse path from the event root.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
            {
                new QualifiedName[] { QualifiedName.From("EventId") },
                new QualifiedName[] { QualifiedName.From("EventType") },
                new QualifiedName[] { QualifiedName.From("SourceNode") },
                new QualifiedName[] { QualifiedName.From("SourceName") },
                new QualifiedName[] { QualifiedName.From("Time") },
                new QualifiedName[] { QualifiedName.From("ReceiveTime") },
                new QualifiedName[] { QualifiedName.From("LocalTime") },
                new QualifiedName[] { QualifiedName.From("Message") },
                new QualifiedName[] { QualifiedName.From("Severity") },
                new QualifiedName[] { QualifiedName.From("ConditionClassId") },
                new QualifiedName[] { QualifiedName.From("ConditionClassName") },
                new QualifiedName[] { QualifiedName.From("ConditionSubClassId") },
                new QualifiedName[] { QualifiedName.From("ConditionSubClassName") },
                new QualifiedName[] { QualifiedName.From("ActionTimeStamp") },
                new QualifiedName[] { QualifiedName.From("Status") },
                new QualifiedName[] { QualifiedName.From("ServerId") },
                new QualifiedName[] { QualifiedName.From("ClientAuditEntryId") },
                new QualifiedName[] { QualifiedName.From("ClientUserId") },
                new QualifiedName[] { QualifiedName.From("ClientApplicationUri") },
                new QualifiedName[] { QualifiedName.From("UpdatedNode") },
                new QualifiedName[] { QualifiedName.From("StartTime") },
                new QualifiedName[] { QualifiedName.From("EndTime") },
            };
        }

        /// <summary>
        /// Exposes EventFilter factories for AuditHistoryBulkInsertEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Creates an EventFilter for AuditHistoryBulkInsertEventType.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryBulkInsertEventType, registry);
            }
        }
    }
}
