using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Client
{
    /// <summary>
    /// The session-driven pull pipeline.
    /// </summary>
    public sealed class PullDcaWorkflow
    {
        /// <summary>
        /// Calls the journal-aware constructor with signingJournal set to null, so
        /// FinishAndInstallAsync neither looks up nor records received credentials.
        /// CreateConnectionFactory checks options, sessionAccessor and telemetry for null before
        /// the main constructor body runs.
        /// </summary>
        public PullDcaWorkflow(
            PullDcaOptions options,
            Func<PullDcaRegistrar, CancellationToken, ValueTask<ManagedSession>> sessionAccessor,
            IPullDcaIdentityProvider identityProvider,
            IPullDcaCredentialProvider credentialProvider,
            ITelemetryContext telemetry,
            IPullDcaSoftwareUpdateProvider? softwareUpdateProvider = null,
            IPullDcaRegistrarDiscovery? discovery = null,
            IPullDcaCertificateReceiptStore? receipts = null,
            IPullDcaSigningRecoveryProvider? signingRecovery = null)
            : this(
                options,
                sessionAccessor,
                identityProvider,
                credentialProvider,
                telemetry,
                softwareUpdateProvider,
                discovery,
                receipts,
                signingRecovery,
                null)
        {
        }

        /// <summary>
        /// Same wiring as the constructor above, except that the new key-pair credential provider
        /// is passed explicitly. A null provider throws ArgumentNullException at once instead of
        /// falling back to credentialProvider.
        /// </summary>
        public PullDcaWorkflow(
            PullDcaOptions options,
            IPullDcaNewKeyPairCredentialProvider newKeyPairCredentialProvider,
            Func<PullDcaRegistrar, CancellationToken, ValueTask<ManagedSession>> sessionAccessor,
            IPullDcaIdentityProvider identityProvider,
            IPullDcaCredentialProvider credentialProvider,
            ITelemetryContext telemetry,
            IPullDcaSoftwareUpdateProvider? softwareUpdateProvider = null,
            IPullDcaRegistrarDiscovery? discovery = null,
            IPullDcaCertificateReceiptStore? receipts = null,
            IPullDcaSigningRecoveryProvider? signingRecovery = null)
            : this(
                options,
                sessionAccessor,
                identityProvider,
                credentialProvider,
                telemetry,
                softwareUpdateProvider,
                discovery,
                receipts,
                signingRecovery,
                null,
                newKeyPairCredentialProvider ??
                    throw new ArgumentNullException(nameof(newKeyPairCredentialProvider)))
        {
        }

        /// <summary>
        /// Wraps sessionAccessor in a factory that builds a new PullDcaConnection on each call. The
        /// factory hands it the journal and, when signingRecovery also implements
        /// IPullDcaSigningAssignmentsObserver, that observer. The new key-pair recovery provider is
        /// left at its default of null here.
        /// </summary>
        public PullDcaWorkflow(
            PullDcaOptions options,
            Func<PullDcaRegistrar, CancellationToken, ValueTask<ManagedSession>> sessionAccessor,
            IPullDcaIdentityProvider identityProvider,
            IPullDcaCredentialProvider credentialProvider,
            ITelemetryContext telemetry,
            IPullDcaSoftwareUpdateProvider? softwareUpdateProvider,
            IPullDcaRegistrarDiscovery? discovery,
            IPullDcaCertificateReceiptStore? receipts,
            IPullDcaSigningRecoveryProvider? signingRecovery,
            IPullDcaSigningJournal? signingJournal,
            IPullDcaNewKeyPairCredentialProvider? newKeyPairCredentialProvider = null)
            : this(
                options,
                CreateConnectionFactory(
                    options,
                    sessionAccessor,
                    telemetry,
                    signingJournal,
                    signingRecovery),
                identityProvider,
                credentialProvider,
                softwareUpdateProvider,
                discovery,
                receipts,
                signingRecovery,
                signingJournal,
                newKeyPairCredentialProvider)
        {
        }

        /// <summary>
        /// The only public constructor that forwards a new key-pair recovery provider.
        /// ValidateKeyPairSupport and ProvisionNewKeyPairAsync need both this provider and a new
        /// key-pair credential provider before any NewKeyPairRequest can run.
        /// </summary>
        public PullDcaWorkflow(
            PullDcaOptions options,
            Func<PullDcaRegistrar, CancellationToken, ValueTask<ManagedSession>> sessionAccessor,
            IPullDcaIdentityProvider identityProvider,
            IPullDcaCredentialProvider credentialProvider,
            ITelemetryContext telemetry,
            IPullDcaSoftwareUpdateProvider? softwareUpdateProvider,
            IPullDcaRegistrarDiscovery? discovery,
            IPullDcaCertificateReceiptStore? receipts,
            IPullDcaSigningRecoveryProvider? signingRecovery,
            IPullDcaSigningJournal? signingJournal,
            IPullDcaNewKeyPairCredentialProvider? newKeyPairCredentialProvider,
            IPullDcaNewKeyPairRecoveryProvider? newKeyPairRecoveryProvider)
            : this(
                options,
                CreateConnectionFactory(
                    options,
                    sessionAccessor,
                    telemetry,
                    signingJournal,
                    signingRecovery),
                identityProvider,
                credentialProvider,
                softwareUpdateProvider,
                discovery,
                receipts,
                signingRecovery,
                signingJournal,
                newKeyPairCredentialProvider,
                newKeyPairRecoveryProvider)
        {
        }

        /// <summary>
        /// Main constructor that every public constructor reaches. It takes the connection factory
        /// directly, so callers inside the assembly can supply any IPullDcaConnection without a
        /// ManagedSession.
        /// </summary>
        internal PullDcaWorkflow(
            PullDcaOptions options,
            Func<PullDcaRegistrar, CancellationToken, ValueTask<IPullDcaConnection>> connectionFactory,
            IPullDcaIdentityProvider identityProvider,
            IPullDcaCredentialProvider credentialProvider,
            IPullDcaSoftwareUpdateProvider? softwareUpdateProvider = null,
            IPullDcaRegistrarDiscovery? discovery = null,
            IPullDcaCertificateReceiptStore? receipts = null,
            IPullDcaSigningRecoveryProvider? signingRecovery = null,
            IPullDcaSigningJournal? signingJournal = null,
            IPullDcaNewKeyPairCredentialProvider? newKeyPairCredentialProvider = null,
            IPullDcaNewKeyPairRecoveryProvider? newKeyPairRecoveryProvider = null)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            // Each option is range-checked so the loops below can rely on it.
            // MaximumFinishAttempts lies between 1 and 100, so the finish loops always make at
            // least one call. Key-pair restarts lie between 0 and 10.
            if (options.MaximumFinishAttempts < 1 ||
                options.MaximumFinishAttempts > 100)
            {
                throw new ArgumentOutOfRangeException(nameof(options));
            }
            if (options.MaximumNewKeyPairRestarts < 0 ||
                options.MaximumNewKeyPairRestarts > 10)
            {
                throw new ArgumentOutOfRangeException(nameof(options));
            }
            // The retry delay may be zero, which means retries follow immediately, but it may not
            // exceed one minute. The whole-operation deadline must be positive and at most one
            // day.
            if (options.FinishRetryDelay < TimeSpan.Zero ||
                options.FinishRetryDelay > TimeSpan.FromMinutes(1))
            {
                throw new ArgumentOutOfRangeException(nameof(options));
            }
            if (options.OperationTimeout <= TimeSpan.Zero ||
                options.OperationTimeout > TimeSpan.FromDays(1))
            {
                throw new ArgumentOutOfRangeException(nameof(options));
            }
            // Only checked for being positive. The public constructors pass the value to every
            // PullDcaConnection through CreateConnectionFactory.
            if (options.MaximumTrustListSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(options));
            }
            // Configured registrars go through the same check as discovered ones, so one entry
            // without an absolute endpoint or resolved node ids makes construction fail with
            // ArgumentException.
            foreach (var registrar in options.Registrars)
            {
                ValidateRegistrar(registrar);
            }
            m_connectionFactory = connectionFactory ?? throw new ArgumentNullException(nameof(connectionFactory));
            m_identityProvider = identityProvider ?? throw new ArgumentNullException(nameof(identityProvider));
            m_credentialProvider = credentialProvider ?? throw new ArgumentNullException(nameof(credentialProvider));
            m_softwareUpdateProvider = softwareUpdateProvider;
            m_discovery = discovery;
            m_receipts = receipts;
            m_signingRecovery = signingRecovery;
            m_signingJournal = signingJournal;
            // A credential provider that also implements IPullDcaNewKeyPairCredentialProvider
            // serves both roles when no separate key-pair provider is given.
            m_newKeyPairCredentialProvider =
                newKeyPairCredentialProvider ?? credentialProvider as IPullDcaNewKeyPairCredentialProvider;
            m_newKeyPairRecoveryProvider = newKeyPairRecoveryProvider;
            // Kept as the list that DiscoverRegistrarsAsync returns when no discovery service is
            // configured.
            m_registrars = options.Registrars.ToArray() ?? [];
            m_maximumFinishAttempts = options.MaximumFinishAttempts;
            m_maximumNewKeyPairRestarts = options.MaximumNewKeyPairRestarts;
            m_finishRetryDelay = options.FinishRetryDelay;
            m_operationTimeout = options.OperationTimeout;
        }

        /// <summary>
        /// Discovers all currently advertised registrars.
        /// </summary>
        public async ValueTask<ArrayOf<PullDcaRegistrar>> DiscoverRegistrarsAsync(
            CancellationToken cancellationToken = default)
        {
            // The deadline also bounds discovery. The immediate token check makes an already
            // cancelled caller fail before any discovery call is made.
            using var timeout = CreateDeadline(cancellationToken);
            timeout.Token.ThrowIfCancellationRequested();
            var registrars = m_discovery is null
                ? m_registrars
                : await m_discovery
                    .DiscoverAsync(timeout.Token)
                    .ConfigureAwait(false);

            // Advertised registrars must pass the same validation as configured ones. One bad
            // entry fails the whole call rather than being dropped from the result.
            foreach (var registrar in registrars)
            {
                ValidateRegistrar(registrar);
            }
            return registrars;
        }

        /// <summary>
        /// Runs the full pipeline without an installed manager operation, so the managers are read
        /// directly over the channel tied to the newly installed certificate.
        /// </summary>
        public ValueTask<PullDcaResult> RunAsync(
            PullDcaRegistrar registrar,
            PullDcaRequest request,
            IProgress<PullDcaProgress>? progress = null,
            CancellationToken cancellationToken = default)
        {
            return RunCoreAsync(registrar, request, progress, null, cancellationToken);
        }

        /// <summary>
        /// Variant that lets managerOperation wrap the final manager read. RunCoreAsync rejects it
        /// with BadNotSupported when the DCA request mode is NewKeyPairRequest, because that path
        /// returns no PullDcaSigningBinding for the operation to use.
        /// </summary>
        public ValueTask<PullDcaResult> RunAsync(
            PullDcaRegistrar registrar,
            PullDcaRequest request,
            IProgress<PullDcaProgress>? progress,
            IPullDcaInstalledManagerOperation managerOperation,
            CancellationToken cancellationToken = default)
        {
            if (managerOperation == null) throw new ArgumentNullException(nameof(managerOperation));
            return RunCoreAsync(registrar, request, progress, managerOperation, cancellationToken);
        }

        /// <summary>
        /// Registers and provisions managed applications over a registrar session without the
        /// identity negotiation, activation or DCA certificate steps of RunCoreAsync. The key-pair
        /// check passes SigningRequest as the DCA mode, so only the modes of the managed
        /// applications can demand the new key-pair providers.
        /// </summary>
        public async ValueTask<PullDcaExternalAuthenticationResult> RunExternalAuthenticationAsync(
            PullDcaRegistrar registrar,
            ArrayOf<PullDcaManagedApplication> managedApplications,
            IProgress<PullDcaProgress>? progress = null,
            CancellationToken cancellationToken = default)
        {
            ValidateRegistrar(registrar);
            registrar = PullDcaConnection.SnapshotRegistrar(registrar);
            managedApplications = SnapshotManagedApplications(managedApplications);
            ValidateKeyPairSupport(
                PullDcaCertificateRequestMode.SigningRequest,
                managedApplications);

            // Cancellation is checked before the flag is claimed, so a caller that is already
            // cancelled never holds m_running.
            cancellationToken.ThrowIfCancellationRequested();
            // Only one operation may run per instance. The compare-exchange moves m_running from 0
            // to 1, and a concurrent caller gets BadInvalidState at once instead of waiting. The
            // finally block below clears the flag even when a step throws.
            if (Interlocked.CompareExchange(ref m_running, 1, 0) != 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "A pull workflow is already running.");
            }

            try
            {
                using var timeout = CreateDeadline(cancellationToken);
                Report(progress, PullDcaStage.Connecting);
                var connection = await m_connectionFactory(
                    registrar,
                    timeout.Token).ConfigureAwait(false);
                Report(progress, PullDcaStage.GettingManagers);
                // Managers are read here over the plain registrar session, not over a
                // certificate-bound channel as in RunCoreAsync and ResumeInstalledAsync.
                var managers = await connection
                    .GetManagersAsync(timeout.Token)
                    .ConfigureAwait(false);
                var applications = await ProvisionManagedApplicationsAsync(
                    registrar,
                    connection,
                    managedApplications,
                    progress,
                    timeout.Token).ConfigureAwait(false);

                // This last check makes a deadline that fires after the final awaited step surface
                // as cancellation rather than as a result.
                timeout.Token.ThrowIfCancellationRequested();
                Report(progress, PullDcaStage.Completed);
                return new PullDcaExternalAuthenticationResult(
                    managers,
                    applications);
            }
            finally
            {
                Volatile.Write(ref m_running, 0);
            }
        }

        /// <summary>
        /// Reads the managers over the channel bound to an installed certificate.
        /// </summary>
        public async ValueTask<ArrayOf<ManagerDescription>> ResumeInstalledAsync(
            PullDcaSigningBinding binding,
            ByteString installedCertificate,
            IProgress<PullDcaProgress>? progress = null,
            CancellationToken cancellationToken = default)
        {
            if (binding == null) throw new ArgumentNullException(nameof(binding));
            // Both inputs must be present. An empty AttemptId or an empty certificate is rejected
            // with ArgumentException before anything connects or the run flag is claimed.
            if (binding.AttemptId == Guid.Empty)
            {
                throw new ArgumentException(
                    "The retained attempt identifier is required.",
                    nameof(binding));
            }
            if (installedCertificate.IsEmpty)
            {
                throw new ArgumentException(
                    "The installed certificate is required.",
                    nameof(installedCertificate));
            }
            // The binding and the certificate are replaced by snapshots before the registrar that
            // the binding carries is validated. The certificate is rebuilt from its span.
            binding = PullDcaConnection.SnapshotBinding(binding);
            installedCertificate = installedCertificate
                .Span
                .ToByteString();
            ValidateRegistrar(binding.Registrar);

            cancellationToken.ThrowIfCancellationRequested();
            if (Interlocked.CompareExchange(ref m_running, 1, 0) != 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "A pull workflow is already running.");
            }

            try
            {
                using var timeout = CreateDeadline(cancellationToken);
                // Progress reports on this path carry the application and request ids from the
                // retained binding, so an observer can tell which attempt is being resumed.
                Report(progress, PullDcaStage.Connecting, binding.ApplicationId, binding.RequestId);
                var connection = await m_connectionFactory(
                    binding.Registrar,
                    timeout.Token).ConfigureAwait(false);

                Report(progress, PullDcaStage.GettingManagers, binding.ApplicationId, binding.RequestId);
                // The binding and the installed certificate are passed so the connection reads
                // managers over the channel tied to that attempt. The default path of RunCoreAsync
                // passes a null binding instead.
                var managers = await connection
                    .GetManagersOnInstalledChannelAsync(
                        binding,
                        installedCertificate,
                        timeout.Token)
                    .ConfigureAwait(false);
                timeout.Token.ThrowIfCancellationRequested();

                Report(progress, PullDcaStage.Completed, binding.ApplicationId, binding.RequestId);
                return managers;
            }
            finally
            {
                Volatile.Write(ref m_running, 0);
            }
        }

        /// <summary>
        /// Completes a persisted certificate request after a restart.
        /// </summary>
        public ValueTask<PullDcaCredentials> CompleteCertificateRequestAsync(
            PullDcaRegistrar registrar,
            NodeId applicationId,
            NodeId requestId,
            PullDcaCertificateProfile profile,
            IProgress<PullDcaProgress>? progress = null,
            CancellationToken cancellationToken = default)
        {
            // Passes no expected attempt id. FinishAndInstallAsync then checks attempt identity
            // only when the connection supplies a binding, and it throws BadNotSupported when a
            // journal is configured but the connection is not bound.
            return CompleteCertificateRequestCoreAsync(
                registrar,
                applicationId,
                requestId,
                profile,
                null,
                progress,
                cancellationToken);
        }

        /// <summary>
        /// Completes one restored, retained certificate request.
        /// </summary>
        public ValueTask<PullDcaCredentials> CompleteCertificateRequestAsync(
            PullDcaSigningBinding binding,
            IProgress<PullDcaProgress>? progress = null,
            CancellationToken cancellationToken = default)
        {
            if (binding == null) throw new ArgumentNullException(nameof(binding));
            if (binding.AttemptId == Guid.Empty)
            {
                throw new ArgumentException(
                    "The retained attempt identifier is required.",
                    nameof(binding));
            }

            // The retained AttemptId becomes expectedAttemptId. FinishAndInstallAsync then
            // requires a bound connection and fails with BadSecurityChecksFailed if the connection
            // reports a different attempt or profile for the same ids.
            return CompleteCertificateRequestCoreAsync(
                binding.Registrar,
                binding.ApplicationId,
                binding.RequestId,
                binding.Profile,
                binding.AttemptId,
                progress,
                cancellationToken);
        }

        /// <summary>
        /// Runs the full pipeline in a fixed order: connect, negotiate identity, activate and
        /// reconnect, complete an optional software update, provision the DCA certificate,
        /// reconnect, read the managers, and provision the managed applications. Any exception ends
        /// the run at that step, and nothing done before it is undone.
        /// </summary>
        private async ValueTask<PullDcaResult> RunCoreAsync(
            PullDcaRegistrar registrar,
            PullDcaRequest request,
            IProgress<PullDcaProgress>? progress,
            IPullDcaInstalledManagerOperation? managerOperation,
            CancellationToken cancellationToken)
        {
            // Validation and snapshots happen before the run flag is claimed, so malformed input
            // fails with ArgumentException without ever blocking another run.
            ValidateRegistrar(registrar);
            registrar = PullDcaConnection.SnapshotRegistrar(registrar);
            request = SnapshotRequest(request);
            ValidateKeyPairSupport(
                request.DcaCertificateRequestMode,
                request.ManagedApplications);
            // Only the signing path can return the PullDcaSigningBinding that the manager
            // operation needs, so the new key-pair mode is refused before anything connects.
            if (managerOperation != null &&
                request.DcaCertificateRequestMode == PullDcaCertificateRequestMode.NewKeyPairRequest)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "The installed manager operation requires a DCA signing request.");
            }
            cancellationToken.ThrowIfCancellationRequested();
            if (Interlocked.CompareExchange(ref m_running, 1, 0) != 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "A pull workflow is already running.");
            }

            try
            {
                using var timeout = CreateDeadline(cancellationToken);
                // One linked token bounds every step, including all finish retries and their
                // delays. For example, with a 5-minute OperationTimeout, the connect, the retries
                // and the manager provisioning together must end within 5 minutes.
                var ct = timeout.Token;

                Report(progress, PullDcaStage.Connecting);
                var connection = await m_connectionFactory(
                    registrar,
                    ct).ConfigureAwait(false);
                Report(progress, PullDcaStage.NegotiatingIdentity);
                // The connection returns the selected identity, the application id, the matching
                // ticket and an optional software-update manager. All of these are checked below
                // before anything is activated.
                var selection = await connection
                    .ProvideIdentitiesAsync(request.IdentityOffer, ct)
                    .ConfigureAwait(false);
                if (selection is not null)
                {
                    // The selection is rebuilt from snapshots before it is checked or kept for the
                    // result. A ticket or manager of a derived type makes SnapshotTicket or
                    // SnapshotManager throw BadNotSupported here, ahead of the security check.
                    selection = selection with
                    {
                        SelectedIdentity = selection.SelectedIdentity.Copy(),
                        ApplicationId = PullDcaConnection.SnapshotNodeId(selection.ApplicationId),
                        MatchingTicket = selection.MatchingTicket is BaseTicketType ticket
                            ? SnapshotTicket(ticket)
                            : null,
                        SoftwareUpdateManager = selection.SoftwareUpdateManager is ManagerDescription manager
                            ? SnapshotManager(manager)
                            : null
                    };
                }
                // The selection must name one of the identities offered, found by Contains, and
                // must carry an application id and a supported ticket. Any failed condition gives
                // the same BadSecurityChecksFailed with no detail about which one failed.
                if (selection is null ||
                    selection.SelectedIdentity.IsEmpty ||
                    !request.IdentityOffer.Identities.Contains(selection.SelectedIdentity) ||
                    selection.ApplicationId.IsNull ||
                    selection.MatchingTicket is null)
                {
                    throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
                }

                Report(progress, PullDcaStage.Activating, selection.ApplicationId);
                // Activation gets its own copy of the identity. The connection is then reloaded
                // and reconnected before any update or provisioning step runs.
                await m_identityProvider
                    .ActivateAsync(selection.SelectedIdentity.Copy(), ct)
                    .ConfigureAwait(false);
                await connection.ReloadAndReconnectAsync(ct).ConfigureAwait(false);

                ManagerDescription? updateManager = selection.SoftwareUpdateManager;

                // A software-update manager in the selection makes the update mandatory. Without a
                // provider, the run stops with BadConfigurationError before any certificate is
                // requested.
                if (updateManager is not null)
                {
                    Report(progress, PullDcaStage.UpdatingSoftware, selection.ApplicationId);
                    if (m_softwareUpdateProvider == null)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadConfigurationError,
                            "A real software-update provider is required.");
                    }
                    // The provider gets separately built snapshots of the registrar, the selection
                    // and the manager, not the selection object that is later placed in the
                    // result.
                    var updateIdentity = SnapshotManager(updateManager);
                    await m_softwareUpdateProvider.CompleteAsync(
                        PullDcaConnection.SnapshotRegistrar(registrar),
                        selection with
                        {
                            SelectedIdentity = selection.SelectedIdentity.Copy(),
                            ApplicationId = PullDcaConnection.SnapshotNodeId(selection.ApplicationId),
                            MatchingTicket = SnapshotTicket(selection.MatchingTicket),
                            SoftwareUpdateManager = updateIdentity
                        },
                        updateIdentity,
                        ct).ConfigureAwait(false);
                }

                // attempt is non-null only on the signing path with a bound connection. The new
                // key-pair path always returns null for it.
                var (credentials, attempt) = await ProvisionAsync(
                    registrar,
                    connection,
                    selection.ApplicationId,
                    request.DcaCertificateProfile,
                    request.DcaCertificateRequestMode,
                    progress,
                    ct).ConfigureAwait(false);

                Report(progress, PullDcaStage.InstallingCredentials, selection.ApplicationId);
                // A second reload and reconnect follows installation of the DCA credentials,
                // before any manager is read.
                await connection.ReloadAndReconnectAsync(ct).ConfigureAwait(false);

                Report(progress, PullDcaStage.GettingManagers, selection.ApplicationId);
                ArrayOf<ManagerDescription> managers;
                if (managerOperation is null)
                {
                    // Default path: managers are read over the installed channel using only the
                    // issued certificate, with no attempt binding.
                    managers = await connection
                        .GetManagersOnInstalledChannelAsync(
                            null,
                            credentials.Certificate,
                            ct).ConfigureAwait(false);
                }
                else
                {
                    // The manager operation needs the binding of the installed attempt. Without a
                    // bound connection there is none, so the run fails with BadNotSupported even
                    // though the certificate has already been installed.
                    if (attempt is null)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadNotSupported,
                            "The connection cannot identify the installed pull attempt.");
                    }

                    // The binding and certificate captured by executeAsync are built separately
                    // from the ones passed to managerOperation.
                    var dispatchBinding = PullDcaConnection.SnapshotBinding(attempt);
                    var dispatchCertificate = credentials
                        .Certificate
                        .Span
                        .ToByteString();
                    // managerOperation decides when to call this delegate and with which token.
                    // Each call reads managers over the installed channel using the captured
                    // binding and certificate.
                    async ValueTask<ArrayOf<ManagerDescription>> executeAsync(
                        CancellationToken token)
                    {
                        return await connection
                            .GetManagersOnInstalledChannelAsync(
                                dispatchBinding,
                                dispatchCertificate,
                                token)
                            .ConfigureAwait(false);
                    }

                    managers = await managerOperation
                        .ExecuteAsync(
                            PullDcaConnection.SnapshotBinding(dispatchBinding),
                            dispatchCertificate.Span.ToByteString(),
                            executeAsync,
                            ct).ConfigureAwait(false);
                }
                // Managed applications are provisioned only after the DCA credentials are
                // installed and the managers are read. A failure for any one of them ends the run,
                // and the applications already provisioned are not returned.
                var applications = await ProvisionManagedApplicationsAsync(
                    registrar,
                    connection,
                    request.ManagedApplications,
                    progress,
                    ct).ConfigureAwait(false);

                ct.ThrowIfCancellationRequested();
                Report(progress, PullDcaStage.Completed, selection.ApplicationId);
                return new PullDcaResult(
                    selection,
                    credentials,
                    managers,
                    applications);
            }
            finally
            {
                Volatile.Write(ref m_running, 0);
            }
        }

        /// <summary>
        /// Resumes an already started signing request. It connects and goes straight to
        /// FinishAndInstallAsync, skipping identity negotiation and CSR creation, and it discards
        /// the binding that FinishAndInstallAsync returns.
        /// </summary>
        private async ValueTask<PullDcaCredentials> CompleteCertificateRequestCoreAsync(
            PullDcaRegistrar registrar,
            NodeId applicationId,
            NodeId requestId,
            PullDcaCertificateProfile profile,
            Guid? expectedAttemptId,
            IProgress<PullDcaProgress>? progress,
            CancellationToken cancellationToken)
        {
            ValidateRegistrar(registrar);
            ValidateProfile(profile);
            // Both persisted ids are required because the finish call and any journal or receipt
            // lookups are keyed on them.
            if (applicationId.IsNull || requestId.IsNull)
            {
                throw new ArgumentException(
                    "Persisted application and request identifiers are required.");
            }
            registrar = PullDcaConnection.SnapshotRegistrar(registrar);
            applicationId = PullDcaConnection.SnapshotNodeId(applicationId);
            requestId = PullDcaConnection.SnapshotNodeId(requestId);
            profile = PullDcaConnection.SnapshotProfile(profile);

            cancellationToken.ThrowIfCancellationRequested();
            if (Interlocked.CompareExchange(ref m_running, 1, 0) != 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "A pull workflow is already running.");
            }

            try
            {
                using var timeout = CreateDeadline(cancellationToken);
                Report(progress, PullDcaStage.Connecting, applicationId, requestId);
                var connection = await m_connectionFactory(
                    registrar,
                    timeout.Token).ConfigureAwait(false);
                var (credentials, _) = await FinishAndInstallAsync(
                    registrar,
                    connection,
                    applicationId,
                    requestId,
                    profile,
                    expectedAttemptId,
                    progress,
                    timeout.Token).ConfigureAwait(false);
                return credentials;
            }
            finally
            {
                Volatile.Write(ref m_running, 0);
            }
        }

        /// <summary>
        /// Handles each managed application in order. It registers the application, requires a
        /// non-null id, and provisions a certificate under that id using the application's own
        /// profile and request mode, checking cancellation before each item. An empty input yields
        /// an empty result.
        /// </summary>
        private async ValueTask<ArrayOf<PullDcaProvisionedApplication>>
            ProvisionManagedApplicationsAsync(
                PullDcaRegistrar registrar,
                IPullDcaConnection connection,
                ArrayOf<PullDcaManagedApplication> managedApplications,
                IProgress<PullDcaProgress>? progress,
                CancellationToken ct)
        {
            var applications = new List<PullDcaProvisionedApplication>();
            for (int ii = 0; ii < managedApplications.Count; ii++)
            {
                var managedApplication = managedApplications[ii];
                ct.ThrowIfCancellationRequested();
                Report(progress, PullDcaStage.RegisteringApplication);
                var registered = await connection
                    .RegisterAsync(managedApplication, ct)
                    .ConfigureAwait(false);
                registered = PullDcaConnection.SnapshotNodeId(registered);
                // A null id from RegisterAsync is treated as an unexpected server answer, because
                // provisioning cannot be keyed without it.
                if (registered.IsNull)
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError);
                }
                var (credentials, _) = await ProvisionAsync(
                    registrar,
                    connection,
                    registered,
                    managedApplication.CertificateProfile,
                    managedApplication.CertificateRequestMode,
                    progress,
                    ct).ConfigureAwait(false);
                applications.Add(new PullDcaProvisionedApplication(
                    registered,
                    credentials));
            }
            return applications.ToArrayOf();
        }

        /// <summary>
        /// Chooses the certificate path by request mode. The key-pair mode delegates entirely and
        /// returns no binding. The signing mode asks the credential provider for a CSR, starts the
        /// request with or without key evidence, notifies an observing recovery provider, and then
        /// finishes and installs.
        /// </summary>
        private async ValueTask<(PullDcaCredentials Credentials, PullDcaSigningBinding? Attempt)>
            ProvisionAsync(
                PullDcaRegistrar registrar,
                IPullDcaConnection connection,
                NodeId applicationId,
                PullDcaCertificateProfile profile,
                PullDcaCertificateRequestMode requestMode,
                IProgress<PullDcaProgress>? progress,
                CancellationToken ct)
        {
            if (requestMode == PullDcaCertificateRequestMode.NewKeyPairRequest)
            {
                var credentials = await ProvisionNewKeyPairAsync(
                    registrar,
                    connection,
                    applicationId,
                    profile,
                    progress,
                    ct).ConfigureAwait(false);
                return (credentials, null);
            }

            Report(progress, PullDcaStage.ProvisioningPublicKey, applicationId);
            var csrBytes = await m_credentialProvider
                .CreateSigningRequestAsync(
                    PullDcaConnection.SnapshotNodeId(applicationId),
                    PullDcaConnection.SnapshotProfile(profile),
                    ct).ConfigureAwait(false);
            csrBytes = csrBytes.Copy();
            // An empty CSR is treated as a provider configuration error, not a server error, and
            // nothing is sent to the registrar.
            if (csrBytes.IsEmpty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "The CSR provider returned no CSR.");
            }
            NodeId requestId;
            // With a journal, the credential provider must supply key evidence and the connection
            // must be channel-bound. The certificate of the retained signing key is sent with the
            // CSR through StartWithEvidenceAsync instead of StartAsync.
            if (m_signingJournal is not null)
            {
                if (m_credentialProvider is not IPullDcaSigningKeyEvidenceProvider evidenceProvider ||
                    connection is not IPullDcaBoundSigningConnection boundConnection)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadNotSupported,
                        "Journaled signing requires a retained key and a channel-bound connection.");
                }
                var signingKeyCertificate = await evidenceProvider
                    .GetSigningKeyCertificateAsync(
                        PullDcaConnection.SnapshotNodeId(applicationId),
                        PullDcaConnection.SnapshotProfile(profile),
                        csrBytes.Copy(),
                        ct).ConfigureAwait(false);
                signingKeyCertificate = signingKeyCertificate.Copy();
                // A missing key certificate is a configuration error. It is raised before the
                // request is started, so no server-side request is left behind.
                if (signingKeyCertificate.IsEmpty)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadConfigurationError,
                        "The retained signing key certificate is missing.");
                }
                requestId = await boundConnection.StartWithEvidenceAsync(
                    applicationId,
                    profile,
                    csrBytes,
                    signingKeyCertificate,
                    ct).ConfigureAwait(false);
            }
            else
            {
                requestId = await connection.StartAsync(
                    applicationId,
                    profile,
                    csrBytes,
                    ct).ConfigureAwait(false);
            }
            requestId = PullDcaConnection.SnapshotNodeId(requestId);
            // A null request id leaves nothing to finish, so it is rejected before any observer
            // hears of the request.
            if (requestId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError);
            }
            // The recovery provider is told of the started request only when it implements
            // IPullDcaSigningRequestObserver. This step is skipped when the same object also
            // serves as the signing journal.
            if (m_signingRecovery is IPullDcaSigningRequestObserver requestObserver &&
                !ReferenceEquals(m_signingRecovery, m_signingJournal))
            {
                await requestObserver.OnSigningRequestStartedAsync(
                    PullDcaConnection.SnapshotRegistrar(registrar),
                    PullDcaConnection.SnapshotNodeId(applicationId),
                    PullDcaConnection.SnapshotNodeId(requestId),
                    PullDcaConnection.SnapshotProfile(profile),
                    csrBytes.Copy(),
                    ct).ConfigureAwait(false);
            }

            // Passes no expected attempt id, so a freshly started request is matched only against
            // whatever binding the connection reports for it.
            return await FinishAndInstallAsync(
                registrar,
                connection,
                applicationId,
                requestId,
                profile,
                null,
                progress,
                ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs a server-generated key-pair request that can survive restarts. It captures the
        /// recovery scope and loads any pending attempt from the recovery provider. It then
        /// dispatches a new attempt if needed and polls the finish call, recording dispatch, start
        /// and receipt durably. The received chain and key are then installed, and every
        /// private-key buffer it creates is cleared on every exit.
        /// </summary>
        private async ValueTask<PullDcaCredentials> ProvisionNewKeyPairAsync(
            PullDcaRegistrar registrar,
            IPullDcaConnection connection,
            NodeId applicationId,
            PullDcaCertificateProfile profile,
            IProgress<PullDcaProgress>? progress,
            CancellationToken ct)
        {
            if (m_newKeyPairCredentialProvider == null ||
                m_newKeyPairRecoveryProvider == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "Both " +
                    nameof(IPullDcaNewKeyPairCredentialProvider) +
                    " and " +
                    nameof(IPullDcaNewKeyPairRecoveryProvider) +
                    " are required for a new key-pair request.");
            }
            // The connection must be able to capture scopes and validate recovery bindings. A
            // plain connection fails with BadNotSupported before anything is dispatched.
            if (connection is not IPullDcaRecoverableNewKeyPairConnection recoveryConnection)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "The connection cannot validate durable new key-pair recovery bindings.");
            }

            applicationId = PullDcaConnection.SnapshotNodeId(applicationId);
            profile = PullDcaConnection.SnapshotProfile(profile);
            // The connection captures the scope for this application and profile.
            // RequireRecoveryScope checks that scope against the workflow's registrar, application
            // id and profile before any pending attempt is read.
            var durableScope = await recoveryConnection
                .CaptureNewKeyPairRecoveryScopeAsync(applicationId, profile, ct)
                .ConfigureAwait(false);
            var scope = PullDcaConnection.SnapshotRecoveryScope(durableScope);
            RequireRecoveryScope(scope, registrar, applicationId, profile);
            var pendingAttempt = await m_newKeyPairRecoveryProvider
                .GetPendingAsync(scope, ct)
                .ConfigureAwait(false);
            PullDcaNewKeyPairRecoveryAttempt? attempt = null;
            if (pendingAttempt is not null)
            {
                try
                {
                    // The provider's private-key buffer is cleared in the finally block whether or
                    // not the snapshot succeeds, so from here on only attempt holds key bytes from
                    // the store.
                    attempt = SnapshotRecoveryAttempt(pendingAttempt);
                }
                finally
                {
                    PullDcaConnection.ClearPrivateKeyMaterial(pendingAttempt.PrivateKeyPfx);
                }
                try
                {
                    // A pending attempt must match the captured scope and the workflow's own
                    // registrar, application and profile. A mismatch, or an Unknown state, clears
                    // the snapshot's key and rethrows.
                    RequireRecoveryScope(
                        attempt.Binding.Scope,
                        registrar,
                        applicationId,
                        profile);
                    PullDcaConnection.RequireSameRecoveryScope(
                        scope,
                        attempt.Binding.Scope);
                    // Unknown marks a dispatch whose request id was never learned. The run stops
                    // with BadInvalidState rather than dispatching again.
                    if (attempt.State == PullDcaNewKeyPairRecoveryState.Unknown)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadInvalidState,
                            "A key-pair dispatch has an unknown outcome and cannot be sent again automatically.");
                    }
                }
                catch
                {
                    PullDcaConnection.ClearPrivateKeyMaterial(attempt.PrivateKeyPfx);
                    throw;
                }
            }

            // The outer loop allows MaximumNewKeyPairRestarts + 1 rounds, and each round allows up
            // to MaximumFinishAttempts finish calls. For example, with 3 attempts and 1 restart, a
            // BadInvalidArgument in round 0 starts round 1 with a new dispatch. The same status in
            // round 1 propagates, and three empty answers end in
            // PullDcaCertificatePendingException.
            for (int restartAttempt = 0;
                restartAttempt <= m_maximumNewKeyPairRestarts;
                restartAttempt++)
            {
                bool restartRequested = false;
                PullDcaNewKeyPairRecoveryBinding? binding = null;

                if (attempt is null)
                {
                    Report(progress, PullDcaStage.ProvisioningPublicKey, applicationId);
                    // A new attempt starts with a fresh Guid and a null request id. The connection
                    // receives RecordDispatchAsync as a callback, so the connection decides when
                    // the dispatch is recorded.
                    var started = new PullDcaNewKeyPairRecoveryBinding(
                        PullDcaConnection.SnapshotRecoveryScope(scope),
                        NodeId.Null,
                        Guid.NewGuid());
                    var dispatched = await recoveryConnection
                        .StartRecoverableNewKeyPairAsync(
                            started,
                            (binding, token) => m_newKeyPairRecoveryProvider.RecordDispatchAsync(binding, token),
                            ct).ConfigureAwait(false);
                    binding = PullDcaConnection.SnapshotRecoveryBinding(dispatched);
                    // The dispatched binding must keep the started scope and attempt id and must
                    // now carry a request id. Anything else is treated as a different attempt and
                    // rejected.
                    PullDcaConnection.RequireSameRecoveryScope(
                        started.Scope,
                        binding.Scope);
                    if (binding.AttemptId != started.AttemptId ||
                        binding.RequestId.IsNull)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadSecurityChecksFailed,
                            "The connection returned a different key-pair recovery attempt.");
                    }
                    // Recorded with CancellationToken.None, so a cancelled run cannot skip
                    // recording a request for which the connection already returned an id.
                    await m_newKeyPairRecoveryProvider.RecordStartedAsync(binding, CancellationToken.None)
                        .ConfigureAwait(false);
                    // The in-memory attempt moves to Started with no certificate, issuers or key,
                    // which is the shape SnapshotRecoveryAttempt requires for that state.
                    attempt = new PullDcaNewKeyPairRecoveryAttempt(
                        binding,
                        PullDcaNewKeyPairRecoveryState.Started,
                        default,
                        default,
                        default);
                }

                for (int finishAttempt = 0;
                    finishAttempt < m_maximumFinishAttempts;
                    finishAttempt++)
                {
                    ct.ThrowIfCancellationRequested();
                    // A Received attempt from the pending record is installed without calling
                    // finish again.
                    if (attempt.State == PullDcaNewKeyPairRecoveryState.Received)
                    {
                        return await InstallReceivedNewKeyPairAsync(
                            connection,
                            recoveryConnection,
                            attempt,
                            progress,
                            ct).ConfigureAwait(false);
                    }
                    binding = attempt.Binding;
                    // The binding is revalidated against the connection before every finish call,
                    // not only once per round.
                    await recoveryConnection.ValidateNewKeyPairRecoveryBindingAsync(binding, ct)
                        .ConfigureAwait(false);
                    Report(
                        progress,
                        PullDcaStage.FinishingCertificate,
                        applicationId,
                        binding.RequestId);
                    // Declared outside the try block so the finally block below can clear whatever
                    // key bytes the finish call returned.
                    ByteString certificateChain = default;
                    ByteString privateKeyPfx = default;
                    ArrayOf<ByteString> issuerCertificates = default;
                    try
                    {
                        (certificateChain, privateKeyPfx, issuerCertificates) =
                            await recoveryConnection
                                .FinishRecoverableNewKeyPairAsync(
                                    binding,
                                    ct)
                                .ConfigureAwait(false);
                    }
                    catch (ServiceResultException result)
                        when (result.StatusCode == StatusCodes.BadNothingToDo)
                    {
                        // BadNothingToDo means the certificate is not issued yet. The empty values
                        // fall through to the retry delay, exactly like an empty answer.
                        certificateChain = default;
                        privateKeyPfx = default;
                        issuerCertificates = default;
                    }
                    catch (ServiceResultException result)
                        when (IsRetryableFinishFailure(result.StatusCode) &&
                              finishAttempt + 1 < m_maximumFinishAttempts)
                    {
                        ct.ThrowIfCancellationRequested();
                        // Transport failures are retried after the delay while attempts remain. On
                        // the last attempt the exception propagates rather than ending as pending.
                        await Task.Delay(m_finishRetryDelay, ct).ConfigureAwait(false);
                        continue;
                    }
                    catch (ServiceResultException result)
                        when (result.StatusCode == StatusCodes.BadInvalidArgument &&
                              restartAttempt < m_maximumNewKeyPairRestarts)
                    {
                        // The recovery provider retires the lost request with
                        // CancellationToken.None. attempt is cleared so the next round dispatches
                        // a fresh key pair, and the break skips the remaining finish attempts.
                        await m_newKeyPairRecoveryProvider.RetireLostRequestAsync(
                            binding,
                            CancellationToken.None).ConfigureAwait(false);
                        attempt = null;
                        restartRequested = true;
                        break;
                    }

                    try
                    {
                        // Output is accepted only when both the chain and the key are present.
                        // Exactly one present is BadSecurityChecksFailed, and both empty means the
                        // request is still pending.
                        if (!certificateChain.IsEmpty || !privateKeyPfx.IsEmpty)
                        {
                            if (certificateChain.IsEmpty || privateKeyPfx.IsEmpty)
                            {
                                throw new ServiceResultException(
                                    StatusCodes.BadSecurityChecksFailed,
                                    "The key-pair request returned incomplete certificate or private-key output.");
                            }
                            foreach (var issuerCertificate in issuerCertificates)
                            {
                                if (issuerCertificate.IsEmpty)
                                {
                                    throw new ServiceResultException(
                                        StatusCodes.BadSecurityChecksFailed,
                                        "The key-pair request returned an empty issuer certificate.");
                                }
                            }
                            // Working copies are built before recording, and separately built
                            // copies go to the recovery provider and into the new attempt, so
                            // clearing retainedPrivateKeyPfx does not empty the attempt's key.
                            certificateChain = certificateChain.Span.ToByteString();
                            issuerCertificates = SnapshotBytes(issuerCertificates);
                            var retainedPrivateKeyPfx = privateKeyPfx.Span.ToByteString();
                            try
                            {
                                // The received payload is recorded with CancellationToken.None
                                // before installation starts, so the record is written even if the
                                // run is cancelled during install.
                                await m_newKeyPairRecoveryProvider.RecordReceivedAsync(
                                    binding,
                                    certificateChain.Span.ToByteString(),
                                    SnapshotBytes(issuerCertificates),
                                    retainedPrivateKeyPfx,
                                    CancellationToken.None).ConfigureAwait(false);
                                attempt = new PullDcaNewKeyPairRecoveryAttempt(
                                    binding,
                                    PullDcaNewKeyPairRecoveryState.Received,
                                    certificateChain.Span.ToByteString(),
                                    SnapshotBytes(issuerCertificates),
                                    retainedPrivateKeyPfx.Span.ToByteString());
                                return await InstallReceivedNewKeyPairAsync(
                                    connection,
                                    recoveryConnection,
                                    attempt,
                                    progress,
                                    ct).ConfigureAwait(false);
                            }
                            finally
                            {
                                // retainedPrivateKeyPfx is cleared on every exit.
                                // InstallReceivedNewKeyPairAsync clears its own copies as well.
                                PullDcaConnection.ClearPrivateKeyMaterial(retainedPrivateKeyPfx);
                            }
                        }

                        // No delay follows the last empty answer, so a run with no output ends
                        // without a final wait.
                        if (finishAttempt + 1 < m_maximumFinishAttempts)
                        {
                            await Task.Delay(m_finishRetryDelay, ct).ConfigureAwait(false);
                        }
                    }
                    finally
                    {
                        // Clears the key buffer returned by the finish call on every path through
                        // this iteration, including the return and every throw.
                        PullDcaConnection.ClearPrivateKeyMaterial(privateKeyPfx);
                    }
                }

                // After all finish attempts without output and without a restart request, the
                // caller gets PullDcaCertificatePendingException carrying the application id and
                // the request id of the current attempt.
                if (!restartRequested)
                {
                    if (attempt is null)
                    {
                        throw new ServiceResultException(StatusCodes.BadInvalidState);
                    }
                    throw new PullDcaCertificatePendingException(
                        applicationId,
                        attempt.Binding.RequestId);
                }
            }
            throw new ServiceResultException(StatusCodes.BadInvalidState);
        }

        /// <summary>
        /// Installs a Received attempt. It validates the payload and binding, reads the trust list,
        /// and passes the credentials and a private copy of the key to the new key-pair credential
        /// provider. It then records completion and gives the binding to the connection. Both key
        /// buffers are cleared in the finally block, and so is the attempt's key on the early
        /// rejection.
        /// </summary>
        private async ValueTask<PullDcaCredentials> InstallReceivedNewKeyPairAsync(
            IPullDcaConnection connection,
            IPullDcaRecoverableNewKeyPairConnection recoveryConnection,
            PullDcaNewKeyPairRecoveryAttempt attempt,
            IProgress<PullDcaProgress>? progress,
            CancellationToken ct)
        {
            // A non-Received state or missing chain or key is rejected. The attempt's key is
            // cleared first, because the finally block below does not cover this path.
            if (attempt.State != PullDcaNewKeyPairRecoveryState.Received ||
                attempt.Certificate.IsEmpty ||
                attempt.PrivateKeyPfx.IsEmpty)
            {
                PullDcaConnection.ClearPrivateKeyMaterial(attempt.PrivateKeyPfx);
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The retained key-pair response is incomplete.");
            }

            var binding = PullDcaConnection.SnapshotRecoveryBinding(attempt.Binding);
            var applicationId = binding.Scope.ApplicationId;
            var profile = binding.Scope.Profile;
            var certificateChain = attempt.Certificate.Span.ToByteString();
            var issuerCertificates = SnapshotBytes(attempt.IssuerCertificates);
            var privateKeyPfx = attempt.PrivateKeyPfx.Span.ToByteString();
            try
            {
                foreach (var issuerCertificate in issuerCertificates)
                {
                    if (issuerCertificate.IsEmpty)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadSecurityChecksFailed,
                            "The retained key-pair response contains an empty issuer certificate.");
                    }
                }
                // The binding is checked against the connection again just before installation,
                // after any time spent in the finish loop or in the recovery store.
                await recoveryConnection.ValidateNewKeyPairRecoveryBindingAsync(binding, ct)
                    .ConfigureAwait(false);
                ct.ThrowIfCancellationRequested();
                Report(
                    progress,
                    PullDcaStage.ReadingTrustList,
                    applicationId,
                    binding.RequestId);
                // The trust list is read fresh from the registrar for the certificate group of the
                // bound profile, and a null answer is treated as unexpected.
                var trust = await connection.ReadTrustListAsync(
                    applicationId,
                    profile.CertificateGroupId,
                    ct).ConfigureAwait(false);
                if (trust == null)
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError);
                }
                var credentials = new PullDcaCredentials(
                    certificateChain,
                    issuerCertificates,
                    SnapshotTrustList(trust));

                Report(
                    progress,
                    PullDcaStage.InstallingCredentials,
                    applicationId,
                    binding.RequestId);
                // The provider receives the local key copy, which is cleared afterwards.
                // Completion is recorded with CancellationToken.None only after installation
                // succeeds, and only then is the binding handed to the connection.
                await m_newKeyPairCredentialProvider.InstallNewKeyPairAsync(
                    applicationId,
                    PullDcaConnection.SnapshotProfile(profile),
                    SnapshotCredentials(credentials),
                    privateKeyPfx,
                    ct).ConfigureAwait(false);
                await m_newKeyPairRecoveryProvider.CompleteAsync(
                    binding,
                    certificateChain.Span.ToByteString(),
                    CancellationToken.None).ConfigureAwait(false);
                recoveryConnection.SetInstalledNewKeyPairBinding(binding);
                return credentials;
            }
            finally
            {
                PullDcaConnection.ClearPrivateKeyMaterial(attempt.PrivateKeyPfx);
                PullDcaConnection.ClearPrivateKeyMaterial(privateKeyPfx);
            }
        }

        /// <summary>
        /// Rejects the scope with BadSecurityChecksFailed when any part is missing or differs from
        /// the workflow's values. That covers endpoint, registrar and directory ids, application
        /// id, certificate group and type, both channel certificates, the registrar application URI
        /// and a non-empty namespace list. For example, the same endpoint with a different
        /// CertificateDirectoryId fails.
        /// </summary>
        private static void RequireRecoveryScope(
            PullDcaNewKeyPairRecoveryScope scope,
            PullDcaRegistrar registrar,
            NodeId applicationId,
            PullDcaCertificateProfile profile)
        {
            if (scope == null ||
                scope.Registrar == null ||
                scope.Registrar.EndpointUrl == null ||
                registrar == null ||
                registrar.EndpointUrl == null ||
                scope.Profile == null ||
                !scope.Registrar.EndpointUrl.Equals(registrar.EndpointUrl) ||
                scope.Registrar.RegistrarId != registrar.RegistrarId ||
                scope.Registrar.CertificateDirectoryId != registrar.CertificateDirectoryId ||
                scope.ApplicationId != applicationId ||
                scope.Profile.CertificateGroupId != profile.CertificateGroupId ||
                scope.Profile.CertificateTypeId != profile.CertificateTypeId ||
                scope.ClientChannelCertificate.IsEmpty ||
                scope.RegistrarChannelCertificate.IsEmpty ||
                string.IsNullOrWhiteSpace(scope.RegistrarApplicationUri) ||
                scope.NamespaceUris.IsNull ||
                scope.NamespaceUris.Count == 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The key-pair recovery scope is incomplete or mismatched.");
            }
        }

        /// <summary>
        /// Checks a provider-supplied attempt against its state rules and returns a rebuilt copy.
        /// The id, state, request id and payload must agree, or BadSecurityChecksFailed is thrown.
        /// </summary>
        private static PullDcaNewKeyPairRecoveryAttempt SnapshotRecoveryAttempt(
            PullDcaNewKeyPairRecoveryAttempt attempt)
        {
            if (attempt == null ||
                attempt.Binding == null ||
                attempt.Binding.Scope == null ||
                attempt.Binding.AttemptId == Guid.Empty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The key-pair recovery provider returned an invalid attempt.");
            }
            if (attempt.State is not (
                PullDcaNewKeyPairRecoveryState.Unknown or
                PullDcaNewKeyPairRecoveryState.Started or
                PullDcaNewKeyPairRecoveryState.Received))
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The key-pair recovery provider returned an unknown state.");
            }
            // Unknown requires a null request id, and Started or Received require one. For
            // example, a Started attempt with a null request id is rejected here.
            if ((attempt.State == PullDcaNewKeyPairRecoveryState.Unknown &&
                 !attempt.Binding.RequestId.IsNull) ||
                (attempt.State != PullDcaNewKeyPairRecoveryState.Unknown &&
                 attempt.Binding.RequestId.IsNull))
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The key-pair recovery request identifier is inconsistent.");
            }
            // Received requires both chain and key. Any other state must carry no chain, no key
            // and no issuers, so a Started record holding a key is rejected.
            if ((attempt.State == PullDcaNewKeyPairRecoveryState.Received &&
                 (attempt.Certificate.IsEmpty || attempt.PrivateKeyPfx.IsEmpty)) ||
                (attempt.State != PullDcaNewKeyPairRecoveryState.Received &&
                 (!attempt.Certificate.IsEmpty ||
                  !attempt.PrivateKeyPfx.IsEmpty ||
                  attempt.IssuerCertificates.Count > 0)))
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The key-pair recovery payload is inconsistent.");
            }
            // Null byte strings stay default rather than being rebuilt, so IsNull still tells a
            // missing value apart from an empty one after the snapshot.
            return attempt with
            {
                Binding = PullDcaConnection.SnapshotRecoveryBinding(attempt.Binding),
                Certificate = attempt.Certificate.IsNull
                    ? default
                    : attempt.Certificate.Span.ToByteString(),
                IssuerCertificates = SnapshotBytes(attempt.IssuerCertificates),
                PrivateKeyPfx = attempt.PrivateKeyPfx.IsNull
                    ? default
                    : attempt.PrivateKeyPfx.Span.ToByteString()
            };
        }

        /// <summary>
        /// Finishes a signing request and installs the result. It binds to the attempt when the
        /// connection can, takes journaled credentials if present, and otherwise receives the
        /// certificate directly or through the receipt store. It reads a complete trust list,
        /// records receipt in the journal, installs the credentials, and records installation.
        /// </summary>
        private async ValueTask<(
            PullDcaCredentials Credentials,
            PullDcaSigningBinding? Attempt)> FinishAndInstallAsync(
            PullDcaRegistrar registrar,
            IPullDcaConnection connection,
            NodeId applicationId,
            NodeId requestId,
            PullDcaCertificateProfile profile,
            Guid? expectedAttemptId,
            IProgress<PullDcaProgress>? progress,
            CancellationToken ct)
        {
            PullDcaSigningBinding? attempt = null;
            // A bound connection reports the attempt for these ids. Its profile must equal the
            // requested one and, when given, its AttemptId must equal the retained one.
            if (connection is IPullDcaBoundSigningConnection boundConnection)
            {
                attempt = await boundConnection
                    .GetSigningBindingAsync(applicationId, requestId, ct)
                    .ConfigureAwait(false);
                attempt = PullDcaConnection.SnapshotBinding(attempt);
                if (attempt.Profile != profile ||
                    (expectedAttemptId.HasValue &&
                     attempt.AttemptId != expectedAttemptId.Value))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecurityChecksFailed,
                        "The signing attempt differs from the retained request.");
                }
            }
            else if (m_signingJournal != null || expectedAttemptId.HasValue)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "The connection cannot validate a retained signing channel.");
            }

            // The journal is consulted only after the branch above has taken a binding from a
            // bound connection, because a journal without one has already thrown. Credentials
            // found there skip the finish call entirely.
            PullDcaCredentials? credentials = m_signingJournal == null
                ? null
                : await m_signingJournal
                    .GetReceivedAsync(PullDcaConnection.SnapshotBinding(attempt), ct)
                    .ConfigureAwait(false);
            if (credentials is not null)
            {
                credentials = SnapshotCredentials(credentials);
                RequireCompleteSigningTrustList(credentials.TrustList);
            }
            if (credentials is null)
            {
                // A journaled request must go through a receipt store so the issued certificate is
                // kept independently of the journal.
                if (m_signingJournal is not null && m_receipts is null)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadConfigurationError,
                        "A journaled request requires a signing receipt store.");
                }
                // With a receipt store, the store decides whether to call ReceiveCertificateAsync
                // through the supplied factory, using the factory's own token.
                var receipt = m_receipts is null
                    ? await ReceiveCertificateAsync(
                        registrar,
                        connection,
                        applicationId,
                        requestId,
                        profile,
                        progress,
                        ct).ConfigureAwait(false)
                    : await m_receipts
                        .GetOrCreateAsync(
                            PullDcaConnection.SnapshotRegistrar(registrar),
                            PullDcaConnection.SnapshotNodeId(applicationId),
                            PullDcaConnection.SnapshotNodeId(requestId),
                            PullDcaConnection.SnapshotProfile(profile),
                            token => ReceiveCertificateAsync(
                                registrar,
                                connection,
                                applicationId,
                                requestId,
                                profile,
                                progress,
                                token),
                            ct).ConfigureAwait(false);
                // A receipt with no certificate, whether stored or fresh, is a configuration
                // error. Its contents are then copied before use.
                if (receipt == null || receipt.Certificate.IsEmpty)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadConfigurationError,
                        "The signing receipt contains no issued certificate.");
                }
                receipt = new PullDcaCertificateReceipt(
                    receipt.Certificate.Copy(),
                    SnapshotBytes(receipt.IssuerCertificates));
                ct.ThrowIfCancellationRequested();
                Report(progress, PullDcaStage.ReadingTrustList, applicationId, requestId);
                // The trust list is always read fresh for the profile's certificate group, even
                // when the certificate came from a stored receipt.
                var trust = await connection.ReadTrustListAsync(
                    applicationId,
                    profile.CertificateGroupId,
                    ct).ConfigureAwait(false);
                if (trust == null) throw new ServiceResultException(StatusCodes.BadUnexpectedError);
                credentials = new PullDcaCredentials(
                    receipt.Certificate,
                    receipt.IssuerCertificates,
                    SnapshotTrustList(trust));
                // Both journaled and freshly received credentials must carry a complete trust list
                // before anything is installed or recorded.
                RequireCompleteSigningTrustList(credentials.TrustList);
                if (m_signingJournal is not null)
                {
                    // Receipt is recorded before installation, so the journal already holds the
                    // credentials if installation then fails.
                    await m_signingJournal
                        .RecordReceivedAsync(
                            PullDcaConnection.SnapshotBinding(attempt),
                            SnapshotCredentials(credentials),
                            ct).ConfigureAwait(false);
                }
            }

            Report(progress, PullDcaStage.InstallingCredentials, applicationId, requestId);
            // A credential provider that supports bindings installs against the attempt. Otherwise
            // installation is keyed by application id only, which includes every path without a
            // bound connection.
            if (attempt is not null &&
                m_credentialProvider is IPullDcaBoundCredentialProvider boundProvider)
            {
                await boundProvider.InstallAsync(
                    PullDcaConnection.SnapshotBinding(attempt),
                    SnapshotCredentials(credentials),
                    ct).ConfigureAwait(false);
            }
            else
            {
                await m_credentialProvider.InstallAsync(
                    PullDcaConnection.SnapshotNodeId(applicationId),
                    SnapshotCredentials(credentials),
                    ct).ConfigureAwait(false);
            }
            // Installation is recorded after InstallAsync returns, so a failed install leaves the
            // journal at the received step.
            if (m_signingJournal is not null)
            {
                await m_signingJournal
                    .RecordInstalledAsync(
                        PullDcaConnection.SnapshotBinding(attempt),
                        ct).ConfigureAwait(false);
            }
            return (credentials, attempt);
        }

        /// <summary>
        /// SpecifiedLists must equal exactly 15. Any other value, for example 7, is rejected before
        /// installation.
        /// </summary>
        private static void RequireCompleteSigningTrustList(TrustListDataType trustList)
        {
            const uint completeTrustList = 15;
            if (trustList.SpecifiedLists != completeTrustList)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "Signing credential installation requires a complete trust list.");
            }
        }

        /// <summary>
        /// Polls FinishAsync up to MaximumFinishAttempts times with the retry delay between calls.
        /// It returns the first non-empty certificate or a recovered one, or throws
        /// PullDcaCertificatePendingException. For example, with 3 attempts and three
        /// BadNothingToDo answers, it waits twice and then throws with the request id.
        /// </summary>
        private async ValueTask<PullDcaCertificateReceipt> ReceiveCertificateAsync(
            PullDcaRegistrar registrar,
            IPullDcaConnection connection,
            NodeId applicationId,
            NodeId requestId,
            PullDcaCertificateProfile profile,
            IProgress<PullDcaProgress>? progress,
            CancellationToken ct)
        {
            ByteString certificate = default;
            ArrayOf<ByteString> issuers = default;
            for (int attempt = 0; attempt < m_maximumFinishAttempts; attempt++)
            {
                ct.ThrowIfCancellationRequested();
                Report(
                    progress,
                    PullDcaStage.FinishingCertificate,
                    applicationId,
                    requestId);
                try
                {
                    (certificate, issuers) = await connection.FinishAsync(
                        applicationId,
                        requestId,
                        ct).ConfigureAwait(false);
                }
                catch (ServiceResultException result)
                    when (result.StatusCode == StatusCodes.BadNothingToDo)
                {
                    // BadNothingToDo counts as still pending, the same as an empty certificate,
                    // and falls through to the delay.
                    certificate = default;
                    issuers = default;
                }
                catch (ServiceResultException result)
                    when (IsRetryableFinishFailure(result.StatusCode) &&
                          attempt + 1 < m_maximumFinishAttempts)
                {
                    // A retryable transport status waits and tries again while attempts remain. On
                    // the last attempt it propagates instead of becoming pending.
                    ct.ThrowIfCancellationRequested();
                    await Task.Delay(m_finishRetryDelay, ct).ConfigureAwait(false);
                    continue;
                }
                catch (ServiceResultException result)
                    when (result.StatusCode == StatusCodes.BadInvalidArgument &&
                          m_signingRecovery != null)
                {
                    // BadInvalidArgument switches to reading the assigned certificate when a
                    // recovery provider exists. Without one, the exception propagates.
                    return await RecoverSigningCertificateAsync(
                        registrar,
                        connection,
                        applicationId,
                        requestId,
                        profile,
                        ct).ConfigureAwait(false);
                }
                // A non-empty certificate ends the loop at once. An empty one waits for the next
                // attempt, but no delay follows the last attempt.
                if (!certificate.IsEmpty) return new(certificate, issuers);
                if (attempt + 1 < m_maximumFinishAttempts)
                {
                    await Task.Delay(m_finishRetryDelay, ct).ConfigureAwait(false);
                }
                certificate = default;
                issuers = default;
            }
            throw new PullDcaCertificatePendingException(applicationId, requestId);
        }

        /// <summary>
        /// Only these five transport and channel statuses are retried. BadNothingToDo and
        /// BadInvalidArgument are handled separately by the callers, and every other status
        /// propagates.
        /// </summary>
        private static bool IsRetryableFinishFailure(StatusCode statusCode)
        {
            return statusCode == StatusCodes.BadTimeout ||
                   statusCode == StatusCodes.BadCommunicationError ||
                   statusCode == StatusCodes.BadConnectionClosed ||
                   statusCode == StatusCodes.BadSecureChannelClosed ||
                   statusCode == StatusCodes.BadNoCommunication;
        }

        /// <summary>
        /// Rebuilds a receipt from the certificate already assigned to the application. It requires
        /// exactly one non-empty assignment of the profile's certificate type and a complete trust
        /// list, and lets the recovery provider validate the assembled credentials before
        /// returning.
        /// </summary>
        private async ValueTask<PullDcaCertificateReceipt> RecoverSigningCertificateAsync(
            PullDcaRegistrar registrar,
            IPullDcaConnection connection,
            NodeId applicationId,
            NodeId requestId,
            PullDcaCertificateProfile profile,
            CancellationToken ct)
        {
            var assignments = await connection.GetCertificatesAsync(
                applicationId,
                profile.CertificateGroupId,
                ct).ConfigureAwait(false);
            // The type id and certificate arrays are parallel. Null arrays or a length mismatch
            // mean they cannot be paired, so the call fails.
            if (assignments.CertificateTypeIds.IsNull ||
                assignments.Certificates.IsNull ||
                assignments.CertificateTypeIds.Count != assignments.Certificates.Count)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "GetCertificates returned inconsistent output arrays.");
            }

            ByteString certificate = default;
            // Exactly one entry may match the profile's type. For example, type ids [A, B, A] with
            // profile type A count as ambiguous, and so does a single matching entry whose
            // certificate is empty.
            for (int ii = 0; ii < assignments.CertificateTypeIds.Count; ii++)
            {
                if (assignments.CertificateTypeIds[ii] != profile.CertificateTypeId)
                {
                    continue;
                }
                var candidate = assignments.Certificates[ii];
                if (candidate.IsEmpty || !certificate.IsEmpty)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecurityChecksFailed,
                        "The recovered certificate assignment is ambiguous.");
                }
                certificate = assignments.Certificates[ii].Span.ToByteString();
            }
            if (certificate.IsEmpty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotFound,
                    "No certificate is assigned for the original signing profile.");
            }

            var trust = await connection.ReadTrustListAsync(
                applicationId,
                profile.CertificateGroupId,
                ct).ConfigureAwait(false);
            // The property pattern also rejects a null trust list, and SpecifiedLists must equal
            // 15 as in RequireCompleteSigningTrustList.
            if (trust is not { SpecifiedLists: 15 })
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "Signing recovery requires a complete trust list.");
            }
            // Issuer certificates are taken from the trust list, because this path has no finish
            // response that carries them.
            var issuers = SnapshotBytes(trust.IssuerCertificates);
            var credentials = new PullDcaCredentials(
                certificate.Copy(),
                SnapshotBytes(issuers),
                SnapshotTrustList(trust));
            // m_signingRecovery is non-null here, because ReceiveCertificateAsync calls this
            // method only under that condition. A validation failure propagates and no receipt is
            // returned.
            await m_signingRecovery!.ValidateAsync(
                PullDcaConnection.SnapshotRegistrar(registrar),
                PullDcaConnection.SnapshotNodeId(applicationId),
                PullDcaConnection.SnapshotNodeId(requestId),
                PullDcaConnection.SnapshotProfile(profile),
                credentials,
                ct).ConfigureAwait(false);
            ct.ThrowIfCancellationRequested();
            return new PullDcaCertificateReceipt(certificate, issuers);
        }

        /// <summary>
        /// Links the caller's token to a timer of OperationTimeout. The caller owns and disposes
        /// the source through its using declaration, so each operation gets its own deadline.
        /// </summary>
        private CancellationTokenSource CreateDeadline(CancellationToken ct)
        {
            var timeout = CancellationTokenSource.CreateLinkedTokenSource(ct);
            timeout.CancelAfter(m_operationTimeout);
            return timeout;
        }

        /// <summary>
        /// Checks its inputs and returns a factory that opens a session for each registrar and
        /// wraps it in a new PullDcaConnection. The recovery provider is passed only when it
        /// implements IPullDcaSigningAssignmentsObserver, and null otherwise.
        /// </summary>
        private static Func<PullDcaRegistrar, CancellationToken, ValueTask<IPullDcaConnection>> CreateConnectionFactory(
            PullDcaOptions options,
            Func<PullDcaRegistrar, CancellationToken, ValueTask<ManagedSession>> sessionAccessor,
            ITelemetryContext telemetry,
            IPullDcaSigningJournal? signingJournal,
            IPullDcaSigningRecoveryProvider? signingRecovery)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            if (sessionAccessor == null) throw new ArgumentNullException(nameof(sessionAccessor));
            if (telemetry is null) throw new ArgumentNullException(nameof(telemetry));
            // The trust-list limit is read once when the factory is built, so every connection
            // made later uses that value.
            long maximumTrustListSize = options.MaximumTrustListSize;
            return async (registrar, ct) => new PullDcaConnection(
                await sessionAccessor(registrar, ct).ConfigureAwait(false),
                registrar,
                telemetry,
                maximumTrustListSize,
                signingJournal,
                signingRecovery as IPullDcaSigningAssignmentsObserver);
        }

        /// <summary>
        /// A registrar needs an absolute endpoint URL and non-null registrar and certificate
        /// directory ids. A relative URL fails with ArgumentException.
        /// </summary>
        private static void ValidateRegistrar(PullDcaRegistrar registrar)
        {
            if (registrar == null) throw new ArgumentNullException(nameof(registrar));
            if (registrar.EndpointUrl is null ||
                !registrar.EndpointUrl.IsAbsoluteUri ||
                registrar.RegistrarId.IsNull ||
                registrar.CertificateDirectoryId.IsNull)
            {
                throw new ArgumentException(
                    "A registrar requires an absolute endpoint and resolved node identifiers.",
                    nameof(registrar));
            }
        }

        /// <summary>
        /// Rejects a request with no identities or with any empty identity. It then validates the
        /// DCA profile and request mode and returns a rebuilt request with copied identity arrays,
        /// profile and managed applications.
        /// </summary>
        private static PullDcaRequest SnapshotRequest(PullDcaRequest request)
        {
            if (request is null) throw new ArgumentNullException(nameof(request));
            if (request.IdentityOffer == null ||
                request.IdentityOffer.Identities.IsEmpty ||
                request.IdentityOffer.Identities.Contains((item) => item.IsEmpty))
            {
                throw new ArgumentException(
                    "At least one non-empty identity must be offered.",
                    nameof(request));
            }
            ValidateProfile(request.DcaCertificateProfile);

            return request with
            {
                IdentityOffer = new PullDcaIdentityOffer(
                    SnapshotBytes(request.IdentityOffer.Identities),
                    SnapshotBytes(request.IdentityOffer.Issuers),
                    request.IdentityOffer.Tickets.ToArray().ToArrayOf()),
                DcaCertificateProfile = PullDcaConnection.SnapshotProfile(
                    request.DcaCertificateProfile),
                ManagedApplications = SnapshotManagedApplications(
                    request.ManagedApplications),
                DcaCertificateRequestMode = ValidateRequestMode(
                    request.DcaCertificateRequestMode)
            };
        }

        /// <summary>
        /// Validates each managed application and rebuilds it. The application URI must be
        /// absolute, and the protocol URI may be empty but must be absolute when present. A null
        /// item fails the whole list with ArgumentException.
        /// </summary>
        private static ArrayOf<PullDcaManagedApplication> SnapshotManagedApplications(
            ArrayOf<PullDcaManagedApplication> managedApplications)
        {
            var snapshotted = new PullDcaManagedApplication[
                managedApplications.Count];
            for (int ii = 0; ii < snapshotted.Length; ii++)
            {
                var item = managedApplications[ii];
                if (item == null ||
                    item.Application == null ||
                    !Uri.TryCreate(
                        item.Application.ApplicationUri,
                        UriKind.Absolute,
                        out _) ||
                    (!string.IsNullOrEmpty(item.ProtocolUri) &&
                     !Uri.TryCreate(
                         item.ProtocolUri,
                         UriKind.Absolute,
                         out _)))
                {
                    throw new ArgumentException(
                        "Managed applications require valid application and protocol URIs.",
                        nameof(managedApplications));
                }
                ValidateProfile(item.CertificateProfile);
                var application = item.Application;
                // Only the fields listed here are carried into the new ApplicationRecordDataType,
                // and the names are copied item by item.
                snapshotted[ii] = item with
                {
                    Application = new ApplicationRecordDataType
                    {
                        ApplicationId = PullDcaConnection.SnapshotNodeId(
                            application.ApplicationId),
                        ApplicationUri = application.ApplicationUri,
                        ApplicationType = application.ApplicationType,
                        ApplicationNames = SnapshotApplicationNames(
                            application.ApplicationNames),
                        ProductUri = application.ProductUri,
                        DiscoveryUrls = application.DiscoveryUrls
                            .ToArray()
                            .ToArrayOf(),
                        ServerCapabilities = application.ServerCapabilities
                            .ToArray()
                            .ToArrayOf()
                    },
                    CertificateProfile = PullDcaConnection.SnapshotProfile(
                        item.CertificateProfile),
                    CertificateRequestMode = ValidateRequestMode(
                        item.CertificateRequestMode)
                };
            }
            return snapshotted;
        }

        /// <summary>
        /// Fails with BadConfigurationError when the DCA mode or any managed application asks for a
        /// new key pair and either required provider is missing. Requests that only use signing
        /// pass without any check.
        /// </summary>
        private void ValidateKeyPairSupport(
            PullDcaCertificateRequestMode dcaRequestMode,
            ArrayOf<PullDcaManagedApplication> managedApplications)
        {
            bool uses =
                dcaRequestMode == PullDcaCertificateRequestMode.NewKeyPairRequest;
            for (int ii = 0; ii < managedApplications.Count; ii++)
            {
                uses |= managedApplications[ii].CertificateRequestMode ==
                    PullDcaCertificateRequestMode.NewKeyPairRequest;
            }
            if (!uses)
            {
                return;
            }
            if (m_newKeyPairCredentialProvider == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "A " +
                    nameof(IPullDcaNewKeyPairCredentialProvider) +
                    " is required for a new key-pair request.");
            }
            if (m_newKeyPairRecoveryProvider == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "A " +
                    nameof(IPullDcaNewKeyPairRecoveryProvider) +
                    " is required for a new key-pair request.");
            }
        }

        /// <summary>
        /// Accepts only the two defined modes. Any other enum value, such as one cast from an
        /// integer, fails with ArgumentOutOfRangeException.
        /// </summary>
        private static PullDcaCertificateRequestMode ValidateRequestMode(
            PullDcaCertificateRequestMode requestMode)
        {
            if (requestMode is not (
                PullDcaCertificateRequestMode.SigningRequest or
                PullDcaCertificateRequestMode.NewKeyPairRequest))
            {
                throw new ArgumentOutOfRangeException(nameof(requestMode));
            }
            return requestMode;
        }

        /// <summary>
        /// A null array is returned unchanged. Otherwise each LocalizedText is copied into a new
        /// array.
        /// </summary>
        private static ArrayOf<LocalizedText> SnapshotApplicationNames(
            ArrayOf<LocalizedText> applicationNames)
        {
            if (applicationNames.IsNull)
            {
                return applicationNames;
            }
            var snapshot = applicationNames.Span.ToArray();
            for (int ii = 0; ii < snapshot.Length; ii++)
            {
                snapshot[ii] = snapshot[ii].Copy();
            }
            return snapshot.ToArrayOf();
        }

        /// <summary>
        /// A null array stays default, while an empty one becomes a new empty array, so null and
        /// empty stay distinct. Each element is copied into the new array.
        /// </summary>
        private static ArrayOf<ByteString> SnapshotBytes(
            ArrayOf<ByteString> values)
        {
            if (values.IsNull)
            {
                return default;
            }
            var snapshot = new ByteString[values.Count];
            for (int ii = 0; ii < values.Count; ii++)
            {
                snapshot[ii] = values[ii].Copy();
            }
            return snapshot;
        }

        /// <summary>
        /// Copies only the exact ticket types DeviceIdentityTicketType and
        /// CompositeIdentityTicketType, and throws BadNotSupported for any subclass or other type.
        /// Common fields are copied afterwards, and each authority must be a non-null, exact
        /// CertificateAuthorityType.
        /// </summary>
        private static BaseTicketType SnapshotTicket(BaseTicketType ticket)
        {
            BaseTicketType snapshot = ticket.GetType() == typeof(DeviceIdentityTicketType)
                ? new DeviceIdentityTicketType
                {
                    ProductInstanceUri = ((DeviceIdentityTicketType)ticket).ProductInstanceUri
                }
                : ticket.GetType() == typeof(CompositeIdentityTicketType)
                    ? new CompositeIdentityTicketType
                    {
                        CompositeInstanceUri = ((CompositeIdentityTicketType)ticket).CompositeInstanceUri,
                        Devices = ((CompositeIdentityTicketType)ticket).Devices.ToArray().ToArrayOf(),
                        Composites = ((CompositeIdentityTicketType)ticket).Composites.ToArray().ToArrayOf()
                    }
                    : throw new ServiceResultException(
                        StatusCodes.BadNotSupported,
                        "The selected ticket type cannot be copied safely.");
            snapshot.ManufacturerName = ticket.ManufacturerName;
            snapshot.ModelName = ticket.ModelName;
            snapshot.ModelVersion = ticket.ModelVersion;
            snapshot.HardwareRevision = ticket.HardwareRevision;
            snapshot.SoftwareRevision = ticket.SoftwareRevision;
            snapshot.SerialNumber = ticket.SerialNumber;
            snapshot.ManufactureDate = ticket.ManufactureDate;
            snapshot.Authorities = ticket.Authorities.IsNull
                ? default
                : ticket.Authorities.ToArray()
                    .Select(authority =>
                    {
                        if (authority is null)
                        {
                            throw new ServiceResultException(
                                StatusCodes.BadSecurityChecksFailed,
                                "The selected ticket has a null authority.");
                        }
                        if (authority.GetType() !=
                            typeof(CertificateAuthorityType))
                        {
                            throw new ServiceResultException(
                                StatusCodes.BadNotSupported,
                                "The selected ticket authority cannot be copied safely.");
                        }
                        return new CertificateAuthorityType
                        {
                            AuthorityCertificate = authority.AuthorityCertificate.Copy(),
                            IssuerCertificates = SnapshotBytes(authority.IssuerCertificates)
                        };
                    })
                    .ToArrayOf();
            return snapshot;
        }

        /// <summary>
        /// Only an exact ManagerDescription is copied. A subclass could carry fields this copy
        /// would drop, so it is refused with BadNotSupported.
        /// </summary>
        private static ManagerDescription SnapshotManager(ManagerDescription manager)
        {
            if (manager.GetType() != typeof(ManagerDescription))
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "A derived software-update manager cannot be copied safely.");
            }
            return new ManagerDescription
            {
                Name = manager.Name.Copy(),
                IsRequired = manager.IsRequired,
                PurposeUri = manager.PurposeUri,
                ProtocolUri = manager.ProtocolUri,
                EndpointUrls = manager.EndpointUrls.ToArray().ToArrayOf()
            };
        }

        /// <summary>
        /// Rebuilds credentials with a copied certificate, issuer list and trust list.
        /// </summary>
        private static PullDcaCredentials SnapshotCredentials(PullDcaCredentials credentials)
        {
            return new PullDcaCredentials(
                credentials.Certificate.Copy(),
                SnapshotBytes(credentials.IssuerCertificates),
                SnapshotTrustList(credentials.TrustList));
        }

        /// <summary>
        /// SpecifiedLists is carried over unchanged, so the completeness checks still apply to the
        /// snapshot.
        /// </summary>
        private static TrustListDataType SnapshotTrustList(TrustListDataType trust)
        {
            return new TrustListDataType
            {
                SpecifiedLists = trust.SpecifiedLists,
                TrustedCertificates = SnapshotBytes(trust.TrustedCertificates),
                TrustedCrls = SnapshotBytes(trust.TrustedCrls),
                IssuerCertificates = SnapshotBytes(trust.IssuerCertificates),
                IssuerCrls = SnapshotBytes(trust.IssuerCrls)
            };
        }

        /// <summary>
        /// Only the certificate type is required. CertificateGroupId is not checked here.
        /// </summary>
        private static void ValidateProfile(PullDcaCertificateProfile profile)
        {
            if (profile is null || profile.CertificateTypeId.IsNull)
            {
                throw new ArgumentException("An explicit certificate type is required.",
                    nameof(profile));
            }
        }

        /// <summary>
        /// Does nothing when progress is null. Missing ids default to the default NodeId.
        /// </summary>
        private static void Report(
            IProgress<PullDcaProgress>? progress,
            PullDcaStage stage,
            NodeId applicationId = default,
            NodeId requestId = default)
        {
            progress?.Report(new PullDcaProgress(
                stage,
                PullDcaConnection.SnapshotNodeId(applicationId),
                PullDcaConnection.SnapshotNodeId(requestId)));
        }

        /// <summary>
        /// Produces a new connection for each operation. No connection is kept between calls.
        /// </summary>
        private readonly Func<PullDcaRegistrar, CancellationToken, ValueTask<IPullDcaConnection>> m_connectionFactory;
        private readonly IPullDcaIdentityProvider m_identityProvider;
        private readonly IPullDcaCredentialProvider m_credentialProvider;
        private readonly IPullDcaSoftwareUpdateProvider? m_softwareUpdateProvider;
        private readonly IPullDcaRegistrarDiscovery? m_discovery;
        private readonly IPullDcaCertificateReceiptStore? m_receipts;
        private readonly IPullDcaSigningRecoveryProvider? m_signingRecovery;
        private readonly IPullDcaSigningJournal? m_signingJournal;
        private readonly IPullDcaNewKeyPairCredentialProvider? m_newKeyPairCredentialProvider;
        private readonly IPullDcaNewKeyPairRecoveryProvider? m_newKeyPairRecoveryProvider;
        /// <summary>
        /// The fallback list that DiscoverRegistrarsAsync returns when no discovery service is set.
        /// </summary>
        private readonly ArrayOf<PullDcaRegistrar> m_registrars;
        private readonly int m_maximumFinishAttempts;
        private readonly int m_maximumNewKeyPairRestarts;
        private readonly TimeSpan m_finishRetryDelay;
        private readonly TimeSpan m_operationTimeout;
        /// <summary>
        /// 0 when idle and 1 while an operation runs. It is set by compare-exchange and cleared
        /// with Volatile.Write in each finally block.
        /// </summary>
        private int m_running;
    }
}
