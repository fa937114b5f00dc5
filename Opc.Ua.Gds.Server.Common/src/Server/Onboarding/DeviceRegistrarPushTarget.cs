using Opc.Ua;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Authority selected independently from a mutable Server device-discovery result.
/// </summary>
public sealed record DeviceRegistrarPushTarget(
    ConfiguredEndpoint Endpoint,
    IUserIdentity UserIdentity,
    ExpandedNodeId ProvisionableDeviceId,
    ExpandedNodeId IsSingletonId,
    ExpandedNodeId ServerConfigurationId,
    ExpandedNodeId CertificateGroupId,
    ExpandedNodeId CertificateTypeId,
    ExpandedNodeId TrustListId);
