using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// A <c>AuditAddReferencesEventType</c> event instance materialised as a value.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditAddReferencesEventTypeRecord : AuditNodeManagementEventTypeRecord, System.IEquatable<AuditAddReferencesEventTypeRecord>
    {
        /// <summary>
        /// The reference data to add.
        /// </summary>
        private readonly Opc.Ua.Variant[] referencesToAdd;

        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditAddReferencesEventTypeRecord);

        /// <summary>
        /// The reference data to add.
        /// </summary>
        public Opc.Ua.Variant[] ReferencesToAdd
        {
            get => referencesToAdd;
            init => referencesToAdd = value;
        }

        /// <summary>
        /// Returns a string representation of the value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AuditAddReferencesEventTypeRecord");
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

            builder.Append("ReferencesToAdd = ");
            builder.Append(ReferencesToAdd);
            return true;
        }

        /// <summary>
        /// Returns the hash code for the <see cref="AuditAddReferencesEventTypeRecord"/>.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 +
                EqualityComparer<Opc.Ua.Variant[]>.Default.GetHashCode(referencesToAdd);
        }

        /// <summary>
        /// Determines whether the specified <see cref="AuditAddReferencesEventTypeRecord"/> is equal to the current <see cref="AuditAddReferencesEventTypeRecord"/>.
        /// </summary>
        public virtual bool Equals(AuditAddReferencesEventTypeRecord other)
        {
            return (object)this == other || (
                base.Equals(other) &&
                EqualityComparer<Opc.Ua.Variant[]>.Default.Equals(referencesToAdd, other.referencesToAdd));
        }

        /// <summary>
        /// Creates a copy of the specified <see cref="AuditAddReferencesEventTypeRecord"/>.
        /// </summary>
        protected AuditAddReferencesEventTypeRecord(AuditAddReferencesEventTypeRecord original)
            : base(original)
        {
            referencesToAdd = original.referencesToAdd;
        }

        /// <summary>
        /// Initializes an object with default values.
        /// </summary>
        public AuditAddReferencesEventTypeRecord()
        {
        }

        /// <summary>
        /// Decodes <see cref="AuditAddReferencesEventTypeRecord"/> event records.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Creates a new <see cref="AuditAddReferencesEventTypeRecord"/> from the selected event field values, in the order of <see cref="StandardFields"/>: the standard EventId, EventType, SourceNode, SourceName, Time, ReceiveTime, LocalTime, Message, Severity, ConditionClassId, ConditionClassName, ConditionSubClassId, ConditionSubClassName, ActionTimeStamp, Status, ServerId, ClientAuditEntryId, ClientUserId, ClientApplicationUri followed by the AuditAddReferencesEventType-specific properties.
            /// </summary>
            /// <returns>
            /// <c>null</c> when <paramref name="fields"/> is null or has no entries.
            /// </returns>
            public static AuditAddReferencesEventTypeRecord Decode(System.Collections.Generic.IReadOnlyList<Opc.Ua.Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditAddReferencesEventTypeRecord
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
                    ReferencesToAdd = EventRecordFieldReaders.GetVariantArray(fields, 19),
                };
            }

            /// <summary>
            /// The 20 browse paths of the fields read by <see cref="Decode"/>, in decoding order.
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
                new QualifiedName[] { QualifiedName.From("ReferencesToAdd") },
            };
        }

        /// <summary>
        /// Ready-to-use <see cref="Opc.Ua.EventFilter"/> values for <c>AuditAddReferencesEventType</c>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// An event filter for <c>AuditAddReferencesEventType</c>. Pair with <see cref="Decoder.StandardFields"/> when reading events.
            /// </summary>
            public static Opc.Ua.EventFilter Build(Opc.Ua.EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(Opc.Ua.ObjectTypeIds.AuditAddReferencesEventType, registry);
        }
    }
}
