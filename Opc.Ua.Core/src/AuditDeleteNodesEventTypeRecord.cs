using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditDeleteNodesEventTypeRecord : AuditNodeManagementEventTypeRecord, IEquatable<AuditDeleteNodesEventTypeRecord>
    {
        private readonly Variant[] nodesToDelete;

        protected override Type EqualityContract => typeof(AuditDeleteNodesEventTypeRecord);

        /// <summary>
        /// The NodesToDelete property.
        /// </summary>
        public Variant[] NodesToDelete
        {
            get => nodesToDelete;
            init => nodesToDelete = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AuditDeleteNodesEventTypeRecord");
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
            builder.Append("NodesToDelete = ");
            builder.Append(NodesToDelete);
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + EqualityComparer<Variant[]>.Default.GetHashCode(nodesToDelete);
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditDeleteNodesEventTypeRecord other)
        {
            return (object)this == other || (base.Equals(other) && EqualityComparer<Variant[]>.Default.Equals(nodesToDelete, other.nodesToDelete));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditDeleteNodesEventTypeRecord"/> record.
        /// </summary>
        /// <param name="original">The original.</param>
        protected AuditDeleteNodesEventTypeRecord(AuditDeleteNodesEventTypeRecord original) : base(original)
        {
            nodesToDelete = original.nodesToDelete;
        }

        /// <summary>
        /// The default constructor.
        /// </summary>
        public AuditDeleteNodesEventTypeRecord() { }

        /// <summary>
        /// Static decoder entry point. Field indexes follow the order of
        /// <see cref="StandardFields"/>.
        /// </summary>
        public static class Decoder
        {
            public static AuditDeleteNodesEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditDeleteNodesEventTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),                    SourceName = EventRecordFieldReaders.GetString(fields, 3),                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),                    LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),                    Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),                    ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),                    ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),                    ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),                    ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),                    Status = EventRecordFieldReaders.GetNullableBool(fields, 14),                    ServerId = EventRecordFieldReaders.GetString(fields, 15),                    ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),                    ClientUserId = EventRecordFieldReaders.GetString(fields, 17),                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),                    NodesToDelete = EventRecordFieldReaders.GetVariantArray(fields, 19),                };
            }

            /// <summary>
            /// Standard EventType property paths, in field order.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
            {
                new[] { QualifiedName.From("EventId") },
                new[] { QualifiedName.From("EventType") },
                new[] { QualifiedName.From("SourceNode") },
                new[] { QualifiedName.From("SourceName") },
                new[] { QualifiedName.From("Time") },
                new[] { QualifiedName.From("ReceiveTime") },
                new[] { QualifiedName.From("LocalTime") },
                new[] { QualifiedName.From("Message") },
                new[] { QualifiedName.From("Severity") },
                new[] { QualifiedName.From("ConditionClassId") },
                new[] { QualifiedName.From("ConditionClassName") },
                new[] { QualifiedName.From("ConditionSubClassId") },
                new[] { QualifiedName.From("ConditionSubClassName") },
                new[] { QualifiedName.From("ActionTimeStamp") },
                new[] { QualifiedName.From("Status") },
                new[] { QualifiedName.From("ServerId") },
                new[] { QualifiedName.From("ClientAuditEntryId") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("ClientApplicationUri") },
                new[] { QualifiedName.From("NodesToDelete") },
            };
        }

        public static class EventFilters
        {
            public static Opc.Ua.EventFilter Build(EventRecordDecoderRegistry registry = null)
                => EventFilterFactory.Create(ObjectTypeIds.AuditDeleteNodesEventType, registry);
        }
    }
}
