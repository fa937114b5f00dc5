#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditHistoryAnnotationUpdateEventTypeRecord : AuditHistoryUpdateEventTypeRecord, System.IEquatable<AuditHistoryAnnotationUpdateEventTypeRecord>
    {
        private readonly Variant performInsertReplace;
        private readonly Variant[] newValues;
        private readonly Variant[] oldValues;

        /// <inheritdoc />
        protected override Type EqualityContract => typeof(AuditHistoryAnnotationUpdateEventTypeRecord);

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditHistoryAnnotationUpdateEventTypeRecord"/> class.
        /// </summary>
        public AuditHistoryAnnotationUpdateEventTypeRecord()
        {
        }
        /// <inheritdoc/>
        public Variant PerformInsertReplace { get => performInsertReplace; init => performInsertReplace = value; }

        /// <inheritdoc/>
        public Variant[] NewValues { get => newValues; init => newValues = value; }

        /// <inheritdoc/>
        public Variant[] OldValues { get => oldValues; init => oldValues = value; }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append(nameof(AuditHistoryAnnotationUpdateEventTypeRecord));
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
            builder.Append(nameof(PerformInsertReplace));
            builder.Append(" = ");
            builder.Append(PerformInsertReplace);
            builder.Append(", ");
            builder.Append(nameof(NewValues));
            builder.Append(" = ");
            builder.Append(NewValues);
            builder.Append(", ");
            builder.Append(nameof(OldValues));
            builder.Append(" = ");
            builder.Append(OldValues);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = base.GetHashCode() * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(performInsertReplace);
            hash = hash * -1521134295 + EqualityComparer<Variant[]>.Default.GetHashCode(newValues);
            hash = hash * -1521134295 + EqualityComparer<Variant[]>.Default.GetHashCode(oldValues);
            return hash;
        }

        /// <inheritdoc cref="IEquatable{T}.Equals(T)" />
        public virtual bool Equals(AuditHistoryAnnotationUpdateEventTypeRecord? other)
        {
            return ((object)this == other) || (base.Equals(other) && EqualityComparer<Variant>.Default.Equals(performInsertReplace, other!.performInsertReplace) && EqualityComparer<Variant[]>.Default.Equals(newValues, other.newValues) && EqualityComparer<Variant[]>.Default.Equals(oldValues, other.oldValues));
        }

        /// <summary>Non destructive mutation support.</summary>
        protected AuditHistoryAnnotationUpdateEventTypeRecord(AuditHistoryAnnotationUpdateEventTypeRecord original) : base(original)
        {
            performInsertReplace = original.performInsertReplace;
            newValues = original.newValues;
            oldValues = original.oldValues;
        }

        /// <summary>
        /// Decodes an AuditHistoryAnnotationUpdateEventType event from a list of field values.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an AuditHistoryAnnotationUpdateEventType event from a list of field values.
            /// </summary>
            public static AuditHistoryAnnotationUpdateEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new AuditHistoryAnnotationUpdateEventTypeRecord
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
                    PerformInsertReplace = EventRecordFieldReaders.GetVariant(fields, 20),
                    NewValues = EventRecordFieldReaders.GetVariantArray(fields, 21),
                    OldValues = EventRecordFieldReaders.GetVariantArray(fields, 22),
                };
            }

            /// <summary>
            /// Gets the standard field paths for AuditHistoryAnnotationUpdateEventType. Each entry is the full qualified browse path from the event root.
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
                new QualifiedName[] { QualifiedName.From("ParameterDataTypeId") },
                new QualifiedName[] { QualifiedName.From("PerformInsertReplace") },
                new QualifiedName[] { QualifiedName.From("NewValues") },
                new QualifiedName[] { QualifiedName.From("OldValues") },
            };
        }

        /// <summary>
        /// Exposes EventFilter factories for AuditHistoryAnnotationUpdateEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Creates an EventFilter for AuditHistoryAnnotationUpdateEventType.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryAnnotationUpdateEventType, registry);
            }
        }
    }
}
