/*
 * Decodes one event notification into a typed record and builds the event filter that asks the
 * server for it. Decoder holds an ordered table of 23 single-name field paths, and Decode reads a
 * value list by position in that same order into the inherited properties. EventFilters.Build maps
 * the event type id to a NodeId through a session namespace table and hands it to
 * EventFilterFactory.Create. Because the record adds no members, its equality, hash, printing and
 * copy members all defer to the base record.
 */
namespace Opc.Ua.Gds;
#nullable enable

/// <summary>
/// No properties are declared here; every value Decode assigns, EventId through OutputArguments,
/// belongs to AuditUpdateMethodEventTypeRecord, so only the type identity distinguishes this
/// record.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public record AccessTokenRequestedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord
{
    /// <summary>
    /// GetStandardFields and Decode are bound by position: row i of the field table is the value
    /// read at index i.
    /// </summary>
    public static class Decoder
    {
        /// <summary>
        /// Each row is a one-element path naming a property directly on the event type; there are
        /// 23 rows, indexes 0 to 22.
        /// </summary>
        public static global::Opc.Ua.QualifiedName[][] GetStandardFields(global::Opc.Ua.NamespaceTable? namespaceUris)
        {
            // Moving, adding or removing a row shifts the indexes that follow it, so Decode must
            // change alongside it or values are assigned to the wrong properties.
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
            Opc.Ua.Gds.AccessTokenRequestedAuditEventTypeRecord.Decoder.GetStandardFields(null);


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
        /// The fields list is expected in GetStandardFields order, holding the values of one event
        /// as returned for a select clause built from it.
        /// </summary>
        public static Opc.Ua.Gds.AccessTokenRequestedAuditEventTypeRecord? Decode(
            global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant>? fields)
        {
            // Null or empty input gives null instead of a record with nothing set.
            if (fields == null || fields.Count == 0)
            {
                return null;
            }

            // Every reader matches its slot's declared type; for example index 4 becomes Time
            // through GetNullableDateTime, and index 20 becomes StatusCodeId through
            // GetStatusCode.
            return new Opc.Ua.Gds.AccessTokenRequestedAuditEventTypeRecord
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
    /// Builds the EventFilter selecting notifications of this event type.
    /// </summary>
    public static class EventFilters
    {
        public static global::Opc.Ua.EventFilter Build(
            global::Opc.Ua.NamespaceTable namespaceUris,
            global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
        {
            // The type id is an ExpandedNodeId bound to a namespace URI, so it is converted to a
            // NodeId using the index that URI has in the given session table; any registry passed
            // in goes to EventFilterFactory.Create unchanged.
            return global::Opc.Ua.EventFilterFactory.Create(
                global::Opc.Ua.ExpandedNodeId.ToNodeId(
                    global::Opc.Ua.Gds.ObjectTypeIds.AccessTokenRequestedAuditEventType,
                    namespaceUris,
                    false),
                registry);
        }
    }
    /// <summary>
    /// Record equality checks EqualityContract, so returning this exact type keeps an instance from
    /// equaling a base-typed record with identical inherited values.
    /// </summary>
    protected override global::System.Type EqualityContract
    {
        get
        {
            return typeof(AccessTokenRequestedAuditEventTypeRecord);
        }
    }

    /// <summary>
    /// Uses the record print format: with members, "AccessTokenRequestedAuditEventTypeRecord {
    /// EventId = ... }"; when PrintMembers returns false, "AccessTokenRequestedAuditEventTypeRecord
    /// { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append(nameof(AccessTokenRequestedAuditEventTypeRecord));
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Nothing of its own to print, so the output is made only from inherited properties.
    /// </summary>
    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Hashing uses the base alone, consistent with Equals since no fields are added here.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The same instance is equal at once; otherwise the base comparison decides, EqualityContract
    /// included.
    /// </summary>
    public virtual bool Equals(AccessTokenRequestedAuditEventTypeRecord? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor behind with-expressions; the base copies all inherited state and nothing
    /// else exists to copy.
    /// </summary>
    protected AccessTokenRequestedAuditEventTypeRecord(
        AccessTokenRequestedAuditEventTypeRecord original)
        : base(original)
    {
    }

    /// <summary>
    /// Parameterless constructor that lets Decode set properties with an object initializer.
    /// </summary>
    public AccessTokenRequestedAuditEventTypeRecord()
    {
    }
}
