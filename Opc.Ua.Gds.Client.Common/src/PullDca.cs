using System;
using Microsoft.Extensions.Logging;
using Opc.Ua;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Client
{
    internal static partial class PullDcaConnectionLog
    {
        /// <summary>
        /// The logging source generator writes this method's body, so the class and the method must
        /// stay partial. The {StatusCode} placeholder binds to the statusCode parameter by name, so
        /// renaming either one breaks the structured field. The status travels as a raw uint rather
        /// than a StatusCode, so the log carries the plain number. Log filters and queries may key
        /// on EventId 30 and the Warning level, so changing either moves this event out of them.
        /// The warning means enrollment goes on without a baseline rather than stopping.
        /// </summary>
        [LoggerMessage(
            EventId = 30,
            Level = LogLevel.Warning,
            Message = "The registrar did not return a pre-request certificate baseline " +
                "(status {StatusCode}). A lost FinishRequest response cannot be reconciled.")]
        public static partial void AssignmentBaselineUnavailable(
            this ILogger logger,
            uint statusCode);
    }

    /// <summary>
    /// A Registration Authority and the Certificate Manager it selects for a canonical GDS.
    /// </summary>
    /// <param name="EndpointUrl">The Registration Authority endpoint URL.</param>
    /// <param name="RegistrarId">The selected RegistrationAuthority application identifier.</param>
    /// <param name="CertificateDirectoryId">The selected Certificate Manager application identifier.</param>
    public sealed record PullDcaRegistrar(
        Uri EndpointUrl,
        NodeId RegistrarId,
        NodeId CertificateDirectoryId);

    /// <summary>
    /// Ordered Pull DCA bootstrap targets and timing policy.
    /// </summary>
    public sealed class PullDcaOptions
    {
        /// <summary>
        /// Canonical Registration Authorities tried in configured order.
        /// </summary>
        public ArrayOf<PullDcaRegistrar> Registrars { get; set; }

        /// <summary>
        /// Total FinishRequest attempts for each completed signing request.
        /// </summary>
        public int MaximumFinishAttempts { get; set; } = 3;

        /// <summary>
        /// Transient FinishRequest reattachments permitted after a definite new
        /// certificate fault.
        /// </summary>
        public int MaximumNewKeyPairRestarts { get; set; } = 1;

        /// <summary>
        /// Wait before retrying FinishRequest.
        /// </summary>
        public TimeSpan FinishRetryDelay { get; set; } = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Total bounded UA time for one Pull DCA bootstrap.
        /// </summary>
        public TimeSpan OperationTimeout { get; set; } = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Inclusive per-list byte ceiling for ReadTrustList responses.
        /// </summary>
        public long MaximumTrustListSize { get; set; } = 16777216;
    }

    /// <summary>
    /// The exact identity and ticket announced by an already secure Registration
    /// Authority for one management operation.
    /// </summary>
    /// <param name="Identities">Available Registration Authority identities.</param>
    /// <param name="Issuers">Available Registration Authority issuer certificates.</param>
    /// <param name="Tickets">Available tickets.</param>
    public sealed record PullDcaIdentityOffer(
        ArrayOf<ByteString> Identities,
        ArrayOf<ByteString> Issuers,
        ArrayOf<string> Tickets);

    /// <summary>
    /// An enrollment target selected from one canonical Registration Authority offer.
    /// </summary>
    /// <param name="SelectedIdentity">The file-backed identity selected for enrolled transport.</param>
    /// <param name="MatchingTicket">The exact ticket advertised by the selected Registration Authority.</param>
    /// <param name="ApplicationId">The finalized Certificate Manager application identifier.</param>
    /// <param name="SoftwareUpdateManager">The exact applicability advertised for the selected identity.</param>
    public sealed record PullDcaIdentitySelection(
        ByteString SelectedIdentity,
        BaseTicketType MatchingTicket,
        NodeId ApplicationId,
        ManagerDescription SoftwareUpdateManager);

    /// <summary>
    /// One inclusive certificate request supported by a finalized Certificate Manager.
    /// </summary>
    /// <param name="CertificateGroupId">The certificate group identifier.</param>
    /// <param name="CertificateTypeId">The certificate type identifier.</param>
    public sealed record PullDcaCertificateProfile(
        NodeId CertificateGroupId,
        NodeId CertificateTypeId);

    /// <summary>
    /// A finalized Pull DCA snapshot delivered only by the GDS operation boundary.
    /// </summary>
    /// <param name="Application">The exact committed ApplicationRecord projection.</param>
    /// <param name="ProtocolUri">Algorithm security policy URI when a real client profile was supplied.</param>
    /// <param name="CertificateProfile">The configured certificate request.</param>
    public sealed record PullDcaManagedApplication(
        ApplicationRecordDataType Application,
        string ProtocolUri,
        PullDcaCertificateProfile CertificateProfile)
    {
        /// <summary>
        /// Whether this delivery may force a new certificate key pair.
        /// </summary>
        public PullDcaCertificateRequestMode CertificateRequestMode { get; init; }
    }
}
