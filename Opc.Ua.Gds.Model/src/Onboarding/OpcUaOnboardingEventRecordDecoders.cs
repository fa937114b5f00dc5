/*
 * Extension method that registers the three onboarding audit record decoders in a registry. Each
 * is keyed by its type's NodeId, resolved through the given table, and registered with that type's
 * field list and Decode method. The result of each TryRegister call is ignored, and the same
 * registry is returned so calls can be chained.
 */
#nullable enable

using Opc.Ua;

namespace Opc.Ua.Onboarding
{
    public static class OpcUaOnboardingEventRecordDecoders
    {
        public static EventRecordDecoderRegistry RegisterOpcUaOnboardingDecoders(this EventRecordDecoderRegistry registry, NamespaceTable namespaceUris)
        {
            registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.DeviceIdentityAcceptedAuditEventType, namespaceUris, false), DeviceIdentityAcceptedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris), DeviceIdentityAcceptedAuditEventTypeRecord.Decoder.Decode);
            registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.DeviceRegistrationAuditEventType, namespaceUris, false), DeviceRegistrationAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris), DeviceRegistrationAuditEventTypeRecord.Decoder.Decode);
            registry.TryRegister(ExpandedNodeId.ToNodeId(ObjectTypeIds.DeviceSoftwareUpdatedAuditEventType, namespaceUris, false), DeviceSoftwareUpdatedAuditEventTypeRecord.Decoder.GetStandardFields(namespaceUris), DeviceSoftwareUpdatedAuditEventTypeRecord.Decoder.Decode);
            return registry;
        }
    }
}
