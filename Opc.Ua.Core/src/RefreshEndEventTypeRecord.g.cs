#nullable enable annotations

using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record RefreshEndEventTypeRecord : SystemEventTypeRecord
    {
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("RefreshEndEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(RefreshEndEventTypeRecord? other)
        {
            return (object)this == other || base.Equals(other);
        }

        protected override System.Type EqualityContract => typeof(RefreshEndEventTypeRecord);

        protected RefreshEndEventTypeRecord(RefreshEndEventTypeRecord original)
            : base(original)
        {
        }

        public RefreshEndEventTypeRecord()
        {
        }

        /// <summary>
        /// Decoders for converting an EventNotification filter result back into typed records.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode an event filter result back into a typed record. The CALLER is responsible for gating on EventType before calling.
            /// </summary>
            public static RefreshEndEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new RefreshEndEventTypeRecord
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
                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12)
                };
            }

            /// <summary>
            /// The ordered browse paths of the event fields, in the order
            /// <see cref="Decode"/> reads them.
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
                new QualifiedName[] { QualifiedName.From("ConditionSubClassName") }
            };
        }

        /// <summary>
        /// EventFilter builders.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Create an EventFilter that selects RefreshEndEventTypeRecord.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.RefreshEndEventType, registry);
            }
        }
    }
}
