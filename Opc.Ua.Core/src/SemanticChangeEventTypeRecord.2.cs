#nullable enable

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Text;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record SemanticChangeEventTypeRecord : BaseEventTypeRecord,
        IEquatable<SemanticChangeEventTypeRecord>
    {
        public static class Decoder
        {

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
                [QualifiedName.From("Changes")],
            ];

            public static SemanticChangeEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new SemanticChangeEventTypeRecord()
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
                    Changes = EventRecordFieldReaders.GetVariantArray(fields, 13),
                };




            }

        }
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.SemanticChangeEventType, registry);
            }
        }

        protected override Type EqualityContract => typeof(SemanticChangeEventTypeRecord);

        private readonly Variant[]? changes;
        public Variant[]? Changes
        {
            get
            {
                return changes;
            }
            init
            {
                changes = value;
            }
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SemanticChangeEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Changes = ");
            builder.Append(Changes);
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + EqualityComparer<Variant[]?>.Default.GetHashCode(changes);
        }

        public virtual bool Equals(SemanticChangeEventTypeRecord? other)
        {
            return (object)this == other || base.Equals(other) && EqualityComparer<Variant[]?>.Default.Equals(changes, other!.changes);
        }

        protected SemanticChangeEventTypeRecord(SemanticChangeEventTypeRecord original) : base(original)
        {
            changes = original.changes;
        }

        public SemanticChangeEventTypeRecord()
        {
        }
    }
}
