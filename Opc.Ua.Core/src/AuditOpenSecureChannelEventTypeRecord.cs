/*
 * Builds an immutable record for a secure channel opening audit event from a positional list of
 * received field values, and provides the matching field paths and an event filter. The record
 * adds seven properties to those of the channel audit base record, among them the client
 * certificate, its thumbprint, the security policy and mode, and the requested lifetime.
 * Decoder.Decode reads twenty-eight values at fixed indices, and StandardFields names the path for
 * each index in the same order, so any change to one must be repeated in the other.
 * EventFilters.Build is independent of decoding and needs no earlier call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Auto-generated record for the AuditOpenSecureChannelEventType event type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditOpenSecureChannelEventTypeRecord : AuditChannelEventTypeRecord, IEquatable<AuditOpenSecureChannelEventTypeRecord> {
        /// <summary>
        /// Gets the ClientCertificate field value.
        /// </summary>
        public ByteString ClientCertificate { get; init; }
        /// <summary>
        /// Gets the ClientCertificateThumbprint field value.
        /// </summary>
        public string ClientCertificateThumbprint { get; init; }
        /// <summary>
        /// Gets the RequestType field value.
        /// </summary>
        public Variant RequestType { get; init; }
        /// <summary>
        /// Gets the SecurityPolicyUri field value.
        /// </summary>
        public string SecurityPolicyUri { get; init; }
        /// <summary>
        /// Gets the SecurityMode field value.
        /// </summary>
        public Variant SecurityMode { get; init; }
        /// <summary>
        /// Gets the RequestedLifetime field value.
        /// </summary>
        public double? RequestedLifetime { get; init; }
        /// <summary>
        /// Gets the CertificateErrorEventId field value.
        /// </summary>
        public ByteString CertificateErrorEventId { get; init; }
        /// <summary>
        /// Decoder class for AuditOpenSecureChannelEventType.
        /// </summary>
        public static class Decoder {
            /// <summary>
            /// Decodes a <see cref="AuditOpenSecureChannelEventTypeRecord"/> from an event field list.
            /// </summary>
            public static AuditOpenSecureChannelEventTypeRecord Decode(IReadOnlyList<Variant> fields) {
                // A null or empty list produces null, not a record of unset properties. Only
                // emptiness is checked, so a list with fewer than twenty-eight values still
                // reaches the readers.
                if ((fields == null) || (fields.Count == 0)) {
                    return null;
                }
                // Indices 0 to 18 fill the general audit properties, and indices 19 and 20 fill
                // StatusCodeId and SecureChannelId, which are declared on the base record. Indices
                // 21 to 27 fill the properties declared here, each matching the same position in
                // StandardFields. For example, with 28 values, item 21 becomes ClientCertificate,
                // item 26 becomes RequestedLifetime and item 27 becomes CertificateErrorEventId.
                // RequestedLifetime is a nullable double, so it can hold no value as distinct from
                // 0. RequestType and SecurityMode stay as Variant rather than a typed value, so
                // callers must convert them themselves.
                return new AuditOpenSecureChannelEventTypeRecord {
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
                    SecureChannelId = EventRecordFieldReaders.GetString(fields, 20),
                    ClientCertificate = EventRecordFieldReaders.GetByteString(fields, 21),
                    ClientCertificateThumbprint = EventRecordFieldReaders.GetString(fields, 22),
                    RequestType = EventRecordFieldReaders.GetVariant(fields, 23),
                    SecurityPolicyUri = EventRecordFieldReaders.GetString(fields, 24),
                    SecurityMode = EventRecordFieldReaders.GetVariant(fields, 25),
                    RequestedLifetime = EventRecordFieldReaders.GetNullableDouble(fields, 26),
                    CertificateErrorEventId = EventRecordFieldReaders.GetByteString(fields, 27)
                };
            }

            /// <summary>
            /// Array of standard field paths for event filters.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = [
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
        [QualifiedName.From("SecureChannelId")],
        [QualifiedName.From("ClientCertificate")],
        [QualifiedName.From("ClientCertificateThumbprint")],
        [QualifiedName.From("RequestType")],
        [QualifiedName.From("SecurityPolicyUri")],
        [QualifiedName.From("SecurityMode")],
        [QualifiedName.From("RequestedLifetime")],
        [QualifiedName.From("CertificateErrorEventId")]
    ];
        }
        /// <summary>
        /// Static class providing event filters for AuditOpenSecureChannelEventType.
        /// </summary>
        public static class EventFilters {
            /// <summary>
            /// Builds an event filter for the AuditOpenSecureChannelEventType event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null) {
                // Only the type id AuditOpenSecureChannelEventType is specific to this record. The
                // optional registry defaults to null and is passed along unchanged.
                return EventFilterFactory.Create(ObjectTypeIds.AuditOpenSecureChannelEventType, registry);
            }
        }
    }
}
