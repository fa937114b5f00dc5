/*
 * Decodes an untrusted-certificate audit event from the ordered list of field values that a
 * monitored event item delivers, and builds the event filter that asks a server for those fields.
 * Decoder.Decode reads each value by position, so its ordinals 0 to 20 must stay aligned with
 * Decoder.StandardFields, which names the same fields in the same order. The record declares no
 * members of its own. Every property it fills, including Certificate and StatusCodeId, is
 * inherited, and equality, hashing and printing defer to the base record except for the type check
 * that EqualityContract supplies.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments
#nullable enable

using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Generated strongly-typed record for <c>AuditCertificateUntrustedEventType</c>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditCertificateUntrustedEventTypeRecord : AuditCertificateEventTypeRecord, IEquatable<AuditCertificateUntrustedEventTypeRecord>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuditCertificateUntrustedEventTypeRecord"/> class.
        /// </summary>
        public AuditCertificateUntrustedEventTypeRecord()
        {
        }

        /// <summary>
        /// Initializes a new instance and copies all member values from the specified source.
        /// </summary>
        protected AuditCertificateUntrustedEventTypeRecord(AuditCertificateUntrustedEventTypeRecord original)
            : base(original)
        {
        }

        /// <inheritdoc/>
        protected override global::System.Type EqualityContract => typeof(AuditCertificateUntrustedEventTypeRecord);

        /// <inheritdoc/>
        public override string ToString()
        {
            // Output has the form "AuditCertificateUntrustedEventTypeRecord { <members> }", and
            // the member text is left entirely to the base PrintMembers.
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AuditCertificateUntrustedEventTypeRecord");
            builder.Append(" { ");
            // PrintMembers returns true when it wrote member text, and only then is a space added
            // before the closing brace. Output is "Name { a = 1 }" when members were written and
            // "Name { }" when they were not.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            // No members are declared at this level, so printing is delegated unchanged. Its true
            // or false result still decides whether ToString adds the trailing space.
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // This type has no fields of its own, so the hash adds nothing. Instances that Equals
            // treats as equal therefore hash exactly as the base decides.
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the current record is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">The record to compare with the current record.</param>
        /// <returns>true if the specified record is equal to the current record.</returns>
        public virtual bool Equals(AuditCertificateUntrustedEventTypeRecord? other)
        {
            // Apart from the reference shortcut, the result comes entirely from base.Equals. This
            // type contributes only its EqualityContract, which record equality uses to tell
            // instances of different record types apart.
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        /// <summary>
        /// Decodes the typed record from event fields and lists the standard field paths.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes one typed record from an event-monitored item filter result.
            /// </summary>
            public static AuditCertificateUntrustedEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // A null or empty field list yields null rather than a record with every property
                // unset, so callers must handle a null result. Any list with at least one value
                // produces a record, and how short lists are read at higher ordinals is left to
                // EventRecordFieldReaders.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                // Each property is read from a fixed ordinal that matches the StandardFields entry
                // at the same index; for example, index 20 here pairs with the twenty-first entry,
                // "Certificate". Reordering either list without the other would put values into
                // the wrong properties.
                return new AuditCertificateUntrustedEventTypeRecord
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
                    Certificate = EventRecordFieldReaders.GetByteString(fields, 20)
                };
            }

            /// <summary>
            /// Standard SDK-known instance attribute paths, indexed by decoder field ordinal.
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
                new QualifiedName[] { QualifiedName.From("Certificate") }
            };
        }

        /// <summary>
        /// Event filter helpers bound to the generated record type.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build a typed event filter for this event type.
            /// </summary>
            /// <param name="registry">Optional custom registry.</param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null) =>
                EventFilterFactory.Create(ObjectTypeIds.AuditCertificateUntrustedEventType, registry);
        }
    }
}
