/*
 * Keeps one durable checkpoint per scope in a secret store and moves it through the stages
 * Unconfigured, Configuring, Installing, Installed and Resetting. The checkpoint records the
 * device's security stage, the certificate of the registrar that owns it, and the DCA credentials.
 * Public entry points take the caller's peer certificate from the session, load the checkpoint
 * under m_gate and check the registrar against the stage. They then run installer, journal and
 * store steps in a fixed order before saving the next stage. Transitions also hold
 * m_applicationGate, which orders them against application operations bound to an epoch that
 * resets replace. An in-memory recovery flag, set around uncertain durable steps, blocks registrar
 * and application access until RecoverAsync succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;
using ISession = Opc.Ua.Client.ISession;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Durably installs and transparently recovers installation of DCA-supplied security.
    /// </summary>
    public sealed class ProvisionableDeviceSecurity : IProvisionableDeviceSecurity,
        IServerConfigurationResetProvider, IProvisionableDevicePullInstallation,
        IProvisionableDeviceRegistrarConfiguration, IProvisionableDevicePullInstallationRecovery,
        IPushConfigurationAuthorization, IPushConfigurationCompletion, IDisposable
    {
        /// <summary>
        /// Upper bound of 16 * 1024 * 1024 = 16,777,216 bytes for an encoded checkpoint. Encode
        /// checks it after writing and Decode checks it before reading, so an oversized credential
        /// set is never stored and an oversized stored value is never parsed.
        /// </summary>
        private const int kMaximumCheckpointBytes = 16 * 1024 * 1024;

        /// <summary>
        /// Initializes an application-scoped deployment root.
        /// </summary>
        public ProvisionableDeviceSecurity(ISecretStore secrets, string scope,
            string applicationUri, ICertificateManager certificates,
            IProvisionableDeviceSecurityInstaller installer, ITelemetryContext telemetry)
            : this(secrets, scope, applicationUri, certificates, installer, telemetry,
                null) { }

        /// <summary>
        /// Initializes the deployment root with a pull-install journal.
        /// </summary>
        public ProvisionableDeviceSecurity(ISecretStore secrets, string scope,
            string applicationUri, ICertificateManager certificates,
            IProvisionableDeviceSecurityInstaller installer, ITelemetryContext telemetry,
            IProvisionableDevicePullInstallationJournal? pullJournal)
        {
            m_secrets = secrets ?? throw new ArgumentNullException(nameof(secrets));
            m_certificates = certificates ??
                throw new ArgumentNullException(nameof(certificates));
            m_installer = installer ?? throw new ArgumentNullException(nameof(installer));
            // The journal may be null. In that case InstallFromPullAsync accepts only Guid.Empty,
            // and any proposed or stored checkpoint carrying a pull attempt identifier fails with
            // BadNotSupported during install or recovery.
            m_pullJournal = pullJournal;
            if (string.IsNullOrWhiteSpace(scope))
            {
                throw new ArgumentException("An exclusive device security scope is required.",
                    nameof(scope));
            }
            // The URI must parse as absolute. It is written into every checkpoint, compared on
            // every decode, and must appear among the application URIs of any installed DCA
            // certificate.
            if (!Uri.TryCreate(applicationUri, UriKind.Absolute, out _))
            {
                throw new ArgumentException("An absolute DCA application URI is required.",
                    nameof(applicationUri));
            }
            // Telemetry is used only to create the message context for checkpoint encoding.
            telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
            m_applicationUri = applicationUri;
            // The secret name is the Base64 text of the 32-byte SHA-256 digest of the UTF-8 scope,
            // which is 44 characters after the prefix. Each distinct scope therefore gets its own
            // checkpoint entry, while instances built with the same scope share one.
            m_identifier = new SecretIdentifier(
                "DeviceSecurity-" + Convert.ToBase64String(
                    SHA256.HashData(Encoding.UTF8.GetBytes(scope))),
                secrets.StoreType);
            m_context = telemetry.Create();
        }

        /// <inheritdoc/>
        IProvisionableDeviceSecurity IProvisionableDeviceRegistrarConfiguration.Security
            => this;

        /// <summary>
        /// Gets the durable installation stage.
        /// </summary>
        public async ValueTask<ProvisionableDeviceSecurityStage> GetStageAsync(
            CancellationToken cancellationToken = default)
        {
            // This reads the stage only. Unlike the other entry points it checks neither the
            // caller nor the recovery flag, so it still answers while recovery is pending.
            ThrowIfDisposed();
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                return (await LoadAsync(cancellationToken).ConfigureAwait(false)).Stage;
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Claims the deployment for one registrar and prepares server defaults.
        /// </summary>
        public async ValueTask RequireRegistrarAsync(ISystemContext context,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            // The peer is resolved before waiting on the gate, so callers without a secured,
            // authenticated session are rejected without contending for it.
            var peer = GetPeer(context);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var checkpoint = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // Pending recovery and the Resetting stage are rejected. Any peer passes when
                // Unconfigured, only the recorded owner passes when Configuring or Installing, and
                // when Installed the peer must validate against the installed trust list.
                await RequireRegistrarAsync(checkpoint, peer,
                    cancellationToken).ConfigureAwait(false);
                // Only an Unconfigured deployment is claimed. In every other stage this call is
                // purely a registrar check and changes nothing.
                if (checkpoint.Stage == ProvisionableDeviceSecurityStage.Unconfigured)
                {
                    AuthorizationHelper.HasAuthorization(context,
                        ServerAuthorizationDecision.SecurityWrite, Role.SecurityAdmin);
                    // Passing Unconfigured selects PreserveDefaultsAsync. Defaults are preserved
                    // before the Configuring checkpoint is saved, so a failure here leaves the
                    // deployment Unconfigured and the claim can be retried.
                    await PrepareDefaultsAsync(checkpoint.Stage,
                        cancellationToken).ConfigureAwait(false);
                    // The caller's certificate is recorded as owner. Later Configuring and
                    // Installing steps from any other peer then fail with BadUserAccessDenied.
                    await SaveAsync(new Checkpoint(
                            ProvisionableDeviceSecurityStage.Configuring, peer),
                        cancellationToken).ConfigureAwait(false);
                }
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Atomically replaces the registrar allow-list after installation.
        /// </summary>
        public async ValueTask ReplaceRegistrarEndpointsAsync(ISystemContext context,
            IProvisionableDeviceRegistrarStore store,
            ArrayOf<ApplicationDescription> registrars,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            if (store == null) throw new ArgumentNullException(nameof(store));
            var peer = GetPeer(context);
            // Authorization is checked on every call, before the gate and whatever the stage.
            AuthorizationHelper.HasAuthorization(context,
                ServerAuthorizationDecision.SecurityWrite, Role.SecurityAdmin);
            cancellationToken.ThrowIfCancellationRequested();
            var detached = ProvisionableDeviceRuntime.SnapshotRegistrars(registrars);

            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var checkpoint = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // When Installed with no pending recovery, the registrar check is skipped and the
                // SecurityWrite authorization above is the only caller check. Every other stage,
                // and any pending recovery, goes through the full check, which rejects Resetting
                // and a set recovery flag.
                if (checkpoint.Stage != ProvisionableDeviceSecurityStage.Installed ||
                    m_stateRequiresRecovery)
                {
                    await RequireRegistrarAsync(checkpoint, peer,
                        cancellationToken).ConfigureAwait(false);
                }
                // Worked cases: Unconfigured and Installed replace the list. Configuring and
                // Installing are refused because an owner's installation is still open. Resetting
                // never gets here because the registrar check has already thrown.
                switch (checkpoint.Stage)
                {
                    case ProvisionableDeviceSecurityStage.Installing:
                    case ProvisionableDeviceSecurityStage.Configuring:
                        throw new ServiceResultException(StatusCodes.BadInvalidState,
                            "Registrar candidates cannot change while device configuration is pending.");
                    default:
                        await store.ReplaceAsync(detached, cancellationToken)
                            .ConfigureAwait(false);
                        return;
                }
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Requires the installed registrar before DCA operations run.
        /// </summary>
        public async ValueTask RequireInstalledRegistrarAsync(ISystemContext context,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            var peer = GetPeer(context);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var checkpoint = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // The stage is checked before the peer, so any non-Installed deployment reports
                // BadInvalidState rather than an access error. The registrar check then validates
                // the peer against the installed trust list.
                if (checkpoint.Stage != ProvisionableDeviceSecurityStage.Installed)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState,
                        "DCA credentials must be installed before application configuration.");
                }
                await RequireRegistrarAsync(checkpoint, peer,
                    cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Creates writes that revalidate the installed deployment under the singleton gate.
        /// </summary>
        public IApplicationConfigurationPushOperations CreateApplicationOperations()
        {
            ThrowIfDisposed();
            // The operations object keeps the epoch that is current now. Any later reset replaces
            // the epoch, and from then on every operation issued through this object fails with
            // BadInvalidState, even after a new installation completes.
            return new ApplicationOperations(this,
                Volatile.Read(ref m_applicationEpoch));
        }

        /// <summary>
        /// Push authorization reuses the claiming path, so the first authorized push against an
        /// Unconfigured deployment moves it to Configuring.
        /// </summary>
        ValueTask IPushConfigurationAuthorization.AuthorizeAsync(ISystemContext context,
            CancellationToken cancellationToken)
            => RequireRegistrarAsync(context, cancellationToken);

        async ValueTask IPushConfigurationCompletion.CompleteAsync(ISystemContext context,
            CancellationToken cancellationToken)
        {
            ThrowIfDisposed();
            var peer = GetPeer(context);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var checkpoint = await LoadAsync(cancellationToken).ConfigureAwait(false);
                await RequireRegistrarAsync(checkpoint, peer,
                    cancellationToken).ConfigureAwait(false);
                // After a push, both Configuring and Installed re-capture what the installer
                // actually applied and record it as Installed with StoreApplied. Unconfigured
                // passes the registrar check but fails here. Installing is refused, so a pending
                // credential install is never overwritten.
                switch (checkpoint.Stage)
                {
                    case ProvisionableDeviceSecurityStage.Installed:
                    case ProvisionableDeviceSecurityStage.Configuring:
                        await RecordAppliedSecurityAsync(checkpoint, peer,
                            cancellationToken).ConfigureAwait(false);
                        return;
                    default:
                        throw new ServiceResultException(StatusCodes.BadInvalidState);
                }
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Durably installs credentials and invalidates current application sessions.
        /// </summary>
        public async ValueTask InstallAsync(ISystemContext context,
            ProvisionableDeviceCredentials credentials,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            var peer = GetPeer(context);
            AuthorizationHelper.HasAuthorization(context,
                ServerAuthorizationDecision.SecurityWrite, Role.SecurityAdmin);
            if (credentials == null) throw new ArgumentNullException(nameof(credentials));
            // Encoding first rejects credentials without a certificate or trust list, and
            // oversized sets, before any lock is taken. Decoding the bytes back yields a pending
            // checkpoint built from new objects rather than from the caller's instance.
            var proposed = Encode(new Checkpoint(
                ProvisionableDeviceSecurityStage.Installing, peer, credentials));
            var pending = Decode(proposed);
            // InstallCoreAsync runs while m_applicationGate is held, so no application operation
            // can see a half-installed deployment.
            await ExecuteSecurityTransitionAsync(
                () => InstallCoreAsync(peer, pending, proposed, cancellationToken),
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Securely reads the current registrar credentials and installs them through the
        /// local security gate.
        /// </summary>
        public ValueTask InstallFromPullAsync(ISession registrarSession,
            string expectedRegistrarApplicationUri,
            ProvisionableDeviceCredentials credentials,
            CancellationToken cancellationToken = default)
            => InstallFromPullCoreAsync(registrarSession,
                expectedRegistrarApplicationUri, credentials, Guid.Empty, cancellationToken);

        /// <summary>
        /// Installs pull credentials and retains their exact signing-key checkpoint for the
        /// supplied operation identifier.
        /// </summary>
        public ValueTask InstallFromPullAsync(ISession registrarSession,
            string expectedRegistrarApplicationUri,
            ProvisionableDeviceCredentials credentials, Guid attemptId,
            CancellationToken cancellationToken = default)
        {
            // The empty identifier is reserved for the overload above; this one always carries a
            // retained attempt.
            if (attemptId == Guid.Empty)
            {
                throw new ArgumentException("A retained pull attempt identifier is required.",
                    nameof(attemptId));
            }
            return InstallFromPullCoreAsync(registrarSession,
                expectedRegistrarApplicationUri, credentials, attemptId, cancellationToken);
        }

        private async ValueTask InstallFromPullCoreAsync(ISession registrarSession,
            string expectedRegistrarApplicationUri,
            ProvisionableDeviceCredentials credentials, Guid attemptId,
            CancellationToken cancellationToken)
        {
            ThrowIfDisposed();
            if (registrarSession == null)
            {
                throw new ArgumentNullException(nameof(registrarSession));
            }
            if (!Uri.TryCreate(expectedRegistrarApplicationUri, UriKind.Absolute, out var _))
            {
                throw new ArgumentException(
                    "An absolute registrar application URI is required.",
                    nameof(expectedRegistrarApplicationUri));
            }
            if (credentials == null)
            {
                throw new ArgumentNullException(nameof(credentials));
            }
            // With a journal registered, every pull must carry an attempt identifier, so the
            // identifier-free overload is refused. Without a journal, an identifier is accepted
            // here but InstallCoreAsync later rejects it.
            if (m_pullJournal != null && attemptId == Guid.Empty)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState,
                    "The retained pull attempt identifier is required.");
            }
            // The credentials are rebuilt before any await, and a missing trust list throws
            // ArgumentException. Only this rebuilt set is encoded and installed.
            var snapshot = SnapshotCredentials(credentials);
            var dispatch = await SessionRequestContext
                .CaptureConfidentialAsync(registrarSession, cancellationToken)
                .ConfigureAwait(false);
            // The captured dispatch is disposed asynchronously when this method ends, which is
            // after the whole transition below has run.
            await using var _ = dispatch.ConfigureAwait(false);
            var channel = dispatch.Session.TransportChannel;
            // These are the server channel certificate bytes seen at capture time. They are
            // compared again inside the transition to detect that the channel changed in between.
            var capturedPeer = ByteString.From(
                channel.ServerChannelCertificate.AsSpan());
            if (capturedPeer.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            // The channel certificate blob is parsed as a chain. An empty blob, or a chain with no
            // certificates, fails with BadCertificateInvalid.
            using var chain = DefaultCertificateFactory.Instance.ParseChainBlob(
                capturedPeer.Memory);
            if (chain.Count == 0)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            // Only the leaf's RawData is recorded as owner, the same form GetPeer returns for push
            // callers, so later owner comparisons match like with like.
            var peer = ByteString.From(chain[0].RawData.AsSpan());
            var registrar = channel.EndpointDescription.Server;
            // The endpoint's advertised ApplicationUri must equal the expected URI (ordinal
            // comparison), and the leaf certificate's URIs must contain it. Either mismatch gives
            // BadCertificateUriInvalid.
            if (!string.Equals(registrar.ApplicationUri,
                    expectedRegistrarApplicationUri, StringComparison.Ordinal) ||
                !X509Utils.GetApplicationUrisFromCertificate(chain[0])
                    .Contains(expectedRegistrarApplicationUri))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateUriInvalid);
            }
            var pending = new Checkpoint(
                ProvisionableDeviceSecurityStage.Installing, peer, snapshot,
                PullAttemptId: attemptId);
            // This is encoded before waiting on either gate. InstallCoreAsync later compares these
            // exact bytes with any pending Installing checkpoint.
            var proposed = Encode(pending);

            // Revalidate the captured chain, then install only the snapshot under the
            // same security gate as a PUSH InstallAsync call.
            await ExecuteSecurityTransitionAsync(async () =>
            {
                (await m_certificates.ValidateAsync(chain,
                    TrustListIdentifier.Peers,
                    StrictValidationOptions(), cancellationToken)
                    .ConfigureAwait(false)).ThrowIfInvalid();
                // The chain validation above awaits, so the dispatch and channel are checked again
                // afterwards. If the dispatch was invalidated, or the channel now presents a
                // different server certificate, the install fails with BadSecureChannelIdInvalid.
                if (dispatch.Invalidated.IsCompleted ||
                    !capturedPeer.Span.SequenceEqual(channel.ServerChannelCertificate))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecureChannelIdInvalid);
                }
                await InstallCoreAsync(peer, pending, proposed, cancellationToken)
                    .ConfigureAwait(false);
            }, cancellationToken).ConfigureAwait(false);
        }

        private async ValueTask InstallCoreAsync(ByteString peer, Checkpoint pending,
            byte[] proposed, CancellationToken cancellationToken)
        {
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var current = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // An install over an Installed deployment is allowed only for a peer that
                // validates against the installed trust list.
                await RequireRegistrarAsync(current, peer, cancellationToken)
                    .ConfigureAwait(false);
                // A retry of the same install re-encodes the stored Installing checkpoint to
                // identical bytes and proceeds, finishing the interrupted step. Any other
                // proposal, even from the owner, is refused while one is pending.
                if (current.Stage == ProvisionableDeviceSecurityStage.Installing &&
                    !Encode(current).AsSpan().SequenceEqual(proposed))
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState,
                        "A different credential installation is already pending.");
                }
                // The certificate must name this application's URI and chain to the credentials'
                // own complete trust list before anything durable is written.
                await ValidateCredentialsAsync(pending.Credentials!,
                    cancellationToken).ConfigureAwait(false);
                // From Unconfigured this preserves defaults; from any later stage it verifies
                // them, but only if the installer supports defaults.
                await PrepareDefaultsAsync(current.Stage, cancellationToken)
                    .ConfigureAwait(false);
                // Pull installs need a journal and an installer that can both capture applied
                // security and keep a pull signing key. Each missing capability fails with
                // BadNotSupported before any state is written.
                if (pending.PullAttemptId != Guid.Empty)
                {
                    if (m_pullJournal == null)
                    {
                        throw new ServiceResultException(StatusCodes.BadNotSupported,
                            "No pull installation journal is registered.");
                    }
                    if (m_installer is not IProvisionableDeviceAppliedSecurity)
                    {
                        throw new ServiceResultException(StatusCodes.BadNotSupported,
                            "The device installer cannot verify applied security.");
                    }
                    if (m_installer is not IProvisionableDevicePullSecurityInstaller
                        pullInstaller)
                    {
                        throw new ServiceResultException(StatusCodes.BadNotSupported,
                            "The device installer cannot retain a pull signing key.");
                    }
                    // The journal must already hold this attempt as received for the same peer and
                    // credentials, and the installer must hold the matching pull key, before the
                    // Installing checkpoint is committed.
                    await m_pullJournal.RequireReceivedAsync(pending.PullAttemptId,
                        peer, pending.Credentials!, cancellationToken)
                        .ConfigureAwait(false);
                    await pullInstaller.RequirePullKeyAsync(pending.PullAttemptId,
                        pending.Credentials!.Certificate, cancellationToken)
                        .ConfigureAwait(false);
                    // From here until the receipt is updated the outcome is uncertain. If any step
                    // throws, the flag stays set and blocks registrar access and application
                    // operations until recovery succeeds.
                    m_stateRequiresRecovery = true;
                }
                // The Installing checkpoint is committed before the stores are touched. If the
                // process stops mid-install, RecoverAsync can finish the installation from the
                // stored credentials.
                await m_secrets.SetAsync(m_identifier, proposed, cancellationToken)
                    .ConfigureAwait(false);
                // This applies the credentials and saves Installed. For pull installs it verifies
                // the applied stores and pull key before that save.
                await CompleteInstallationAsync(pending, cancellationToken)
                    .ConfigureAwait(false);
                if (pending.PullAttemptId != Guid.Empty)
                {
                    // The receipt is updated only after Installed is durable. A stop between the
                    // two leaves an Installed checkpoint with a stale receipt, which
                    // CompleteInterruptedPullAsync or RecoverAsync reconciles.
                    await m_pullJournal!.RecordInstalledAsync(pending.PullAttemptId,
                        peer, pending.Credentials!, cancellationToken)
                        .ConfigureAwait(false);
                    m_stateRequiresRecovery = false;
                }
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Records the receipt of a pull installation that committed before its receipt
        /// was updated.
        /// </summary>
        public ValueTask CompleteInterruptedPullAsync(Guid attemptId,
            ByteString registrarCertificate, ProvisionableDeviceCredentials credentials,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            if (attemptId == Guid.Empty)
            {
                throw new ArgumentException("A retained pull attempt identifier is required.",
                    nameof(attemptId));
            }
            // An empty certificate would also fail when encoding the expected checkpoint; checking
            // here reports the argument by name.
            if (registrarCertificate.IsEmpty)
            {
                throw new ArgumentException("The original registrar certificate is required.",
                    nameof(registrarCertificate));
            }
            if (credentials == null)
            {
                throw new ArgumentNullException(nameof(credentials));
            }
            if (m_pullJournal == null)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported,
                    "No pull installation journal is registered.");
            }
            // The encode and decode round trip checks that the certificate, trust list and
            // registrar certificate are present, and gives a normalized copy to compare with the
            // stored checkpoint.
            var expected = Decode(Encode(new Checkpoint(
                ProvisionableDeviceSecurityStage.Installing, registrarCertificate,
                credentials)));
            return ExecuteSecurityTransitionAsync(
                () => CompleteInterruptedPullCoreAsync(attemptId, expected,
                    cancellationToken), cancellationToken);
        }

        private async ValueTask CompleteInterruptedPullCoreAsync(Guid attemptId,
            Checkpoint expected, CancellationToken ct)
        {
            // The journal is read again here because the receipt is updated while the gate is
            // held.
            var journal = m_pullJournal ?? throw
                new ServiceResultException(StatusCodes.BadNotSupported);
            await m_gate.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                var installed = await LoadAsync(ct).ConfigureAwait(false);
                // Every field must match: stage Installed, the same attempt identifier, stores
                // already applied, the same registrar certificate, and the same credentials under
                // SameCredentials. This can only acknowledge an install that already committed.
                if (installed.Stage != ProvisionableDeviceSecurityStage.Installed ||
                    installed.PullAttemptId != attemptId || !installed.StoreApplied ||
                    installed.Peer != expected.Peer || installed.Credentials == null ||
                    !SameCredentials(installed.Credentials, expected.Credentials!))
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState,
                        "The installed security does not match the pull receipt.");
                }

                // A crash after the singleton commit but before the receipt update is
                // uncertain. Verify actual stores independently instead of treating the
                // stale receipt as ground truth.
                m_stateRequiresRecovery = true;
                // If the live stores or pull key no longer match, this throws and the flag stays
                // set, so the stale receipt is never marked installed.
                await VerifyAppliedSecurityAsync(installed, ct).ConfigureAwait(false);
                await journal.RecordInstalledAsync(attemptId, installed.Peer,
                    installed.Credentials, ct).ConfigureAwait(false);
                m_stateRequiresRecovery = false;
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Completes an interrupted step without rewinding a committed singleton reset.
        /// </summary>
        public ValueTask RecoverAsync(CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            return ExecuteSecurityTransitionAsync(
                () => RecoverCoreAsync(cancellationToken), cancellationToken);
        }

        private async ValueTask RecoverCoreAsync(CancellationToken cancellationToken)
        {
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // The flag is set first, so registrar and application access stay blocked if any
                // step below fails. It is cleared only when the whole recovery succeeds.
                m_stateRequiresRecovery = true;
                var checkpoint = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // Defaults are preserved when the stored stage is Unconfigured and verified for
                // every other stage, before the stage-specific step runs.
                await PrepareDefaultsAsync(checkpoint.Stage,
                    cancellationToken).ConfigureAwait(false);
                switch (checkpoint.Stage)
                {
                    case ProvisionableDeviceSecurityStage.Installing:
                    case ProvisionableDeviceSecurityStage.Installed:
                        // The stored credentials are revalidated with the current certificate
                        // manager before they are reapplied or verified.
                        await ValidateCredentialsAsync(checkpoint.Credentials!,
                            cancellationToken).ConfigureAwait(false);
                        // A checkpoint with a pull attempt identifier cannot be recovered without
                        // the journal. A push checkpoint yields null here and skips every journal
                        // step.
                        var pullJournal =
                            checkpoint.PullAttemptId != Guid.Empty ?
                            m_pullJournal ?? throw new ServiceResultException(
                                StatusCodes.BadNotSupported,
                                "No pull installation journal is registered.") : null;
                        // The received receipt is required only while Installing. An Installed
                        // pull checkpoint has its stores verified instead, and its receipt is then
                        // recorded as installed.
                        if (pullJournal != null &&
                            checkpoint.Stage ==
                                ProvisionableDeviceSecurityStage.Installing)
                        {
                            await pullJournal.RequireReceivedAsync(
                                checkpoint.PullAttemptId, checkpoint.Peer,
                                checkpoint.Credentials!, cancellationToken)
                                .ConfigureAwait(false);
                        }
                        // StoreApplied means the stores were already verified or captured, so they
                        // are only compared with the record. Otherwise the credentials are
                        // installed again from the checkpoint, which repeats the installer call
                        // for a push checkpoint that reached Installed without StoreApplied.
                        if (checkpoint.StoreApplied)
                        {
                            await VerifyAppliedSecurityAsync(checkpoint,
                                cancellationToken).ConfigureAwait(false);
                        }
                        else
                        {
                            await CompleteInstallationAsync(checkpoint, cancellationToken)
                                .ConfigureAwait(false);
                        }
                        if (pullJournal != null)
                        {
                            await pullJournal.RecordInstalledAsync(
                                checkpoint.PullAttemptId, checkpoint.Peer,
                                checkpoint.Credentials!, cancellationToken)
                                .ConfigureAwait(false);
                        }
                        break;
                    case ProvisionableDeviceSecurityStage.Resetting:
                        // A new epoch is published before the reset resumes, so operations objects
                        // created earlier stop working however the reset ends.
                        Volatile.Write(ref m_applicationEpoch, new ApplicationEpoch());
                        await CompleteResetAsync(cancellationToken)
                            .ConfigureAwait(false);
                        break;
                    case ProvisionableDeviceSecurityStage.Unconfigured:
                        // A stored Unconfigured stage can follow a reset whose checkpoint
                        // committed but whose journal completion did not, so the journal reset is
                        // completed again.
                        if (m_pullJournal != null)
                        {
                            await m_pullJournal.CompleteResetAsync(cancellationToken)
                                .ConfigureAwait(false);
                        }
                        break;
                    case ProvisionableDeviceSecurityStage.Configuring:
                        // For Configuring with a capture-capable installer, any push configuration
                        // already applied is recorded as Installed. A capture of null leaves the
                        // stage Configuring, and other installers leave it untouched.
                        if (checkpoint.Stage ==
                                ProvisionableDeviceSecurityStage.Configuring &&
                            m_installer is IProvisionableDeviceAppliedSecurity)
                        {
                            await RecordAppliedSecurityAsync(checkpoint,
                                checkpoint.Peer, cancellationToken).ConfigureAwait(false);
                        }
                        break;
                    default:
                        // Decode limits raw stage values to 0 through 4, so this case covers
                        // values that do not map to a known stage.
                        throw new InvalidDataException(
                            "The device security stage is invalid.");
                }
                m_stateRequiresRecovery = false;
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Enters Resetting before server-owned stores and singleton credentials are
        /// restored.
        /// </summary>
        public ValueTask ResetToServerDefaultsAsync(CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            return ExecuteSecurityTransitionAsync(
                () => ResetCoreAsync(cancellationToken), cancellationToken);
        }

        private async ValueTask ResetCoreAsync(CancellationToken cancellationToken)
        {
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // The flag is set before anything is written. If the reset fails part way, access
                // stays blocked until RecoverAsync resumes from the stored Resetting stage.
                m_stateRequiresRecovery = true;
                // The checkpoint is loaded only so it is decoded; an undecodable stored checkpoint
                // throws here, before Resetting is written.
                await LoadAsync(cancellationToken).ConfigureAwait(false);
                // Resetting carries no owner or credentials, and the registrar check rejects every
                // peer in this stage.
                await SaveAsync(new Checkpoint(
                        ProvisionableDeviceSecurityStage.Resetting, default),
                    cancellationToken).ConfigureAwait(false);
                // The epoch is replaced after Resetting is durable and while both gates are held.
                // No application operation is running, and none issued through older operations
                // objects can start afterwards.
                Volatile.Write(ref m_applicationEpoch, new ApplicationEpoch());
                await CompleteResetAsync(cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        private async ValueTask ExecuteSecurityTransitionAsync(
            Func<ValueTask> transition, CancellationToken cancellationToken)
        {
            // The lock order is m_applicationGate, then m_gate inside the transition. Application
            // operations use the same order, so the two paths cannot deadlock each other.
            await m_applicationGate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                await transition().ConfigureAwait(false);
            }
            finally
            {
                m_applicationGate.Release();
            }
        }

        private async ValueTask<T> ExecuteApplicationOperationAsync<T>(
            ApplicationEpoch epoch, Func<ValueTask<T>> operation,
            CancellationToken cancellationToken)
        {
            ThrowIfDisposed();
            await m_applicationGate
                .WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
                try
                {
                    var checkpoint = await LoadAsync(
                        cancellationToken).ConfigureAwait(false);
                    // A reference comparison with the current epoch detects any reset since the
                    // operations object was created. The stage and recovery flag are checked
                    // against the freshly loaded checkpoint.
                    if (!ReferenceEquals(epoch, m_applicationEpoch) ||
                        checkpoint.Stage !=
                            ProvisionableDeviceSecurityStage.Installed ||
                        m_stateRequiresRecovery)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadInvalidState,
                            "The application's device deployment is not installed.");
                    }
                }
                finally
                {
                    // m_gate is released before the operation runs. SemaphoreSlim is not
                    // reentrant, so an operation calling back into a method that takes m_gate
                    // would otherwise wait forever. m_applicationGate stays held, so no transition
                    // can interleave.
                    m_gate.Release();
                }
                return await operation().ConfigureAwait(false);
            }
            finally { m_applicationGate.Release(); }
        }

        private ValueTask PrepareDefaultsAsync(ProvisionableDeviceSecurityStage stage,
            CancellationToken cancellationToken)
        {
            // Installers without defaults support skip both preservation and verification.
            if (m_installer is not IProvisionableDeviceSecurityDefaults defaults)
            {
                return ValueTask.CompletedTask;
            }
            return stage == ProvisionableDeviceSecurityStage.Unconfigured
                ? defaults.PreserveDefaultsAsync(cancellationToken)
                : defaults.VerifyDefaultsAsync(cancellationToken);
        }

        private async ValueTask CompleteInstallationAsync(Checkpoint checkpoint,
            CancellationToken ct)
        {
            // Copy immutable credentials before the singleton commit. If installer code
            // mutates its nested certificate arrays, the durable stage remains truthful.
            var credentials = Decode(Encode(checkpoint)).Credentials!;
            // Pull checkpoints need both applied-security capture and a pull installer. Push
            // checkpoints go to the base installer with the round-tripped copy.
            if (checkpoint.PullAttemptId != Guid.Empty &&
                m_installer is not IProvisionableDeviceAppliedSecurity)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported,
                    "The device installer cannot verify applied security.");
            }
            if (checkpoint.PullAttemptId != Guid.Empty)
            {
                if (m_installer is not IProvisionableDevicePullSecurityInstaller pullInstaller)
                {
                    throw new ServiceResultException(StatusCodes.BadNotSupported,
                        "The device installer cannot retain a pull signing key.");
                }
                await pullInstaller.InstallForPullAsync(checkpoint.PullAttemptId,
                    credentials, ct).ConfigureAwait(false);
            }
            else
            {
                await m_installer.InstallAsync(credentials, ct).ConfigureAwait(false);
            }
            // Pull installs are marked StoreApplied, which matches the decoder rule that an
            // Installed pull checkpoint must carry it. Push installs keep their existing flag,
            // which is false for a fresh install.
            var installed = checkpoint with {
                Stage = ProvisionableDeviceSecurityStage.Installed,
                StoreApplied = checkpoint.StoreApplied ||
                    checkpoint.PullAttemptId != Guid.Empty };
            if (installed.PullAttemptId != Guid.Empty)
            {
                // Stores and pull key are verified before Installed is saved, so a mismatch leaves
                // the Installing checkpoint in place for recovery.
                await VerifyAppliedSecurityAsync(installed, ct).ConfigureAwait(false);
            }
            await SaveAsync(installed, ct).ConfigureAwait(false);
        }

        private async ValueTask RecordAppliedSecurityAsync(Checkpoint checkpoint,
            ByteString peer, CancellationToken ct)
        {
            if (m_installer is not IProvisionableDeviceAppliedSecurity applied)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported,
                    "The device installer cannot capture standard push configuration.");
            }
            var current = await applied.CaptureAsync(ct).ConfigureAwait(false);
            // A missing applied credential is an error once Installed. For Configuring it means
            // the push has not supplied one yet, and nothing is recorded.
            if (current == null)
            {
                if (checkpoint.Stage == ProvisionableDeviceSecurityStage.Installed)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState,
                        "The installed DCA credential is no longer present.");
                }
                return;
            }
            // The new checkpoint is owned by the calling peer, marked StoreApplied, and carries no
            // pull attempt identifier. The round trip also rejects captures without a certificate
            // or trust list.
            var completed = Decode(Encode(new Checkpoint(
                ProvisionableDeviceSecurityStage.Installed, peer, current,
                StoreApplied: true)));
            await ValidateCredentialsAsync(completed.Credentials!, ct).ConfigureAwait(false);
            // The flag brackets the save, so a failure while saving leaves access blocked until
            // recovery.
            m_stateRequiresRecovery = true;
            await SaveAsync(completed, ct).ConfigureAwait(false);
            m_stateRequiresRecovery = false;
        }

        private async ValueTask VerifyAppliedSecurityAsync(Checkpoint checkpoint,
            CancellationToken ct)
        {
            if (!await IsAppliedSecurityAsync(checkpoint, ct).ConfigureAwait(false))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState,
                    "Recorded device security does not match the committed certificate " +
                    "and trust stores.");
            }
            // Pull checkpoints also need the retained signing key that matches the installed
            // certificate.
            if (checkpoint.PullAttemptId != Guid.Empty)
            {
                if (m_installer
                    is not IProvisionableDevicePullSecurityInstaller pullInstaller)
                {
                    throw new ServiceResultException(StatusCodes.BadNotSupported,
                        "The device installer cannot verify a persisted pull key.");
                }
                await pullInstaller.VerifyInstalledPullKeyAsync(
                    checkpoint.Credentials!.Certificate, ct).ConfigureAwait(false);
            }
        }

        private async ValueTask<bool> IsAppliedSecurityAsync(Checkpoint checkpoint,
            CancellationToken ct)
        {
            if (m_installer is not IProvisionableDeviceAppliedSecurity applied)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported,
                    "The device installer cannot verify standard push configuration.");
            }
            var current = await applied.CaptureAsync(ct).ConfigureAwait(false);
            var expected = checkpoint.Credentials!;
            // A null capture counts as a mismatch.
            return current != null && SameCredentials(current, expected);
        }

        private static bool SameCredentials(ProvisionableDeviceCredentials left,
            ProvisionableDeviceCredentials right)
        {
            // Both trust lists must be present. The leaf and SpecifiedLists must match exactly,
            // and issuer certificates must match in order. Each trust list array is compared as a
            // set, so [A, B, A] equals [B, A], while issuers [A, B] differ from [B, A].
            return left.TrustList != null && right.TrustList != null &&
                left.Certificate == right.Certificate &&
                left.IssuerCertificates.Span.SequenceEqual(right.IssuerCertificates.Span) &&
                left.TrustList.SpecifiedLists == right.TrustList.SpecifiedLists &&
                SameTrustEntries(
                    left.TrustList.TrustedCertificates,
                    right.TrustList.TrustedCertificates) &&
                SameTrustEntries(left.TrustList.TrustedCrls,
                    right.TrustList.TrustedCrls) &&
                SameTrustEntries(left.TrustList.IssuerCertificates,
                    right.TrustList.IssuerCertificates) &&
                SameTrustEntries(left.TrustList.IssuerCrls,
                    right.TrustList.IssuerCrls);
        }

        private static ProvisionableDeviceCredentials SnapshotCredentials(
            ProvisionableDeviceCredentials credentials)
        {
            // A null trust list is rejected because a complete trust list is needed both for
            // validation and for the checkpoint.
            var trustList = credentials.TrustList ??
                throw new ArgumentException("A complete trust list is required.",
                    nameof(credentials));
            return new ProvisionableDeviceCredentials(
                CopyByteString(credentials.Certificate),
                CopyByteStrings(credentials.IssuerCertificates),
                new TrustListDataType {
                    SpecifiedLists = trustList.SpecifiedLists,
                    TrustedCertificates = CopyByteStrings(trustList.TrustedCertificates),
                    TrustedCrls = CopyByteStrings(trustList.TrustedCrls),
                    IssuerCertificates = CopyByteStrings(trustList.IssuerCertificates),
                    IssuerCrls = CopyByteStrings(trustList.IssuerCrls)
                });
        }

        private static ByteString CopyByteString(ByteString value)
        {
            // A null value stays null, and a present value is rebuilt from its span.
            return value.IsNull
                ? default
                : ByteString.From(value.Span);
        }

        private static ArrayOf<ByteString> CopyByteStrings(ArrayOf<ByteString> values)
        {
            // A null array stays null rather than becoming empty, so the distinction carries
            // through to the encoded checkpoint.
            if (values.IsNull)
            {
                return default;
            }
            var copied = new ByteString[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                copied[i] = CopyByteString(values[i]);
            }
            return copied;
        }

        private static bool SameTrustEntries(ArrayOf<ByteString> left,
            ArrayOf<ByteString> right)
        {
            // Order and duplicates are ignored, and equality relies on ByteString's own equality
            // and hashing.
            return new HashSet<ByteString>(left.ToList())
                .SetEquals(right.ToList());
        }

        private async ValueTask CompleteResetAsync(CancellationToken ct)
        {
            // The journal reset begins before the installer restores defaults, and completes only
            // after Unconfigured is saved. An interruption in between is finished by RecoverAsync
            // from either the Resetting or the Unconfigured stage.
            if (m_pullJournal != null)
            {
                await m_pullJournal.BeginResetAsync(ct).ConfigureAwait(false);
            }
            await m_installer.ResetToServerDefaultsAsync(ct).ConfigureAwait(false);
            await SaveAsync(new Checkpoint(
                ProvisionableDeviceSecurityStage.Unconfigured, default), ct)
                .ConfigureAwait(false);
            if (m_pullJournal != null)
            {
                await m_pullJournal.CompleteResetAsync(ct).ConfigureAwait(false);
            }
            // The flag is cleared only after every reset step has succeeded.
            m_stateRequiresRecovery = false;
        }

        private async ValueTask RequireRegistrarAsync(Checkpoint checkpoint, ByteString peer,
            CancellationToken ct)
        {
            // Cancellation is honored before the checks, including before the asynchronous
            // validation in the Installed case.
            ct.ThrowIfCancellationRequested();
            if (m_stateRequiresRecovery)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState,
                    "Device security recovery is required after uncertain publication.");
            }
            switch (checkpoint.Stage)
            {
                case ProvisionableDeviceSecurityStage.Unconfigured:
                    break;
                case ProvisionableDeviceSecurityStage.Configuring:
                case ProvisionableDeviceSecurityStage.Installing:
                    // The owner comparison is against the DER bytes recorded when the deployment
                    // was claimed or the install was committed.
                    if (checkpoint.Peer != peer)
                    {
                        throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
                    }
                    break;
                case ProvisionableDeviceSecurityStage.Installed:
                    // When Installed, the peer is validated alone, as a one-certificate chain,
                    // against the scope built from the installed trust list. It is not compared
                    // with the recorded owner, so any registrar trusted by that list is accepted.
                    using (var certificate = Certificate.FromRawData(peer))
                    using (var chain = new CertificateCollection { certificate })
                    {
                        (await m_certificates.ValidateAsync(chain, TrustListIdentifier.Peers,
                            Options(checkpoint.Credentials!.TrustList!), ct)
                            .ConfigureAwait(false)).ThrowIfInvalid();
                    }
                    break;
                case ProvisionableDeviceSecurityStage.Resetting:
                default:
                    throw new ServiceResultException(StatusCodes.BadInvalidState,
                        "Device security reset must complete before registrar access.");
            }
        }

        private async ValueTask ValidateCredentialsAsync(
            ProvisionableDeviceCredentials credentials, CancellationToken ct)
        {
            // The certificate must list this application's URI; otherwise the result is
            // BadCertificateUriInvalid.
            using var certificate = Certificate.FromRawData(credentials.Certificate);
            if (!X509Utils.GetApplicationUrisFromCertificate(certificate)
                .Contains(m_applicationUri))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateUriInvalid);
            }
            // The chain is the leaf followed by the supplied issuers in order, validated against
            // the credentials' own trust list with strict options.
            using var chain = new CertificateCollection();
            chain.Add(certificate);
            foreach (var issuer in credentials.IssuerCertificates)
            {
                using var stored = Certificate.FromRawData(issuer);
                chain.Add(stored);
            }
            (await m_certificates.ValidateAsync(chain, TrustListIdentifier.Peers,
                Options(credentials.TrustList!), ct).ConfigureAwait(false)).ThrowIfInvalid();
        }

        private static CertificateValidationOptions Options(TrustListDataType trust)
        {
            // A partial trust list fails with BadSecurityChecksFailed; only a list with every part
            // specified defines a scope.
            if (trust.SpecifiedLists != (uint)TrustListMasks.All)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed,
                    "A complete trust list is required.");
            }
            // Trusted and issuer certificates form the scope, and the CRLs from both lists are
            // concatenated. A null CRL array counts as empty.
            return StrictValidationOptions(new CertificateValidationScope(
                trust.TrustedCertificates, trust.IssuerCertificates,
                (trust.TrustedCrls.ToArray() ?? Array.Empty<ByteString>())
                .Concat(trust.IssuerCrls.ToArray() ?? Array.Empty<ByteString>())
                .ToArrayOf()));
        }

        /// <summary>
        /// No untrusted certificate is auto-accepted and every validation error is rejected.
        /// Unknown revocation status, SHA-1 signatures and keys below 2048 bits also fail.
        /// </summary>
        private static CertificateValidationOptions StrictValidationOptions(
            CertificateValidationScope? scope = null) => new() {
                TrustScope = scope,
                AutoAcceptUntrustedCertificates = false,
                AcceptError = static (_, _) => false,
                RecordRejectedCertificates = false,
                RejectUnknownRevocationStatus = true,
                RejectSHA1SignedCertificates = true,
                MinimumCertificateKeySize = 2048 };

        /// <summary>
        /// Returns the DER bytes of the client channel certificate for an authenticated session on
        /// a channel whose security policy is not None.
        /// </summary>
        private static ByteString GetPeer(ISystemContext context)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));
            AuthorizationHelper.HasAuthenticatedSecureChannel(context, true);
            AuthorizationHelper.GetClientCertificateFingerprint(context);
            // A session context with a non-null session id, a user identity and a channel endpoint
            // is required. A missing, empty or None security policy falls through to
            // BadUserAccessDenied.
            if (context is SessionSystemContext
                {
                    SessionId:
                    {
                        IsNull: false
                    },
                    UserIdentity: not null,
                    OperationContext: Opc.Ua.Server.OperationContext
                    {
                        ChannelContext:
                        {
                            EndpointDescription: { } endpoint
                        } channel
                    }
                } &&
                !string.IsNullOrEmpty(endpoint.SecurityPolicyUri) &&
                endpoint.SecurityPolicyUri !=
                    "http://opcfoundation.org/UA/SecurityPolicy#None")
            {
                // The channel certificate is parsed and its RawData returned, the form stored as
                // owner and compared by the registrar check.
                using var certificate = Certificate.FromRawData(
                    channel.ClientChannelCertificate);
                return ByteString.From(certificate.RawData.AsSpan());
            }

            throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
        }

        /// <summary>
        /// Identity-only token: instances carry no data and are compared by reference.
        /// </summary>
        private sealed class ApplicationEpoch { }

        private async ValueTask<Checkpoint> LoadAsync(CancellationToken ct)
        {
            // A missing secret reads as Unconfigured with no owner. Decode copies the bytes, so
            // disposing the secret value afterwards does not affect the result.
            using var value = await m_secrets.GetAsync(m_identifier, ct).ConfigureAwait(false);
            ct.ThrowIfCancellationRequested();
            return value == null
                ? new Checkpoint(ProvisionableDeviceSecurityStage.Unconfigured, default)
                : Decode(value.Bytes);
        }

        private ValueTask SaveAsync(Checkpoint checkpoint, CancellationToken ct)
        {
            // Cancellation is checked before the write. Once the store call starts, cancellation
            // is left to the secret store.
            ct.ThrowIfCancellationRequested();
            return m_secrets.SetAsync(m_identifier, Encode(checkpoint), ct);
        }

        private byte[] Encode(Checkpoint checkpoint)
        {
            using var stream = new MemoryStream();
            using (var encoder = new BinaryEncoder(stream, m_context, true))
            {
                // The layout is version 4, the application URI, the stage, then stage-specific
                // fields. Configuring adds the owner. Installing and Installed add owner,
                // certificate, issuers, trust list, StoreApplied and pull attempt id. Unconfigured
                // and Resetting end after the stage.
                encoder.WriteUInt32(null, 4);
                encoder.WriteString(null, m_applicationUri);
                encoder.WriteInt32(null, (int)checkpoint.Stage);
                if (checkpoint.Stage == ProvisionableDeviceSecurityStage.Configuring)
                {
                    // These completeness checks mirror Decode's, so a checkpoint that could not be
                    // decoded is never written.
                    if (checkpoint.Peer.IsEmpty)
                    {
                        throw new InvalidDataException(
                            "Device configuration ownership is missing.");
                    }
                    encoder.WriteByteString(null, checkpoint.Peer);
                }
                if (checkpoint.Stage is ProvisionableDeviceSecurityStage.Installing
                    or ProvisionableDeviceSecurityStage.Installed)
                {
                    var credentials = checkpoint.Credentials ??
                        throw new InvalidDataException("Device credentials are missing.");
                    if (checkpoint.Peer.IsEmpty ||
                        credentials.Certificate.IsEmpty ||
                        credentials.TrustList == null)
                    {
                        throw new InvalidDataException(
                            "Device installation evidence is incomplete.");
                    }
                    encoder.WriteByteString(null, checkpoint.Peer);
                    encoder.WriteByteString(null, credentials.Certificate);
                    encoder.WriteByteStringArray(null, credentials.IssuerCertificates);
                    encoder.WriteEncodeable<TrustListDataType>(null, credentials.TrustList);
                    encoder.WriteBoolean(null, checkpoint.StoreApplied);
                    encoder.WriteGuid(null, (Uuid)checkpoint.PullAttemptId);
                }
            }
            // The size is checked after encoding, so the limit covers the whole layout, including
            // the URI.
            if (stream.Length > kMaximumCheckpointBytes)
            {
                throw new InvalidDataException(
                    "The device security checkpoint exceeds its size limit.");
            }
            return stream.ToArray();
        }

        private Checkpoint Decode(ReadOnlySpan<byte> bytes)
        {
            if (bytes.Length > kMaximumCheckpointBytes)
            {
                throw new InvalidDataException(
                    "The device security checkpoint exceeds its size limit.");
            }
            try
            {
                // The input is copied into a read-only stream, so the caller's buffer may be
                // released once decoding returns.
                using var stream = new MemoryStream(bytes.ToArray(), writable: false);
                using var decoder = new BinaryDecoder(stream, m_context, false);
                var version = decoder.ReadUInt32(null);
                // Versions 1 to 4 are accepted, and the URI must equal this instance's. A
                // checkpoint written for another application is rejected.
                if (version is not (1 or 2 or 3 or 4) ||
                    decoder.ReadString(null) != m_applicationUri)
                {
                    throw new InvalidDataException(
                        "The device security checkpoint version or application is invalid.");
                }
                var stageValue = decoder.ReadInt32(null);
                // Raw stage values must lie in 0 to 4, and a version 1 checkpoint may not carry 4.
                if (stageValue is < 0 or > 4 || (version == 1 && stageValue == 4))
                {
                    throw new InvalidDataException(
                        "The device security checkpoint stage is invalid.");
                }
                var stage = (ProvisionableDeviceSecurityStage)stageValue;
                var peer = default(ByteString);
                var storeApplied = false;
                var pullAttemptId = Guid.Empty;
                if (stage == ProvisionableDeviceSecurityStage.Configuring)
                {
                    peer = decoder.ReadByteString(null);
                    if (peer.IsEmpty)
                    {
                        throw new InvalidDataException(
                            "The device security checkpoint lacks its registrar owner.");
                    }
                }
                ProvisionableDeviceCredentials? credentials = null;
                if (stage is ProvisionableDeviceSecurityStage.Installing
                    or ProvisionableDeviceSecurityStage.Installed)
                {
                    // Installing and Installed read the owner at their own position in the layout,
                    // ahead of the credentials.
                    peer = decoder.ReadByteString(null);
                    var certificate = decoder.ReadByteString(null);
                    var issuers = decoder.ReadByteStringArray(null);
                    var trust = decoder.ReadEncodeable<TrustListDataType>(null);
                    if (peer.IsEmpty || certificate.IsEmpty || trust == null)
                    {
                        throw new InvalidDataException(
                            "The device security checkpoint lacks installation evidence.");
                    }
                    credentials = new ProvisionableDeviceCredentials(
                        certificate, issuers, trust);
                    // Older layouts lack trailing fields. Versions 1 and 2 read no StoreApplied
                    // and default it to false, and versions before 4 read no attempt id. A version
                    // 3 Installed checkpoint therefore decodes as push state with StoreApplied
                    // taken from its boolean.
                    if (version >= 3)
                    {
                        storeApplied = decoder.ReadBoolean(null);
                        if (storeApplied && stage != ProvisionableDeviceSecurityStage.Installed)
                        {
                            throw new InvalidDataException(
                                "Only installed standard push state may skip installation.");
                        }
                    }
                    pullAttemptId = version >= 4
                        ? (Guid)decoder.ReadGuid(null) : Guid.Empty;
                    // An Installed pull checkpoint without StoreApplied is rejected, which matches
                    // CompleteInstallationAsync always setting the flag for pull installs.
                    if (pullAttemptId != Guid.Empty &&
                        stage == ProvisionableDeviceSecurityStage.Installed &&
                        !storeApplied)
                    {
                        throw new InvalidDataException(
                            "Installed pull security must have verified applied stores.");
                    }
                }
                // Any bytes left after the last expected field make the checkpoint invalid.
                if (decoder.Position != stream.Length)
                {
                    throw new InvalidDataException(
                        "The device security checkpoint contains trailing content.");
                }
                return new Checkpoint(stage, peer, credentials, storeApplied, pullAttemptId);
            }
            catch (Exception e) when (
                e is ServiceResultException or EndOfStreamException or ArgumentException)
            {
                // Decoder, stream and argument failures are reported as InvalidDataException.
                // InvalidDataException thrown above is outside the filter and passes through
                // unchanged.
                throw new InvalidDataException(
                    "The device security checkpoint is invalid.", e);
            }
        }

        private void ThrowIfDisposed()
        {
            // Nonzero after Dispose. Callers then get ObjectDisposedException before touching
            // either semaphore.
            if (Volatile.Read(ref m_disposed) != 0)
            {
                throw new ObjectDisposedException(nameof(ProvisionableDeviceSecurity));
            }
        }

        /// <summary>
        /// Bound to the epoch captured at creation; both ExecuteAsync forms go through
        /// ExecuteApplicationOperationAsync.
        /// </summary>
        private sealed class ApplicationOperations :
            IApplicationConfigurationPushOperations
        {
            private readonly ProvisionableDeviceSecurity m_owner;
            private readonly ApplicationEpoch m_epoch;

            public ApplicationOperations(ProvisionableDeviceSecurity owner,
                ApplicationEpoch epoch)
            {
                m_owner = owner;
                m_epoch = epoch;
            }

            public ValueTask<T> ExecuteAsync<T>(Func<ValueTask<T>> operation,
                CancellationToken cancellationToken = default)
            {
                if (operation == null)
                {
                    throw new ArgumentNullException(nameof(operation));
                }
                return m_owner.ExecuteApplicationOperationAsync(m_epoch, operation,
                    cancellationToken);
            }

            public async ValueTask ExecuteAsync(Func<ValueTask> operation,
                CancellationToken cancellationToken = default)
            {
                if (operation == null)
                {
                    throw new ArgumentNullException(nameof(operation));
                }
                // The non-generic form wraps the operation to return a placeholder value, so it
                // shares the same checks and gate handling.
                await ExecuteAsync<bool>(async () =>
                {
                    await operation().ConfigureAwait(false);
                    return true;
                }, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Value record for one stored checkpoint. CompleteInstallationAsync derives the Installed
        /// form from it with a with expression.
        /// </summary>
        private sealed record Checkpoint(
            ProvisionableDeviceSecurityStage Stage,
            ByteString Peer,
            ProvisionableDeviceCredentials? Credentials = null,
            bool StoreApplied = false,
            Guid PullAttemptId = default);

        private readonly ISecretStore m_secrets;
        private readonly SecretIdentifier m_identifier;
        private readonly string m_applicationUri;
        private readonly ICertificateManager m_certificates;
        private readonly IProvisionableDeviceSecurityInstaller m_installer;
        private readonly IProvisionableDevicePullInstallationJournal? m_pullJournal;
        private readonly IServiceMessageContext m_context;
        /// <summary>
        /// Held for every checkpoint load and save, and for every read and write of
        /// m_stateRequiresRecovery.
        /// </summary>
        private readonly SemaphoreSlim m_gate = new(1, 1);
        /// <summary>
        /// Held across each security transition and each application operation.
        /// </summary>
        private readonly SemaphoreSlim m_applicationGate = new(1, 1);
        /// <summary>
        /// Replaced only on reset paths and compared by reference.
        /// </summary>
        private ApplicationEpoch m_applicationEpoch = new();
        /// <summary>
        /// In memory only, so it starts false in a new instance. After a restart, RecoverAsync
        /// works from the durable stage.
        /// </summary>
        private bool m_stateRequiresRecovery;
        private int m_disposed;

        public void Dispose()
        {
            // The exchange means the semaphores are disposed once, even if Dispose is called
            // repeatedly or concurrently.
            if (Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                m_gate.Dispose();
                m_applicationGate.Dispose();
            }
            GC.SuppressFinalize(this);
        }
    }
}
