/*
 * Decodes a client-side audit event from the ordered field values of a monitored event item and
 * builds the matching event filter. It adds ServerUri to the inherited audit fields, held as a
 * Variant rather than a typed value, so whatever arrived at ordinal 19 is kept as it came.
 * ServerUri takes part in printing, hashing and equality. The record is also the base of
 * AuditClientUpdateMethodResultEventTypeRecord, whose decoder repeats the same ordinals 0 to 19
 * before adding its own.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments
#nullable enable

using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Generated strongly-typed record for <c>AuditClientEventType</c>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditClientEventTypeRecord : AuditEventTypeRecord, IEquatable<AuditClientEventTypeRecord>
    {
        /// <summary>
        /// Backing store for ServerUri, written only by the init accessor and the copy constructor.
        /// As a Variant it can carry a value of any type.
        /// </summary>
        private readonly Variant serverUri;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditClientEventTypeRecord"/> class.
        /// </summary>
        public AuditClientEventTypeRecord()
        {
        }

        /// <summary>
        /// Initializes a new instance and copies all member values from the specified source.
        /// </summary>
        protected AuditClientEventTypeRecord(AuditClientEventTypeRecord original)
            : base(original)
        {
            // Copies ServerUri for with-expressions and for the derived method-result record,
            // whose copy constructor reaches this one through base(original).
            serverUri = original.serverUri;
        }

        /// <inheritdoc/>
        protected override global::System.Type EqualityContract => typeof(AuditClientEventTypeRecord);

        /// <summary>Mapped to <c>ServerUri</c> in the event filter.</summary>
        public Variant ServerUri
        {
            get => serverUri;
            init => serverUri = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Yields "AuditClientEventTypeRecord { <base members>, ServerUri = <value> }".
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AuditClientEventTypeRecord");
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
            // The separator is written only when the base produced member text, so the ServerUri
            // entry never follows a lone comma at the start of the list.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("ServerUri = ");
            // The Variant's own ToString decides how the value is rendered, whatever type it
            // holds.
            builder.Append(ServerUri.ToString());
            // Returning true signals that members were written, so ToString adds a space before
            // the closing brace.
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Folds ServerUri into the base hash by multiplying the base hash by the constant and
            // adding the Variant's hash. Both this and Equals use
            // EqualityComparer<Variant>.Default, so values that compare equal there also hash
            // alike.
            return (base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<Variant>.Default.GetHashCode(serverUri);
        }

        /// <summary>
        /// Determines whether the current record is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">The record to compare with the current record.</param>
        /// <returns>true if the specified record is equal to the current record.</returns>
        public virtual bool Equals(AuditClientEventTypeRecord? other)
        {
            // Evaluated as: same reference, or both base equal and ServerUri equal. The ServerUri
            // check runs only after base.Equals(other) returned true, and that is where other! is
            // relied on.
            return ReferenceEquals(this, other) || base.Equals(other) && global::System.Collections.Generic.EqualityComparer<Variant>.Default.Equals(serverUri, other!.serverUri);
        }

        /// <summary>
        /// Decodes the typed record from event fields and lists the standard field paths.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes one typed record from an event-monitored item filter result.
            /// </summary>
            public static AuditClientEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // Null or an empty list returns null rather than an empty record, so callers must
                // check the result.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                // Index 19 holds ServerUri here, matching the twentieth StandardFields entry. The
                // derived method-result decoder also uses index 19 for ServerUri and continues
                // from 20, so renumbering here must be mirrored there.
                return new AuditClientEventTypeRecord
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
                    ServerUri = EventRecordFieldReaders.GetVariant(fields, 19)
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
                new QualifiedName[] { QualifiedName.From("ServerUri") }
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
                EventFilterFactory.Create(ObjectTypeIds.AuditClientEventType, registry);
        }
    }
}
