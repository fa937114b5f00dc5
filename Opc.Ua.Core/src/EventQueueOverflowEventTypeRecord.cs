/*
 * Represents a decoded notice that an event queue overflowed, built on the base event fields with
 * no fields of its own. The nested Decoder reads 13 positional values at indices 0 to 12, matching
 * the 13 StandardFields paths, and unlike the alarm records it reads no ConditionId. Equality,
 * hashing and printing defer to BaseEventTypeRecord, with EqualityContract giving the type its own
 * identity. EventFilters asks EventFilterFactory for a filter for this event type's id.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Record type for Event Queue Overflow Event.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record EventQueueOverflowEventTypeRecord : BaseEventTypeRecord
    {
        /// <summary>
        /// The type checker.
        /// </summary>
        protected override Type EqualityContract
        {
            get
            {
                // The exact type is returned so that record equality can tell this type apart from
                // BaseEventTypeRecord, since it adds no fields.
                return typeof(EventQueueOverflowEventTypeRecord);
            }
        }

        /// <summary>
        /// Prints the members.
        /// </summary>
        public override string ToString()
        {
            // Output takes the form "EventQueueOverflowEventTypeRecord { members }", where the
            // members are whatever the base prints. If the base prints nothing, the braces are
            // separated by a single space.
            var stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("EventQueueOverflowEventTypeRecord");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Prints the members.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            // No members are added, so the base's text and return value pass through unchanged.
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // The base hash is returned unchanged because there are no added fields to fold in.
            return base.GetHashCode();
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public virtual bool Equals(EventQueueOverflowEventTypeRecord? other)
        {
            // Equal when both references are the same or when base.Equals accepts other. Nothing
            // else is compared.
            return ((object)this == other || (base.Equals(other)));
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="EventQueueOverflowEventTypeRecord"/> class.
        /// </summary>
        protected EventQueueOverflowEventTypeRecord(EventQueueOverflowEventTypeRecord original) : base(original)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="EventQueueOverflowEventTypeRecord"/> class.
        /// </summary>
        public EventQueueOverflowEventTypeRecord()
        {
        }

        /// <summary>
        /// Provides a static method to decode <see cref="EventQueueOverflowEventTypeRecord"/> instances.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode.
            /// </summary>
            public static EventQueueOverflowEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                // Returns null for a null or empty list. Any non-empty list goes on to the field
                // readers.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                // Reads indices 0 to 12 only, so entries past index 12 in a longer list are
                // ignored. ConditionClassId at 9 through ConditionSubClassName at 12 sit at the
                // same positions as in the alarm records. Each index must stay aligned with its
                // StandardFields path.
                return new EventQueueOverflowEventTypeRecord() { EventId = EventRecordFieldReaders.GetByteString(fields, 0), EventType = EventRecordFieldReaders.GetNodeId(fields, 1), SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2), SourceName = EventRecordFieldReaders.GetString(fields, 3), Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4), ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5), LocalTime = EventRecordFieldReaders.GetVariant(fields, 6), Message = EventRecordFieldReaders.GetLocalizedText(fields, 7), Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8), ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9), ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10), ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11), ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12) };
            }
            /// <summary>
            /// Standard fields arrays.
            /// </summary>
            public readonly static QualifiedName[][] StandardFields = new[]
            {
                    /* 0 EventId              */ new[] { QualifiedName.From("EventId") },
                    /* 1 EventType            */ new[] { QualifiedName.From("EventType") },
                    /* 2 SourceNode           */ new[] { QualifiedName.From("SourceNode") },
                    /* 3 SourceName           */ new[] { QualifiedName.From("SourceName") },
                    /* 4 Time                 */ new[] { QualifiedName.From("Time") },
                    /* 5 ReceiveTime          */ new[] { QualifiedName.From("ReceiveTime") },
                    /* 6 LocalTime            */ new[] { QualifiedName.From("LocalTime") },
                    /* 7 Message              */ new[] { QualifiedName.From("Message") },
                    /* 8 Severity             */ new[] { QualifiedName.From("Severity") },
                    /* 9 ConditionClassId     */ new[] { QualifiedName.From("ConditionClassId") },
                    /* 10 ConditionClassName  */ new[] { QualifiedName.From("ConditionClassName") },
                    /* 11 ConditionSubClassId */ new[] { QualifiedName.From("ConditionSubClassId") },
                    /* 12 ConditionSubClassName*/ new[] { QualifiedName.From("ConditionSubClassName") },
            };
        }
        /// <summary>
        /// Provides a static method to build an <see cref="EventFilter"/> for <see cref="EventQueueOverflowEventTypeRecord"/> instances.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an event filter.
            /// </summary>
            /// <param name="registry">An optional decoder registry to use when building the filter. If not specified, the default built-in decoder registry is used.</param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                // Passes ObjectTypeIds.EventQueueOverflowEventType and the optional registry to
                // EventFilterFactory.Create, which decides the filter's contents.
                return EventFilterFactory.Create(ObjectTypeIds.EventQueueOverflowEventType, registry);
            }
        }
    }
}
