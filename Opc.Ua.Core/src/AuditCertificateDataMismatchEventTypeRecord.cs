using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// A <c>AuditCertificateDataMismatchEventType</c> event instance materialised as a value.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditCertificateDataMismatchEventTypeRecord : AuditCertificateEventTypeRecord, System.IEquatable<AuditCertificateDataMismatchEventTypeRecord>
    {
        /// <summary>
        /// The InvalidHostname property.
        /// </summary>
        private readonly string invalidHostname;

        /// <summary>
        /// The InvalidUri property.
        /// </summary>
        private readonly string invalidUri;

        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditCertificateDataMismatchEventTypeRecord);

        /// <summary>
        /// The InvalidHostname.
        /// </summary>
        public string InvalidHostname
        {
            get => invalidHostname;
            init => invalidHostname = value;
        }

        /// <summary>
        /// The InvalidUri.
        /// </summary>
        public string InvalidUri
        {
            get => invalidUri;
            init => invalidUri = value;
        }

        /// <summary>
        /// Returns a string representation of the value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AuditCertificateDataMismatchEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Injects all properties into the builder.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("InvalidHostname = ");
            builder.Append(InvalidHostname);
            builder.Append(", InvalidUri = ");
            builder.Append(InvalidUri);
            return true;
        }

        /// <summary>
        /// Returns the hash code for the <see cref="AuditCertificateDataMismatchEventTypeRecord"/>.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(invalidHostname)) * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(invalidUri);
        }

        /// <summary>
        /// Determines whether the specified <see cref="AuditCertificateDataMismatchEventTypeRecord"/> is equal to the current <see cref="AuditCertificateDataMismatchEventTypeRecord"/>.
        /// </summary>
        public virtual bool Equals(AuditCertificateDataMismatchEventTypeRecord other)
        {
            return (object)this == other || (
                base.Equals(other) &&
                EqualityComparer<string>.Default.Equals(invalidHostname, other.invalidHostname) &&
                EqualityComparer<string>.Default.Equals(invalidUri, other.invalidUri));
        }

        /// <summary>
        /// Creates a copy of the specified <see cref="AuditCertificateDataMismatchEventTypeRecord"/>.
        /// </summary>
        protected AuditCertificateDataMismatchEventTypeRecord(AuditCertificateDataMismatchEventTypeRecord original)
            : base(original)
        {
            invalidHostname = original.invalidHostname;
            invalidUri = original.invalidUri;
        }

        /// <summary>
        /// Initializes an object with default values.
        /// </summary>
        public AuditCertificateDataMismatchEventTypeRecord()
        {
        }

        /// <summary>
        /// Decodes <see cref="AuditCertificateDataMismatchEventTypeRecord"/> event records.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Creates a new <see cref="AuditCertificateDataMismatchEventTypeRecord"/> from the selected event field values, in the order of <see cref="StandardFields"/>: the standard EventId, EventType, SourceNode, SourceName, Time, ReceiveTime, LocalTime, Message, Severity, ConditionClassId, ConditionClassName, ConditionSubClassId, ConditionSubClassName, ActionTimeStamp, Status, ServerId, ClientAuditEntryId, ClientUserId, ClientApplicationUri followed by the AuditCertificateDataMismatchEventType-specific properties.
            /// </summary>
            /// <returns>
            /// <c>null</c> when <paramref name="fields"/> is null or has no entries.
            /// </returns>
            public static AuditCertificateDataMismatchEventTypeRecord Decode(System.Collections.Generic.IReadOnlyList<Opc.Ua.Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditCertificateDataMismatchEventTypeRecord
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
                    Certificate = EventRecordFieldReaders.GetByteString(fields, 20),
                    InvalidHostname = EventRecordFieldReaders.GetString(fields, 21),
                    InvalidUri = EventRecordFieldReaders.GetString(fields, 22),
                };
            }

            /// <summary>
            /// The 23 browse paths of the fields read by <see cref="Decode"/>, in decoding order.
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
                new QualifiedName[] { QualifiedName.From("ActionTimeStamp") },
                new QualifiedName[] { QualifiedName.From("Status") },
                new QualifiedName[] { QualifiedName.From("ServerId") },
                new QualifiedName[] { QualifiedName.From("ClientAuditEntryId") },
                new QualifiedName[] { QualifiedName.From("ClientUserId") },
                new QualifiedName[] { QualifiedName.From("ClientApplicationUri") },
                new QualifiedName[] { QualifiedName.From("StatusCodeId") },
                new QualifiedName[] { QualifiedName.From("Certificate") },
                new QualifiedName[] { QualifiedName.From("InvalidHostname") },
                new QualifiedName[] { QualifiedName.From("InvalidUri") },
            };
        }

        /// <summary>
        /// Ready-to-use <see cref="Opc.Ua.EventFilter"/> values for <c>AuditCertificateDataMismatchEventType</c>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// An event filter for <c>AuditCertificateDataMismatchEventType</c>. Pair with <see cref="Decoder.StandardFields"/> when reading events.
            /// </summary>
            public static Opc.Ua.EventFilter Build(Opc.Ua.EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(Opc.Ua.ObjectTypeIds.AuditCertificateDataMismatchEventType, registry);
        }
    }
}
