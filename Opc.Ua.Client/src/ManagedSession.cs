/*
 * Keeps one Session usable across channel and server failures. A ConnectionStateMachine decides
 * when to connect, reconnect and close, and calls back into ConnectCoreAsync, ReconnectCoreAsync
 * and CloseCoreAsync. A bad keep alive from the current session asks the machine to reconnect. The
 * session is opened over a lease on a ChannelEntry, so the session's own reconnects also go
 * through ReconnectCoreAsync. Each connect, reactivation or replacement of the server session
 * increases a generation counter under the lock, and captured request contexts carry the session
 * and generation they were taken with. Service calls go to whichever Session is current and fail
 * with BadNotConnected while there is none.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client.Subscriptions.Streaming;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A session that keeps itself connected: it reconnects its channel when the keep alive
    /// fails, reactivates its server session, and creates a new one (moving its subscriptions)
    /// when the server lost the old one. Its channel and connection state are observable, and
    /// request contexts captured from it stay bound to one server session.
    /// </summary>
    public sealed class ManagedSession :
        ISession,
        ISessionAcknowledgements,
        IAttributeServiceSetClientMethods,
        IViewServiceSetClientMethods,
        INodeManagementServiceSetClientMethods
    {
        /// <summary>
        /// Makes both the channels and the Session objects for every connect and reconnect.
        /// </summary>
        private readonly ISessionFactory m_factory;
        private readonly ApplicationConfiguration m_configuration;
        private readonly ILogger m_logger;
        /// <summary>
        /// Decides when the connect, reconnect and close callbacks run, and holds the connection
        /// state reported by State.
        /// </summary>
        private readonly ConnectionStateMachine m_stateMachine;
        /// <summary>
        /// Guards m_session, m_generation and m_defaultStreaming, and is held while a new
        /// connection's fields are published together.
        /// </summary>
        private readonly Lock m_lock = new();
        /// <summary>
        /// Null until the first connect succeeds. After that it is replaced only when a lost server
        /// session is created again.
        /// </summary>
        private Session? m_session;
        /// <summary>
        /// Wraps the current channel and holds the channel state reported by ChannelState.
        /// </summary>
        private ChannelEntry? m_entry;
        /// <summary>
        /// The lease that every Session opened here is given in place of the raw channel.
        /// </summary>
        private ManagedTransportChannelLease? m_lease;
        private StreamingSubscription? m_defaultStreaming;
        /// <summary>
        /// Increases whenever the server session is connected, reactivated or replaced, so a
        /// context captured earlier carries an older value than the current one.
        /// </summary>
        private long m_generation;
        /// <summary>
        /// Set by ReloadInstanceCertificateAsync and cleared only after a channel reconnect
        /// succeeds.
        /// </summary>
        private bool m_recreateChannel;
        /// <summary>
        /// These open parameters are reused by every OpenSessionAsync, so a session created again
        /// gets the same name, timeout, identity, locales and domain check.
        /// </summary>
        private string m_sessionName;
        private uint m_sessionTimeout;
        private IUserIdentity? m_identity;
        private ArrayOf<string> m_preferredLocales;
        private bool m_checkDomain;

        /// <summary>
        /// Creates a managed session for an endpoint; <see cref="ConnectAsync"/> connects it.
        /// </summary>
        public ManagedSession(
            ISessionFactory factory,
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            IUserIdentity? identity = null,
            string? sessionName = null,
            uint sessionTimeout = 60000,
            ReconnectPolicyOptions? reconnectPolicy = null,
            ITelemetryContext? telemetry = null)
        {
            m_factory = factory ?? throw new ArgumentNullException(nameof(factory));
            m_configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            ConfiguredEndpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
            m_identity = identity;
            // The name falls back from the argument to the application name, and then to the class
            // name.
            m_sessionName = sessionName ?? configuration.ApplicationName ?? nameof(ManagedSession);
            m_sessionTimeout = sessionTimeout;
            Telemetry = telemetry ?? TelemetryContext.Null;
            m_logger = Telemetry.CreateLogger<ManagedSession>();
            // The reconnect callback passes no waiting connection and no channel, so reconnects
            // started by the machine reuse or rebuild the current channel. No delegate is given
            // for the third slot.
            m_stateMachine = new ConnectionStateMachine(
                ConnectCoreAsync,
                ct => ReconnectCoreAsync(null, null, ct),
                null,
                CloseCoreAsync,
                reconnectPolicy ?? new ReconnectPolicyOptions(),
                Telemetry.CreateLogger<ConnectionStateMachine>());
            // State changes are raised again with this managed session as the sender.
            m_stateMachine.StateChanged += (_, e) => ConnectionStateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Creates a managed session and connects it.
        /// </summary>
        public static async ValueTask<ManagedSession> ConnectAsync(
            ISessionFactory factory,
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            IUserIdentity? identity = null,
            string? sessionName = null,
            uint sessionTimeout = 60000,
            ReconnectPolicyOptions? reconnectPolicy = null,
            ITelemetryContext? telemetry = null,
            CancellationToken ct = default)
        {
            // On a failed connect the half-built session is disposed and the original exception is
            // rethrown. A failure while disposing is only logged, so it cannot hide the connect
            // error.
            var session = new ManagedSession(factory, configuration, endpoint, identity, sessionName, sessionTimeout, reconnectPolicy, telemetry);
            try
            {
                await session.ConnectAsync(ct).ConfigureAwait(false);
            }
            catch
            {
                try
                {
                    await session.DisposeAsync().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    session.m_logger.ManagedSessionDisposalAfterConnectionFailureFailed(e);
                }
                throw;
            }
            return session;
        }

        /// <summary>
        /// Raised when the connection state changes.
        /// </summary>
        public event EventHandler<ConnectionStateChangedEventArgs>? ConnectionStateChanged;

        /// <summary>
        /// Raised when the channel state changes.
        /// </summary>
        public event ChannelStateChangedEventHandler? ChannelStateChanged;

        /// <summary>
        /// The connection state.
        /// </summary>
        public ConnectionState State => m_stateMachine.State;

        /// <summary>
        /// The state of the channel.
        /// </summary>
        public ChannelState ChannelState => m_entry?.State ?? ChannelState.Closed;

        /// <summary>
        /// The session the managed session currently runs.
        /// </summary>
        public Session Session => m_session ?? throw new ServiceResultException(StatusCodes.BadNotConnected, "The managed session is not connected.");

        /// <summary>
        /// The telemetry context.
        /// </summary>
        public ITelemetryContext Telemetry { get; }

        /// <summary>
        /// The streaming subscription members observe through when they are given none.
        /// </summary>
        public StreamingSubscription DefaultStreaming
        {
            get
            {
                // Created lazily and only once under the lock, so concurrent callers get the same
                // instance until DisposeAsync clears it.
                lock (m_lock)
                {
                    return m_defaultStreaming ??= new StreamingSubscription(this);
                }
            }
        }

        /// <inheritdoc/>
        public string SessionName => m_session?.SessionName ?? m_sessionName;

        /// <inheritdoc/>
        public ConfiguredEndpoint ConfiguredEndpoint { get; }

        /// <inheritdoc/>
        public ITransportChannel TransportChannel => Session.TransportChannel;

        /// <inheritdoc/>
        public NamespaceTable NamespaceUris => Session.NamespaceUris;

        /// <inheritdoc/>
        public StringTable ServerUris => Session.ServerUris;

        /// <inheritdoc/>
        public INodeCache NodeCache => Session.NodeCache;

        /// <inheritdoc/>
        public IUserIdentity? Identity => m_session?.Identity ?? m_identity;

        /// <inheritdoc/>
        public bool Connected => State == ConnectionState.Connected && m_session?.Connected == true;

        /// <inheritdoc/>
        public IServiceMessageContext MessageContext => Session.MessageContext;

        /// <inheritdoc/>
        public NodeId SessionId => m_session?.SessionId ?? NodeId.Null;

        /// <inheritdoc/>
        public AcknowledgementMode Mode => Session.Mode;

        /// <inheritdoc/>
        public ISubscriptionAcknowledgementProvider? Provider => Session.Provider;

        /// <inheritdoc/>
        public ISubscriptionAcknowledgementObserver? Observer => Session.Observer;

        /// <inheritdoc/>
        public void Confirm(AcknowledgementHandle handle) => Session.Confirm(handle);

        /// <summary>
        /// Connects: opens the channel and creates and activates the session.
        /// </summary>
        public ValueTask ConnectAsync(CancellationToken ct = default) => m_stateMachine.ConnectAsync(ct);

        /// <inheritdoc/>
        public async ValueTask OpenAsync(
            string sessionName,
            uint sessionTimeout,
            IUserIdentity? identity,
            ArrayOf<string> preferredLocales,
            bool checkDomain,
            bool closeChannel,
            CancellationToken ct = default)
        {
            // The parameters are stored before connecting, because ConnectCoreAsync and any later
            // session re-creation read them from these fields.
            m_sessionName = sessionName;
            m_sessionTimeout = sessionTimeout;
            m_identity = identity;
            m_preferredLocales = preferredLocales;
            m_checkDomain = checkDomain;
            await ConnectAsync(ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Reconnects now: over a new channel when one is given, else by reconnecting the
        /// current one; a lost server session is created again.
        /// </summary>
        public async ValueTask ReconnectAsync(
            ITransportWaitingConnection? connection,
            ITransportChannel? channel,
            CancellationToken ct = default)
        {
            await ReconnectCoreAsync(connection, channel, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Makes the next reconnect open a new channel, so it is secured with the application
        /// certificate as the configuration now holds it.
        /// </summary>
        public ValueTask ReloadInstanceCertificateAsync(CancellationToken ct = default)
        {
            // This only marks the next reconnect to build a new channel and tells the current
            // session to forget its certificate. No reconnect starts here.
            ct.ThrowIfCancellationRequested();
            m_recreateChannel = true;
            m_session?.ForgetClientCertificate();
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// Captures a request context bound to the current server session.
        /// </summary>
        internal ValueTask<SessionRequestContext> CaptureRequestContextAsync(bool requireConfidentiality, CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();
            Session session;
            long generation;
            lock (m_lock)
            {
                // Fails with BadSessionIdInvalid when there is no current session or the machine
                // is not in Connected.
                if (m_session == null || State != ConnectionState.Connected)
                {
                    throw new ServiceResultException(StatusCodes.BadSessionIdInvalid, "The managed session is not connected.");
                }
                // The session and generation are read under the same lock, so the pair always
                // belongs to one server session.
                session = m_session;
                generation = m_generation;
            }
            return ValueTask.FromResult(new SessionRequestContext(this, session, generation, requireConfidentiality));
        }

        /// <summary>
        /// Sends a request of a captured request context, checked against the current session.
        /// </summary>
        internal ValueTask<IServiceResponse> SendRequestContextAsync(
            SessionRequestContext context,
            IServiceRequest request,
            CancellationToken ct)
        {
            Session session;
            long generation;
            lock (m_lock)
            {
                // The Session property throws BadNotConnected when no session is current. The
                // context receives the current session, generation and authentication token
                // alongside those it captured.
                session = Session;
                generation = m_generation;
            }
            return context.SendAsync(session, generation, session.AuthenticationToken, request, ct);
        }

        /// <inheritdoc/>
        public ValueTask<StatusCode> CloseAsync(int timeout, bool closeChannel, CancellationToken ct = default)
        {
            // Closing goes through the state machine. The result is Good once that close
            // completes, and close failures propagate as exceptions.
            return CloseWithResultAsync(ct);
        }

        /// <inheritdoc/>
        public ValueTask<ReadResponse> ReadAsync(RequestHeader? requestHeader, double maxAge, TimestampsToReturn timestampsToReturn, ArrayOf<ReadValueId> nodesToRead, CancellationToken ct = default)
            => Session.ReadAsync(requestHeader, maxAge, timestampsToReturn, nodesToRead, ct);

        /// <inheritdoc/>
        public ValueTask<WriteResponse> WriteAsync(RequestHeader? requestHeader, ArrayOf<WriteValue> nodesToWrite, CancellationToken ct = default)
            => Session.WriteAsync(requestHeader, nodesToWrite, ct);

        /// <inheritdoc/>
        public ValueTask<CallResponse> CallAsync(RequestHeader? requestHeader, ArrayOf<CallMethodRequest> methodsToCall, CancellationToken ct = default)
            => Session.CallAsync(requestHeader, methodsToCall, ct);

        /// <inheritdoc/>
        public ValueTask<BrowseResponse> BrowseAsync(RequestHeader? requestHeader, ViewDescription? view, uint requestedMaxReferencesPerNode, ArrayOf<BrowseDescription> nodesToBrowse, CancellationToken ct = default)
            => Session.BrowseAsync(requestHeader, view, requestedMaxReferencesPerNode, nodesToBrowse, ct);

        /// <inheritdoc/>
        public ValueTask<BrowseNextResponse> BrowseNextAsync(RequestHeader? requestHeader, bool releaseContinuationPoints, ArrayOf<ByteString> continuationPoints, CancellationToken ct = default)
            => Session.BrowseNextAsync(requestHeader, releaseContinuationPoints, continuationPoints, ct);

        /// <inheritdoc/>
        public ValueTask<TranslateBrowsePathsToNodeIdsResponse> TranslateBrowsePathsToNodeIdsAsync(RequestHeader? requestHeader, ArrayOf<BrowsePath> browsePaths, CancellationToken ct = default)
            => Session.TranslateBrowsePathsToNodeIdsAsync(requestHeader, browsePaths, ct);

        /// <inheritdoc/>
        public ValueTask<DeleteNodesResponse> DeleteNodesAsync(RequestHeader? requestHeader, ArrayOf<DeleteNodesItem> nodesToDelete, CancellationToken ct = default)
            => Session.DeleteNodesAsync(requestHeader, nodesToDelete, ct);

        /// <inheritdoc/>
        public ValueTask<DataValue> ReadValueAsync(NodeId nodeId, CancellationToken ct = default)
            => Session.ReadValueAsync(nodeId, ct);

        /// <inheritdoc/>
        public ValueTask<(ArrayOf<ArrayOf<ReferenceDescription>> Results, ArrayOf<ServiceResult> Errors)> ManagedBrowseAsync(
            RequestHeader? requestHeader,
            ViewDescription? view,
            ArrayOf<NodeId> nodesToBrowse,
            uint maxResultsToReturn,
            BrowseDirection browseDirection,
            NodeId referenceTypeId,
            bool includeSubtypes,
            uint nodeClassMask,
            CancellationToken ct = default)
            => Session.ManagedBrowseAsync(requestHeader, view, nodesToBrowse, maxResultsToReturn, browseDirection, referenceTypeId, includeSubtypes, nodeClassMask, ct);

        /// <inheritdoc/>
        public async ValueTask DisposeAsync()
        {
            StreamingSubscription? streaming;
            // The streaming subscription is taken out and cleared under the lock, so concurrent
            // disposals dispose it at most once.
            lock (m_lock)
            {
                streaming = m_defaultStreaming;
                m_defaultStreaming = null;
            }
            if (streaming != null)
            {
                try
                {
                    await streaming.DisposeAsync().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    m_logger.ManagedSessionDefaultStreamingDisposeFailed(e);
                }
            }
            // Closing uses CancellationToken.None, and failures in both steps are only logged, so
            // disposal does not throw from either step.
            try
            {
                await m_stateMachine.CloseAsync(CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                m_logger.ManagedSessionDisposeCloseFailed(e);
            }
        }

        private async ValueTask<StatusCode> CloseWithResultAsync(CancellationToken ct)
        {
            await m_stateMachine.CloseAsync(ct).ConfigureAwait(false);
            return StatusCodes.Good;
        }

        /// <summary>
        /// Opens a channel and a session over a lease on it.
        /// </summary>
        private async ValueTask ConnectCoreAsync(CancellationToken ct)
        {
            // The endpoint URL is parsed before the try, so a malformed URL throws without the
            // connect failure being logged.
            m_logger.ManagedSessionConnectingEndpoint(new Uri(ConfiguredEndpoint.Description.EndpointUrl));
            try
            {
                // Only the first connect passes UpdateBeforeConnect; channels built during
                // reconnects pass false.
                ITransportChannel channel = await m_factory.CreateChannelAsync(
                    m_configuration, null, ConfiguredEndpoint, ConfiguredEndpoint.UpdateBeforeConnect, m_checkDomain, ct).ConfigureAwait(false);
                var entry = new ChannelEntry(channel);
                // Channel state events are hooked before the session opens, so changes that happen
                // while the session opens are reported too.
                entry.StateChanged += OnChannelStateChanged;
                // When the session reconnects through its lease, the callback runs
                // ReconnectCoreAsync with the waiting connection and no channel.
                var lease = new ManagedTransportChannelLease(entry, (connection, token) => ReconnectCoreAsync(connection, null, token));
                Session session = await OpenSessionAsync(lease, ct).ConfigureAwait(false);
                // The entry, lease and session become visible together, and only after the session
                // has opened. A failure earlier leaves the previous fields unchanged.
                lock (m_lock)
                {
                    m_entry = entry;
                    m_lease = lease;
                    m_session = session;
                    m_generation++;
                }
                m_logger.ManagedSessionConnectedSessionIdSessionId(session.SessionId);
            }
            catch (Exception e)
            {
                m_logger.ManagedSessionConnectFailed(e);
                throw;
            }
        }

        /// <summary>
        /// Creates and activates a session over the lease.
        /// </summary>
        private async ValueTask<Session> OpenSessionAsync(ManagedTransportChannelLease lease, CancellationToken ct)
        {
            // Only a concrete Session is accepted; any other ISession from the factory is rejected
            // with BadNotSupported.
            if (m_factory.Create(lease, m_configuration, ConfiguredEndpoint, null, null, default, default) is not Session session)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported, "A managed session needs the factory to create Session objects.");
            }
            // The keep-alive handler is hooked before opening and removed again if opening fails,
            // so a session that never opened cannot request reconnects.
            session.KeepAlive += OnKeepAlive;
            try
            {
                // closeChannel is false because the channel belongs to the entry and lease, not to
                // this session.
                await session.OpenAsync(m_sessionName, m_sessionTimeout, m_identity, m_preferredLocales, m_checkDomain, false, ct)
                    .ConfigureAwait(false);
            }
            catch
            {
                session.KeepAlive -= OnKeepAlive;
                throw;
            }
            return session;
        }

        /// <summary>
        /// Reconnects the channel and reactivates the session; creates a new session when the
        /// server lost the old one.
        /// </summary>
        private async ValueTask ReconnectCoreAsync(ITransportWaitingConnection? connection, ITransportChannel? channel, CancellationToken ct)
        {
            // Before the first successful connect there is no session or entry, and either line
            // throws BadNotConnected.
            Session session = Session;
            ChannelEntry entry = m_entry ?? throw new ServiceResultException(StatusCodes.BadNotConnected);
            m_logger.ManagedSessionReconnecting();
            try
            {
                // A new channel is built when the caller gave none and either a certificate reload
                // is pending or the current channel does not support reconnecting.
                if (channel == null && (m_recreateChannel || (entry.Underlying.SupportedFeatures & TransportChannelFeatures.Reconnect) == 0))
                {
                    channel = await m_factory.CreateChannelAsync(
                        m_configuration, connection, ConfiguredEndpoint, false, m_checkDomain, ct).ConfigureAwait(false);
                }
                try
                {
                    await entry.ReconnectAsync(channel, connection, ct).ConfigureAwait(false);
                }
                catch (Exception e) when (channel == null)
                {
                    m_logger.ManagedSessionManagedChannelFaultedRecreatingSession(e);
                    channel = await m_factory.CreateChannelAsync(
                        m_configuration, connection, ConfiguredEndpoint, false, m_checkDomain, ct).ConfigureAwait(false);
                    await entry.ReconnectAsync(channel, null, ct).ConfigureAwait(false);
                }
                // Cleared only after the channel reconnect has succeeded, so a failed attempt
                // keeps asking for a new channel.
                m_recreateChannel = false;
                // Reactivates the same server session over the lease. Lost-session statuses from
                // this call lead to a new session below.
                await session.ReconnectAsync(null, m_lease, ct).ConfigureAwait(false);
                lock (m_lock)
                {
                    // A reactivated session gets a new generation, so contexts captured before the
                    // reconnect hold an older value.
                    m_generation++;
                }
                m_logger.ManagedSessionReconnected();
            }
            catch (ServiceResultException e) when (IsSessionLost(e.StatusCode))
            {
                m_logger.ManagedSessionReconnectRejectedStatusRecreatingSession(e, e.StatusCode);
                await RecreateSessionAsync(session, ct).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Other failures are logged and rethrown to the state machine.
                m_logger.ManagedSessionReconnectAttemptFailed(e);
                throw;
            }
        }

        /// <summary>
        /// Creates a new session over the lease and moves the subscriptions of the old one.
        /// </summary>
        private async ValueTask RecreateSessionAsync(Session previous, CancellationToken ct)
        {
            // The new session opens over the existing lease, which is set on every successful
            // connect, so the session and the channel both carry over.
            Session session = await OpenSessionAsync(m_lease!, ct).ConfigureAwait(false);
            // The old session is unhooked before the takeover, so its keep alives can no longer
            // request reconnects.
            previous.KeepAlive -= OnKeepAlive;
            // Moves the old session's subscriptions to the new session and returns how many had to
            // be created again.
            int recreated = await session.SubscriptionManager.TakeOverAsync(previous.SubscriptionManager, ct).ConfigureAwait(false);
            // The new session and a new generation are published together only after the takeover,
            // so contexts never pair the new session with an old generation.
            lock (m_lock)
            {
                m_session = session;
                m_generation++;
            }
            try
            {
                // The old session is detached only after the swap. Failure is logged, because the
                // new session is already in use.
                await previous.DetachAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                m_logger.ManagedSessionSessionCloseFailed(e);
            }
            // A count above zero means those subscriptions were created again rather than
            // transferred, so continuity was lost for them.
            if (recreated > 0)
            {
                m_logger.ManagedSessionTakeoverContinuityLost(new ServiceResultException(StatusCodes.BadSessionIdInvalid), recreated);
            }
            m_logger.ManagedSessionConnectedSessionIdSessionId(session.SessionId);
        }

        /// <summary>
        /// Closes the session and its channel.
        /// </summary>
        private async ValueTask CloseCoreAsync(CancellationToken ct)
        {
            // Only reads the current session. The fields are not cleared, so Session keeps
            // returning the closed session afterwards.
            Session? session;
            lock (m_lock)
            {
                session = m_session;
            }
            if (session != null)
            {
                // The handler is removed before closing, so keep-alive failures during the close
                // cannot start a reconnect.
                session.KeepAlive -= OnKeepAlive;
                await session.CloseAsync(0, true, ct).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Starts reconnecting when a keep alive fails.
        /// </summary>
        private void OnKeepAlive(ISession session, KeepAliveEventArgs e)
        {
            // Reconnects only for a bad status while the machine is Connected and the keep alive
            // was not cancelled. The channel is marked Faulted first, and the reconnect request is
            // not awaited.
            if (ServiceResult.IsBad(e.Status) && State == ConnectionState.Connected && !e.CancelKeepAlive)
            {
                m_entry?.SetState(ChannelState.Faulted);
                _ = m_stateMachine.RequestReconnect();
            }
        }

        /// <summary>
        /// Exceptions from subscriber handlers are logged, so they never reach the channel entry
        /// that raised the change.
        /// </summary>
        private void OnChannelStateChanged(ChannelStateChange change)
        {
            try
            {
                ChannelStateChanged?.Invoke(this, change);
            }
            catch (Exception e)
            {
                m_logger.ManagedSessionChannelStateChangedHandlerThrewException(e);
            }
        }

        /// <summary>
        /// These statuses mean the server no longer has a usable session, so reconnecting the
        /// channel alone cannot restore it.
        /// </summary>
        private static bool IsSessionLost(StatusCode status)
        {
            return status == StatusCodes.BadSessionIdInvalid ||
                status == StatusCodes.BadSessionClosed ||
                status == StatusCodes.BadSessionNotActivated;
        }
    }
}
