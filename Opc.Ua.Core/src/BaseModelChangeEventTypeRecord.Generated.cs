#nullable enable

using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// Typed view of the Part 5 GeneralModelChangeEventType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record GeneralModelChangeEventTypeRecord : BaseModelChangeEventTypeRecord
    {
        /// <summary>
        /// Arrays compare by reference under EqualityComparer&lt;Variant[]&gt;.Default. Two records
        /// holding different arrays with the same changes are therefore unequal and usually hash
        /// differently.
        /// </summary>
        private readonly Variant[] m_changes;

        /// <summary>
        /// Changes.
        /// </summary>
        public Variant[] Changes { get => m_changes; init => m_changes = value; }

        /// <summary>
        /// Decodes typed <see cref="GeneralModelChangeEventTypeRecord"/> instances from positional event fields.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Standard ordered field paths for <see cref="GeneralModelChangeEventTypeRecord"/>.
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
                [QualifiedName.From("Changes")],
            ];

            /// <summary>
            /// Decodes a typed <see cref="GeneralModelChangeEventTypeRecord"/> from positional event fields.
            /// </summary>
            /// <param name="fields">Positional event payload values.</param>
            /// <returns>The decoded instance, or <see langword="null"/> when no fields are present.</returns>
            public static GeneralModelChangeEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                // Null or empty input yields null instead of a record of defaults.
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                // Changes sits at 13, right after the base event fields 0 to 12, matching
                // StandardFields. There is no trailing empty path, so this layout carries no
                // ConditionId.
                return new GeneralModelChangeEventTypeRecord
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
                    Changes = EventRecordFieldReaders.GetVariantArray(fields, 13),
                };
            }
        }

        /// <summary>
        /// Creates event filters for GeneralModelChangeEventTypeRecord.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an <see cref="EventFilter"/> for GeneralModelChangeEventTypeRecord.
            /// </summary>
            /// <param name="registry">Optional decoder registry to use when resolving event field definitions.</param>
            /// <returns>The <see cref="EventFilter"/>.</returns>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                // Keyed to GeneralModelChangeEventType; Decode expects the select clauses in the
                // 14-path StandardFields order.
                return EventFilterFactory.Create(ObjectTypeIds.GeneralModelChangeEventType, registry);
            }
        }

        /// <summary>
        /// Keeps a BaseModelChangeEventTypeRecord with the same inherited values from comparing
        /// equal to this record.
        /// </summary>
        protected override Type EqualityContract => typeof(GeneralModelChangeEventTypeRecord);

        /// <summary>
        /// Append the members of the record to the builder.
        /// </summary>
        /// <param name="builder">The string builder.</param>
        /// <returns>True if any members were appended to the builder.</returns>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator is added only when the base wrote something, so the text never starts
            // with ", ".
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Changes = ");
            builder.Append(Changes);
            // Always true since Changes was written, which tells a derived record to add its
            // separator.
            return true;
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // Hashes the array reference, not its elements, consistent with Equals comparing the
            // field the same way. Overflow wraps in the default unchecked context.
            hashCode = hashCode * -1521134295 + EqualityComparer<Variant[]>.Default.GetHashCode(m_changes);
            return hashCode;
        }
    }
}
