using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>Decodable C# record for ns=0 DialogConditionType.</summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record DialogConditionTypeRecord : ConditionTypeRecord, IEquatable<DialogConditionTypeRecord>
    {
        protected override Type EqualityContract => typeof(DialogConditionTypeRecord);

        /// <summary>DialogState/Id field.</summary>
        public bool? DialogStateId { get; set; }

        /// <summary>Prompt field.</summary>
        public LocalizedText Prompt { get; set; }

        /// <summary>ResponseOptionSet field.</summary>
        public LocalizedText[] ResponseOptionSet { get; set; }

        /// <summary>DefaultResponse field.</summary>
        public int? DefaultResponse { get; set; }

        /// <summary>OkResponse field.</summary>
        public int? OkResponse { get; set; }

        /// <summary>CancelResponse field.</summary>
        public int? CancelResponse { get; set; }

        /// <summary>LastResponse field.</summary>
        public int? LastResponse { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("DialogConditionTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("DialogStateId = ");
            builder.Append(DialogStateId.ToString());
            builder.Append(", Prompt = ");
            builder.Append(Prompt.ToString());
            builder.Append(", ResponseOptionSet = ");
            builder.Append(ResponseOptionSet);
            builder.Append(", DefaultResponse = ");
            builder.Append(DefaultResponse.ToString());
            builder.Append(", OkResponse = ");
            builder.Append(OkResponse.ToString());
            builder.Append(", CancelResponse = ");
            builder.Append(CancelResponse.ToString());
            builder.Append(", LastResponse = ");
            builder.Append(LastResponse.ToString());
            return true;
        }

        public override int GetHashCode() => (((((((((((((base.GetHashCode() * -1521134295) + EqualityComparer<bool?>.Default.GetHashCode(DialogStateId)) * -1521134295) + EqualityComparer<LocalizedText>.Default.GetHashCode(Prompt)) * -1521134295) + EqualityComparer<LocalizedText[]>.Default.GetHashCode(ResponseOptionSet)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(DefaultResponse)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(OkResponse)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(CancelResponse)) * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(LastResponse);

        public virtual bool Equals(DialogConditionTypeRecord other) => (object)this == other || (base.Equals(other) && EqualityComparer<bool?>.Default.Equals(DialogStateId, other.DialogStateId) && EqualityComparer<LocalizedText>.Default.Equals(Prompt, other.Prompt) && EqualityComparer<LocalizedText[]>.Default.Equals(ResponseOptionSet, other.ResponseOptionSet) && EqualityComparer<int?>.Default.Equals(DefaultResponse, other.DefaultResponse) && EqualityComparer<int?>.Default.Equals(OkResponse, other.OkResponse) && EqualityComparer<int?>.Default.Equals(CancelResponse, other.CancelResponse) && EqualityComparer<int?>.Default.Equals(LastResponse, other.LastResponse));

        protected DialogConditionTypeRecord(DialogConditionTypeRecord original) : base(original)
        {
            DialogStateId = original.DialogStateId;
            Prompt = original.Prompt;
            ResponseOptionSet = original.ResponseOptionSet;
            DefaultResponse = original.DefaultResponse;
            OkResponse = original.OkResponse;
            CancelResponse = original.CancelResponse;
            LastResponse = original.LastResponse;
        }

        public DialogConditionTypeRecord()
        {
        }

        /// <summary>Static decoder for DialogConditionTypeRecord from EventFilter select-field Variants.</summary>
        public static class Decoder
        {
            /// <summary>Decode a record from a typed Variant tuple in StandardFields order. Returns null if the input is null or empty.</summary>
            public static DialogConditionTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                var record = new DialogConditionTypeRecord();
                record.EventId = EventRecordFieldReaders.GetByteString(fields, 0);
                record.EventType = EventRecordFieldReaders.GetNodeId(fields, 1);
                record.SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2);
                record.SourceName = EventRecordFieldReaders.GetString(fields, 3);
                record.Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4);
                record.ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5);
                record.LocalTime = EventRecordFieldReaders.GetVariant(fields, 6);
                record.Message = EventRecordFieldReaders.GetLocalizedText(fields, 7);
                record.Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8);
                record.ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9);
                record.ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10);
                record.ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11);
                record.ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12);
                record.ConditionName = EventRecordFieldReaders.GetString(fields, 13);
                record.BranchId = EventRecordFieldReaders.GetNodeId(fields, 14);
                record.Retain = EventRecordFieldReaders.GetNullableBool(fields, 15);
                record.SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16);
                record.EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17);
                record.Quality = EventRecordFieldReaders.GetStatusCode(fields, 18);
                record.LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19);
                record.Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20);
                record.ClientUserId = EventRecordFieldReaders.GetString(fields, 21);
                record.DialogStateId = EventRecordFieldReaders.GetNullableBool(fields, 22);
                record.Prompt = EventRecordFieldReaders.GetLocalizedText(fields, 23);
                record.ResponseOptionSet = EventRecordFieldReaders.GetLocalizedTextArray(fields, 24);
                record.DefaultResponse = EventRecordFieldReaders.GetNullableInt32(fields, 25);
                record.OkResponse = EventRecordFieldReaders.GetNullableInt32(fields, 26);
                record.CancelResponse = EventRecordFieldReaders.GetNullableInt32(fields, 27);
                record.LastResponse = EventRecordFieldReaders.GetNullableInt32(fields, 28);
                record.ConditionId = EventRecordFieldReaders.GetNodeId(fields, 29);
                return record;
            }

            /// <summary>Canonical ordered select-field set for ns=0 DialogConditionType (includes inherited EventType fields).</summary>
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
                [QualifiedName.From("ConditionName")],
                [QualifiedName.From("BranchId")],
                [QualifiedName.From("Retain")],
                [QualifiedName.From("SupportsFilteredRetain")],
                [QualifiedName.From("EnabledState"), QualifiedName.From("Id")],
                [QualifiedName.From("Quality")],
                [QualifiedName.From("LastSeverity")],
                [QualifiedName.From("Comment")],
                [QualifiedName.From("ClientUserId")],
                [QualifiedName.From("DialogState"), QualifiedName.From("Id")],
                [QualifiedName.From("Prompt")],
                [QualifiedName.From("ResponseOptionSet")],
                [QualifiedName.From("DefaultResponse")],
                [QualifiedName.From("OkResponse")],
                [QualifiedName.From("CancelResponse")],
                [QualifiedName.From("LastResponse")],
                []
            ];
        }

        /// <summary>Factory for EventFilter instances typed on ns=0 DialogConditionType.</summary>
        public static class EventFilters
        {
            /// <summary>Create an EventFilter for ns=0 DialogConditionType.</summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.DialogConditionType, registry);
            }
        }
    }
}
