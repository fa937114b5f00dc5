namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Binding between a ticket ProductInstanceUri and a DeviceRegistrar application.
/// </summary>
/// <param name="ProductInstanceUri">The ProductInstanceUri pinned by a ticket.</param>
/// <param name="ApplicationId">The DeviceRegistrar application bound to the ProductInstanceUri.</param>
/// <param name="IsDca">Whether the bound application is a Device Connection Agent.</param>
/// <param name="ProtocolUri">The protocol URI of the bound application.</param>
public sealed record DeviceRegistrarApplicationBinding(
    string ProductInstanceUri,
    NodeId ApplicationId,
    bool IsDca,
    string ProtocolUri);
