#nullable enable annotations

using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record PubSubStatusEventTypeRecord : SystemEventTypeRecord
    {
        public NodeId ConnectionId { get; init; }

        public NodeId GroupId { get; init; }

        public Variant State { get; init; }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("PubSubStatusEventTypeRecord");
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
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("ConnectionId = ");
            builder.Append(ConnectionId.ToString());
            builder.Append(", GroupId = ");
            builder.Append(GroupId.ToString());
            builder.Append(", State = ");
            builder.Append(State.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(ConnectionId)) * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(GroupId)) * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(State));
        }

        public virtual bool Equals(PubSubStatusEventTypeRecord? other)
        {
            return (object)this == other || (base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(ConnectionId, other.ConnectionId) && EqualityComparer<NodeId>.Default.Equals(GroupId, other.GroupId) && EqualityComparer<Variant>.Default.Equals(State, other.State));
        }

        protected override System.Type EqualityContract => typeof(PubSubStatusEventTypeRecord);

        protected PubSubStatusEventTypeRecord(PubSubStatusEventTypeRecord original)
            : base(original)
        {
            ConnectionId = original.ConnectionId;
            GroupId = original.GroupId;
            State = original.State;
        }

        public PubSubStatusEventTypeRecord()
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
            public static PubSubStatusEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new PubSubStatusEventTypeRecord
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
                    ConnectionId = EventRecordFieldReaders.GetNodeId(fields, 13),
                    GroupId = EventRecordFieldReaders.GetNodeId(fields, 14),
                    State = EventRecordFieldReaders.GetVariant(fields, 15)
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
                new QualifiedName[] { QualifiedName.From("ConditionSubClassName") },
                new QualifiedName[] { QualifiedName.From("ConnectionId") },
                new QualifiedName[] { QualifiedName.From("GroupId") },
                new QualifiedName[] { QualifiedName.From("State") }
            };
        }

        /// <summary>
        /// EventFilter builders.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Create an EventFilter that selects PubSubStatusEventTypeRecord.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.PubSubStatusEventType, registry);
            }
        }
    }
}
