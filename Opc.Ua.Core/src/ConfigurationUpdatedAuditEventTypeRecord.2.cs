using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>Decodable C# record for ns=0 ConfigurationUpdatedAuditEventType.</summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record ConfigurationUpdatedAuditEventTypeRecord : AuditEventTypeRecord, IEquatable<ConfigurationUpdatedAuditEventTypeRecord>
    {
        protected override Type EqualityContract => typeof(ConfigurationUpdatedAuditEventTypeRecord);

        /// <summary>OldVersion field.</summary>
        public Variant OldVersion { get; set; }

        /// <summary>NewVersion field.</summary>
        public Variant NewVersion { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("ConfigurationUpdatedAuditEventTypeRecord");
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
            builder.Append("OldVersion = ");
            builder.Append(OldVersion.ToString());
            builder.Append(", NewVersion = ");
            builder.Append(NewVersion.ToString());
            return true;
        }

        public override int GetHashCode() => (((base.GetHashCode() * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(OldVersion)) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(NewVersion);

        public virtual bool Equals(ConfigurationUpdatedAuditEventTypeRecord other) => (object)this == other || (base.Equals(other) && EqualityComparer<Variant>.Default.Equals(OldVersion, other.OldVersion) && EqualityComparer<Variant>.Default.Equals(NewVersion, other.NewVersion));

        protected ConfigurationUpdatedAuditEventTypeRecord(ConfigurationUpdatedAuditEventTypeRecord original) : base(original)
        {
            OldVersion = original.OldVersion;
            NewVersion = original.NewVersion;
        }

        public ConfigurationUpdatedAuditEventTypeRecord()
        {
        }

        /// <summary>Static decoder for ConfigurationUpdatedAuditEventTypeRecord from EventFilter select-field Variants.</summary>
        public static class Decoder
        {
            /// <summary>Decode a record from a typed Variant tuple in StandardFields order. Returns null if the input is null or empty.</summary>
            public static ConfigurationUpdatedAuditEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                var record = new ConfigurationUpdatedAuditEventTypeRecord();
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
                record.ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13);
                record.Status = EventRecordFieldReaders.GetNullableBool(fields, 14);
                record.ServerId = EventRecordFieldReaders.GetString(fields, 15);
                record.ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16);
                record.ClientUserId = EventRecordFieldReaders.GetString(fields, 17);
                record.ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18);
                record.OldVersion = EventRecordFieldReaders.GetVariant(fields, 19);
                record.NewVersion = EventRecordFieldReaders.GetVariant(fields, 20);
                return record;
            }

            /// <summary>Canonical ordered select-field set for ns=0 ConfigurationUpdatedAuditEventType (includes inherited EventType fields).</summary>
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
                [QualifiedName.From("OldVersion")],
                [QualifiedName.From("NewVersion")]
            ];
        }

        /// <summary>Factory for EventFilter instances typed on ns=0 ConfigurationUpdatedAuditEventType.</summary>
        public static class EventFilters
        {
            /// <summary>Create an EventFilter for ns=0 ConfigurationUpdatedAuditEventType.</summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.ConfigurationUpdatedAuditEventType, registry);
            }
        }
    }
}
