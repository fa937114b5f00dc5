using System.CodeDom.Compiler;
using Opc.Ua;
using Opc.Ua.Gds;

namespace Opc.Ua.Gds;

[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
public static class OpcUaGdsEventRecordDecoders
{
    /// <summary>
    /// Registers generated decoders for namespace Opc.Ua.Gds.
    /// </summary>
    public static EventRecordDecoderRegistry RegisterOpcUaGdsDecoders(this EventRecordDecoderRegistry registry, NamespaceTable namespaceUris)
    {
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.AccessTokenIssuedAuditEventType, namespaceUris, false), AccessTokenIssuedAuditEventTypeRecord.Decoder.StandardFields, AccessTokenIssuedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.AccessTokenRequestedAuditEventType, namespaceUris, false), AccessTokenRequestedAuditEventTypeRecord.Decoder.StandardFields, AccessTokenRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.ApplicationRegistrationChangedAuditEventType, namespaceUris, false), ApplicationRegistrationChangedAuditEventTypeRecord.Decoder.StandardFields, ApplicationRegistrationChangedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateDeliveredAuditEventType, namespaceUris, false), CertificateDeliveredAuditEventTypeRecord.Decoder.StandardFields, CertificateDeliveredAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateRequestedAuditEventType, namespaceUris, false), CertificateRequestedAuditEventTypeRecord.Decoder.StandardFields, CertificateRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateRevokedAuditEventType, namespaceUris, false), CertificateRevokedAuditEventTypeRecord.Decoder.StandardFields, CertificateRevokedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialDeliveredAuditEventType, namespaceUris, false), KeyCredentialDeliveredAuditEventTypeRecord.Decoder.StandardFields, KeyCredentialDeliveredAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialRequestedAuditEventType, namespaceUris, false), KeyCredentialRequestedAuditEventTypeRecord.Decoder.StandardFields, KeyCredentialRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialRevokedAuditEventType, namespaceUris, false), KeyCredentialRevokedAuditEventTypeRecord.Decoder.StandardFields, KeyCredentialRevokedAuditEventTypeRecord.Decoder.Decode);
        return registry;
    }

}
