/*
 * Turns an event notification's field list into a typed record for this audit event type, and
 * builds the matching filter. GetStandardFields yields the select clause as one single-element
 * browse path per field. Decode reads the returned values back by the same positions, so row i of
 * the clause fills the property read from index i. The record inherits twenty fields from the
 * registration audit record and appends five strings at indices 20 to 24. The namespace table
 * passed in should be the session's, because the ProductInstanceUri path takes its namespace index
 * from that table at call time.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace Opc.Ua.Onboarding
{
    public record DeviceIdentityAcceptedAuditEventTypeRecord : DeviceRegistrationAuditEventTypeRecord
    {
        public string? ApplicationUri { get; init; }
        public string? NodeId { get; init; }
        public string? InitialAddress { get; init; }
        public string? PreferredInterfaces { get; init; }
        public string? OnboardingState { get; init; }

        public static class Decoder
        {
            /// <summary>
            /// Builds a new array on every call. Rows 0 to 18 and 20 to 24 use QualifiedName.From;
            /// only row 19, ProductInstanceUri, is tied to the onboarding namespace. Reordering or
            /// inserting a row shifts every later index, and the same change must be made in
            /// Decode.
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
                [QualifiedName.From("ApplicationUri")],
                [QualifiedName.From("NodeId")],
                [QualifiedName.From("InitialAddress")],
                [QualifiedName.From("PreferredInterfaces")],
                [QualifiedName.From("OnboardingState")],
            ];
            }

            /// <summary>
            /// Computed once when the type is initialised, with a null table, so GetNamespaceIndex
            /// returns 0 and ProductInstanceUri is requested in namespace 0.
            /// </summary>
            [Obsolete("The browse names of a companion model are not in namespace 0, so a select clause built from this table does not match them (OPC 10000-4 7.7.4.5). Use GetStandardFields(NamespaceTable) with the session namespace table.")]
            public static readonly QualifiedName[][] StandardFields = GetStandardFields(null!);

            /// <summary>
            /// Maps the namespace URI to a browse-name index. A null table gives 0, and an index
            /// above 0 is used as is. Any other result, such as a URI absent from the table, gives
            /// ushort.MaxValue rather than 0. Example: a URI at position 3 yields 3, and an absent
            /// URI yields 65535.
            /// </summary>
            private static ushort GetNamespaceIndex(NamespaceTable? namespaceUris, string namespaceUri)
            {
                if (namespaceUris == null) return 0;
                int index = namespaceUris.GetIndex(namespaceUri);
                return index > 0 ? (ushort)index : ushort.MaxValue;
            }

            /// <summary>
            /// Returns null for a null or empty list; otherwise it fills each property from its
            /// position, so the list is expected in GetStandardFields order. Only a count of zero
            /// is checked here, so a shorter list is handled however the EventRecordFieldReaders
            /// helpers handle an index beyond the end.
            /// </summary>
            public static DeviceIdentityAcceptedAuditEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0) return null;
                return new DeviceIdentityAcceptedAuditEventTypeRecord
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
                    ApplicationUri = EventRecordFieldReaders.GetString(fields, 20),
                    NodeId = EventRecordFieldReaders.GetString(fields, 21),
                    InitialAddress = EventRecordFieldReaders.GetString(fields, 22),
                    PreferredInterfaces = EventRecordFieldReaders.GetString(fields, 23),
                    OnboardingState = EventRecordFieldReaders.GetString(fields, 24),
                    };
            }
        }

        public static class EventFilters
        {
            /// <summary>
            /// Converts the event type's expanded id to a NodeId through the given table and passes
            /// it, with the optional registry, to EventFilterFactory, which builds the filter.
            /// </summary>
            public static EventFilter Build(NamespaceTable namespaceUris, EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(ExpandedNodeId.ToNodeId(Opc.Ua.Onboarding.ObjectTypeIds.DeviceIdentityAcceptedAuditEventType, namespaceUris, false), registry);
        }
    }
}
