/*
 * Turns a received list of event field values into immutable typed records for publish-subscribe
 * status, communication failure, transport-limit overruns, refresh-required and refresh-end
 * events, and builds a subscription filter for each of those event types. Each record's nested
 * Decoder reads values only by position. Its StandardFields array names the field at each
 * position, so the two must stay aligned entry for entry. The records sit in an inheritance chain
 * above a system event record, and each derived type decodes all parent positions first and then
 * appends its own at the next index. Equality, hashing, printing and copying each extend the
 * parent's result, so a derived record always adds its members after those of its base.
 */
namespace Opc.Ua
{
    /// <summary>
    /// Communication-failure record that extends the status record with an Error status code, read
    /// from position 16, right after the status fields at 13 to 15.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record PubSubCommunicationFailureEventTypeRecord : PubSubStatusEventTypeRecord, global::System.IEquatable<PubSubCommunicationFailureEventTypeRecord>
    {
        /// <summary>
        /// Returning this record's own type keeps an instance unequal to a base-typed record with
        /// identical shared values, because record equality compares this contract before any
        /// member.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(PubSubCommunicationFailureEventTypeRecord);
        public global::Opc.Ua.StatusCode Error { get; init; }
        /// <summary>
        /// Produces the type name, then " { ", the members and a closing brace. PrintMembers always
        /// returns true here, so the text reads like "PubSubCommunicationFailureEventTypeRecord {
        /// ...base members..., Error = ... }" with one space before the brace.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("PubSubCommunicationFailureEventTypeRecord");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Writes the base members first and adds a comma separator only when the base wrote
        /// something, then appends Error. Returning true tells ToString that text was written and a
        /// trailing space is needed.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Error = ");
            builder.Append(this.Error.ToString());
            return true;
        }
        /// <summary>
        /// Folds the base hash and the Error hash as base * -1521134295 + hash(Error). Equal
        /// records, whose base members and Error match, always produce the same value.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.StatusCode>.Default.GetHashCode(this.Error);
        }
        /// <summary>
        /// Reference identity returns true at once. Otherwise the base check runs first and returns
        /// false for null or a different EqualityContract, so the null-forgiving access to
        /// other.Error is reached only for a non-null record of this exact type.
        /// </summary>
        public virtual bool Equals(PubSubCommunicationFailureEventTypeRecord? other)
        {
            return ((object)this == (object?)other) || (base.Equals((PubSubStatusEventTypeRecord?)other) && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.StatusCode>.Default.Equals(this.Error, other!.Error));
        }
        /// <summary>
        /// Copy constructor used by with-expressions: base(original) copies the base part first,
        /// then Error is copied so the clone carries every decoded field.
        /// </summary>
        protected PubSubCommunicationFailureEventTypeRecord(PubSubCommunicationFailureEventTypeRecord original) : base(original)
        {
            this.Error = original.Error;
        }
        /// <summary>
        /// The parameterless constructor lets Decode fill every property through an object
        /// initializer.
        /// </summary>
        public PubSubCommunicationFailureEventTypeRecord()
        {
        }
        /// <summary>
        /// Maps one received field list onto this record type and names the field expected at each
        /// position.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Returns null when the list is null or empty. Otherwise it reads each property from a
            /// fixed position, 0 to 16, through the shared field readers. No length check is made
            /// here, so any list with at least one entry is passed to the readers as is.
            /// </summary>
            public static global::Opc.Ua.PubSubCommunicationFailureEventTypeRecord? Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return default;
                }
                return new global::Opc.Ua.PubSubCommunicationFailureEventTypeRecord
                {
                    // Positions 0 to 12 are the system event fields shared by every record here,
                    // 13 to 15 are the status fields, and 16 is Error. Inserting a field anywhere
                    // shifts every later index, and the change must be mirrored in StandardFields.
                    EventId = global::Opc.Ua.EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 3),
                    Time = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                    ConnectionId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 13),
                    GroupId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 14),
                    State = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 15),
                    Error = global::Opc.Ua.EventRecordFieldReaders.GetStatusCode(fields, 16)
                };
            }
            /// <summary>
            /// One single-name path per decoded position, in the same order as Decode: 17 entries
            /// for indices 0 to 16. Each inner array holds one QualifiedName, so every field is
            /// addressed one step below the event.
            /// </summary>
            public static readonly global::Opc.Ua.QualifiedName[][] StandardFields = [[QualifiedName.From("EventId")], [QualifiedName.From("EventType")], [QualifiedName.From("SourceNode")], [QualifiedName.From("SourceName")], [QualifiedName.From("Time")], [QualifiedName.From("ReceiveTime")], [QualifiedName.From("LocalTime")], [QualifiedName.From("Message")], [QualifiedName.From("Severity")], [QualifiedName.From("ConditionClassId")], [QualifiedName.From("ConditionClassName")], [QualifiedName.From("ConditionSubClassId")], [QualifiedName.From("ConditionSubClassName")], [QualifiedName.From("ConnectionId")], [QualifiedName.From("GroupId")], [QualifiedName.From("State")], [QualifiedName.From("Error")]];
        }
        /// <summary>
        /// Builds the subscription-side filter for this event type.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Passes the communication-failure type id and the optional registry to
            /// EventFilterFactory.Create and returns its filter unchanged. A null registry is
            /// forwarded as null.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ObjectTypeIds.PubSubCommunicationFailureEventType, registry);
            }
        }
    }
    /// <summary>
    /// Base status record: adds ConnectionId, GroupId and State at positions 13, 14 and 15 on top
    /// of the system event fields. It is the parent of the failure and transport-limit records.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record PubSubStatusEventTypeRecord : SystemEventTypeRecord, global::System.IEquatable<PubSubStatusEventTypeRecord>
    {
        /// <summary>
        /// A distinct contract keeps a plain status record unequal to a derived failure or
        /// transport-limit record, even when every shared property matches.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(PubSubStatusEventTypeRecord);
        public global::Opc.Ua.NodeId ConnectionId { get; init; }
        public global::Opc.Ua.NodeId GroupId { get; init; }
        /// <summary>
        /// Held as a Variant rather than a typed value, so whatever value shape arrives at position
        /// 15 is kept and compared through Variant's default equality.
        /// </summary>
        public global::Opc.Ua.Variant State { get; init; }
        /// <summary>
        /// Uses the same framing as the other records: type name, " { ", members, " }".
        /// PrintMembers here always returns true, so the space before the closing brace is always
        /// written.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("PubSubStatusEventTypeRecord");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Base members come first, then ConnectionId, GroupId and State in declaration order, each
        /// joined with ", ". Derived records rely on the true result to add their own comma.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("ConnectionId = ");
            builder.Append(this.ConnectionId.ToString());
            builder.Append(", GroupId = ");
            builder.Append(this.GroupId.ToString());
            builder.Append(", State = ");
            builder.Append(this.State.ToString());
            return true;
        }
        /// <summary>
        /// Chains three steps of h = h * -1521134295 + next, starting from the base hash: h1 =
        /// base*M + hash(ConnectionId), h2 = h1*M + hash(GroupId), result = h2*M + hash(State). A
        /// change in any one property therefore changes the input to every later step.
        /// </summary>
        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.GetHashCode(this.ConnectionId)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.GetHashCode(this.GroupId)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.Variant>.Default.GetHashCode(this.State);
        }
        /// <summary>
        /// Compares base members first, then ConnectionId, GroupId and State with the default
        /// comparers, and stops at the first mismatch. The base call returns false for null, so the
        /// later other! accesses are never reached with null.
        /// </summary>
        public virtual bool Equals(PubSubStatusEventTypeRecord? other)
        {
            return ((object)this == (object?)other) || (base.Equals((SystemEventTypeRecord?)other) && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.Equals(this.ConnectionId, other!.ConnectionId) && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.Equals(this.GroupId, other.GroupId) && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.Variant>.Default.Equals(this.State, other.State));
        }
        /// <summary>
        /// Copies the base part and then the three status properties, so a with-expression clone
        /// matches the source member for member before the changed properties are applied.
        /// </summary>
        protected PubSubStatusEventTypeRecord(PubSubStatusEventTypeRecord original) : base(original)
        {
            this.ConnectionId = original.ConnectionId;
            this.GroupId = original.GroupId;
            this.State = original.State;
        }
        public PubSubStatusEventTypeRecord()
        {
        }
        public static class Decoder
        {
            /// <summary>
            /// Uses the same null-or-empty guard as the other decoders. Otherwise positions 0 to 15
            /// fill the system event and status properties, and no position past 15 is read.
            /// </summary>
            public static global::Opc.Ua.PubSubStatusEventTypeRecord? Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return default;
                }
                return new global::Opc.Ua.PubSubStatusEventTypeRecord
                {
                    EventId = global::Opc.Ua.EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 3),
                    Time = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                    ConnectionId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 13),
                    GroupId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 14),
                    State = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 15)
                };
            }
            /// <summary>
            /// 16 entries naming positions 0 to 15 in Decode's order. The derived records repeat
            /// and extend this list rather than referencing it, so a change here must be copied
            /// into their lists too.
            /// </summary>
            public static readonly global::Opc.Ua.QualifiedName[][] StandardFields = [[QualifiedName.From("EventId")], [QualifiedName.From("EventType")], [QualifiedName.From("SourceNode")], [QualifiedName.From("SourceName")], [QualifiedName.From("Time")], [QualifiedName.From("ReceiveTime")], [QualifiedName.From("LocalTime")], [QualifiedName.From("Message")], [QualifiedName.From("Severity")], [QualifiedName.From("ConditionClassId")], [QualifiedName.From("ConditionClassName")], [QualifiedName.From("ConditionSubClassId")], [QualifiedName.From("ConditionSubClassName")], [QualifiedName.From("ConnectionId")], [QualifiedName.From("GroupId")], [QualifiedName.From("State")]];
        }
        public static class EventFilters
        {
            /// <summary>
            /// Forwards the status event type id and the optional registry to
            /// EventFilterFactory.Create.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ObjectTypeIds.PubSubStatusEventType, registry);
            }
        }
    }
    /// <summary>
    /// Transport-limit record: extends the status record with two optional unsigned counts, Actual
    /// at position 16 and Maximum at 17.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record PubSubTransportLimitsExceedEventTypeRecord : PubSubStatusEventTypeRecord, global::System.IEquatable<PubSubTransportLimitsExceedEventTypeRecord>
    {
        protected override global::System.Type EqualityContract => typeof(PubSubTransportLimitsExceedEventTypeRecord);
        /// <summary>
        /// Nullable, so the record can hold "no value" apart from 0. Null and 0 stay distinct for
        /// equality.
        /// </summary>
        public global::System.Nullable<uint> Actual { get; init; }
        public global::System.Nullable<uint> Maximum { get; init; }
        public override string ToString()
        {
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("PubSubTransportLimitsExceedEventTypeRecord");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Appends Actual and Maximum after the base members and always returns true, so ToString
        /// adds the trailing space.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            // A null Nullable<uint> prints as an empty string. With Actual = 5 and Maximum null,
            // the tail reads "..., Actual = 5, Maximum =  }" with two spaces before the brace.
            builder.Append("Actual = ");
            builder.Append(this.Actual.ToString());
            builder.Append(", Maximum = ");
            builder.Append(this.Maximum.ToString());
            return true;
        }
        /// <summary>
        /// Adds two fold steps after the base hash: (base*M + hash(Actual))*M + hash(Maximum). The
        /// default comparer hashes a null Nullable&lt;uint&gt; to 0, the same as a count of 0, so
        /// null and zero feed the same number into the hash while Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::System.Nullable<uint>>.Default.GetHashCode(this.Actual)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::System.Nullable<uint>>.Default.GetHashCode(this.Maximum);
        }
        /// <summary>
        /// The base status check runs first. Actual and Maximum are then compared as nullables, so
        /// null equals only null and 0 equals only 0.
        /// </summary>
        public virtual bool Equals(PubSubTransportLimitsExceedEventTypeRecord? other)
        {
            return ((object)this == (object?)other) || (base.Equals((PubSubStatusEventTypeRecord?)other) && global::System.Collections.Generic.EqualityComparer<global::System.Nullable<uint>>.Default.Equals(this.Actual, other!.Actual) && global::System.Collections.Generic.EqualityComparer<global::System.Nullable<uint>>.Default.Equals(this.Maximum, other.Maximum));
        }
        /// <summary>
        /// Copies the base part first, then both counts, so a clone keeps null counts as null.
        /// </summary>
        protected PubSubTransportLimitsExceedEventTypeRecord(PubSubTransportLimitsExceedEventTypeRecord original) : base(original)
        {
            this.Actual = original.Actual;
            this.Maximum = original.Maximum;
        }
        public PubSubTransportLimitsExceedEventTypeRecord()
        {
        }
        public static class Decoder
        {
            /// <summary>
            /// Reads positions 0 to 17, the longest field list here. A list of 18 values in
            /// StandardFields order fills every property.
            /// </summary>
            public static global::Opc.Ua.PubSubTransportLimitsExceedEventTypeRecord? Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return default;
                }
                return new global::Opc.Ua.PubSubTransportLimitsExceedEventTypeRecord
                {
                    EventId = global::Opc.Ua.EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 3),
                    Time = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                    ConnectionId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 13),
                    GroupId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 14),
                    State = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 15),
                    Actual = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt32(fields, 16),
                    Maximum = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt32(fields, 17)
                };
            }
            /// <summary>
            /// 18 entries for positions 0 to 17. Actual and Maximum follow the status fields,
            /// matching their indices 16 and 17 in Decode.
            /// </summary>
            public static readonly global::Opc.Ua.QualifiedName[][] StandardFields = [[QualifiedName.From("EventId")], [QualifiedName.From("EventType")], [QualifiedName.From("SourceNode")], [QualifiedName.From("SourceName")], [QualifiedName.From("Time")], [QualifiedName.From("ReceiveTime")], [QualifiedName.From("LocalTime")], [QualifiedName.From("Message")], [QualifiedName.From("Severity")], [QualifiedName.From("ConditionClassId")], [QualifiedName.From("ConditionClassName")], [QualifiedName.From("ConditionSubClassId")], [QualifiedName.From("ConditionSubClassName")], [QualifiedName.From("ConnectionId")], [QualifiedName.From("GroupId")], [QualifiedName.From("State")], [QualifiedName.From("Actual")], [QualifiedName.From("Maximum")]];
        }
        public static class EventFilters
        {
            /// <summary>
            /// Forwards the transport-limit event type id and the optional registry to
            /// EventFilterFactory.Create.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ObjectTypeIds.PubSubTransportLimitsExceedEventType, registry);
            }
        }
    }
    /// <summary>
    /// Refresh-end record that adds no properties. It differs from the system event record and from
    /// the refresh-required record only by type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record RefreshEndEventTypeRecord : SystemEventTypeRecord, global::System.IEquatable<RefreshEndEventTypeRecord>
    {
        /// <summary>
        /// The two refresh records carry identical members, so this contract is the only thing that
        /// makes a refresh-end record unequal to a refresh-required one with the same values.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(RefreshEndEventTypeRecord);
        /// <summary>
        /// With no members of its own, the text is the type name around whatever the base prints.
        /// If the base printed nothing, the result is "RefreshEndEventTypeRecord { }".
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("RefreshEndEventTypeRecord");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Returns the base result unchanged, so ToString adds the trailing space only when the
        /// base wrote members.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Equals the base hash, so a refresh-end record and a refresh-required record with the
        /// same values share a hash, while Equals keeps them apart through the contract.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Only the base comparison is needed because no members are added. The contract check
        /// inside it rejects records of other types.
        /// </summary>
        public virtual bool Equals(RefreshEndEventTypeRecord? other)
        {
            return ((object)this == (object?)other) || base.Equals((SystemEventTypeRecord?)other);
        }
        /// <summary>
        /// Has nothing of its own to copy; the base constructor copies all system event properties.
        /// </summary>
        protected RefreshEndEventTypeRecord(RefreshEndEventTypeRecord original) : base(original)
        {
        }
        public RefreshEndEventTypeRecord()
        {
        }
        public static class Decoder
        {
            /// <summary>
            /// Reads only positions 0 to 12. Any values past index 12 in the list are ignored.
            /// </summary>
            public static global::Opc.Ua.RefreshEndEventTypeRecord? Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return default;
                }
                return new global::Opc.Ua.RefreshEndEventTypeRecord
                {
                    EventId = global::Opc.Ua.EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 3),
                    Time = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray(fields, 12)
                };
            }
            /// <summary>
            /// 13 entries for positions 0 to 12, identical to the refresh-required list.
            /// </summary>
            public static readonly global::Opc.Ua.QualifiedName[][] StandardFields = [[QualifiedName.From("EventId")], [QualifiedName.From("EventType")], [QualifiedName.From("SourceNode")], [QualifiedName.From("SourceName")], [QualifiedName.From("Time")], [QualifiedName.From("ReceiveTime")], [QualifiedName.From("LocalTime")], [QualifiedName.From("Message")], [QualifiedName.From("Severity")], [QualifiedName.From("ConditionClassId")], [QualifiedName.From("ConditionClassName")], [QualifiedName.From("ConditionSubClassId")], [QualifiedName.From("ConditionSubClassName")]];
        }
        public static class EventFilters
        {
            /// <summary>
            /// Forwards the refresh-end type id and the optional registry to
            /// EventFilterFactory.Create. That id is the only input that differs from the
            /// refresh-required filter.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ObjectTypeIds.RefreshEndEventType, registry);
            }
        }
    }
    /// <summary>
    /// Refresh-required record, shaped exactly like the refresh-end record: it adds no properties
    /// and decodes the same 13 positions. The two are told apart only by type and by the type id
    /// their filters use.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record RefreshRequiredEventTypeRecord : SystemEventTypeRecord, global::System.IEquatable<RefreshRequiredEventTypeRecord>
    {
        /// <summary>
        /// Keeps this record unequal to a refresh-end record holding the same values.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(RefreshRequiredEventTypeRecord);
        public override string ToString()
        {
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("RefreshRequiredEventTypeRecord");
            stringBuilder.Append(" { ");
            // Adds the separator space only if the base printed members. Otherwise the text is
            // "RefreshRequiredEventTypeRecord { }".
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        public override int GetHashCode()
        {
            // Equals the base hash because no members are added. Equality is still narrowed by the
            // contract check inside Equals.
            return base.GetHashCode();
        }
        public virtual bool Equals(RefreshRequiredEventTypeRecord? other)
        {
            // Reference identity short-circuits. Otherwise the base comparison decides, including
            // the type contract check.
            return ((object)this == (object?)other) || base.Equals((SystemEventTypeRecord?)other);
        }
        protected RefreshRequiredEventTypeRecord(RefreshRequiredEventTypeRecord original) : base(original)
        {
        }
        public RefreshRequiredEventTypeRecord()
        {
        }
        public static class Decoder
        {
            /// <summary>
            /// Returns null for a null or empty list. Otherwise it reads positions 0 to 12 and
            /// ignores anything beyond them.
            /// </summary>
            public static global::Opc.Ua.RefreshRequiredEventTypeRecord? Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return default;
                }
                return new global::Opc.Ua.RefreshRequiredEventTypeRecord
                {
                    EventId = global::Opc.Ua.EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 3),
                    Time = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray(fields, 12)
                };
            }
            /// <summary>
            /// 13 entries naming positions 0 to 12 in the same order Decode reads them.
            /// </summary>
            public static readonly global::Opc.Ua.QualifiedName[][] StandardFields = [[QualifiedName.From("EventId")], [QualifiedName.From("EventType")], [QualifiedName.From("SourceNode")], [QualifiedName.From("SourceName")], [QualifiedName.From("Time")], [QualifiedName.From("ReceiveTime")], [QualifiedName.From("LocalTime")], [QualifiedName.From("Message")], [QualifiedName.From("Severity")], [QualifiedName.From("ConditionClassId")], [QualifiedName.From("ConditionClassName")], [QualifiedName.From("ConditionSubClassId")], [QualifiedName.From("ConditionSubClassName")]];
        }
        public static class EventFilters
        {
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
            {
                // Forwards the refresh-required type id and the optional registry to
                // EventFilterFactory.Create and returns its filter as is.
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ObjectTypeIds.RefreshRequiredEventType, registry);
            }
        }
    }
}
