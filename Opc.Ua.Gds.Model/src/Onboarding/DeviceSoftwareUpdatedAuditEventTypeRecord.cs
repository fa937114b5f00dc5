/*
 * Decodes software-update audit events into a typed record that adds SoftwareRevision to the
 * registration audit fields, and builds a filter for that type. The select clause from
 * GetStandardFields and the reads in Decode share one order. Indices 0 to 19 match the base
 * registration record, and SoftwareRevision is at index 20. Both ProductInstanceUri and
 * SoftwareRevision take their namespace index from the table given, so the clause matches the
 * server only when that table is the session's.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace Opc.Ua.Onboarding
{
    public record DeviceSoftwareUpdatedAuditEventTypeRecord : DeviceRegistrationAuditEventTypeRecord
    {
        public string? SoftwareRevision { get; init; }

        public static class Decoder
        {
            /// <summary>
            /// Each call resolves the onboarding namespace twice, once for each of rows 19 and 20,
            /// and returns a new array. Appending a field means adding a row here and a read at the
            /// same index in Decode.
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
                [new QualifiedName("SoftwareRevision", GetNamespaceIndex(namespaceUris, "http://opcfoundation.org/UA/Onboarding/"))],
            ];
            }

            /// <summary>
            /// Built once when the type is initialised, with a null table, so rows 19 and 20 both
            /// end up in namespace 0.
            /// </summary>
            [Obsolete("The browse names of a companion model are not in namespace 0, so a select clause built from this table does not match them (OPC 10000-4 7.7.4.5). Use GetStandardFields(NamespaceTable) with the session namespace table.")]
            public static readonly QualifiedName[][] StandardFields = GetStandardFields(null!);

            /// <summary>
            /// A null table gives 0, and an index above 0 gives that index. Anything else,
            /// including a URI the table does not hold, gives ushort.MaxValue, so the row is not
            /// requested in namespace 0.
            /// </summary>
            private static ushort GetNamespaceIndex(NamespaceTable? namespaceUris, string namespaceUri)
            {
                if (namespaceUris == null) return 0;
                int index = namespaceUris.GetIndex(namespaceUri);
                return index > 0 ? (ushort)index : ushort.MaxValue;
            }

            /// <summary>
            /// Returns null when there are no fields. SoftwareRevision is read as a string from
            /// index 20, the last position, so for a list that stops at index 19 the result depends
            /// on the GetString helper.
            /// </summary>
            public static DeviceSoftwareUpdatedAuditEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0) return null;
                return new DeviceSoftwareUpdatedAuditEventTypeRecord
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
                    SoftwareRevision = EventRecordFieldReaders.GetString(fields, 20),
                    };
            }
        }

        public static class EventFilters
        {
            /// <summary>
            /// Builds the filter for the DeviceSoftwareUpdatedAuditEventType id as resolved in the
            /// given table, passing the optional registry to the factory.
            /// </summary>
            public static EventFilter Build(NamespaceTable namespaceUris, EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(ExpandedNodeId.ToNodeId(Opc.Ua.Onboarding.ObjectTypeIds.DeviceSoftwareUpdatedAuditEventType, namespaceUris, false), registry);
        }
    }
}
