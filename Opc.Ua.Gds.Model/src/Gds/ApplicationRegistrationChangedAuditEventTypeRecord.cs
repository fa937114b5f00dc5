/*
 * Decodes one event notification into a typed record and builds the event filter that requests it
 * from a server. Decoder keeps an ordered table of 23 field browse paths, and Decode reads a value
 * list by position in that same order into properties inherited from the base record.
 * EventFilters.Build resolves the event type id through a session namespace table and passes the
 * result to EventFilterFactory.Create. The record has no members of its own, so equality, hashing,
 * printing and copying all defer to the base record.
 */
namespace Opc.Ua.Gds;
#nullable enable

/// <summary>
/// The record declares no properties; EventId through OutputArguments, which Decode assigns, all
/// come from AuditUpdateMethodEventTypeRecord, and the type itself is the only difference from the
/// base.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public record ApplicationRegistrationChangedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord
{
    /// <summary>
    /// The field table and Decode must agree by position: row i of GetStandardFields is the value
    /// Decode reads at index i.
    /// </summary>
    public static class Decoder
    {
        /// <summary>
        /// Each row is a single-name path for a property directly on the event type; the 23 rows
        /// cover indexes 0 to 22.
        /// </summary>
        public static global::Opc.Ua.QualifiedName[][] GetStandardFields(global::Opc.Ua.NamespaceTable? namespaceUris)
        {
            // Any change to the order or number of rows shifts the later indexes, so Decode has to
            // change with it or values go to the wrong properties.
            return new global::Opc.Ua.QualifiedName[][]
            {
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("EventId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("EventType") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("SourceNode") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("SourceName") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Time") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ReceiveTime") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("LocalTime") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Message") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Severity") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionClassId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionClassName") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionSubClassId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionSubClassName") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ActionTimeStamp") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Status") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ServerId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ClientAuditEntryId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ClientUserId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ClientApplicationUri") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("MethodId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("StatusCodeId") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("InputArguments") },
                new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("OutputArguments") }
            };
        }

        /// <summary>
        /// The browse names of a companion model are not in namespace 0, so a select
        /// clause built from this table does not match them (OPC 10000-4 7.7.4.5).
        /// Use <see cref="GetStandardFields"/> with the session namespace table.
        /// </summary>
        [global::System.Obsolete(
            "The browse names of a companion model are not in namespace 0, so a " +
            "select clause built from this table does not match them (OPC 10000-4 7.7.4.5). " +
            "Use GetStandardFields(NamespaceTable) with the session namespace table.")]
        public static readonly global::Opc.Ua.QualifiedName[][] StandardFields =
            Opc.Ua.Gds.ApplicationRegistrationChangedAuditEventTypeRecord.Decoder.GetStandardFields(null);


        private static ushort GetNamespaceIndex(
            global::Opc.Ua.NamespaceTable? namespaceUris,
            string namespaceUri)
        {
            if (namespaceUris == null)
            {
                return 0;
            }

            int index = namespaceUris.GetIndex(namespaceUri);
            if (index <= 0)
            {
                return ushort.MaxValue;
            }

            return (ushort)index;
        }

        /// <summary>
        /// The fields list is expected in GetStandardFields order, carrying one event's values as
        /// returned for a select clause built from that table.
        /// </summary>
        public static Opc.Ua.Gds.ApplicationRegistrationChangedAuditEventTypeRecord? Decode(
            global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant>? fields)
        {
            // Null or empty input yields null rather than a record whose properties are all unset.
            if (fields == null || fields.Count == 0)
            {
                return null;
            }

            // Each reader fits its slot's declared type; for example index 11 becomes
            // ConditionSubClassId through GetNodeIdArray and index 14 becomes Status through
            // GetNullableBool.
            return new Opc.Ua.Gds.ApplicationRegistrationChangedAuditEventTypeRecord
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
                ActionTimeStamp = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 13),
                Status = global::Opc.Ua.EventRecordFieldReaders.GetNullableBool(fields, 14),
                ServerId = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 15),
                ClientAuditEntryId = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 16),
                ClientUserId = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 17),
                ClientApplicationUri = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 18),
                MethodId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 19),
                StatusCodeId = global::Opc.Ua.EventRecordFieldReaders.GetStatusCode(fields, 20),
                InputArguments = global::Opc.Ua.EventRecordFieldReaders.GetVariantArray(fields, 21),
                OutputArguments = global::Opc.Ua.EventRecordFieldReaders.GetVariantArray(fields, 22),
            };
        }
    }

    /// <summary>
    /// Builds the EventFilter that selects notifications of this event type.
    /// </summary>
    public static class EventFilters
    {
        public static global::Opc.Ua.EventFilter Build(
            global::Opc.Ua.NamespaceTable namespaceUris,
            global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
        {
            // The type id is an ExpandedNodeId carrying a namespace URI, so it becomes a NodeId
            // using that URI's index in the given session table; a supplied registry is forwarded
            // to EventFilterFactory.Create unchanged.
            return global::Opc.Ua.EventFilterFactory.Create(
                global::Opc.Ua.ExpandedNodeId.ToNodeId(
                    global::Opc.Ua.Gds.ObjectTypeIds.ApplicationRegistrationChangedAuditEventType,
                    namespaceUris,
                    false),
                registry);
        }
    }
    /// <summary>
    /// Record equality compares EqualityContract, so returning this exact type stops an instance
    /// from equaling a base-typed record with the same inherited values.
    /// </summary>
    protected override global::System.Type EqualityContract
    {
        get
        {
            return typeof(ApplicationRegistrationChangedAuditEventTypeRecord);
        }
    }

    /// <summary>
    /// Keeps the record print format: with members,
    /// "ApplicationRegistrationChangedAuditEventTypeRecord { EventId = ... }"; when PrintMembers
    /// returns false, "ApplicationRegistrationChangedAuditEventTypeRecord { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append(nameof(ApplicationRegistrationChangedAuditEventTypeRecord));
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// There are no members of its own to print, so all output comes from the inherited properties.
    /// </summary>
    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// The hash is the base hash alone, matching Equals because this type adds no fields.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// A reference to the same instance is equal immediately; otherwise the base comparison
    /// decides, including the EqualityContract check.
    /// </summary>
    public virtual bool Equals(ApplicationRegistrationChangedAuditEventTypeRecord? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by with-expressions; the base copies all inherited state, and there is
    /// nothing else to copy.
    /// </summary>
    protected ApplicationRegistrationChangedAuditEventTypeRecord(
        ApplicationRegistrationChangedAuditEventTypeRecord original)
        : base(original)
    {
    }

    /// <summary>
    /// Parameterless constructor so Decode can fill the properties through an object initializer.
    /// </summary>
    public ApplicationRegistrationChangedAuditEventTypeRecord()
    {
    }
}
