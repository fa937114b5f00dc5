/*
 * Declares immutable record types that carry onboarding data for the device registrar: a managed
 * application target, a push enrollment request, an identity result, an onboarding decision and an
 * identity candidate. They hold no logic and are built through their positional constructors.
 */
using System;
using Opc.Ua;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Server.Onboarding
{
    public sealed record DeviceRegistrarManagedApplicationTarget(
        ArrayOf<string> DiscoveryUrls,
        ByteString InstalledCertificate,
        ConfiguredEndpoint Endpoint,
        IUserIdentity UserIdentity,
        ArrayOf<string> ServerCapabilities)
    {
        /// <summary>
        /// Init-only, so it can be set only in an object initializer beside the constructor call;
        /// when it is omitted it keeps its default value.
        /// </summary>
        public ExpandedNodeId CertificateTypeId { get; init; }

        public ByteString HttpsServerCertificate { get; init; }
    }

    public sealed record DeviceRegistrarPushEnrollment(
        OnboardingIdentitySelection Identity,
        NodeId ApplicationId,
        NodeId RequestId,
        string CertificateGroupId,
        string CertificateTypeId,
        TrustListDataType TrustList,
        ByteString CertificateRequest);

    public sealed record DeviceRegistrarIdentityResult(
        ByteString SelectedIdentity,
        BaseTicketType MatchingTicket,
        NodeId ApplicationId,
        ManagerDescription SoftwareUpdateManager);

    public sealed record DeviceRegistrarOnboardingDecision(
        ApplicationRecordDataType Application,
        bool RequiresSoftwareUpdate,
        ManagerDescription SoftwareUpdateManager);

    /// <summary>
    /// As a record, two candidates compare equal when all four positional values are equal.
    /// </summary>
    public sealed record DeviceRegistrarIdentityCandidate(
        string ProductInstanceUri,
        NodeId ApplicationId,
        ByteString SelectedIdentity,
        bool CertificateIssuanceAllowed);
}
