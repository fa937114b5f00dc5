using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua.Onboarding;

#nullable enable

namespace Opc.Ua.Gds.Client
{
    /// <summary>
    /// A public record representing a pull Device Certificate Agent (DCA) service request.
    /// </summary>
    public sealed record PullDcaRequest(
        PullDcaIdentityOffer IdentityOffer,
        PullDcaCertificateProfile DcaCertificateProfile,
        ArrayOf<PullDcaManagedApplication> ManagedApplications)
    {
        /// <summary>
        /// Gets the pull DCA certificate request mode.
        /// </summary>
        public PullDcaCertificateRequestMode DcaCertificateRequestMode { get; init; }
    }

    /// <summary>
    /// A public record representing a credentials for public and private certificates with
    /// trust anchors.
    /// </summary>
    public sealed record PullDcaCredentials(
        ByteString Certificate,
        ArrayOf<ByteString> IssuerCertificates,
        TrustListDataType? TrustList);

    /// <summary>
    /// A public record representing a pull DCA certificate receipt.
    /// </summary>
    public sealed record PullDcaCertificateReceipt(
        ByteString Certificate,
        ArrayOf<ByteString> IssuerCertificates);

    /// <summary>
    /// A public record representing a pull DCA service result.
    /// </summary>
    public sealed record PullDcaResult(
        PullDcaIdentitySelection? Identity,
        PullDcaCredentials? DcaCredentials,
        ArrayOf<ManagerDescription> Managers,
        ArrayOf<PullDcaProvisionedApplication> ManagedApplications);

    /// <summary>
    /// A public record representing a pull DCA managed application provisioning result.
    /// </summary>
    public sealed record PullDcaExternalAuthenticationResult(
        ArrayOf<ManagerDescription> Managers,
        ArrayOf<PullDcaProvisionedApplication> ManagedApplications);

    /// <summary>
    /// A public record representing a pull DCA application provisioning result.
    /// </summary>
    public sealed record PullDcaProvisionedApplication(
        NodeId ApplicationId,
        PullDcaCredentials Credentials);

    /// <summary>
    /// A public record representing a pull DCA service progress event.
    /// </summary>
    public sealed record PullDcaProgress(PullDcaStage Stage, NodeId ApplicationId, NodeId RequestId);
}
