#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditCreateSessionEventTypeRecord : AuditSessionEventTypeRecord, System.IEquatable<AuditCreateSessionEventTypeRecord>
    {
        private readonly string m_secureChannelId;
        private readonly ByteString m_clientCertificate;
        private readonly string m_clientCertificateThumbprint;
        private readonly double? m_revisedSessionTimeout;
        protected override System.Type EqualityContract => typeof(AuditCreateSessionEventTypeRecord);
        public string SecureChannelId { get => m_secureChannelId; init => m_secureChannelId = value; }
        public ByteString ClientCertificate { get => m_clientCertificate; init => m_clientCertificate = value; }
        public string ClientCertificateThumbprint { get => m_clientCertificateThumbprint; init => m_clientCertificateThumbprint = value; }
        public double? RevisedSessionTimeout { get => m_revisedSessionTimeout; init => m_revisedSessionTimeout = value; }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AuditCreateSessionEventTypeRecord");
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
            builder.Append("SecureChannelId = ");
            builder.Append(SecureChannelId);
            builder.Append(", ClientCertificate = ");
            builder.Append(ClientCertificate.ToString());
            builder.Append(", ClientCertificateThumbprint = ");
            builder.Append(ClientCertificateThumbprint);
            builder.Append(", RevisedSessionTimeout = ");
            builder.Append(RevisedSessionTimeout.ToString());
            return true;
        }
        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(m_secureChannelId)) * -1521134295 + System.Collections.Generic.EqualityComparer<ByteString>.Default.GetHashCode(m_clientCertificate)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(m_clientCertificateThumbprint)) * -1521134295 + System.Collections.Generic.EqualityComparer<double?>.Default.GetHashCode(m_revisedSessionTimeout);
        }
        public virtual bool Equals(AuditCreateSessionEventTypeRecord? other)
        {
            return ((object)this == other) || (base.Equals(other) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(m_secureChannelId, other!.m_secureChannelId) && System.Collections.Generic.EqualityComparer<ByteString>.Default.Equals(m_clientCertificate, other.m_clientCertificate) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(m_clientCertificateThumbprint, other.m_clientCertificateThumbprint) && System.Collections.Generic.EqualityComparer<double?>.Default.Equals(m_revisedSessionTimeout, other.m_revisedSessionTimeout));
        }

        protected AuditCreateSessionEventTypeRecord(AuditCreateSessionEventTypeRecord original) : base(original)
        {
            m_secureChannelId = original.m_secureChannelId;
            m_clientCertificate = original.m_clientCertificate;
            m_clientCertificateThumbprint = original.m_clientCertificateThumbprint;
            m_revisedSessionTimeout = original.m_revisedSessionTimeout;
        }

        public AuditCreateSessionEventTypeRecord()
        {
        }

        /// <summary>
        /// Decodes fields to a typed event record
        /// <para>BrowsePath="SecureChannelId" DataType="String" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.SecureChannelId"</para><para>BrowsePath="ClientCertificate" DataType="ByteString" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.ClientCertificate"</para><para>BrowsePath="ClientCertificateThumbprint" DataType="String" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.ClientCertificateThumbprint"</para><para>BrowsePath="RevisedSessionTimeout" DataType="Double" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.RevisedSessionTimeout"</para>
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
                [QualifiedName.From("ClientApplicationUri")],
                [QualifiedName.From("StatusCodeId")],
                [QualifiedName.From("SessionId")],
                [QualifiedName.From("SecureChannelId")],
                [QualifiedName.From("ClientCertificate")],
                [QualifiedName.From("ClientCertificateThumbprint")],
                [QualifiedName.From("RevisedSessionTimeout")]
            ];

            /// <summary>
            /// Decodes fields to a typed event record
            /// </summary>
            /// <param name="fields">The event fields, in SelectClause order</param>
            /// <returns>A typed event record, or null when fields are empty</returns>
            public static AuditCreateSessionEventTypeRecord? Decode(System.Collections.Generic.IReadOnlyList<Variant> fields)
            {
                if (fields is not { Count: > 0 })
                {
                    return null;
                }

                return new AuditCreateSessionEventTypeRecord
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
                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 19),
                    SessionId = EventRecordFieldReaders.GetNodeId(fields, 20),
                    SecureChannelId = EventRecordFieldReaders.GetString(fields, 21),
                    ClientCertificate = EventRecordFieldReaders.GetByteString(fields, 22),
                    ClientCertificateThumbprint = EventRecordFieldReaders.GetString(fields, 23),
                    RevisedSessionTimeout = EventRecordFieldReaders.GetNullableDouble(fields, 24)
                };
            }
        }

        /// <summary>
        /// Event filter builders for AuditCreateSessionEventType
        /// <para>BrowsePath="SecureChannelId" DataType="String" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.SecureChannelId"</para><para>BrowsePath="ClientCertificate" DataType="ByteString" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.ClientCertificate"</para><para>BrowsePath="ClientCertificateThumbprint" DataType="String" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.ClientCertificateThumbprint"</para><para>BrowsePath="RevisedSessionTimeout" DataType="Double" TypeDefinition="Opc.Ua.AuditCreateSessionEventType.RevisedSessionTimeout"</para>
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Creates an event filter for AuditCreateSessionEventType
            /// </summary>
            /// <param name="registry">Optional decoder registry, defaults to <see cref="EventRecordDecoderRegistry.Default"/></param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditCreateSessionEventType, registry);
            }
        }
    }
}
