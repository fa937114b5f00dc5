/*
 * Turns the positional field list of one session-activation audit notification into an immutable
 * AuditActivateSessionEventTypeRecord, and supplies the matching browse paths and a filter
 * builder. Decoder.Decode reads each property from a fixed index. Decoder.StandardFields holds 25
 * single-element paths in the same order, with no empty path. EventFilters.Build passes this
 * type's NodeId and an optional registry to EventFilterFactory. The four properties declared here
 * follow the 21 inherited from AuditSessionEventTypeRecord and the records above it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// Record containing event fields for ObjectTypes/AuditActivateSessionEventType (ns=0;i=2078).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditActivateSessionEventTypeRecord : AuditSessionEventTypeRecord, IEquatable<AuditActivateSessionEventTypeRecord>
    {
        /// <summary>
        /// ClientSoftwareCertificates.
        /// </summary>
        public Variant[] ClientSoftwareCertificates { get; init; }

        /// <summary>
        /// UserIdentityToken.
        /// </summary>
        public Variant UserIdentityToken { get; init; }

        /// <summary>
        /// SecureChannelId.
        /// </summary>
        public string SecureChannelId { get; init; }

        /// <summary>
        /// CurrentRoleIds.
        /// </summary>
        public NodeId[] CurrentRoleIds { get; init; }

        /// <summary>
        /// Decoder for AuditActivateSessionEventTypeRecord.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes the event fields.
            /// </summary>
            public static AuditActivateSessionEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                // Null or an empty list yields null rather than a record, so a caller must test
                // the result. Any non-empty list passes, even one with fewer than 25 entries.
                // Reading past its end is left to EventRecordFieldReaders, because Decode does no
                // further length check.
                if (fields == null || fields.Count == 0) return null;
                // Positions 0 to 20 fill inherited properties and 21 to 24 fill the ones declared
                // here, each in step with the same position in StandardFields. For example,
                // position 23, selected by SecureChannelId, goes through GetString into the string
                // property SecureChannelId. Array properties use the array readers:
                // GetVariantArray for ClientSoftwareCertificates at 21 and GetNodeIdArray for
                // CurrentRoleIds at 24. UserIdentityToken at 22 stays a raw Variant. Reordering
                // entries or changing a property type here needs the same change in StandardFields
                // or a matching reader.
                return new AuditActivateSessionEventTypeRecord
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
                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 19),
                    SessionId = EventRecordFieldReaders.GetNodeId(fields, 20),
                    ClientSoftwareCertificates = EventRecordFieldReaders.GetVariantArray(fields, 21),
                    UserIdentityToken = EventRecordFieldReaders.GetVariant(fields, 22),
                    SecureChannelId = EventRecordFieldReaders.GetString(fields, 23),
                    CurrentRoleIds = EventRecordFieldReaders.GetNodeIdArray(fields, 24),
                };
            }

            /// <summary>
            /// The selected path for each standard field of ObjectTypes/AuditActivateSessionEventType.
            /// Extension fields (e.g. ExternalFooEventType) are returned as empty arrays.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =  [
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
                [QualifiedName.From("StatusCodeId")],
                [QualifiedName.From("SessionId")],
                [QualifiedName.From("ClientSoftwareCertificates")],
                [QualifiedName.From("UserIdentityToken")],
                [QualifiedName.From("SecureChannelId")],
                [QualifiedName.From("CurrentRoleIds")],
];
        }

        /// <summary>
        /// EventFilter builders for ObjectTypes/AuditActivateSessionEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build the standard EventFilter.
            /// </summary>
            /// <remarks>
            /// When <paramref name="registry"/> is <c>null</c>, the filter is built from
            /// <see cref="Decoder.StandardFields"/> and applies only to the standard fields
            /// of ObjectTypes/AuditActivateSessionEventType. When a registry is supplied, the filter also
            /// includes any paths reported by <see cref="EventRecordDecoderRegistry.GetSubTypeFields"/>
            /// for each registered sub-type whose supertype chain includes this acestor,
            /// deduplicated against <see cref="Decoder.StandardFields"/>.
            /// </remarks>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                // Hands ObjectTypeIds.AuditActivateSessionEventType and the registry, null by
                // default, to the factory. Decode reads by position in StandardFields order, so a
                // filter whose results feed Decode has to keep those 25 fields first and in that
                // order.
                return EventFilterFactory.Create(ObjectTypeIds.AuditActivateSessionEventType, registry);
            }
        }
    }
}
