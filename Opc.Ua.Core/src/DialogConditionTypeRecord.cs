/*
 * Represents a dialog condition: the inherited condition fields plus the dialog state, prompt,
 * offered response texts and the default, OK, cancel and last response values. Decoder.Decode maps
 * a 30-entry positional field list onto the record. Its indexes must line up with the browse paths
 * in Decoder.StandardFields, where a two-element path such as DialogState/Id selects a child's
 * value. EventFilters.Build requests a filter for the DialogConditionType id with an optional
 * registry. Equality, hashing and text output start from the base record and then add the seven
 * dialog fields in the order they are declared.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record DialogConditionTypeRecord : ConditionTypeRecord, IEquatable<DialogConditionTypeRecord>
    {
        /// <summary>
        /// DialogStateId is filled from the Id child of DialogState, not from DialogState itself,
        /// which is why its entry in StandardFields has two names.
        /// </summary>
        private readonly bool? m_dialogStateId;
        private readonly LocalizedText m_prompt;
        /// <summary>
        /// The array reference is stored as given, so a caller that keeps the array it passed in
        /// can still change its items after construction.
        /// </summary>
        private readonly LocalizedText[] m_responseOptionSet;
        /// <summary>
        /// These four are nullable so a record can hold no value for a response; the decoder fills
        /// them through GetNullableInt32.
        /// </summary>
        private readonly int? m_defaultResponse;
        private readonly int? m_okResponse;
        private readonly int? m_cancelResponse;
        private readonly int? m_lastResponse;
        /// <summary>
        /// Returning this exact type keeps a plain condition record from comparing equal to a
        /// dialog record, even when the inherited fields match.
        /// </summary>
        protected override Type EqualityContract => typeof(DialogConditionTypeRecord);

        /// <summary>
        /// Selected 'DialogState/Id' value from the event notification follows.
        /// </summary>
        public bool? DialogStateId
        {
            get => m_dialogStateId;
            init => m_dialogStateId = value;
        }

        /// <summary>
        /// Selected 'Prompt' value from the event notification follows.
        /// </summary>
        public LocalizedText Prompt
        {
            get => m_prompt;
            init => m_prompt = value;
        }

        /// <summary>
        /// Selected 'ResponseOptionSet' value from the event notification follows.
        /// </summary>
        public LocalizedText[] ResponseOptionSet
        {
            get => m_responseOptionSet;
            init => m_responseOptionSet = value;
        }

        /// <summary>
        /// Selected 'DefaultResponse' value from the event notification follows.
        /// </summary>
        public int? DefaultResponse
        {
            get => m_defaultResponse;
            init => m_defaultResponse = value;
        }

        /// <summary>
        /// Selected 'OkResponse' value from the event notification follows.
        /// </summary>
        public int? OkResponse
        {
            get => m_okResponse;
            init => m_okResponse = value;
        }

        /// <summary>
        /// Selected 'CancelResponse' value from the event notification follows.
        /// </summary>
        public int? CancelResponse
        {
            get => m_cancelResponse;
            init => m_cancelResponse = value;
        }

        /// <summary>
        /// Selected 'LastResponse' value from the event notification follows.
        /// </summary>
        public int? LastResponse
        {
            get => m_lastResponse;
            init => m_lastResponse = value;
        }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("DialogConditionTypeRecord");
            builder.Append(" { ");
            // PrintMembers always returns true here, so a space always comes before the closing
            // brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("DialogStateId = ");
            // ToString on a null nullable gives an empty string, so an unset DialogStateId shows
            // as "DialogStateId = " with nothing after it.
            builder.Append(this.DialogStateId.ToString());
            builder.Append(", Prompt = ");
            builder.Append(this.Prompt.ToString());
            builder.Append(", ResponseOptionSet = ");
            // Append(object) writes the array's ToString, which for an array is its type name, so
            // the option texts do not appear in the output.
            builder.Append(this.ResponseOptionSet);
            builder.Append(", DefaultResponse = ");
            builder.Append(this.DefaultResponse.ToString());
            builder.Append(", OkResponse = ");
            builder.Append(this.OkResponse.ToString());
            builder.Append(", CancelResponse = ");
            builder.Append(this.CancelResponse.ToString());
            builder.Append(", LastResponse = ");
            builder.Append(this.LastResponse.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            // This is the same multiply-then-add chain, run over the seven dialog fields after the
            // base hash. For ResponseOptionSet, the default comparer hashes the array reference,
            // so two arrays with equal texts usually hash differently.
            return (((((((((((((base.GetHashCode() * -1521134295) + EqualityComparer<bool?>.Default.GetHashCode(m_dialogStateId)) * -1521134295) + EqualityComparer<LocalizedText>.Default.GetHashCode(m_prompt)) * -1521134295) + EqualityComparer<LocalizedText[]>.Default.GetHashCode(m_responseOptionSet)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(m_defaultResponse)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(m_okResponse)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(m_cancelResponse)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(m_lastResponse);
        }

        public virtual bool Equals(DialogConditionTypeRecord other)
        {
            // ResponseOptionSet is compared by reference, so two records built with separate
            // arrays of identical texts are unequal. The reads of other's fields depend on
            // base.Equals returning false for a null other.
            return ((object)this == (object)other) || (
                    base.Equals(other)
                    && EqualityComparer<bool?>.Default.Equals(m_dialogStateId, other.m_dialogStateId)
                    && EqualityComparer<LocalizedText>.Default.Equals(m_prompt, other.m_prompt)
                    && EqualityComparer<LocalizedText[]>.Default.Equals(m_responseOptionSet, other.m_responseOptionSet)
                    && EqualityComparer<int?>.Default.Equals(m_defaultResponse, other.m_defaultResponse)
                    && EqualityComparer<int?>.Default.Equals(m_okResponse, other.m_okResponse)
                    && EqualityComparer<int?>.Default.Equals(m_cancelResponse, other.m_cancelResponse)
                    && EqualityComparer<int?>.Default.Equals(m_lastResponse, other.m_lastResponse));
        }

        /// <summary>
        /// With-expressions use this to clone the record. The clone shares the same
        /// ResponseOptionSet array instance as the original, so a change to an item shows in both.
        /// </summary>
        protected DialogConditionTypeRecord(DialogConditionTypeRecord original)
            : base(original)
        {
            m_dialogStateId = original.m_dialogStateId;
            m_prompt = original.m_prompt;
            m_responseOptionSet = original.m_responseOptionSet;
            m_defaultResponse = original.m_defaultResponse;
            m_okResponse = original.m_okResponse;
            m_cancelResponse = original.m_cancelResponse;
            m_lastResponse = original.m_lastResponse;
        }
        public DialogConditionTypeRecord()
        {
        }

        public static class Decoder
        {
            public static DialogConditionTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                // A null or empty list gives a null record, not a record with every value unset.
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                // Indexes 0 to 21 fill inherited condition members, 22 to 28 the dialog fields,
                // and 29 ConditionId. Each index must match its path's position in StandardFields;
                // for example, EnabledStateId at 17 matches the EnabledState/Id path and
                // DialogStateId at 22 matches DialogState/Id.
                return new DialogConditionTypeRecord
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
                    ConditionName = EventRecordFieldReaders.GetString(fields, 13),
                    BranchId = EventRecordFieldReaders.GetNodeId(fields, 14),
                    Retain = EventRecordFieldReaders.GetNullableBool(fields, 15),
                    SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16),
                    EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17),
                    Quality = EventRecordFieldReaders.GetStatusCode(fields, 18),
                    LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19),
                    Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20),
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 21),
                    DialogStateId = EventRecordFieldReaders.GetNullableBool(fields, 22),
                    Prompt = EventRecordFieldReaders.GetLocalizedText(fields, 23),
                    ResponseOptionSet = EventRecordFieldReaders.GetLocalizedTextArray(fields, 24),
                    DefaultResponse = EventRecordFieldReaders.GetNullableInt32(fields, 25),
                    OkResponse = EventRecordFieldReaders.GetNullableInt32(fields, 26),
                    CancelResponse = EventRecordFieldReaders.GetNullableInt32(fields, 27),
                    LastResponse = EventRecordFieldReaders.GetNullableInt32(fields, 28),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 29),
                };
            }

            /// <summary>
            /// Most paths name one property, while EnabledState/Id and DialogState/Id go one level
            /// down to a child named Id. The final empty path sits at position 29, the index Decode
            /// reads ConditionId from. Removing it or moving it would leave ConditionId reading a
            /// different selected value.
            /// </summary>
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
                new[] { QualifiedName.From("ConditionName") },
                new[] { QualifiedName.From("BranchId") },
                new[] { QualifiedName.From("Retain") },
                new[] { QualifiedName.From("SupportsFilteredRetain") },
                new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("Quality") },
                new[] { QualifiedName.From("LastSeverity") },
                new[] { QualifiedName.From("Comment") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("DialogState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("Prompt") },
                new[] { QualifiedName.From("ResponseOptionSet") },
                new[] { QualifiedName.From("DefaultResponse") },
                new[] { QualifiedName.From("OkResponse") },
                new[] { QualifiedName.From("CancelResponse") },
                new[] { QualifiedName.From("LastResponse") },
                Array.Empty<QualifiedName>(),
            };
        }

        public static class EventFilters
        {
            /// <summary>
            /// Only the DialogConditionType id differs from the other records' filters, and the
            /// optional registry is passed through unchanged.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
                => EventFilterFactory.Create(Ua.ObjectTypeIds.DialogConditionType, registry);
        }
    }
}
