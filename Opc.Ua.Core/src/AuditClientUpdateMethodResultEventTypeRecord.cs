/*
 * Decodes the outcome of a client method call reported as an audit event and builds the event
 * filter that requests it. The event holds the called object and method, the result status, and
 * the input and output argument values. These five values sit in private readonly fields written
 * only by their init accessors and the copy constructor, and all of them take part in printing,
 * hashing and equality after the inherited members. Decoder.Decode reads ordinals 0 to 19 exactly
 * as the parent AuditClientEventTypeRecord decoder does, then continues with 20 to 24, and
 * Decoder.StandardFields lists the same 25 names in the same order.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments
#nullable enable

using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Generated strongly-typed record for <c>AuditClientUpdateMethodResultEventType</c>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditClientUpdateMethodResultEventTypeRecord : AuditClientEventTypeRecord, IEquatable<AuditClientUpdateMethodResultEventTypeRecord>
    {
        /// <summary>
        /// Identify the called object and method, filled from ordinals 20 and 21.
        /// </summary>
        private readonly ExpandedNodeId objectId;
        private readonly ExpandedNodeId methodId;
        /// <summary>
        /// Result status of the call, read from ordinal 22.
        /// </summary>
        private readonly StatusCode statusCodeId;
        /// <summary>
        /// Argument arrays from ordinals 23 and 24, null when not set. They are held by reference,
        /// so a caller that changes an element changes what this record, and any copy of it, sees.
        /// </summary>
        private readonly Variant[]? inputArguments;
        private readonly Variant[]? outputArguments;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditClientUpdateMethodResultEventTypeRecord"/> class.
        /// </summary>
        public AuditClientUpdateMethodResultEventTypeRecord()
        {
        }

        /// <summary>
        /// Initializes a new instance and copies all member values from the specified source.
        /// </summary>
        protected AuditClientUpdateMethodResultEventTypeRecord(AuditClientUpdateMethodResultEventTypeRecord original)
            : base(original)
        {
            // Each field is copied by plain assignment, so the argument arrays are shared between
            // the original and a with-expression copy rather than duplicated.
            objectId = original.objectId;
            methodId = original.methodId;
            statusCodeId = original.statusCodeId;
            inputArguments = original.inputArguments;
            outputArguments = original.outputArguments;
        }

        /// <inheritdoc/>
        protected override global::System.Type EqualityContract => typeof(AuditClientUpdateMethodResultEventTypeRecord);

        /// <summary>Mapped to <c>ObjectId</c> in the event filter.</summary>
        public ExpandedNodeId ObjectId
        {
            get => objectId;
            init => objectId = value;
        }

        /// <summary>Mapped to <c>MethodId</c> in the event filter.</summary>
        public ExpandedNodeId MethodId
        {
            get => methodId;
            init => methodId = value;
        }

        /// <summary>Mapped to <c>StatusCodeId</c> in the event filter.</summary>
        public StatusCode StatusCodeId
        {
            get => statusCodeId;
            init => statusCodeId = value;
        }

        /// <summary>Mapped to <c>InputArguments</c> in the event filter.</summary>
        public Variant[]? InputArguments
        {
            get => inputArguments;
            init => inputArguments = value;
        }

        /// <summary>Mapped to <c>OutputArguments</c> in the event filter.</summary>
        public Variant[]? OutputArguments
        {
            get => outputArguments;
            init => outputArguments = value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Result looks like "AuditClientUpdateMethodResultEventTypeRecord { <base members>,
            // ObjectId = ..., MethodId = ..., StatusCodeId = ..., InputArguments = ...,
            // OutputArguments = ... }".
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AuditClientUpdateMethodResultEventTypeRecord");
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
            // The comma appears only if the base wrote members. This level's fields then follow in
            // declaration order, each after its own ", " prefix except the first.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("ObjectId = ");
            builder.Append(ObjectId.ToString());
            builder.Append(", MethodId = ");
            builder.Append(MethodId.ToString());
            builder.Append(", StatusCodeId = ");
            // StatusCode's own ToString formats the result status.
            builder.Append(StatusCodeId.ToString());
            builder.Append(", InputArguments = ");
            // Appending the array as an object prints the array type's name, not its elements. A
            // null array adds nothing after "InputArguments = ".
            builder.Append((object?)InputArguments);
            builder.Append(", OutputArguments = ");
            builder.Append((object?)OutputArguments);
            // Always true, so ToString adds the space before the closing brace.
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Builds a chain starting from the base hash: each step multiplies the running value
            // by the constant and adds the next field's hash, in the order ObjectId, MethodId,
            // StatusCodeId, InputArguments, OutputArguments. For the arrays the default comparer
            // uses reference identity, so distinct arrays with equal contents generally hash
            // differently. A null array contributes 0.
            return (((((((((base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<ExpandedNodeId>.Default.GetHashCode(objectId)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<ExpandedNodeId>.Default.GetHashCode(methodId)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<StatusCode>.Default.GetHashCode(statusCodeId)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<Variant[]?>.Default.GetHashCode(inputArguments!)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<Variant[]?>.Default.GetHashCode(outputArguments!);
        }

        /// <summary>
        /// Determines whether the current record is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">The record to compare with the current record.</param>
        /// <returns>true if the specified record is equal to the current record.</returns>
        public virtual bool Equals(AuditClientUpdateMethodResultEventTypeRecord? other)
        {
            // Evaluated as: same reference, or both base equal and all five fields equal. Fields
            // are checked in declaration order, and the first mismatch ends the chain. The
            // argument arrays compare by reference, so two records whose arrays are distinct
            // instances are unequal even if every element matches.
            return ReferenceEquals(this, other) || base.Equals(other) && global::System.Collections.Generic.EqualityComparer<ExpandedNodeId>.Default.Equals(objectId, other!.objectId) && global::System.Collections.Generic.EqualityComparer<ExpandedNodeId>.Default.Equals(methodId, other.methodId) && global::System.Collections.Generic.EqualityComparer<StatusCode>.Default.Equals(statusCodeId, other.statusCodeId) && global::System.Collections.Generic.EqualityComparer<Variant[]?>.Default.Equals(inputArguments, other.inputArguments) && global::System.Collections.Generic.EqualityComparer<Variant[]?>.Default.Equals(outputArguments, other.outputArguments);
        }

        /// <summary>
        /// Decodes the typed record from event fields and lists the standard field paths.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes one typed record from an event-monitored item filter result.
            /// </summary>
            public static AuditClientUpdateMethodResultEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // Null or empty input yields null. Any non-empty list yields a record whose values
                // are read by position.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                // Ordinals 0 to 19 repeat the AuditClientEventTypeRecord decoder, including
                // ServerUri at 19. Ordinals 20 to 24 fill ObjectId, MethodId, StatusCodeId,
                // InputArguments and OutputArguments. The StandardFields entries at those indexes
                // name the same fields, so any insertion must shift both lists together.
                return new AuditClientUpdateMethodResultEventTypeRecord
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
                    ServerUri = EventRecordFieldReaders.GetVariant(fields, 19),
                    ObjectId = EventRecordFieldReaders.GetExpandedNodeId(fields, 20),
                    MethodId = EventRecordFieldReaders.GetExpandedNodeId(fields, 21),
                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 22),
                    InputArguments = EventRecordFieldReaders.GetVariantArray(fields, 23),
                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 24)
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
                new QualifiedName[] { QualifiedName.From("ServerUri") },
                new QualifiedName[] { QualifiedName.From("ObjectId") },
                new QualifiedName[] { QualifiedName.From("MethodId") },
                new QualifiedName[] { QualifiedName.From("StatusCodeId") },
                new QualifiedName[] { QualifiedName.From("InputArguments") },
                new QualifiedName[] { QualifiedName.From("OutputArguments") }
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
                EventFilterFactory.Create(ObjectTypeIds.AuditClientUpdateMethodResultEventType, registry);
        }
    }
}
