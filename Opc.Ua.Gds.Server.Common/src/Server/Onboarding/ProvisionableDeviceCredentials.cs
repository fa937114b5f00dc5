namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// A complete credential + trust-list payload. It is I/O material, not a trust
/// decision.
/// </summary>
public sealed record ProvisionableDeviceCredentials(
    ByteString Certificate,
    ArrayOf<ByteString> IssuerCertificates,
    TrustListDataType TrustList);
