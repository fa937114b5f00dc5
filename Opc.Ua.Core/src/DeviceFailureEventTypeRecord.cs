/*
 * Represents a device-failure event, which adds no fields of its own to the system event record it
 * extends, and decodes a positional list of the thirteen standard event fields into it.
 * Decoder.Decode reads indexes 0 to 12 in the order that Decoder.StandardFields lists their names.
 * EventFilters.Build requests a filter for the DeviceFailureEventType id. Equality, hashing and
 * text output defer to the base record, except for the type name and the equality contract.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record DeviceFailureEventTypeRecord : SystemEventTypeRecord, IEquatable<DeviceFailureEventTypeRecord>
    {
        /// <summary>
        /// Because this differs from the base record's contract, a device-failure record never
        /// equals a system event record that holds the same values.
        /// </summary>
        protected override Type EqualityContract => typeof(DeviceFailureEventTypeRecord);

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("DeviceFailureEventTypeRecord");
            builder.Append(" { ");
            // When the base prints nothing, the result is "DeviceFailureEventTypeRecord { }",
            // because only the opening " { " and the closing brace are written.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            // This type adds nothing to the hash, so it equals the base hash. Equality still tells
            // the types apart through EqualityContract.
            return base.GetHashCode();
        }

        public virtual bool Equals(DeviceFailureEventTypeRecord other)
        {
            return ((object)this == (object)other) || (
                    base.Equals(other));
        }

        protected DeviceFailureEventTypeRecord(DeviceFailureEventTypeRecord original)
            : base(original)
        {
        }
        public DeviceFailureEventTypeRecord()
        {
        }

        public static class Decoder
        {
            public static DeviceFailureEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                // A null or empty list gives a null record, not an empty one.
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                // The index order must stay in step with StandardFields. A name added there needs
                // a matching read here at the same position, or later values shift onto the wrong
                // members.
                return new DeviceFailureEventTypeRecord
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
                };
            }

            public static readonly QualifiedName[][] StandardFields =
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
            };
        }

        public static class EventFilters
        {
            /// <summary>
            /// Only the type id differs from the other event filters, and the optional registry is
            /// handed through unchanged.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
                => EventFilterFactory.Create(Ua.ObjectTypeIds.DeviceFailureEventType, registry);
        }
    }
}
