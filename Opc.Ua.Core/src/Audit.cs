using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;
namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryBulkInsertEventTypeRecord : AuditEventTypeRecord
    {
        public NodeId UpdatedNode { get; init; }
        public DateTime? StartTime { get; init; } = null;
        public DateTime? EndTime { get; init; } = null;
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AuditHistoryBulkInsertEventTypeRecord")
            .Append(" { ");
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
            builder.Append("UpdatedNode = ")
                .Append(UpdatedNode.ToString())
                .Append(", StartTime = ")
                .Append(StartTime.ToString())
                .Append(", EndTime = ")
                .Append(EndTime.ToString());
            return true;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode() * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(this.UpdatedNode);
                result = result * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(this.StartTime);
                result = result * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(this.EndTime);
                return result;
            }
        }
        public virtual bool Equals(AuditHistoryBulkInsertEventTypeRecord other)
        {
            if ((object)this == other)
            {
                return true;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            if (!EqualityComparer<NodeId>.Default.Equals(this.UpdatedNode, other.UpdatedNode))
            {
                return false;
            }
            if (!EqualityComparer<DateTime?>.Default.Equals(this.StartTime, other.StartTime))
            {
                return false;
            }
            if (!EqualityComparer<DateTime?>.Default.Equals(this.EndTime, other.EndTime))
            {
                return false;
            }
            return true;
        }
        protected AuditHistoryBulkInsertEventTypeRecord(AuditHistoryBulkInsertEventTypeRecord original) : base(original)
        {
            UpdatedNode = original.UpdatedNode;
            StartTime = original.StartTime;
            EndTime = original.EndTime;
        }
        public AuditHistoryBulkInsertEventTypeRecord() { }
        public static class Decoder
        {
            public static AuditHistoryBulkInsertEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryBulkInsertEventTypeRecord()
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
                    EndTime = EventRecordFieldReaders.GetNullableDateTime(fields, 21)
                };
            }
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][] {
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
                new QualifiedName[] { QualifiedName.From("EndTime") }
            };
        }
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryBulkInsertEventType, registry);
            }
        }
    }
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryConfigurationChangeEventTypeRecord : AuditEventTypeRecord
    {
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AuditHistoryConfigurationChangeEventTypeRecord")
            .Append(" { ");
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
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode();
                return result;
            }
        }
        public virtual bool Equals(AuditHistoryConfigurationChangeEventTypeRecord other)
        {
            if ((object)this == other)
            {
                return true;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            return true;
        }
        protected AuditHistoryConfigurationChangeEventTypeRecord(AuditHistoryConfigurationChangeEventTypeRecord original) : base(original)
        {
        }
        public AuditHistoryConfigurationChangeEventTypeRecord() { }
        public static class Decoder
        {
            public static AuditHistoryConfigurationChangeEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryConfigurationChangeEventTypeRecord()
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
                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18)
                };
            }
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][] {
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
                new QualifiedName[] { QualifiedName.From("ClientApplicationUri") }
            };
        }
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryConfigurationChangeEventType, registry);
            }
        }
    }
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryDeleteEventTypeRecord : AuditHistoryUpdateEventTypeRecord
    {
        public NodeId UpdatedNode { get; init; }
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AuditHistoryDeleteEventTypeRecord")
            .Append(" { ");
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
            builder.Append("UpdatedNode = ")
                .Append(UpdatedNode.ToString());
            return true;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode() * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(this.UpdatedNode);
                return result;
            }
        }
        public virtual bool Equals(AuditHistoryDeleteEventTypeRecord other)
        {
            if ((object)this == other)
            {
                return true;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            if (!EqualityComparer<NodeId>.Default.Equals(this.UpdatedNode, other.UpdatedNode))
            {
                return false;
            }
            return true;
        }
        protected AuditHistoryDeleteEventTypeRecord(AuditHistoryDeleteEventTypeRecord original) : base(original)
        {
            UpdatedNode = original.UpdatedNode;
        }
        public AuditHistoryDeleteEventTypeRecord() { }
        public static class Decoder
        {
            public static AuditHistoryDeleteEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryDeleteEventTypeRecord()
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
                    UpdatedNode = EventRecordFieldReaders.GetNodeId(fields, 20)
                };
            }
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][] {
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
                new QualifiedName[] { QualifiedName.From("UpdatedNode") }
            };
        }
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryDeleteEventType, registry);
            }
        }
    }
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditHistoryEventDeleteEventTypeRecord : AuditHistoryDeleteEventTypeRecord
    {
        public ByteString[] EventIds { get; init; }
        public Variant OldValues { get; init; } = default;
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AuditHistoryEventDeleteEventTypeRecord")
            .Append(" { ");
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
            builder.Append("EventIds = ")
                .Append((object)this.EventIds)
                .Append(", OldValues = ")
                .Append(OldValues.ToString());
            return true;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode() * -1521134295 + EqualityComparer<ByteString[]>.Default.GetHashCode(this.EventIds);
                result = result * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(this.OldValues);
                return result;
            }
        }
        public virtual bool Equals(AuditHistoryEventDeleteEventTypeRecord other)
        {
            if ((object)this == other)
            {
                return true;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            if (!EqualityComparer<ByteString[]>.Default.Equals(this.EventIds, other.EventIds))
            {
                return false;
            }
            if (!EqualityComparer<Variant>.Default.Equals(this.OldValues, other.OldValues))
            {
                return false;
            }
            return true;
        }
        protected AuditHistoryEventDeleteEventTypeRecord(AuditHistoryEventDeleteEventTypeRecord original) : base(original)
        {
            EventIds = original.EventIds;
            OldValues = original.OldValues;
        }
        public AuditHistoryEventDeleteEventTypeRecord() { }
        public static class Decoder
        {
            public static AuditHistoryEventDeleteEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditHistoryEventDeleteEventTypeRecord()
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
                    EventIds = EventRecordFieldReaders.GetByteStringArray(fields, 21),
                    OldValues = EventRecordFieldReaders.GetVariant(fields, 22)
                };
            }
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][] {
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
                new QualifiedName[] { QualifiedName.From("UpdatedNode") },
                new QualifiedName[] { QualifiedName.From("EventIds") },
                new QualifiedName[] { QualifiedName.From("OldValues") }
            };
        }
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditHistoryEventDeleteEventType, registry);
            }
        }
    }
}
