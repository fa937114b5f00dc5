#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditEventTypeRecord : BaseEventTypeRecord, System.IEquatable<AuditEventTypeRecord>
    {
        private readonly System.DateTime? m_actionTimeStamp;
        private readonly bool? m_status;
        private readonly string m_serverId;
        private readonly string m_clientAuditEntryId;
        private readonly string m_clientUserId;
        private readonly string m_clientApplicationUri;
        protected override System.Type EqualityContract => typeof(AuditEventTypeRecord);
        public System.DateTime? ActionTimeStamp { get => m_actionTimeStamp; init => m_actionTimeStamp = value; }
        public bool? Status { get => m_status; init => m_status = value; }
        public string ServerId { get => m_serverId; init => m_serverId = value; }
        public string ClientAuditEntryId { get => m_clientAuditEntryId; init => m_clientAuditEntryId = value; }
        public string ClientUserId { get => m_clientUserId; init => m_clientUserId = value; }
        public string ClientApplicationUri { get => m_clientApplicationUri; init => m_clientApplicationUri = value; }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AuditEventTypeRecord");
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
            builder.Append("ActionTimeStamp = ");
            builder.Append(ActionTimeStamp.ToString());
            builder.Append(", Status = ");
            builder.Append(Status.ToString());
            builder.Append(", ServerId = ");
            builder.Append(ServerId);
            builder.Append(", ClientAuditEntryId = ");
            builder.Append(ClientAuditEntryId);
            builder.Append(", ClientUserId = ");
            builder.Append(ClientUserId);
            builder.Append(", ClientApplicationUri = ");
            builder.Append(ClientApplicationUri);
            return true;
        }
        public override int GetHashCode()
        {
            return (((((base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<System.DateTime?>.Default.GetHashCode(m_actionTimeStamp)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool?>.Default.GetHashCode(m_status)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(m_serverId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(m_clientAuditEntryId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(m_clientUserId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(m_clientApplicationUri);
        }
        public virtual bool Equals(AuditEventTypeRecord? other)
        {
            return ((object)this == other) || (base.Equals(other) && System.Collections.Generic.EqualityComparer<System.DateTime?>.Default.Equals(m_actionTimeStamp, other!.m_actionTimeStamp) && System.Collections.Generic.EqualityComparer<bool?>.Default.Equals(m_status, other.m_status) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(m_serverId, other.m_serverId) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(m_clientAuditEntryId, other.m_clientAuditEntryId) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(m_clientUserId, other.m_clientUserId) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(m_clientApplicationUri, other.m_clientApplicationUri));
        }

        protected AuditEventTypeRecord(AuditEventTypeRecord original) : base(original)
        {
            m_actionTimeStamp = original.m_actionTimeStamp;
            m_status = original.m_status;
            m_serverId = original.m_serverId;
            m_clientAuditEntryId = original.m_clientAuditEntryId;
            m_clientUserId = original.m_clientUserId;
            m_clientApplicationUri = original.m_clientApplicationUri;
        }

        public AuditEventTypeRecord()
        {
        }

        /// <summary>
        /// Decodes fields to a typed event record
        /// <para>BrowsePath="ActionTimeStamp" DataType="DateTime" TypeDefinition="Opc.Ua.AuditEventType.ActionTimeStamp"</para><para>BrowsePath="Status" DataType="Boolean" TypeDefinition="Opc.Ua.AuditEventType.Status"</para><para>BrowsePath="ServerId" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ServerId"</para><para>BrowsePath="ClientAuditEntryId" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ClientAuditEntryId"</para><para>BrowsePath="ClientUserId" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ClientUserId"</para><para>BrowsePath="ClientApplicationUri" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ClientApplicationUri"</para>
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// The standard event field browse paths (SelectClause order)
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
                [QualifiedName.From("ClientApplicationUri")]
            ];

            /// <summary>
            /// Decodes fields to a typed event record
            /// </summary>
            /// <param name="fields">The event fields, in SelectClause order</param>
            /// <returns>A typed event record, or null when fields are empty</returns>
            public static AuditEventTypeRecord? Decode(System.Collections.Generic.IReadOnlyList<Variant> fields)
            {
                if (fields is not { Count: > 0 })
                {
                    return null;
                }

                return new AuditEventTypeRecord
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
        }

        /// <summary>
        /// Event filter builders for AuditEventType
        /// <para>BrowsePath="ActionTimeStamp" DataType="DateTime" TypeDefinition="Opc.Ua.AuditEventType.ActionTimeStamp"</para><para>BrowsePath="Status" DataType="Boolean" TypeDefinition="Opc.Ua.AuditEventType.Status"</para><para>BrowsePath="ServerId" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ServerId"</para><para>BrowsePath="ClientAuditEntryId" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ClientAuditEntryId"</para><para>BrowsePath="ClientUserId" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ClientUserId"</para><para>BrowsePath="ClientApplicationUri" DataType="String" TypeDefinition="Opc.Ua.AuditEventType.ClientApplicationUri"</para>
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Creates an event filter for AuditEventType
            /// </summary>
            /// <param name="registry">Optional decoder registry, defaults to <see cref="EventRecordDecoderRegistry.Default"/></param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditEventType, registry);
            }
        }
    }
}
