/*
 * Fills an event decoder registry with the nine event types of this namespace: the access-token,
 * application-registration, certificate and key-credential audit events. For each type the same
 * namespace table resolves the type NodeId and builds the select paths, so the registered paths
 * and the decode delegate describe one field layout. The method returns the registry it was given,
 * so calls can be chained.
 */
namespace Opc.Ua.Gds;

/// <summary>
/// Registration of the event decoders for the standard event types.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public static class OpcUaGdsEventRecordDecoders
{
    /// <summary>
    /// Register all event decoders of this namespace in the registry.
    /// </summary>
    /// <param name="registry">The registry the decoders are added to.</param>
    /// <param name="namespaceUris">The table of namespace URIs.</param>
    public static EventRecordDecoderRegistry RegisterOpcUaGdsDecoders(
        this EventRecordDecoderRegistry registry,
        NamespaceTable namespaceUris)
    {
        // Each call resolves the type id without fallback, pairs it with that record's 24-path or
        // equivalent table from GetStandardFields, and registers the matching Decode method; the
        // TryRegister result is not checked, so the method always goes on to the next type.
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.AccessTokenIssuedAuditEventType, namespaceUris, useFallback: false),
            AccessTokenIssuedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            AccessTokenIssuedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.AccessTokenRequestedAuditEventType, namespaceUris, useFallback: false),
            AccessTokenRequestedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            AccessTokenRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.ApplicationRegistrationChangedAuditEventType, namespaceUris, useFallback: false),
            ApplicationRegistrationChangedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            ApplicationRegistrationChangedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateDeliveredAuditEventType, namespaceUris, useFallback: false),
            CertificateDeliveredAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            CertificateDeliveredAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateRequestedAuditEventType, namespaceUris, useFallback: false),
            CertificateRequestedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            CertificateRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateRevokedAuditEventType, namespaceUris, useFallback: false),
            CertificateRevokedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            CertificateRevokedAuditEventTypeRecord.Decoder.Decode);
        // The three key-credential records each supply their own Decode, so decoded events keep
        // their distinct runtime types even though their field layouts are identical.
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialDeliveredAuditEventType, namespaceUris, useFallback: false),
            KeyCredentialDeliveredAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            KeyCredentialDeliveredAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialRequestedAuditEventType, namespaceUris, useFallback: false),
            KeyCredentialRequestedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            KeyCredentialRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(
            ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialRevokedAuditEventType, namespaceUris, useFallback: false),
            KeyCredentialRevokedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris),
            KeyCredentialRevokedAuditEventTypeRecord.Decoder.Decode);
        // The same instance is returned, letting registration calls for other namespaces follow in
        // one expression.
        return registry;
    }
}
