using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// The device catalog of the registrar: devices, their DCA certificates and software status.
    /// </summary>
    public interface IDeviceRegistrarLifecycle
    {
        /// <summary>
        /// Registers a device with its DCA application and certificate.
        /// </summary>
        ValueTask RegisterDeviceAsync(
            string productInstanceUri,
            NodeId applicationId,
            ByteString certificate,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the product instance URI of the device whose DCA certificate is given, or null.
        /// </summary>
        ValueTask<string> FindDeviceByCertificateAsync(
            ByteString certificate,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Records the software status of a device; false when the device is unknown.
        /// </summary>
        ValueTask<bool> UpdateSoftwareStatusAsync(
            string productInstanceUri,
            bool status,
            string softwareRevision,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Associates an application with a device.
        /// </summary>
        ValueTask AssociateApplicationAsync(
            string productInstanceUri,
            NodeId applicationId,
            string protocolUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The candidate identities accepted for devices before their DCA certificate is issued.
    /// </summary>
    public interface IDeviceRegistrarIdentityLifecycle
    {
        /// <summary>
        /// Records the identity selected for a device and its DCA application.
        /// </summary>
        ValueTask RecordCandidateAsync(
            string productInstanceUri,
            NodeId applicationId,
            ByteString selectedIdentity,
            bool requiresSoftwareUpdate,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the candidate whose identity is the channel certificate, or null.
        /// </summary>
        ValueTask<DeviceRegistrarIdentityCandidate> FindCandidateByCertificateAsync(
            ByteString channelCertificate,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The DCA certificates issued to devices and the applications bound to them.
    /// </summary>
    public interface IDeviceRegistrarCertificateLifecycle
    {
        /// <summary>
        /// Records a DCA certificate issued to a device as pending.
        /// </summary>
        ValueTask RecordIssuedDcaCertificateAsync(
            string productInstanceUri,
            NodeId applicationId,
            ByteString certificate,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Makes a pending DCA certificate current once a channel presents it.
        /// </summary>
        ValueTask<bool> ConfirmDcaCertificateAsync(
            ByteString channelCertificate,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the device with the given product instance URI, or null.
        /// </summary>
        ValueTask<DeviceRegistrarDevice> FindDeviceAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the device binding of an application, or null.
        /// </summary>
        ValueTask<DeviceRegistrarApplicationBinding> FindApplicationAsync(
            NodeId applicationId,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Which applications a device may have registered besides its DCA.
    /// </summary>
    public interface IDeviceRegistrarApplicationScopeLifecycle
    {
        /// <summary>
        /// Restricts a singleton device to its DCA application.
        /// </summary>
        ValueTask RestrictToDcaApplicationAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Throws unless the device may register managed applications.
        /// </summary>
        ValueTask RequireManagedApplicationAllowedAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Decides which applications a device may manage.
    /// </summary>
    public interface IDeviceRegistrarApplicationAuthorization
    {
        /// <summary>
        /// True when the device may register the application for the protocol.
        /// </summary>
        ValueTask<bool> CanManageAsync(
            string productInstanceUri,
            ApplicationRecordDataType application,
            string protocolUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Checks the caller of a registrar method.
    /// </summary>
    public interface IDeviceRegistrarAuthorization
    {
        /// <summary>
        /// Throws unless the call arrives over an authenticated secure channel.
        /// </summary>
        ValueTask RequireAuthenticatedChannelAsync(
            ISystemContext context,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Throws unless the caller holds the role.
        /// </summary>
        ValueTask RequireRoleAsync(
            ISystemContext context,
            ExpandedNodeId roleId,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the product instance URI of the DCA calling; throws for other callers.
        /// </summary>
        ValueTask<string> RequireDcaAsync(
            ISystemContext context,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Throws unless the device may register the application for the protocol.
        /// </summary>
        ValueTask RequireApplicationAsync(
            string productInstanceUri,
            ApplicationRecordDataType application,
            string protocolUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The gate the certificate directory asks before it issues certificates to registrar devices.
    /// </summary>
    public interface IDeviceRegistrarCertificateAuthorization
    {
        /// <summary>
        /// Throws unless the calling DCA may receive a certificate for its application.
        /// </summary>
        ValueTask RequireDcaCertificateIssuanceAsync(
            ISystemContext context,
            NodeId applicationId,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// True when the channel belongs to a registrar device that may manage the application.
        /// </summary>
        ValueTask<bool> AuthorizeApplicationAsync(
            ISystemContext context,
            ApplicationRecordDataType application,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The applications bound to the device that owns the channel.
        /// </summary>
        ValueTask<ArrayOf<DeviceRegistrarApplicationBinding>> GetChannelApplicationsAsync(
            ISystemContext context,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Records a certificate issued to a registrar application.
        /// </summary>
        ValueTask RecordCertificateIssuedAsync(
            ISystemContext context,
            ApplicationRecordDataType application,
            ByteString certificate,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Throws unless the device may receive a certificate for a managed application.
        /// </summary>
        ValueTask RequireManagedCertificateIssuanceAsync(
            ISystemContext context,
            ApplicationRecordDataType application,
            string protocolUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The outcome of authenticating a device by a certificate from an external authority.
    /// </summary>
    /// <param name="ProductInstanceUri">The product instance URI taken from the certificate.</param>
    /// <param name="Decision">The onboarding decision for the device.</param>
    public sealed record DeviceRegistrarExternalAuthenticationResult(
        string ProductInstanceUri,
        DeviceRegistrarOnboardingDecision Decision);

    /// <summary>
    /// Decides on devices whose certificate an external authority issued.
    /// </summary>
    public interface IDeviceRegistrarExternalAuthenticationPolicy
    {
        /// <summary>
        /// Returns the decision for the certificate and the URIs it carries.
        /// </summary>
        ValueTask<DeviceRegistrarExternalAuthenticationResult> EvaluateAsync(
            ByteString certificate,
            ArrayOf<string> certificateUris,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Authenticates devices by certificates from external authorities.
    /// </summary>
    public interface IDeviceRegistrarExternalAuthenticationProvider
    {
        /// <summary>
        /// Returns the result for a trusted channel certificate, or null when it is not external.
        /// </summary>
        ValueTask<DeviceRegistrarExternalAuthenticationResult> EvaluateAsync(
            ByteString channelCertificate,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Decides how an identified device is onboarded.
    /// </summary>
    public interface IDeviceRegistrarOnboardingPolicy
    {
        /// <summary>
        /// Returns the DCA application and software-update requirement for the identity.
        /// </summary>
        ValueTask<DeviceRegistrarOnboardingDecision> EvaluateAsync(
            OnboardingIdentitySelection identity,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The managers a DCA is told about.
    /// </summary>
    public interface IDeviceRegistrarManagerProvider
    {
        /// <summary>
        /// Returns the managers for the device.
        /// </summary>
        ValueTask<ArrayOf<ManagerDescription>> GetManagersAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Reports registrar events to auditing.
    /// </summary>
    public interface IDeviceRegistrarAuditReporter
    {
        /// <summary>
        /// Reports an accepted device identity.
        /// </summary>
        ValueTask ReportIdentityAcceptedAsync(
            ISystemContext context,
            OnboardingIdentitySelection selection,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Reports a software status update of a device.
        /// </summary>
        ValueTask ReportSoftwareStatusAsync(
            ISystemContext context,
            string productInstanceUri,
            bool status,
            string softwareRevision,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The registrar operations its methods are bound to.
    /// </summary>
    public interface IDeviceRegistrarRuntime
    {
        /// <summary>
        /// Selects the identity of the calling device.
        /// </summary>
        ValueTask<DeviceRegistrarIdentityResult> ProvideIdentitiesAsync(
            ISystemContext context,
            ArrayOf<ByteString> identities,
            ArrayOf<ByteString> issuers,
            ArrayOf<string> tickets,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Records the software status of a device.
        /// </summary>
        ValueTask UpdateSoftwareStatusAsync(
            ISystemContext context,
            string productInstanceUri,
            bool status,
            string softwareRevision,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Queues a device endpoint for push management.
        /// </summary>
        ValueTask RegisterDeviceEndpointAsync(
            ISystemContext context,
            ApplicationDescription application,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the managers of the calling DCA.
        /// </summary>
        ValueTask<ArrayOf<ManagerDescription>> GetManagersAsync(
            ISystemContext context,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Registers an application that the calling DCA manages.
        /// </summary>
        ValueTask<NodeId> RegisterManagedApplicationAsync(
            ISystemContext context,
            ApplicationRecordDataType application,
            string protocolUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The endpoint and credentials of an application managed through a device.
    /// </summary>
    public interface IDeviceRegistrarManagedApplicationProvider
    {
        /// <summary>
        /// Returns the target of the application, or null.
        /// </summary>
        ValueTask<DeviceRegistrarManagedApplicationTarget> GetTargetAsync(
            string applicationUri,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Checks that a managed application presents the expected certificate.
    /// </summary>
    public interface IDeviceRegistrarManagedApplicationChannelVerifier
    {
        /// <summary>
        /// Throws unless the application's channel presents the certificate.
        /// </summary>
        ValueTask VerifyAsync(
            ApplicationDescription application,
            DeviceRegistrarManagedApplicationTarget target,
            ByteString expectedCertificate,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A session to a device, with the nodes a push uses.
    /// </summary>
    public interface IDeviceRegistrarPushConnection : IAsyncDisposable
    {
        /// <summary>The session.</summary>
        ISession Session { get; }

        /// <summary>The endpoint the device offered.</summary>
        EndpointDescription OfferedEndpoint { get; }

        /// <summary>The provisionable device object.</summary>
        NodeId ProvisionableDeviceId { get; }

        /// <summary>The IsSingleton property.</summary>
        NodeId IsSingletonId { get; }

        /// <summary>The server configuration object.</summary>
        NodeId ServerConfigurationId { get; }

        /// <summary>The certificate group.</summary>
        NodeId CertificateGroupId { get; }

        /// <summary>The certificate type.</summary>
        NodeId CertificateTypeId { get; }

        /// <summary>The trust list.</summary>
        NodeId TrustListId { get; }
    }

    /// <summary>
    /// Opens push connections to devices.
    /// </summary>
    public interface IDeviceRegistrarPushConnectionProvider
    {
        /// <summary>
        /// Connects to the application, expecting its certificate when one is given.
        /// </summary>
        ValueTask<IDeviceRegistrarPushConnection> ConnectAsync(
            ApplicationDescription application,
            ByteString expectedCertificate,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The retained certificate enrollments of pushes.
    /// </summary>
    public interface IDeviceRegistrarPushEnrollmentProvider
    {
        /// <summary>
        /// Returns the completed enrollment, or null.
        /// </summary>
        ValueTask<DeviceRegistrarPushEnrollment?> FindAsync(
            string productInstanceUri,
            NodeId applicationId,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the enrollment, creating the signing request when none is retained.
        /// </summary>
        ValueTask<DeviceRegistrarPushEnrollment> GetOrCreateAsync(
            OnboardingIdentitySelection identity,
            NodeId applicationId,
            Func<CancellationToken, ValueTask<ByteString>> createSigningRequest,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// An enrollment provider that keys enrollments by certificate type.
    /// </summary>
    public interface IDeviceRegistrarPushCertificateEnrollmentProvider
    {
        /// <summary>
        /// Returns the enrollment for the certificate type, creating it when none is retained.
        /// </summary>
        ValueTask<DeviceRegistrarPushEnrollment> GetOrCreateAsync(
            OnboardingIdentitySelection identity,
            NodeId applicationId,
            NodeId certificateTypeId,
            Func<CancellationToken, ValueTask<ByteString>> createSigningRequest,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Runs one push attempt.
    /// </summary>
    public interface IDeviceRegistrarPushProcessor
    {
        /// <summary>
        /// Pushes credentials to the application.
        /// </summary>
        ValueTask ProcessAsync(
            ApplicationDescription application,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Reconciles an attempt that was interrupted.
    /// </summary>
    public interface IDeviceRegistrarPushRecoveryProcessor
    {
        /// <summary>
        /// Repeats the read-only part of an interrupted attempt.
        /// </summary>
        ValueTask ReconcileInterruptedAsync(
            ApplicationDescription application,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Queues push attempts.
    /// </summary>
    public interface IDeviceRegistrarPushScheduler
    {
        /// <summary>
        /// Queues an attempt for the application.
        /// </summary>
        ValueTask EnqueueAsync(
            ApplicationDescription application,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The state of a queued push attempt.
    /// </summary>
    public enum DeviceRegistrarPushWorkState
    {
        /// <summary>Waiting to run.</summary>
        Pending,

        /// <summary>Running.</summary>
        Processing,

        /// <summary>Stopped while running; its outcome is unknown.</summary>
        Interrupted
    }

    /// <summary>
    /// The durable queue of push attempts.
    /// </summary>
    public interface IDeviceRegistrarPushWorkStore
    {
        /// <summary>
        /// Returns the queued attempts.
        /// </summary>
        ValueTask<ArrayOf<DeviceRegistrarPushWorkItem>> ReadAsync(
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Queues an attempt.
        /// </summary>
        ValueTask EnqueueAsync(
            Guid id,
            ApplicationDescription application,
            int capacity,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Marks an attempt as running and returns the state it had.
        /// </summary>
        ValueTask<DeviceRegistrarPushWorkState> BeginAttemptAsync(
            Guid id,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Marks a running attempt as interrupted.
        /// </summary>
        ValueTask MarkInterruptedAsync(
            Guid id,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes a finished attempt.
        /// </summary>
        ValueTask CompleteAsync(
            Guid id,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Validates onboarding tickets.
    /// </summary>
    public interface IOnboardingTicketValidator
    {
        /// <summary>
        /// Returns the ticket when a trusted ticket authority signed it; throws BadTicketInvalid otherwise.
        /// </summary>
        ValueTask<ValidatedOnboardingTicket> ValidateAsync(
            string encodedTicket,
            OnboardingTicketSource source,
            CancellationToken ct = default);
    }

    /// <summary>
    /// Decides whether a ticket authority is trusted.
    /// </summary>
    public interface IOnboardingTicketTrustProvider
    {
        /// <summary>
        /// True when the signing chain belongs to a trusted ticket authority.
        /// </summary>
        ValueTask<bool> IsTrustedAsync(
            Security.Certificates.CertificateCollection certificates,
            OnboardingTicketSource source,
            CancellationToken ct = default);
    }

    /// <summary>
    /// Decides whether a device identity is trusted for its ticket.
    /// </summary>
    public interface IOnboardingIdentityTrustProvider
    {
        /// <summary>
        /// True when the identity chains to an authority the ticket names.
        /// </summary>
        ValueTask<bool> IsTrustedAsync(
            Security.Certificates.Certificate identity,
            Security.Certificates.CertificateCollection issuers,
            BaseTicketType matchingTicket,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Selects the identity a device offers.
    /// </summary>
    public interface IOnboardingIdentitySelector
    {
        /// <summary>
        /// Returns the identity that a validated ticket vouches for.
        /// </summary>
        ValueTask<OnboardingIdentitySelection> SelectAsync(
            ArrayOf<ByteString> identities,
            ArrayOf<ByteString> issuers,
            ArrayOf<string> tickets,
            CancellationToken cancellationToken = default);
    }
}
