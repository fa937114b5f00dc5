/*
 * Decodes the common registration audit event fields into a typed record and builds the filter for
 * that type. The derived device-identity and software-update records repeat these twenty rows and
 * indices 0 to 19 unchanged, then append their own rows. A change here must therefore be copied
 * into each of them. GetStandardFields and Decode share one ordering: row i of the select clause
 * is the value read from index i. ProductInstanceUri is the only field whose browse name depends
 * on the namespace table, and it is kept as a raw Variant rather than converted.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace Opc.Ua.Onboarding
{
    public record DeviceRegistrationAuditEventTypeRecord : BaseEventTypeRecord
    {
        public DateTime? ActionTimeStamp { get; init; }
        public bool? Status { get; init; }
        public string? ServerId { get; init; }
        public string? ClientAuditEntryId { get; init; }
        public string? ClientUserId { get; init; }
        public string? ClientApplicationUri { get; init; }
        public Variant ProductInstanceUri { get; init; }

        public static class Decoder
        {
            /// <summary>
            /// Returns a new array on each call. Rows 13 to 18 hold the audit fields that follow
            /// the thirteen base event rows. ProductInstanceUri, at row 19, takes the onboarding
            /// namespace index from the given table.
            /// </summary>
            public static QualifiedName[][] GetStandardFields(NamespaceTable namespaceUris)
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
                [new QualifiedName("ProductInstanceUri", GetNamespaceIndex(namespaceUris, "http://opcfoundation.org/UA/Onboarding/"))],
            ];
            }

            /// <summary>
            /// Initialised once with a null table, which resolves row 19 to namespace index 0.
            /// </summary>
            [Obsolete("The browse names of a companion model are not in namespace 0, so a select clause built from this table does not match them (OPC 10000-4 7.7.4.5). Use GetStandardFields(NamespaceTable) with the session namespace table.")]
            public static readonly QualifiedName[][] StandardFields = GetStandardFields(null!);

            /// <summary>
            /// A null table yields 0. A table that lacks the URI, or maps it to index 0, yields
            /// ushort.MaxValue. Otherwise the looked-up index is cast and used. With the URI
            /// registered at index 2, the path becomes (2, ProductInstanceUri).
            /// </summary>
            private static ushort GetNamespaceIndex(NamespaceTable? namespaceUris, string namespaceUri)
            {
                if (namespaceUris == null) return 0;
                int index = namespaceUris.GetIndex(namespaceUri);
                return index > 0 ? (ushort)index : ushort.MaxValue;
            }

            /// <summary>
            /// Null or empty input gives null rather than an empty record. Indices must line up
            /// with GetStandardFields, and each index is read with the reader that matches its
            /// property type; for example, index 14 is read as a nullable bool.
            /// </summary>
            public static DeviceRegistrationAuditEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0) return null;
                return new DeviceRegistrationAuditEventTypeRecord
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
                    ProductInstanceUri = EventRecordFieldReaders.GetVariant(fields, 19),
                    };
            }
        }

        public static class EventFilters
        {
            /// <summary>
            /// Resolves the DeviceRegistrationAuditEventType id against the given table before
            /// building the filter, so the table should be the session's for the index to match the
            /// server.
            /// </summary>
            public static EventFilter Build(NamespaceTable namespaceUris, EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(ExpandedNodeId.ToNodeId(Opc.Ua.Onboarding.ObjectTypeIds.DeviceRegistrationAuditEventType, namespaceUris, false), registry);
        }
    }
}
