/*
 * Decodes a secure-channel audit event from the ordered field values of a monitored event item and
 * builds the matching event filter. The record adds one value, SecureChannelId, on top of the
 * inherited audit fields. That value is stored in a private readonly field written only by the
 * init accessor and the copy constructor, and it takes part in printing, hashing and equality.
 * Decoder.Decode places it at ordinal 20, the same index as its entry in Decoder.StandardFields,
 * and the two lists must stay in step.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments
#nullable enable

using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Generated strongly-typed record for <c>AuditChannelEventType</c>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditChannelEventTypeRecord : AuditSecurityEventTypeRecord, IEquatable<AuditChannelEventTypeRecord>
    {
        /// <summary>
        /// Backing store for SecureChannelId. It is null when nothing was assigned, and Equals and
        /// GetHashCode read it directly rather than going through the property.
        /// </summary>
        private readonly string? secureChannelId;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditChannelEventTypeRecord"/> class.
        /// </summary>
        public AuditChannelEventTypeRecord()
        {
        }

        /// <summary>
        /// Initializes a new instance and copies all member values from the specified source.
        /// </summary>
        protected AuditChannelEventTypeRecord(AuditChannelEventTypeRecord original)
            : base(original)
        {
            // The copy constructor backs with-expressions. Without this line a copy would lose the
            // channel id, even though the base copies every inherited value.
            secureChannelId = original.secureChannelId;
        }

        /// <inheritdoc/>
        protected override global::System.Type EqualityContract => typeof(AuditChannelEventTypeRecord);

        /// <summary>Mapped to <c>SecureChannelId</c> in the event filter.</summary>
        public string? SecureChannelId
        {
            get => secureChannelId;
            init => secureChannelId = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Produces "AuditChannelEventTypeRecord { <base members>, SecureChannelId = <value>
            // }". The member list is never empty here because PrintMembers always writes
            // SecureChannelId.
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AuditChannelEventTypeRecord");
            builder.Append(" { ");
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
            // The comma is added only when the base wrote something, so SecureChannelId is never
            // preceded by a stray separator.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("SecureChannelId = ");
            // StringBuilder.Append adds nothing for a null string, so a missing id prints as
            // "SecureChannelId = " with no value after it.
            builder.Append(SecureChannelId);
            // Always true because this level always writes a member, which makes ToString add the
            // space before the closing brace.
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Combines the base hash with the channel id: the base value is multiplied by the
            // constant and the string's hash is added. EqualityComparer<string?>.Default hashes a
            // null id as 0, and the ! only quiets the nullable warning.
            return (base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(secureChannelId!);
        }

        /// <summary>
        /// Determines whether the current record is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">The record to compare with the current record.</param>
        /// <returns>true if the specified record is equal to the current record.</returns>
        public virtual bool Equals(AuditChannelEventTypeRecord? other)
        {
            // && binds tighter than ||, so this reads as: same reference, or both base equal and
            // ids equal. other! is reached only after base.Equals(other) returned true. Ids are
            // compared with ordinal string equality, so "abc" and "ABC" make records unequal.
            return ReferenceEquals(this, other) || base.Equals(other) && global::System.Collections.Generic.EqualityComparer<string?>.Default.Equals(secureChannelId, other!.secureChannelId);
        }

        /// <summary>
        /// Decodes the typed record from event fields and lists the standard field paths.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes one typed record from an event-monitored item filter result.
            /// </summary>
            public static AuditChannelEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // Null or empty input returns null. Any non-empty list produces a record, even if
                // it holds fewer than 21 values.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                // Ordinals 0 to 19 fill the inherited audit properties and ordinal 20 fills
                // SecureChannelId. Each index must match the StandardFields entry at that
                // position, for example index 20 and "SecureChannelId".
                return new AuditChannelEventTypeRecord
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
                    SecureChannelId = EventRecordFieldReaders.GetString(fields, 20)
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
                new QualifiedName[] { QualifiedName.From("SecureChannelId") }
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
                EventFilterFactory.Create(ObjectTypeIds.AuditChannelEventType, registry);
        }
    }
}
