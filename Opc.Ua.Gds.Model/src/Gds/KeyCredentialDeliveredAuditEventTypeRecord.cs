/*
 * Holds a key-credential-delivered audit event as an immutable record and builds one from the
 * field list a server returns. The record declares no fields of its own, so equality, hashing and
 * printing defer to KeyCredentialAuditEventTypeRecord and differ only by runtime type. The nested
 * Decoder pairs a 24-row select-path table with a Decode method that reads those same 24
 * positions. EventFilters builds the filter that selects this event type.
 */
namespace Opc.Ua.Gds;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public record KeyCredentialDeliveredAuditEventTypeRecord : KeyCredentialAuditEventTypeRecord
{
    /// <summary>
    /// Returning this type instead of the base's makes record equality treat it as distinct, so a
    /// delivered event never equals a requested or revoked one with identical field values.
    /// </summary>
    protected override global::System.Type EqualityContract => typeof(KeyCredentialDeliveredAuditEventTypeRecord);
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("KeyCredentialDeliveredAuditEventTypeRecord");
        sb.Append(" { ");
        // The space is added only when the base printed at least one member, giving
        // "KeyCredentialDeliveredAuditEventTypeRecord { A = 1 }" or, with nothing printed,
        // "KeyCredentialDeliveredAuditEventTypeRecord { }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        // Hashing only inherited fields stays consistent with Equals, which adds no comparison of
        // its own.
        return base.GetHashCode();
    }

    public virtual bool Equals(KeyCredentialDeliveredAuditEventTypeRecord? other)
    {
        // The same instance returns true at once; otherwise the base comparison decides.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// Used by with-expressions; the base copies every field because this type declares none.
    /// </summary>
    protected KeyCredentialDeliveredAuditEventTypeRecord(KeyCredentialDeliveredAuditEventTypeRecord original)
        : base(original)
    {
    }

    public KeyCredentialDeliveredAuditEventTypeRecord()
    {
    }

    public static class Decoder
    {
        /// <summary>
        /// Returns one single-step browse path per field, and row order is the contract Decode
        /// relies on: row 0 is EventId, row 23 is ResourceUri. Each call builds new arrays.
        /// </summary>
        public static QualifiedName[][] GetStandardFields(
            NamespaceTable? namespaceUris)
        {
            return [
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
                [QualifiedName.From("ActionTimeStamp")],
                [QualifiedName.From("Status")],
                [QualifiedName.From("ServerId")],
                [QualifiedName.From("ClientAuditEntryId")],
                [QualifiedName.From("ClientUserId")],
                [QualifiedName.From("ClientApplicationUri")],
                [QualifiedName.From("MethodId")],
                [QualifiedName.From("StatusCodeId")],
                [QualifiedName.From("InputArguments")],
                [QualifiedName.From("OutputArguments")],
                [QualifiedName.From("ResourceUri")],
            ];
        }

        [global::System.Obsolete("The browse names of a companion model are not in namespace 0, so a select clause built from this table does not match them (OPC 10000-4 7.7.4.5). Use GetStandardFields(NamespaceTable) with the session namespace table.")]
        public static readonly QualifiedName[][] StandardFields = GetStandardFields(null);

        /// <summary>
        /// A null table gives 0; a found index such as 3 is returned as 3; a result of zero or
        /// below gives ushort.MaxValue.
        /// </summary>
        private static ushort GetNamespaceIndex(
            NamespaceTable? namespaceUris,
            string namespaceUri)
        {
            if (namespaceUris is null)
            {
                return 0;
            }
            int index = namespaceUris.GetIndex(namespaceUri);
            return index <= 0 ? ushort.MaxValue : (ushort)index;
        }

        /// <summary>
        /// Decode an event from the event field list.
        /// </summary>
        /// <param name="fields">Event fields, in the order declared by the standard fields of this type.</param>
        public static KeyCredentialDeliveredAuditEventTypeRecord? Decode(
            global::System.Collections.Generic.IReadOnlyList<Variant> fields)
        {
            // A null or empty list yields null rather than a record with every field unset.
            if (fields == null || fields.Count == 0)
            {
                return null;
            }

            // Position i must match row i of GetStandardFields; moving a path there without the
            // same change here shifts later values into the wrong properties. LocalTime stays a
            // raw Variant.
            var result = new KeyCredentialDeliveredAuditEventTypeRecord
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
                MethodId = EventRecordFieldReaders.GetNodeId(fields, 19),
                StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 20),
                InputArguments = EventRecordFieldReaders.GetVariantArray(fields, 21),
                OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22),
                ResourceUri = EventRecordFieldReaders.GetString(fields, 23),
            };
            return result;
        }
    }

    public static class EventFilters
    {
        /// <summary>
        /// Build an event filter that will return instances of this event type.
        /// </summary>
        public static EventFilter Build(
            NamespaceTable namespaceUris,
            EventRecordDecoderRegistry? registry = null)
        {
            // The caller's namespace table turns the type's ExpandedNodeId into a NodeId, so it
            // must be the session's table for the index to match the server; the registry is
            // passed through unchanged.
            return EventFilterFactory.Create(
                ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialDeliveredAuditEventType, namespaceUris, useFallback: false),
                registry);
        }
    }
}
