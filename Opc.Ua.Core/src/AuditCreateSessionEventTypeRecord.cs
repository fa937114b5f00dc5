using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditCreateSessionEventTypeRecord : AuditSessionEventTypeRecord, IEquatable<AuditCreateSessionEventTypeRecord>
    {
        private readonly string secureChannelId;
        private readonly ByteString clientCertificate;
        private readonly string clientCertificateThumbprint;
        private readonly double? revisedSessionTimeout;

        protected override Type EqualityContract => typeof(AuditCreateSessionEventTypeRecord);

        /// <summary>
        /// The SecureChannelId property.
        /// </summary>
        public string SecureChannelId
        {
            get => secureChannelId;
            init => secureChannelId = value;
        }

        /// <summary>
        /// The ClientCertificate property.
        /// </summary>
        public ByteString ClientCertificate
        {
            get => clientCertificate;
            init => clientCertificate = value;
        }

        /// <summary>
        /// The ClientCertificateThumbprint property.
        /// </summary>
        public string ClientCertificateThumbprint
        {
            get => clientCertificateThumbprint;
            init => clientCertificateThumbprint = value;
        }

        /// <summary>
        /// The RevisedSessionTimeout property.
        /// </summary>
        public double? RevisedSessionTimeout
        {
            get => revisedSessionTimeout;
            init => revisedSessionTimeout = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AuditCreateSessionEventTypeRecord");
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

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(secureChannelId)) * -1521134295 + EqualityComparer<ByteString>.Default.GetHashCode(clientCertificate)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(clientCertificateThumbprint)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(revisedSessionTimeout)));
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditCreateSessionEventTypeRecord other)
        {
            return (object)this == other || (base.Equals(other) && EqualityComparer<string>.Default.Equals(secureChannelId, other.secureChannelId) && EqualityComparer<ByteString>.Default.Equals(clientCertificate, other.clientCertificate) && EqualityComparer<string>.Default.Equals(clientCertificateThumbprint, other.clientCertificateThumbprint) && EqualityComparer<double?>.Default.Equals(revisedSessionTimeout, other.revisedSessionTimeout));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditCreateSessionEventTypeRecord"/> record.
        /// </summary>
        /// <param name="original">The original.</param>
        protected AuditCreateSessionEventTypeRecord(AuditCreateSessionEventTypeRecord original) : base(original)
        {
            secureChannelId = original.secureChannelId;
            clientCertificate = original.clientCertificate;
            clientCertificateThumbprint = original.clientCertificateThumbprint;
            revisedSessionTimeout = original.revisedSessionTimeout;
        }

        /// <summary>
        /// The default constructor.
        /// </summary>
        public AuditCreateSessionEventTypeRecord() { }

        /// <summary>
        /// Static decoder entry point. Field indexes follow the order of
        /// <see cref="StandardFields"/>.
        /// </summary>
        public static class Decoder
        {
            public static AuditCreateSessionEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditCreateSessionEventTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),                    SourceName = EventRecordFieldReaders.GetString(fields, 3),                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),                    LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),                    Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),                    ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),                    ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),                    ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),                    ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),                    Status = EventRecordFieldReaders.GetNullableBool(fields, 14),                    ServerId = EventRecordFieldReaders.GetString(fields, 15),                    ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),                    ClientUserId = EventRecordFieldReaders.GetString(fields, 17),                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 19),                    SessionId = EventRecordFieldReaders.GetNodeId(fields, 20),                    SecureChannelId = EventRecordFieldReaders.GetString(fields, 21),                    ClientCertificate = EventRecordFieldReaders.GetByteString(fields, 22),                    ClientCertificateThumbprint = EventRecordFieldReaders.GetString(fields, 23),                    RevisedSessionTimeout = EventRecordFieldReaders.GetNullableDouble(fields, 24),                };
            }

            /// <summary>
            /// Standard EventType property paths, in field order.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
            {
                new[] { QualifiedName.From("EventId") },
                new[] { QualifiedName.From("EventType") },
                new[] { QualifiedName.From("SourceNode") },
                new[] { QualifiedName.From("SourceName") },
                new[] { QualifiedName.From("Time") },
                new[] { QualifiedName.From("ReceiveTime") },
                new[] { QualifiedName.From("LocalTime") },
                new[] { QualifiedName.From("Message") },
                new[] { QualifiedName.From("Severity") },
                new[] { QualifiedName.From("ConditionClassId") },
                new[] { QualifiedName.From("ConditionClassName") },
                new[] { QualifiedName.From("ConditionSubClassId") },
                new[] { QualifiedName.From("ConditionSubClassName") },
                new[] { QualifiedName.From("ActionTimeStamp") },
                new[] { QualifiedName.From("Status") },
                new[] { QualifiedName.From("ServerId") },
                new[] { QualifiedName.From("ClientAuditEntryId") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("ClientApplicationUri") },
                new[] { QualifiedName.From("StatusCodeId") },
                new[] { QualifiedName.From("SessionId") },
                new[] { QualifiedName.From("SecureChannelId") },
                new[] { QualifiedName.From("ClientCertificate") },
                new[] { QualifiedName.From("ClientCertificateThumbprint") },
                new[] { QualifiedName.From("RevisedSessionTimeout") },
            };
        }

        public static class EventFilters
        {
            public static Opc.Ua.EventFilter Build(EventRecordDecoderRegistry registry = null)
                => EventFilterFactory.Create(ObjectTypeIds.AuditCreateSessionEventType, registry);
        }
    }
}
