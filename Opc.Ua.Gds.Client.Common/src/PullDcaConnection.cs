/*
 * Runs one pull-style certificate conversation with a registrar and its certificate directory over
 * a borrowed OPC UA session: identity selection, application registration, signing requests, new
 * key-pair requests (plain and recoverable), and reading certificates, trust lists and managers.
 * Each request records the channel it started on, meaning the client and server channel
 * certificates, the registrar application URI and the namespace table. Most later steps capture a
 * confidential session context and re-check the current channel and namespaces against that record
 * before building a fresh directory or registrar client on that context's session. Signing state
 * lives in m_binding and can be journaled and resolved again; plain key-pair state lives in a
 * concurrent table keyed by application and request id. Node ids, byte strings and records
 * crossing the class boundary pass through Snapshot helpers so stored state is held in private
 * copies.
 */
#nullable disable
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Client
{
    /// <summary>
    /// State other than the key-pair request table is kept in plain fields (m_binding,
    /// m_installedKeyPairBinding, the selected identity), so callers that overlap operations on one
    /// instance share them without locking.
    /// </summary>
    internal sealed class PullDcaConnection :
        IPullDcaConnection, IPullDcaBoundSigningConnection,
        IPullDcaRecoverableNewKeyPairConnection
    {
        private readonly ISession m_session;
        /// <summary>
        /// Snapshot of the registrar taken at construction; bindings are compared with it by record
        /// equality, so a binding carrying a different endpoint or different ids is refused.
        /// </summary>
        private readonly PullDcaRegistrar m_selectedRegistrar;
        /// <summary>
        /// Bound to the constructor's session; identity offers, manager listing and registration go
        /// through it without capturing a confidential context or checking the channel.
        /// </summary>
        private readonly DeviceRegistrarTypeClient m_registrar;
        /// <summary>
        /// Used by GetCertificatesAsync and ReadTrustListAsync only while no signing binding is
        /// held; otherwise those methods build a directory client on the captured context's
        /// session.
        /// </summary>
        private readonly CertificateDirectoryTypeClient m_directory;
        private readonly ITelemetryContext m_telemetry;
        private readonly ILogger m_logger;
        private readonly long m_maximumTrustListSize;
        private readonly Func<CancellationToken, ValueTask> m_reconnect;
        /// <summary>
        /// When set, StartWithEvidenceAsync demands a signing key certificate and records dispatch
        /// and start, and RequireSigningBindingAsync resolves a binding from it when m_binding is
        /// null.
        /// </summary>
        private readonly IPullDcaSigningJournal m_journal;
        /// <summary>
        /// Consulted only when m_journal is also set; it receives the directory's current
        /// certificate assignments before a signing request is dispatched.
        /// </summary>
        private readonly IPullDcaSigningAssignmentsObserver m_assignmentsObserver;
        /// <summary>
        /// When null, CaptureConfidentialAsync falls back to
        /// SessionRequestContext.CaptureConfidentialAsync on m_session.
        /// </summary>
        private readonly Func<CancellationToken, ValueTask<SessionRequestContext>>
            m_confidentialContextFactory;
        /// <summary>
        /// Entries are added by StartNewKeyPairAsync and removed by FinishNewKeyPairAsync once key
        /// material comes back or the directory answers BadInvalidArgument; a pending request stays
        /// so a retry can find its channel record.
        /// </summary>
        private readonly ConcurrentDictionary<KeyPairRequestKey, KeyPairRequestBinding>
            m_keyPairRequests = [];
        /// <summary>
        /// Set when a key-pair finish returns material or through SetInstalledNewKeyPairBinding;
        /// GetManagersOnInstalledChannelAsync builds a signing binding from it when no other
        /// binding is available.
        /// </summary>
        private KeyPairRequestBinding m_installedKeyPairBinding;
        /// <summary>
        /// Namespace table at construction time; start calls require the namespace index of every
        /// id they send to still map to the same URI.
        /// </summary>
        private readonly ArrayOf<string> m_originalNamespaces;
        /// <summary>
        /// Last signing binding that was started or resolved; StartNewKeyPairAsync clears it, which
        /// sends later certificate and trust-list reads back to the unchecked m_directory path.
        /// </summary>
        private PullDcaSigningBinding m_binding;
        /// <summary>
        /// Set together with m_identityApplicationId by ProvideIdentitiesAsync;
        /// RequireSelectedIdentityChannel compares later channels against it.
        /// </summary>
        private ByteString m_selectedIdentity;
        private NodeId m_identityApplicationId;

        public PullDcaConnection(
            ManagedSession session,
            PullDcaRegistrar registrar,
            ITelemetryContext telemetry,
            long maximumTrustListSize,
            IPullDcaSigningJournal journal = null,
            IPullDcaSigningAssignmentsObserver assignmentsObserver = null)
            : this(
                session,
                registrar,
                telemetry,
                maximumTrustListSize,
                ct => ReloadAndReconnectAsync(session, ct),
                journal,
                assignmentsObserver)
        {
            // The chained constructor has already run, so the session's type factory is extended
            // and the clients are built before this endpoint check can reject the session.
            if (!registrar.EndpointUrl.Equals(session.ConfiguredEndpoint.EndpointUrl))
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "The borrowed session is not connected to the selected registrar.");
            }
        }

        internal PullDcaConnection(
            ISession session,
            PullDcaRegistrar registrar,
            ITelemetryContext telemetry,
            long maximumTrustListSize,
            Func<CancellationToken, ValueTask> reconnect,
            IPullDcaSigningJournal journal = null,
            IPullDcaSigningAssignmentsObserver assignmentsObserver = null,
            Func<CancellationToken, ValueTask<SessionRequestContext>>
                confidentialContextFactory = null)
        {
            // The session is null-checked first because the very next statement extends its
            // message context factory.
            m_session = session ?? throw new ArgumentNullException(nameof(session));
            // The registrar returns tickets and managers of the onboarding model, so the session
            // decodes the GDS and onboarding types.
            session.MessageContext.Factory.Builder.AddOpcUaGds().AddOpcUaOnboarding().Commit();
            // Stored as a snapshot so later record comparisons against bindings use the
            // connection's own copy of the registrar ids.
            m_selectedRegistrar = SnapshotRegistrar(registrar
                ?? throw new ArgumentNullException(nameof(registrar)));
            m_registrar = new DeviceRegistrarTypeClient(
                session,
                m_selectedRegistrar.RegistrarId,
                telemetry);
            m_directory = new CertificateDirectoryTypeClient(
                session,
                m_selectedRegistrar.CertificateDirectoryId,
                telemetry);
            m_telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
            m_logger = m_telemetry.CreateLogger<PullDcaConnection>();
            m_maximumTrustListSize = maximumTrustListSize;
            m_reconnect = reconnect ?? throw new ArgumentNullException(nameof(reconnect));
            m_journal = journal;
            m_assignmentsObserver = assignmentsObserver;
            // Captured once here and never refreshed; a reconnect that reorders the server's
            // namespaces makes the namespace checks in start calls fail instead of sending ids
            // that now name other nodes.
            m_originalNamespaces = session.NamespaceUris.ToArrayOf();
            m_confidentialContextFactory = confidentialContextFactory;
        }

        /// <summary>
        /// Same as the full internal constructor with no journal and no assignments observer, for
        /// callers that only supply a confidential context factory.
        /// </summary>
        internal PullDcaConnection(
            ISession session,
            PullDcaRegistrar registrar,
            ITelemetryContext telemetry,
            long maximumTrustListSize,
            Func<CancellationToken, ValueTask> reconnect,
            Func<CancellationToken, ValueTask<SessionRequestContext>>
                confidentialContextFactory)
            : this(
                session,
                registrar,
                telemetry,
                maximumTrustListSize,
                reconnect,
                null,
                null,
                confidentialContextFactory)
        { }

        /// <summary>
        /// Sends the offered identities, issuers and tickets to the registrar and accepts its
        /// choice only if the returned identity is one of the offered ones and an authority id came
        /// back. For example, offering identities A and B and getting C back raises
        /// BadSecurityChecksFailed, and nothing is stored.
        /// </summary>
        public async ValueTask<PullDcaIdentitySelection> ProvideIdentitiesAsync(
            PullDcaIdentityOffer offer,
            CancellationToken ct)
        {
            if (offer == null)
            {
                throw new ArgumentNullException(nameof(offer));
            }

            var identities = CopyByteStrings(offer.Identities);
            var issuers = CopyByteStrings(offer.Issuers);
            // A null ticket array is passed on as null rather than as an empty array; a non-null
            // one is copied element by element.
            ArrayOf<string> tickets = offer.Tickets.IsNull
                ? default
                : [.. offer.Tickets.Span];
            (ByteString identity, BaseTicketType ticket, NodeId authorityId, ManagerDescription manager) =
                await m_registrar
                    .ProvideIdentitiesAsync(identities, issuers, tickets, ct)
                    .ConfigureAwait(false);
            if (identity.IsEmpty || !identities.Contains(identity) || authorityId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }
            // Stored selection only constrains later requests whose application id equals this
            // authority id; requests for other applications are not affected.
            m_selectedIdentity = CopyByteString(identity);
            m_identityApplicationId = SnapshotNodeId(authorityId);

            // Returns fresh copies so the caller cannot change the stored identity or authority id
            // through the result.
            return new PullDcaIdentitySelection(
                CopyByteString(identity),
                ticket,
                SnapshotNodeId(authorityId),
                manager);
        }

        public ValueTask ReloadAndReconnectAsync(CancellationToken ct)
        {
            // For the public constructor this reloads the managed session's instance certificate
            // and then reconnects; other constructors supply their own delegate.
            return m_reconnect(ct);
        }

        /// <summary>
        /// Goes through the constructor's session with no channel or namespace check, unlike
        /// GetManagersOnInstalledChannelAsync.
        /// </summary>
        public ValueTask<ArrayOf<ManagerDescription>> GetManagersAsync(CancellationToken ct)
        {
            return m_registrar.GetManagersAsync(ct);
        }

        /// <summary>
        /// Lists managers over a channel that must already present the newly installed certificate.
        /// The binding is taken from the argument, else from m_binding, else built from the
        /// installed key-pair record; it is then checked against the current session before a
        /// registrar client is created on that session.
        /// </summary>
        public async ValueTask<ArrayOf<ManagerDescription>>
            GetManagersOnInstalledChannelAsync(
                PullDcaSigningBinding binding,
                ByteString installedCertificate,
                CancellationToken ct)
        {
            // The installed key-pair record becomes a signing binding with empty signing request
            // and key certificate and a fresh attempt id, so the attempt-id check below passes for
            // it.
            if (binding == null && m_binding == null &&
                m_installedKeyPairBinding is { } installed)
            {
                binding = new PullDcaSigningBinding(
                    m_selectedRegistrar,
                    installed.ApplicationId,
                    installed.RequestId,
                    installed.Profile,
                    default,
                    default,
                    installed.ClientChannelCertificate,
                    installed.RegistrarChannelCertificate,
                    installed.RegistrarApplicationUri,
                    installed.NamespaceUris,
                    Guid.NewGuid());
            }
            // With no explicit, current or installed binding there is no recorded channel to
            // compare against, so the call fails with BadInvalidState.
            binding = SnapshotBinding(binding ?? m_binding ?? throw new ServiceResultException(
                StatusCodes.BadInvalidState,
                "The original signing channel identity is not retained."));
            installedCertificate = CopyByteString(installedCertificate);
            // An empty installed certificate, an unset attempt id or a binding for another
            // registrar all fail here before any session is captured.
            if (installedCertificate.IsEmpty ||
                binding.AttemptId == Guid.Empty ||
                binding.Registrar != m_selectedRegistrar)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The installed pull credential does not match the request.");
            }

            await using (SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false))
            {
                // The request id is among the checked ids and RequireNamespaces rejects null ids,
                // so a binding without a request id cannot pass this step.
                RequireNamespaces(
                    context.Session.NamespaceUris,
                    binding.NamespaceUris,
                    binding.Registrar.RegistrarId,
                    binding.Registrar.CertificateDirectoryId,
                    binding.ApplicationId,
                    binding.RequestId,
                    binding.Profile.CertificateGroupId,
                    binding.Profile.CertificateTypeId);
                // Unlike RequireChannel, this compares the current client leaf with the installed
                // certificate, not with the client certificate recorded at request time.
                RequireInstalledChannel(context, binding, installedCertificate);
                return await new DeviceRegistrarTypeClient(
                    context.Session,
                    binding.Registrar.RegistrarId,
                    m_telemetry)
                    .GetManagersAsync(ct)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Registers through the constructor's registrar client with no identity, channel or
        /// namespace checks.
        /// </summary>
        public ValueTask<NodeId> RegisterAsync(
            PullDcaManagedApplication application,
            CancellationToken ct)
        {
            return m_registrar.RegisterManagedApplicationAsync(
                application.Application,
                application.ProtocolUri,
                ct);
        }

        /// <summary>
        /// Passes no signing key certificate; with a journal configured this always fails in
        /// StartWithEvidenceAsync with BadConfigurationError.
        /// </summary>
        public ValueTask<NodeId> StartAsync(
            NodeId applicationId,
            PullDcaCertificateProfile profile,
            ByteString csr,
            CancellationToken ct)
        {
            return StartWithEvidenceAsync(
                applicationId,
                profile,
                csr,
                default,
                ct);
        }

        /// <summary>
        /// Starts a directory-generated key pair: copies the inputs, checks namespaces and the
        /// selected identity against the current channel, records that channel, sends the request,
        /// and stores the channel record under (application id, request id) for
        /// FinishNewKeyPairAsync.
        /// </summary>
        public async ValueTask<NodeId> StartNewKeyPairAsync(
            NodeId applicationId,
            PullDcaCertificateProfile profile,
            CancellationToken ct)
        {
            if (profile == null)
            {
                throw new ArgumentNullException(nameof(profile));
            }
            applicationId = SnapshotNodeId(applicationId);
            profile = SnapshotProfile(profile);
            await using (SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false))
            {
                // Ids are checked against the namespace table from construction, not against one
                // recorded with a request, because no request exists yet.
                RequireNamespaces(
                    context.Session.NamespaceUris,
                    m_originalNamespaces,
                    m_selectedRegistrar.RegistrarId,
                    m_selectedRegistrar.CertificateDirectoryId,
                    applicationId,
                    profile.CertificateGroupId,
                    profile.CertificateTypeId);
                ITransportChannel channel = context.Session.TransportChannel;
                RequireSelectedIdentityChannel(applicationId, channel);
                // The request id is null here and is filled in once the directory returns one.
                var binding = new KeyPairRequestBinding(
                    applicationId,
                    NodeId.Null,
                    profile,
                    ByteString.From(channel.ClientChannelCertificate.AsSpan()),
                    ByteString.From(channel.ServerChannelCertificate.AsSpan()),
                    channel.EndpointDescription.Server?.ApplicationUri ?? string.Empty,
                    context.Session.NamespaceUris.ToArrayOf());
                // Validating the record just built from the same channel still rejects empty
                // channel certificates, a registrar application URI that is not absolute, an
                // endpoint other than the selected registrar, or an invalidated context.
                RequireKeyPairChannel(context, binding);
                var directory = new CertificateDirectoryTypeClient(
                    context.Session,
                    m_selectedRegistrar.CertificateDirectoryId,
                    m_telemetry);
                // Cleared before dispatch so a signing binding from an earlier request is not used
                // for certificate or trust-list reads after a key-pair request was attempted, even
                // if that request fails.
                m_binding = null;
                // Per the GDS StartNewKeyPairRequest arguments: no subject name, no domain names,
                // PFX private key format and no password.
                NodeId requestId = await directory.StartNewKeyPairRequestAsync(
                    applicationId,
                    profile.CertificateGroupId,
                    profile.CertificateTypeId,
                    string.Empty,
                    ArrayOf.Create<string>(),
                    "PFX",
                    string.Empty,
                    ct).ConfigureAwait(false);
                requestId = SnapshotNodeId(requestId);
                if (requestId.IsNull)
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError);
                }
                var keyPairBinding = binding with { RequestId = requestId };
                var requestKey = new KeyPairRequestKey(applicationId, SnapshotNodeId(requestId));
                // A second active request with the same application and request id would overwrite
                // a channel record, so a duplicate id from the directory is treated as a security
                // failure.
                if (!m_keyPairRequests.TryAdd(requestKey, keyPairBinding))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecurityChecksFailed,
                        "The registrar reused an active key-pair request identifier.");
                }
                return SnapshotNodeId(requestId);
            }
        }

        /// <summary>
        /// Records the current registrar, application, profile, channel certificates, registrar
        /// application URI and namespace table as a scope the caller can persist.
        /// CreateRecoveryScope applies the identity and channel checks, and the result is returned
        /// as a copy.
        /// </summary>
        public async ValueTask<PullDcaNewKeyPairRecoveryScope>
            CaptureNewKeyPairRecoveryScopeAsync(
                NodeId applicationId,
                PullDcaCertificateProfile profile,
                CancellationToken ct)
        {
            applicationId = SnapshotNodeId(applicationId);
            profile = SnapshotProfile(profile);
            await using SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false);
            RequireNamespaces(
                context.Session.NamespaceUris,
                m_originalNamespaces,
                m_selectedRegistrar.RegistrarId,
                m_selectedRegistrar.CertificateDirectoryId,
                applicationId,
                profile.CertificateGroupId,
                profile.CertificateTypeId);
            PullDcaNewKeyPairRecoveryScope scope = CreateRecoveryScope(
                context,
                applicationId,
                profile);
            return SnapshotRecoveryScope(scope);
        }

        /// <summary>
        /// Starts a key-pair request whose state the caller keeps: the stored scope must match a
        /// scope rebuilt from the current channel, the caller's dispatch callback runs before the
        /// request is sent, and the returned binding carries the new request id. Nothing is added
        /// to m_keyPairRequests.
        /// </summary>
        public async ValueTask<PullDcaNewKeyPairRecoveryBinding>
            StartRecoverableNewKeyPairAsync(
                PullDcaNewKeyPairRecoveryBinding binding,
                Func<PullDcaNewKeyPairRecoveryBinding, CancellationToken, ValueTask>
                    recordDispatchAsync,
                CancellationToken ct)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            if (recordDispatchAsync == null)
            {
                throw new ArgumentNullException(nameof(recordDispatchAsync));
            }
            // Only a fresh attempt is accepted, so a binding that already holds a request id is
            // not started again.
            if (binding.AttemptId == Guid.Empty || !binding.RequestId.IsNull)
            {
                throw new ArgumentException(
                    "A new attempt with a null request identifier is required.",
                    nameof(binding));
            }
            binding = SnapshotRecoveryBinding(binding);
            PullDcaNewKeyPairRecoveryScope expected = binding.Scope;
            await using SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false);
            RequireNamespaces(
                context.Session.NamespaceUris,
                expected.NamespaceUris,
                m_selectedRegistrar.RegistrarId,
                m_selectedRegistrar.CertificateDirectoryId,
                expected.ApplicationId,
                expected.Profile.CertificateGroupId,
                expected.Profile.CertificateTypeId);
            PullDcaNewKeyPairRecoveryScope actual = CreateRecoveryScope(
                context,
                expected.ApplicationId,
                expected.Profile);
            // Any difference between the stored and current scope (registrar, ids, profile,
            // channel certificates, registrar URI, namespace table) ends the attempt before the
            // callback runs or anything is sent.
            RequireSameRecoveryScope(expected, actual);
            KeyPairRequestBinding requestBinding = ToKeyPairRequestBinding(binding);
            RequireKeyPairChannel(context, requestBinding);
            // Cancellation is checked on both sides of the callback: a cancel before it means
            // nothing is recorded, and a cancel after it stops the send, leaving a recorded
            // dispatch that never reached the directory.
            ct.ThrowIfCancellationRequested();
            // The callback gets its own copy and finishes before the request goes out, so the
            // caller's record of the attempt exists before the directory can create the request.
            await recordDispatchAsync(SnapshotRecoveryBinding(binding), ct)
                .ConfigureAwait(false);
            ct.ThrowIfCancellationRequested();

            var directory = new CertificateDirectoryTypeClient(
                context.Session,
                m_selectedRegistrar.CertificateDirectoryId,
                m_telemetry);
            NodeId requestId = await directory.StartNewKeyPairRequestAsync(
                expected.ApplicationId,
                expected.Profile.CertificateGroupId,
                expected.Profile.CertificateTypeId,
                string.Empty,
                ArrayOf.Create<string>(),
                "PFX",
                string.Empty,
                ct).ConfigureAwait(false);
            requestId = SnapshotNodeId(requestId);
            if (requestId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError);
            }
            // Checked again with the new request id included; an id whose namespace index is
            // missing from, or differs in, the recorded table fails with BadNodeIdUnknown.
            RequireNamespaces(
                context.Session.NamespaceUris,
                expected.NamespaceUris,
                m_selectedRegistrar.RegistrarId,
                m_selectedRegistrar.CertificateDirectoryId,
                expected.ApplicationId,
                requestId,
                expected.Profile.CertificateGroupId,
                expected.Profile.CertificateTypeId);
            return SnapshotRecoveryBinding(binding with { RequestId = requestId });
        }

        /// <summary>
        /// Starts a signing request for a caller-made CSR and records the channel it goes over.
        /// When a journal is configured, it optionally records the current certificate assignments,
        /// journals the dispatch, sends the request, journals the start and then publishes
        /// completion. m_binding is replaced only after all of that succeeds.
        /// </summary>
        public async ValueTask<NodeId> StartWithEvidenceAsync(
            NodeId applicationId,
            PullDcaCertificateProfile profile,
            ByteString csr,
            ByteString signingKeyCertificate,
            CancellationToken ct)
        {
            if (profile == null)
            {
                throw new ArgumentNullException(nameof(profile));
            }
            applicationId = SnapshotNodeId(applicationId);
            profile = SnapshotProfile(profile);
            csr = CopyByteString(csr);
            signingKeyCertificate = CopyByteString(signingKeyCertificate);
            // With a journal the signing key certificate becomes part of the persisted binding, so
            // an empty one is refused before any network call.
            if (m_journal != null && signingKeyCertificate.IsEmpty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "The retained signing key certificate is required.");
            }
            await using (SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false))
            {
                RequireNamespaces(
                    context.Session.NamespaceUris,
                    m_originalNamespaces,
                    m_selectedRegistrar.RegistrarId,
                    m_selectedRegistrar.CertificateDirectoryId,
                    applicationId,
                    profile.CertificateGroupId,
                    profile.CertificateTypeId);
                RequireSelectedIdentityChannel(applicationId, context.Session.TransportChannel);
                ITransportChannel channel = context.Session.TransportChannel;
                var binding = new PullDcaSigningBinding(
                    m_selectedRegistrar,
                    applicationId,
                    NodeId.Null,
                    profile,
                    ByteString.From(csr.Span),
                    ByteString.From(signingKeyCertificate.Span),
                    ByteString.From(channel.ClientChannelCertificate.AsSpan()),
                    ByteString.From(channel.ServerChannelCertificate.AsSpan()),
                    channel.EndpointDescription.Server?.ApplicationUri ?? string.Empty,
                    context.Session.NamespaceUris.ToArrayOf(),
                    Guid.NewGuid());
                // Checked right after construction so a channel that cannot produce a valid record
                // fails before assignments are read or a dispatch is journaled.
                RequireChannel(context, binding);
                var directory = new CertificateDirectoryTypeClient(
                    context.Session,
                    m_selectedRegistrar.CertificateDirectoryId,
                    m_telemetry);
                if (m_journal != null && m_assignmentsObserver != null)
                {
                    await RecordAssignmentsAsync(context, directory, binding, ct)
                        .ConfigureAwait(false);
                }

                // Set before the journal call, so a failure inside RecordDispatchAsync itself
                // still leads to the completion notice in the catch block.
                bool dispatchWasJournaled = false;
                try
                {
                    if (m_journal != null)
                    {
                        dispatchWasJournaled = true;
                        await m_journal.RecordDispatchAsync(
                            SnapshotBinding(binding),
                            ct).ConfigureAwait(false);
                    }
                    // Re-checked after the awaited journal and assignment calls in case the
                    // session's channel changed or the context was invalidated while they ran.
                    RequireChannel(context, binding);
                    NodeId requestId = await directory.StartSigningRequestAsync(
                        applicationId,
                        profile.CertificateGroupId,
                        profile.CertificateTypeId,
                        csr,
                        ct).ConfigureAwait(false);
                    if (requestId.IsNull)
                    {
                        throw new ServiceResultException(StatusCodes.BadUnexpectedError);
                    }
                    binding = binding with { RequestId = SnapshotNodeId(requestId) };
                    if (m_journal != null)
                    {
                        await m_journal.RecordStartedAsync(SnapshotBinding(binding), ct)
                            .ConfigureAwait(false);
                    }
                    // Stored only after the start was journaled; if RecordStartedAsync throws,
                    // m_binding keeps its previous value.
                    m_binding = binding;
                }
                catch (Exception original)
                {
                    // Failure path: a journaled dispatch still gets its completion notice; if that
                    // notice also fails, both errors are raised together in an AggregateException.
                    if (dispatchWasJournaled &&
                        m_journal is IPullDcaStartDispatchObserver observer)
                    {
                        try
                        {
                            await observer.OnStartCompletedAsync(binding.AttemptId)
                                .ConfigureAwait(false);
                        }
                        catch (Exception publishFailure)
                        {
                            throw new AggregateException(
                                "The signing dispatch and completion notification both failed.",
                                original,
                                publishFailure);
                        }
                    }
                    // Rethrows the original exception with its original stack trace; the plain
                    // throw after it only satisfies the language's rule that a catch block must
                    // not fall through.
                    ExceptionDispatchInfo.Capture(original).Throw();
                    throw;
                }
                // Success path: the notice sits outside the try block, so each journaled dispatch
                // gets exactly one notice, and a failure here propagates unwrapped.
                if (dispatchWasJournaled &&
                    m_journal is IPullDcaStartDispatchObserver completedObserver)
                {
                    await completedObserver.OnStartCompletedAsync(binding.AttemptId)
                        .ConfigureAwait(false);
                }
                return SnapshotNodeId(binding.RequestId);
            }
        }

        /// <summary>
        /// Finishes a request started by StartNewKeyPairAsync on this instance; without its entry
        /// in the table the call fails at once. The namespace and channel checks use the table
        /// entry, not the construction-time namespaces.
        /// </summary>
        public async ValueTask<(ByteString PrivateKey, ByteString Certificate, ArrayOf<ByteString> Issuers)>
            FinishNewKeyPairAsync(
                NodeId applicationId,
                NodeId requestId,
                CancellationToken ct)
        {
            applicationId = SnapshotNodeId(applicationId);
            requestId = SnapshotNodeId(requestId);
            KeyPairRequestKey requestKey = new(applicationId, requestId);
            if (!m_keyPairRequests.TryGetValue(requestKey, out KeyPairRequestBinding binding))
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The original key-pair request channel identity is not retained.");
            }

            await using (SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false))
            {
                RequireNamespaces(
                    context.Session.NamespaceUris,
                    binding.NamespaceUris,
                    m_selectedRegistrar.RegistrarId,
                    m_selectedRegistrar.CertificateDirectoryId,
                    applicationId,
                    requestId,
                    binding.Profile.CertificateGroupId,
                    binding.Profile.CertificateTypeId);
                RequireKeyPairChannel(context, binding);
                var directory = new CertificateDirectoryTypeClient(
                    context.Session,
                    m_selectedRegistrar.CertificateDirectoryId,
                    m_telemetry);
                try
                {
                    (ByteString privateKey, ByteString certificate, ArrayOf<ByteString> issuers) =
                        await directory
                            .FinishRequestAsync(applicationId, requestId, ct)
                            .ConfigureAwait(false);
                    // Any returned key or certificate means the request is done: its entry is
                    // dropped and it becomes the installed record. If both are empty the entry
                    // stays, so the same ids can be polled again.
                    if (!privateKey.IsEmpty || !certificate.IsEmpty)
                    {
                        m_keyPairRequests.TryRemove(requestKey, out _);
                        m_installedKeyPairBinding = binding with
                        {
                            ApplicationId = applicationId,
                            RequestId = requestId
                        };
                    }
                    return (privateKey, certificate, issuers);
                }
                catch (ServiceResultException ex) when (
                    ex.StatusCode == StatusCodes.BadInvalidArgument)
                {
                    // The entry is dropped on BadInvalidArgument before rethrowing, so a retry
                    // with the same ids fails the table lookup instead of calling the directory
                    // again.
                    m_keyPairRequests.TryRemove(requestKey, out _);
                    throw;
                }
            }
        }

        /// <summary>
        /// Finishes a recoverable key-pair request from the caller's binding rather than from the
        /// table: the stored scope must match a scope rebuilt from the current channel before the
        /// directory is asked for the key material.
        /// </summary>
        public async ValueTask<(ByteString PrivateKey, ByteString Certificate, ArrayOf<ByteString> Issuers)>
            FinishRecoverableNewKeyPairAsync(
                PullDcaNewKeyPairRecoveryBinding binding,
                CancellationToken ct)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            if (binding.AttemptId == Guid.Empty || binding.RequestId.IsNull)
            {
                throw new ArgumentException(
                    "A started key-pair attempt is required.",
                    nameof(binding));
            }
            binding = SnapshotRecoveryBinding(binding);
            PullDcaNewKeyPairRecoveryScope expected = binding.Scope;

            await using SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false);
            RequireNamespaces(
                context.Session.NamespaceUris,
                expected.NamespaceUris,
                m_selectedRegistrar.RegistrarId,
                m_selectedRegistrar.CertificateDirectoryId,
                expected.ApplicationId,
                binding.RequestId,
                expected.Profile.CertificateGroupId,
                expected.Profile.CertificateTypeId);
            PullDcaNewKeyPairRecoveryScope actual = CreateRecoveryScope(
                context,
                expected.ApplicationId,
                expected.Profile);
            RequireSameRecoveryScope(expected, actual);
            KeyPairRequestBinding requestBinding = ToKeyPairRequestBinding(binding);
            RequireKeyPairChannel(context, requestBinding);

            var directory = new CertificateDirectoryTypeClient(
                context.Session,
                m_selectedRegistrar.CertificateDirectoryId,
                m_telemetry);
            (ByteString privateKey, ByteString certificate, ArrayOf<ByteString> issuers) =
                await directory.FinishRequestAsync(
                    expected.ApplicationId,
                    binding.RequestId,
                    ct).ConfigureAwait(false);
            // Only the installed record changes on success; there is no table entry to remove
            // because the recoverable start never added one.
            if (!privateKey.IsEmpty || !certificate.IsEmpty)
            {
                m_installedKeyPairBinding = requestBinding;
            }
            return (privateKey, certificate, issuers);
        }

        /// <summary>
        /// Runs the same scope, namespace and channel checks as FinishRecoverableNewKeyPairAsync
        /// without contacting the directory. The request id is among the namespace-checked ids, so
        /// a binding with a null request id fails here despite the guard checking only the attempt
        /// id.
        /// </summary>
        public async ValueTask ValidateNewKeyPairRecoveryBindingAsync(
            PullDcaNewKeyPairRecoveryBinding binding,
            CancellationToken ct)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            if (binding.AttemptId == Guid.Empty)
            {
                throw new ArgumentException(
                    "The attempt identifier is required.",
                    nameof(binding));
            }
            binding = SnapshotRecoveryBinding(binding);
            PullDcaNewKeyPairRecoveryScope expected = binding.Scope;

            await using SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false);
            RequireNamespaces(
                context.Session.NamespaceUris,
                expected.NamespaceUris,
                m_selectedRegistrar.RegistrarId,
                m_selectedRegistrar.CertificateDirectoryId,
                expected.ApplicationId,
                binding.RequestId,
                expected.Profile.CertificateGroupId,
                expected.Profile.CertificateTypeId);
            PullDcaNewKeyPairRecoveryScope actual = CreateRecoveryScope(
                context,
                expected.ApplicationId,
                expected.Profile);
            RequireSameRecoveryScope(expected, actual);
            RequireKeyPairChannel(context, ToKeyPairRequestBinding(binding));
        }

        /// <summary>
        /// Sets the installed key-pair record from a completed recoverable binding with no session
        /// or channel check; GetManagersOnInstalledChannelAsync later checks the channel against
        /// it.
        /// </summary>
        public void SetInstalledNewKeyPairBinding(PullDcaNewKeyPairRecoveryBinding binding)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            if (binding.AttemptId == Guid.Empty || binding.RequestId.IsNull)
            {
                throw new ArgumentException(
                    "A completed key-pair attempt is required.",
                    nameof(binding));
            }
            m_installedKeyPairBinding = ToKeyPairRequestBinding(
                SnapshotRecoveryBinding(binding));
        }

        /// <summary>
        /// Reads the application's current certificate assignments from the directory and hands
        /// them to the observer. It first asks for the binding's certificate group and on
        /// BadInvalidArgument asks again with a null group. The outer handler also covers that
        /// second call, so a directory lacking the method only logs and returns.
        /// </summary>
        private async ValueTask RecordAssignmentsAsync(
            SessionRequestContext context,
            CertificateDirectoryTypeClient directory,
            PullDcaSigningBinding binding,
            CancellationToken ct)
        {
            ArrayOf<NodeId> groups;
            ArrayOf<ByteString> certificates;
            try
            {
                try
                {
                    (groups, certificates) = await directory
                    .GetCertificatesAsync(
                        binding.ApplicationId,
                        binding.Profile.CertificateGroupId,
                        ct)
                    .ConfigureAwait(false);
                }
                catch (ServiceResultException ex)
                    when (ex.StatusCode == StatusCodes.BadInvalidArgument)
                {
                    (groups, certificates) = await directory
                        .GetCertificatesAsync(
                            binding.ApplicationId,
                            NodeId.Null,
                            ct)
                        .ConfigureAwait(false);
                }
            }
            catch (ServiceResultException ex)
                when (IsAssignmentBaselineUnavailable(ex.StatusCode))
            {
                // The channel is still checked before returning, so a changed channel fails the
                // start even when no assignment baseline was recorded.
                RequireChannel(context, binding);
                PullDcaConnectionLog.AssignmentBaselineUnavailable(
                    m_logger,
                    ex.StatusCode.Code);
                return;
            }
            RequireChannel(context, binding);
            // Returned arrays must be non-null and of equal length; for example, two ids and one
            // certificate raise BadUnexpectedError and the observer is not called.
            if (groups.IsNull || certificates.IsNull || groups.Count != certificates.Count)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "GetCertificates returned incomplete assignment arrays.");
            }
            for (int i = 0; i < groups.Count; i++)
            {
                // Each pair needs a non-null id and a non-empty certificate, so a partial pair
                // never reaches the observer.
                if (groups[i].IsNull || certificates[i].IsEmpty)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "GetCertificates returned an incomplete assignment.");
                }
            }
            await m_assignmentsObserver.RecordAssignmentsAsync(
                SnapshotBinding(binding),
                groups,
                certificates,
                ct).ConfigureAwait(false);
            // Re-checked after the awaited observer call so the start only goes on if the channel
            // is still the recorded one.
            RequireChannel(context, binding);
        }

        /// <summary>
        /// Only these three status codes count as "method not available"; any other failure from
        /// GetCertificates propagates and stops the signing start.
        /// </summary>
        private static bool IsAssignmentBaselineUnavailable(StatusCode status)
        {
            return status == StatusCodes.BadMethodInvalid ||
                status == StatusCodes.BadNotImplemented ||
                status == StatusCodes.BadNotSupported;
        }

        /// <summary>
        /// Returns a copy of the signing binding for the given ids after it passes the match,
        /// namespace and channel checks; as a side effect it becomes m_binding.
        /// </summary>
        public async ValueTask<PullDcaSigningBinding> GetSigningBindingAsync(
            NodeId applicationId,
            NodeId requestId,
            CancellationToken ct)
        {
            applicationId = SnapshotNodeId(applicationId);
            requestId = SnapshotNodeId(requestId);
            await using (SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false))
            {
                PullDcaSigningBinding binding = await RequireSigningBindingAsync(
                    context,
                    applicationId,
                    requestId,
                    ct).ConfigureAwait(false);
                return SnapshotBinding(binding);
            }
        }

        /// <summary>
        /// Finishes a signing request over the channel it was started on. The directory is
        /// addressed through the binding's registrar, and a response that carries a private key is
        /// refused, because a signing request only expects a certificate and issuers.
        /// </summary>
        public async ValueTask<(ByteString Certificate, ArrayOf<ByteString> Issuers)> FinishAsync(
            NodeId applicationId,
            NodeId requestId,
            CancellationToken ct)
        {
            applicationId = SnapshotNodeId(applicationId);
            requestId = SnapshotNodeId(requestId);
            await using (SessionRequestContext context = await CaptureConfidentialAsync(ct)
                .ConfigureAwait(false))
            {
                PullDcaSigningBinding binding = await RequireSigningBindingAsync(
                    context,
                    applicationId,
                    requestId,
                    ct).ConfigureAwait(false);
                var directory = new CertificateDirectoryTypeClient(
                    context.Session,
                    binding.Registrar.CertificateDirectoryId,
                    m_telemetry);
                (ByteString certificate, ByteString privateKey, ArrayOf<ByteString> issuers) =
                    await directory
                        .FinishRequestAsync(applicationId, requestId, ct)
                        .ConfigureAwait(false);
                if (!privateKey.IsEmpty)
                {
                    // Zeroes the returned key bytes before throwing, where they are backed by an
                    // array.
                    ClearPrivateKeyMaterial(privateKey);
                    throw new ServiceResultException(
                        StatusCodes.BadSecurityChecksFailed,
                        "A signing request unexpectedly returned a private key.");
                }
                return (certificate, issuers);
            }
        }

        /// <summary>
        /// Without a signing binding this is an unchecked call on the constructor's directory
        /// client. With one, the binding must match this application and the current request, and
        /// the group must be the binding's group; for example, a binding for group G1 and a request
        /// for G2 fail with BadSecurityChecksFailed.
        /// </summary>
        public async ValueTask<(ArrayOf<NodeId> CertificateTypeIds, ArrayOf<ByteString>
            Certificates)> GetCertificatesAsync(
                NodeId applicationId,
                NodeId certificateGroupId,
                CancellationToken ct)
        {
            applicationId = SnapshotNodeId(applicationId);
            certificateGroupId = SnapshotNodeId(certificateGroupId);

            if (m_binding == null)
            {
                return await m_directory.GetCertificatesAsync(
                    applicationId,
                    certificateGroupId,
                    ct).ConfigureAwait(false);
            }

            // Captures the context directly from m_session, not through CaptureConfidentialAsync,
            // so a confidential context factory given to the constructor is not used here.
            await using SessionRequestContext context = await SessionRequestContext
                .CaptureConfidentialAsync(m_session, ct).ConfigureAwait(false);
            PullDcaSigningBinding binding = await RequireSigningBindingAsync(
                context,
                applicationId,
                m_binding.RequestId,
                ct).ConfigureAwait(false);
            if (binding.Profile.CertificateGroupId != certificateGroupId)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }

            var directory = new CertificateDirectoryTypeClient(
                context.Session,
                binding.Registrar.CertificateDirectoryId,
                m_telemetry);
            return await directory.GetCertificatesAsync(
                applicationId,
                certificateGroupId,
                ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Same gating as GetCertificatesAsync: unchecked through m_directory while no signing
        /// binding is held, otherwise limited to the binding's application and certificate group
        /// over a verified channel.
        /// </summary>
        public async ValueTask<TrustListDataType> ReadTrustListAsync(
            NodeId applicationId,
            NodeId certificateGroupId,
            CancellationToken ct)
        {
            applicationId = SnapshotNodeId(applicationId);
            certificateGroupId = SnapshotNodeId(certificateGroupId);
            if (m_binding == null)
            {
                return await ReadTrustListAsync(
                    m_session,
                    m_directory,
                    applicationId,
                    certificateGroupId,
                    ct).ConfigureAwait(false);
            }

            await using SessionRequestContext context = await SessionRequestContext
                .CaptureConfidentialAsync(m_session, ct).ConfigureAwait(false);
            PullDcaSigningBinding binding = await RequireSigningBindingAsync(
                context,
                applicationId,
                m_binding.RequestId,
                ct).ConfigureAwait(false);
            if (binding.Profile.CertificateGroupId != certificateGroupId)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }

            var directory = new CertificateDirectoryTypeClient(
                context.Session,
                binding.Registrar.CertificateDirectoryId,
                m_telemetry);
            return await ReadTrustListAsync(
                context.Session,
                directory,
                applicationId,
                certificateGroupId,
                ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Asks the directory for the trust list node, opens it for reading, and lets
        /// TrustListFileTransferHelper read and close it within m_maximumTrustListSize. A null node
        /// id becomes BadNodeIdUnknown before any file call.
        /// </summary>
        private async ValueTask<TrustListDataType> ReadTrustListAsync(
            ISession session,
            CertificateDirectoryTypeClient directory,
            NodeId applicationId,
            NodeId certificateGroupId,
            CancellationToken ct)
        {
            NodeId id = await directory.GetTrustListAsync(
                applicationId,
                certificateGroupId,
                ct).ConfigureAwait(false);
            if (id.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);
            }

            var file = new FileTypeClient(session, id, m_telemetry);
            uint handle = await file.OpenAsync(
                (byte)OpenFileMode.Read,
                ct).ConfigureAwait(false);
            return await TrustListFileTransferHelper.ReadAndCloseAsync(
                file,
                handle,
                session.MessageContext,
                m_maximumTrustListSize,
                4096,
                ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses m_binding when set and only consults the journal when it is null; either way the
        /// binding must match the selected registrar, both ids, a profile and a non-empty signing
        /// request. For example, with m_binding held for request R1, finishing R2 fails and the
        /// journal is not asked.
        /// </summary>
        private async ValueTask<PullDcaSigningBinding> RequireSigningBindingAsync(
            SessionRequestContext context,
            NodeId applicationId,
            NodeId requestId,
            CancellationToken ct)
        {
            PullDcaSigningBinding binding = m_binding;
            if (binding == null)
            {
                if (m_journal == null)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadInvalidState,
                        "The original signing channel identity is not retained.");
                }
                // The journal is given the current namespace table together with copies of the
                // registrar and ids, and its result is copied before use.
                binding = SnapshotBinding(await m_journal.ResolveAsync(
                    SnapshotRegistrar(m_selectedRegistrar),
                    SnapshotNodeId(applicationId),
                    SnapshotNodeId(requestId),
                    context.Session.NamespaceUris.ToArrayOf(),
                    ct).ConfigureAwait(false));
            }
            if (binding == null ||
                binding.Registrar != m_selectedRegistrar ||
                binding.ApplicationId != applicationId ||
                binding.RequestId != requestId ||
                binding.Profile == null ||
                binding.SigningRequest.IsEmpty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The retained signing request does not match this operation.");
            }
            RequireNamespaces(
                context.Session.NamespaceUris,
                binding.NamespaceUris,
                binding.Registrar.RegistrarId,
                binding.Registrar.CertificateDirectoryId,
                binding.ApplicationId,
                binding.RequestId,
                binding.Profile.CertificateGroupId,
                binding.Profile.CertificateTypeId);
            RequireChannel(context, binding);
            // The resolved binding is kept, so later certificate and trust-list reads go through
            // the checked path for this request.
            m_binding = binding;
            return binding;
        }

        /// <summary>
        /// Makes a deep copy of a signing binding: the registrar, node ids, profile, byte strings
        /// and namespace array are replaced by copies. A null registrar or profile is refused
        /// because later checks read both.
        /// </summary>
        internal static PullDcaSigningBinding SnapshotBinding(PullDcaSigningBinding binding)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            if (binding.Registrar == null)
            {
                throw new ArgumentException(
                    "The signing binding requires a registrar.",
                    nameof(binding));
            }
            if (binding.Profile == null)
            {
                throw new ArgumentException(
                    "The signing binding requires a certificate profile.",
                    nameof(binding));
            }
            return binding with
            {
                Registrar = SnapshotRegistrar(binding.Registrar),
                ApplicationId = SnapshotNodeId(binding.ApplicationId),
                RequestId = SnapshotNodeId(binding.RequestId),
                Profile = SnapshotProfile(binding.Profile),
                SigningRequest = CopyByteString(binding.SigningRequest),
                SigningKeyCertificate = CopyByteString(
                    binding.SigningKeyCertificate),
                ClientChannelCertificate = CopyByteString(
                    binding.ClientChannelCertificate),
                RegistrarChannelCertificate = CopyByteString(
                    binding.RegistrarChannelCertificate),
                NamespaceUris = binding.NamespaceUris.IsNull
                    ? default
                    : [.. binding.NamespaceUris.Span]
            };
        }

        /// <summary>
        /// Builds a recovery scope from the current channel after the selected-identity check, then
        /// validates it through a throwaway key-pair binding with a null request id, so a channel
        /// unfit for a key-pair request cannot produce a scope.
        /// </summary>
        private PullDcaNewKeyPairRecoveryScope CreateRecoveryScope(
            SessionRequestContext context,
            NodeId applicationId,
            PullDcaCertificateProfile profile)
        {
            ITransportChannel channel = context.Session.TransportChannel;
            RequireSelectedIdentityChannel(applicationId, channel);
            var scope = new PullDcaNewKeyPairRecoveryScope(
                SnapshotRegistrar(m_selectedRegistrar),
                SnapshotNodeId(applicationId),
                SnapshotProfile(profile),
                ByteString.From(channel.ClientChannelCertificate.AsSpan()),
                ByteString.From(channel.ServerChannelCertificate.AsSpan()),
                channel.EndpointDescription.Server?.ApplicationUri ?? string.Empty,
                context.Session.NamespaceUris.ToArrayOf());
            RequireKeyPairChannel(context, ToKeyPairRequestBinding(new(
                scope,
                NodeId.Null,
                Guid.NewGuid())));
            return scope;
        }

        /// <summary>
        /// Compares two scopes field by field: registrar endpoint and ids, application, group and
        /// type ids, both channel certificates byte for byte, the registrar URI ordinally, and the
        /// namespace tables element by element. The first difference raises
        /// BadSecurityChecksFailed.
        /// </summary>
        internal static void RequireSameRecoveryScope(
            PullDcaNewKeyPairRecoveryScope expected,
            PullDcaNewKeyPairRecoveryScope actual)
        {
            if (!expected.Registrar.EndpointUrl.Equals(actual.Registrar.EndpointUrl) ||
                expected.Registrar.RegistrarId != actual.Registrar.RegistrarId ||
                expected.Registrar.CertificateDirectoryId !=
                    actual.Registrar.CertificateDirectoryId ||
                expected.ApplicationId != actual.ApplicationId ||
                expected.Profile.CertificateGroupId != actual.Profile.CertificateGroupId ||
                expected.Profile.CertificateTypeId != actual.Profile.CertificateTypeId ||
                !expected.ClientChannelCertificate.Span.SequenceEqual(
                    actual.ClientChannelCertificate.Span) ||
                !expected.RegistrarChannelCertificate.Span.SequenceEqual(
                    actual.RegistrarChannelCertificate.Span) ||
                !string.Equals(
                    expected.RegistrarApplicationUri,
                    actual.RegistrarApplicationUri,
                    StringComparison.Ordinal) ||
                !expected.NamespaceUris.Span.SequenceEqual(actual.NamespaceUris.Span))
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The key-pair recovery attempt belongs to a different registrar or DCA identity.");
            }
        }

        /// <summary>
        /// Copies a scope the same way SnapshotBinding copies a signing binding; a missing
        /// registrar or profile is refused.
        /// </summary>
        internal static PullDcaNewKeyPairRecoveryScope SnapshotRecoveryScope(
            PullDcaNewKeyPairRecoveryScope scope)
        {
            if (scope == null)
            {
                throw new ArgumentNullException(nameof(scope));
            }
            if (scope.Registrar == null || scope.Profile == null)
            {
                throw new ArgumentException(
                    "The recovery scope requires a registrar and certificate profile.");
            }
            return scope with
            {
                Registrar = SnapshotRegistrar(scope.Registrar),
                ApplicationId = SnapshotNodeId(scope.ApplicationId),
                Profile = SnapshotProfile(scope.Profile),
                ClientChannelCertificate = CopyByteString(scope.ClientChannelCertificate),
                RegistrarChannelCertificate = CopyByteString(
                    scope.RegistrarChannelCertificate),
                NamespaceUris = scope.NamespaceUris.IsNull
                    ? default
                    : [.. scope.NamespaceUris.Span]
            };
        }

        /// <summary>
        /// Copies only the scope and the request id; the attempt id and any other members are
        /// carried over by the record copy as they are.
        /// </summary>
        internal static PullDcaNewKeyPairRecoveryBinding SnapshotRecoveryBinding(
            PullDcaNewKeyPairRecoveryBinding binding)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            return binding with
            {
                Scope = SnapshotRecoveryScope(binding.Scope),
                RequestId = SnapshotNodeId(binding.RequestId)
            };
        }

        /// <summary>
        /// Turns a recovery binding into the private key-pair record that RequireKeyPairChannel
        /// checks, copying each part of the scope.
        /// </summary>
        private static KeyPairRequestBinding ToKeyPairRequestBinding(
            PullDcaNewKeyPairRecoveryBinding binding)
        {
            PullDcaNewKeyPairRecoveryScope scope = binding.Scope;
            return new(
                SnapshotNodeId(scope.ApplicationId),
                SnapshotNodeId(binding.RequestId),
                SnapshotProfile(scope.Profile),
                CopyByteString(scope.ClientChannelCertificate),
                CopyByteString(scope.RegistrarChannelCertificate),
                scope.RegistrarApplicationUri,
                scope.NamespaceUris.IsNull ? default : [.. scope.NamespaceUris.Span]);
        }

        /// <summary>
        /// Only the two ids are replaced; the endpoint URL and any other members are carried over
        /// by the record copy.
        /// </summary>
        internal static PullDcaRegistrar SnapshotRegistrar(PullDcaRegistrar registrar)
        {
            return registrar with
            {
                RegistrarId = SnapshotNodeId(registrar.RegistrarId),
                CertificateDirectoryId = SnapshotNodeId(registrar.CertificateDirectoryId)
            };
        }

        internal static PullDcaCertificateProfile SnapshotProfile(
            PullDcaCertificateProfile profile)
        {
            return profile with
            {
                CertificateGroupId = SnapshotNodeId(profile.CertificateGroupId),
                CertificateTypeId = SnapshotNodeId(profile.CertificateTypeId)
            };
        }

        /// <summary>
        /// Only ids whose value is a byte string get a new copy of those bytes; ids of any other
        /// kind are returned unchanged.
        /// </summary>
        internal static NodeId SnapshotNodeId(NodeId id)
        {
            if (!id.TryGetValue(out ByteString guid))
            {
                return id;
            }

            return new NodeId(CopyByteString(guid), id.NamespaceIndex);
        }

        /// <summary>
        /// Clears the bytes in place only when the memory exposes an underlying array; otherwise
        /// nothing is cleared.
        /// </summary>
        internal static void ClearPrivateKeyMaterial(ByteString privateKey)
        {
            if (System.Runtime.InteropServices.MemoryMarshal.TryGetArray(
                privateKey.Memory,
                out ArraySegment<byte> segment) && segment.Array != null)
            {
                Array.Clear(segment.Array, segment.Offset, segment.Count);
            }
        }

        /// <summary>
        /// A null byte string stays null instead of being turned into a copied empty one.
        /// </summary>
        private static ByteString CopyByteString(ByteString value)
        {
            return value.IsNull
                ? default
                : ByteString.From(value.Span);
        }

        /// <summary>
        /// A null array stays null; otherwise each element is copied into a new array of the same
        /// length.
        /// </summary>
        private static ArrayOf<ByteString> CopyByteStrings(ArrayOf<ByteString> values)
        {
            if (values.IsNull)
            {
                return default;
            }

            var result = new ByteString[values.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = CopyByteString(values[i]);
            }
            return result;
        }

        /// <summary>
        /// Record struct equality over both ids makes it the dictionary key, so the same
        /// application with two requests gives two distinct entries.
        /// </summary>
        private readonly record struct KeyPairRequestKey(NodeId ApplicationId, NodeId RequestId);

        /// <summary>
        /// Channel record for a key-pair request; unlike PullDcaSigningBinding it holds no
        /// registrar, so its endpoint check uses m_selectedRegistrar.
        /// </summary>
        private sealed record KeyPairRequestBinding(
            NodeId ApplicationId,
            NodeId RequestId,
            PullDcaCertificateProfile Profile,
            ByteString ClientChannelCertificate,
            ByteString RegistrarChannelCertificate,
            string RegistrarApplicationUri,
            ArrayOf<string> NamespaceUris);

        /// <summary>
        /// Applies only when an identity was selected and the request is for the authority
        /// application returned with it. For example, after selecting identity A for application X,
        /// a request for X over a channel whose client certificate is B fails, while a request for
        /// another application Y is not checked.
        /// </summary>
        private void RequireSelectedIdentityChannel(NodeId applicationId, ITransportChannel channel)
        {
            if (!m_selectedIdentity.IsEmpty &&
                applicationId == m_identityApplicationId &&
                !m_selectedIdentity.Span.SequenceEqual(channel.ClientChannelCertificate))
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The certificate request channel does not use the identity selected by the registrar.");
            }
        }

        /// <summary>
        /// The current channel must present the same client and server certificates as recorded,
        /// the recorded registrar URI must be absolute and equal the server's application URI, the
        /// endpoint URL must parse and equal the binding's registrar endpoint, and the context must
        /// not be invalidated.
        /// </summary>
        private static void RequireChannel(
            SessionRequestContext context,
            PullDcaSigningBinding binding)
        {
            ITransportChannel channel = context.Session.TransportChannel;
            if (binding.ClientChannelCertificate.IsEmpty ||
                binding.RegistrarChannelCertificate.IsEmpty ||
                !binding.ClientChannelCertificate.Span.SequenceEqual(
                    channel.ClientChannelCertificate) ||
                !binding.RegistrarChannelCertificate.Span.SequenceEqual(
                    channel.ServerChannelCertificate) ||
                !Uri.TryCreate(
                    binding.RegistrarApplicationUri,
                    UriKind.Absolute,
                    out Uri bindingApplicationUri) ||
                !string.Equals(
                    binding.RegistrarApplicationUri,
                    channel.EndpointDescription.Server?.ApplicationUri,
                    StringComparison.Ordinal) ||
                !Uri.TryCreate(
                    channel.EndpointDescription.EndpointUrl,
                    UriKind.Absolute,
                    out Uri endpointUrl) ||
                !endpointUrl.Equals(binding.Registrar.EndpointUrl) ||
                context.Invalidated.IsCompleted)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The signing request belongs to a different channel.");
            }
        }

        /// <summary>
        /// Same checks as RequireChannel for a key-pair record, with the endpoint compared against
        /// the connection's selected registrar because the record carries none.
        /// </summary>
        private void RequireKeyPairChannel(
            SessionRequestContext context,
            KeyPairRequestBinding binding)
        {
            ITransportChannel channel = context.Session.TransportChannel;
            if (binding.ClientChannelCertificate.IsEmpty ||
                !binding.ClientChannelCertificate.Span.SequenceEqual(
                    channel.ClientChannelCertificate) ||
                binding.RegistrarChannelCertificate.IsEmpty ||
                !binding.RegistrarChannelCertificate.Span.SequenceEqual(
                    channel.ServerChannelCertificate) ||
                !Uri.TryCreate(
                    binding.RegistrarApplicationUri,
                    UriKind.Absolute,
                    out Uri bindingApplicationUri) ||
                !string.Equals(
                    binding.RegistrarApplicationUri,
                    channel.EndpointDescription.Server?.ApplicationUri,
                    StringComparison.Ordinal) ||
                !Uri.TryCreate(
                    channel.EndpointDescription.EndpointUrl,
                    UriKind.Absolute,
                    out Uri endpointUrl) ||
                !endpointUrl.Equals(m_selectedRegistrar.EndpointUrl) ||
                context.Invalidated.IsCompleted)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The key-pair request belongs to a different channel.");
            }
        }

        /// <summary>
        /// Single place where confidential contexts are created for most operations, so a test or
        /// caller-supplied factory replaces all of them at once.
        /// </summary>
        private ValueTask<SessionRequestContext> CaptureConfidentialAsync(
            CancellationToken cancellationToken)
        {
            return m_confidentialContextFactory != null
                ? m_confidentialContextFactory(cancellationToken)
                : SessionRequestContext.CaptureConfidentialAsync(
                    m_session,
                    cancellationToken);
        }

        /// <summary>
        /// Checks that the channel now uses the installed certificate: it parses the certificate
        /// chains and compares leaves. The recorded and current registrar leaves must match, the
        /// current client leaf must equal the installed certificate, and the registrar URI must be
        /// absolute, equal the server's URI and appear among the URIs in the registrar leaf.
        /// Endpoint and invalidation checks follow.
        /// </summary>
        private static void RequireInstalledChannel(
            SessionRequestContext context,
            PullDcaSigningBinding binding,
            ByteString installedCertificate)
        {
            ITransportChannel channel = context.Session.TransportChannel;
            using CertificateCollection expectedChannelChain = DefaultCertificateFactory.Instance
                .ParseChainBlob(binding.RegistrarChannelCertificate.Memory);
            using CertificateCollection actualRegistrarChain = DefaultCertificateFactory.Instance
                .ParseChainBlob(channel.ServerChannelCertificate.AsMemory());
            using CertificateCollection actualClientChain = DefaultCertificateFactory.Instance
                .ParseChainBlob(channel.ClientChannelCertificate.AsMemory());
            // Comparing only the first certificate of each chain lets the rest of the chain differ
            // while the leaf matches; an empty chain fails outright.
            if (expectedChannelChain.Count == 0 ||
                actualRegistrarChain.Count == 0 ||
                actualClientChain.Count == 0 ||
                !expectedChannelChain[0].RawData.AsSpan().SequenceEqual(
                    actualRegistrarChain[0].RawData) ||
                !installedCertificate.Span.SequenceEqual(actualClientChain[0].RawData) ||
                !Uri.TryCreate(
                    binding.RegistrarApplicationUri,
                    UriKind.Absolute,
                    out Uri bindingUri) ||
                !string.Equals(
                    binding.RegistrarApplicationUri,
                    channel.EndpointDescription.Server?.ApplicationUri,
                    StringComparison.Ordinal) ||
                !X509Utils.GetApplicationUrisFromCertificate(actualRegistrarChain[0])
                    .Contains(binding.RegistrarApplicationUri) ||
                !Uri.TryCreate(
                    channel.EndpointDescription.EndpointUrl,
                    UriKind.Absolute,
                    out Uri endpointUrl) ||
                !endpointUrl.Equals(binding.Registrar.EndpointUrl) ||
                context.Invalidated.IsCompleted)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The installed pull channel differs from the request.");
            }
        }

        /// <summary>
        /// For each id: it must be non-null, its namespace index must lie inside the recorded table
        /// with a non-empty URI there, and that URI must ordinally equal the current table's URI at
        /// the same index. For example, an id in namespace 2 with "urn:a" recorded and "urn:b" now
        /// at index 2 fails with BadNodeIdUnknown, as does namespace 5 against a table of three.
        /// </summary>
        private static void RequireNamespaces(
            NamespaceTable current,
            ArrayOf<string> recorded,
            params NodeId[] identifiers)
        {
            foreach (NodeId id in identifiers)
            {
                int namespaceIndex = id.NamespaceIndex;
                if (id.IsNull ||
                    namespaceIndex >= recorded.Count ||
                    string.IsNullOrEmpty(recorded[namespaceIndex]) ||
                    !string.Equals(
                        recorded[namespaceIndex],
                        current.GetString((uint)namespaceIndex),
                        StringComparison.Ordinal))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadNodeIdUnknown,
                        "A signing identifier does not match the session namespace.");
                }
            }
        }

        /// <summary>
        /// The instance certificate is reloaded first and the reconnect follows it; a failure in
        /// the reload means no reconnect is attempted.
        /// </summary>
        private static async ValueTask ReloadAndReconnectAsync(
            ManagedSession session,
            CancellationToken ct)
        {
            await session.ReloadInstanceCertificateAsync(ct).ConfigureAwait(false);
            await session.ReconnectAsync(null, null, ct).ConfigureAwait(false);
        }
    }
}
