using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>Decodable C# record for ns=0 DeviceFailureEventType.</summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record DeviceFailureEventTypeRecord : SystemEventTypeRecord, IEquatable<DeviceFailureEventTypeRecord>
    {
        protected override Type EqualityContract => typeof(DeviceFailureEventTypeRecord);

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("DeviceFailureEventTypeRecord");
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
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() => base.GetHashCode();

        public virtual bool Equals(DeviceFailureEventTypeRecord other) => (object)this == other || (base.Equals(other));

        protected DeviceFailureEventTypeRecord(DeviceFailureEventTypeRecord original) : base(original)
        {
        }

        public DeviceFailureEventTypeRecord()
        {
        }

        /// <summary>Static decoder for DeviceFailureEventTypeRecord from EventFilter select-field Variants.</summary>
        public static class Decoder
        {
            /// <summary>Decode a record from a typed Variant tuple in StandardFields order. Returns null if the input is null or empty.</summary>
            public static DeviceFailureEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                var record = new DeviceFailureEventTypeRecord();
                record.EventId = EventRecordFieldReaders.GetByteString(fields, 0);
                record.EventType = EventRecordFieldReaders.GetNodeId(fields, 1);
                record.SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2);
                record.SourceName = EventRecordFieldReaders.GetString(fields, 3);
                record.Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4);
                record.ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5);
                record.LocalTime = EventRecordFieldReaders.GetVariant(fields, 6);
                record.Message = EventRecordFieldReaders.GetLocalizedText(fields, 7);
                record.Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8);
                record.ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9);
                record.ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10);
                record.ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11);
                record.ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12);
                return record;
            }

            /// <summary>Canonical ordered select-field set for ns=0 DeviceFailureEventType (includes inherited EventType fields).</summary>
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
                [QualifiedName.From("ConditionSubClassName")]
            ];
        }

        /// <summary>Factory for EventFilter instances typed on ns=0 DeviceFailureEventType.</summary>
        public static class EventFilters
        {
            /// <summary>Create an EventFilter for ns=0 DeviceFailureEventType.</summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.DeviceFailureEventType, registry);
            }
        }
    }
}
