using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// TypedEvent for AuditOpenSecureChannelEventType (i=5060).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditOpenSecureChannelEventTypeRecord : AuditChannelEventTypeRecord, IEquatable<AuditOpenSecureChannelEventTypeRecord>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditOpenSecureChannelEventTypeRecord);

        private readonly ByteString m_clientCertificate;
        private readonly string? m_clientCertificateThumbprint;
        private readonly Variant m_requestType;
        private readonly string m_securityPolicyUri;
        private readonly Variant m_securityMode;
        private readonly double? m_requestedLifetime;
        private readonly ByteString m_certificateErrorEventId;

        public ByteString ClientCertificate
        {
            get => m_clientCertificate;
            init => m_clientCertificate = value;
        }

        public string ClientCertificateThumbprint
        {
            get => m_clientCertificateThumbprint;
            init => m_clientCertificateThumbprint = value;
        }

        public Variant RequestType
        {
            get => m_requestType;
            init => m_requestType = value;
        }

        public string SecurityPolicyUri
        {
            get => m_securityPolicyUri;
            init => m_securityPolicyUri = value;
        }

        public Variant SecurityMode
        {
            get => m_securityMode;
            init => m_securityMode = value;
        }

        public double? RequestedLifetime
        {
            get => m_requestedLifetime;
            init => m_requestedLifetime = value;
        }

        public ByteString CertificateErrorEventId
        {
            get => m_certificateErrorEventId;
            init => m_certificateErrorEventId = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(AuditOpenSecureChannelEventTypeRecord));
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
            builder.Append("ClientCertificate = ");
            builder.Append(ClientCertificate);
            builder.Append(", ClientCertificateThumbprint = ");
            builder.Append(ClientCertificateThumbprint);
            builder.Append(", RequestType = ");
            builder.Append(RequestType);
            builder.Append(", SecurityPolicyUri = ");
            builder.Append(SecurityPolicyUri);
            builder.Append(", SecurityMode = ");
            builder.Append(SecurityMode);
            builder.Append(", RequestedLifetime = ");
            builder.Append(RequestedLifetime);
            builder.Append(", CertificateErrorEventId = ");
            builder.Append(CertificateErrorEventId);
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((((((((((base.GetHashCode() * -1521134295) + EqualityComparer<ByteString>.Default.GetHashCode(m_clientCertificate)) * -1521134295) + EqualityComparer<string?>.Default.GetHashCode(m_clientCertificateThumbprint)) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_requestType)) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(m_securityPolicyUri)) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_securityMode)) * -1521134295) + EqualityComparer<double?>.Default.GetHashCode(m_requestedLifetime)) * -1521134295) + EqualityComparer<ByteString>.Default.GetHashCode(m_certificateErrorEventId);
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditOpenSecureChannelEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<ByteString>.Default.Equals(m_clientCertificate, other.m_clientCertificate) && EqualityComparer<string?>.Default.Equals(m_clientCertificateThumbprint, other.m_clientCertificateThumbprint) && EqualityComparer<Variant>.Default.Equals(m_requestType, other.m_requestType) && EqualityComparer<string>.Default.Equals(m_securityPolicyUri, other.m_securityPolicyUri) && EqualityComparer<Variant>.Default.Equals(m_securityMode, other.m_securityMode) && EqualityComparer<double?>.Default.Equals(m_requestedLifetime, other.m_requestedLifetime) && EqualityComparer<ByteString>.Default.Equals(m_certificateErrorEventId, other.m_certificateErrorEventId));
        }

        /// <inheritdoc/>
        protected AuditOpenSecureChannelEventTypeRecord(AuditOpenSecureChannelEventTypeRecord original) : base(original)
        {
            m_clientCertificate = original.m_clientCertificate;
            m_clientCertificateThumbprint = original.m_clientCertificateThumbprint;
            m_requestType = original.m_requestType;
            m_securityPolicyUri = original.m_securityPolicyUri;
            m_securityMode = original.m_securityMode;
            m_requestedLifetime = original.m_requestedLifetime;
            m_certificateErrorEventId = original.m_certificateErrorEventId;
        }

        /// <summary>
        /// Creates a new instance of <see cref="AuditOpenSecureChannelEventTypeRecord"/>.
        /// </summary>
        public AuditOpenSecureChannelEventTypeRecord()
        {
        }

        /// <summary>
        /// Provides decoding utilities for AuditOpenSecureChannelEventType.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an AuditOpenSecureChannelEventTypeRecord from event fields.
            /// </summary>
            public static AuditOpenSecureChannelEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditOpenSecureChannelEventTypeRecord()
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
                SecureChannelId = EventRecordFieldReaders.GetString(fields, 20),
                ClientCertificate = EventRecordFieldReaders.GetByteString(fields, 21),
                ClientCertificateThumbprint = EventRecordFieldReaders.GetString(fields, 22),
                RequestType = EventRecordFieldReaders.GetVariant(fields, 23),
                SecurityPolicyUri = EventRecordFieldReaders.GetString(fields, 24),
                SecurityMode = EventRecordFieldReaders.GetVariant(fields, 25),
                RequestedLifetime = EventRecordFieldReaders.GetNullableDouble(fields, 26),
                CertificateErrorEventId = EventRecordFieldReaders.GetByteString(fields, 27)
                };
            }

            /// <summary>
            /// Gets the standard select paths for AuditOpenSecureChannelEventType.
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
                [QualifiedName.From("SecureChannelId")],
                [QualifiedName.From("ClientCertificate")],
                [QualifiedName.From("ClientCertificateThumbprint")],
                [QualifiedName.From("RequestType")],
                [QualifiedName.From("SecurityPolicyUri")],
                [QualifiedName.From("SecurityMode")],
                [QualifiedName.From("RequestedLifetime")],
                [QualifiedName.From("CertificateErrorEventId")],
            ];

        }

        /// <summary>
        /// Provides event filters for AuditOpenSecureChannelEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an event filter for the specified event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditOpenSecureChannelEventType, registry);
            }
        }
    }
}
