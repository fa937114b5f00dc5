/*
 * Pins OPC UA service requests to one snapshot of a live session. The constructor copies the
 * session id, authentication token, namespace and server URI tables, endpoint description and
 * configuration, and records the transport channel, lease entry and reconnect generation in use. A
 * snapshot session is built on a private transport, which hands each request to the owner's
 * SendRequestContextAsync. SendAsync compares the captured state with the current session and
 * channel before sending on the captured underlying channel. A mismatch, a non-connected or
 * non-open state event, or disposal completes Invalidated, and requests then fail with
 * BadSessionIdInvalid.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Captures a generation-bound snapshot of one live session.
    /// Dispatch is fixed to the transport channel captured with the session.
    /// </summary>
    public sealed partial class SessionRequestContext : IAsyncDisposable
    {
        /// <summary>
        /// Continuations run asynchronously, so code awaiting Invalidated never runs inline on the
        /// thread that calls Invalidate, such as an event handler or a failing SendAsync.
        /// </summary>
        private readonly TaskCompletionSource<bool> m_invalidated =
            new(TaskCreationOptions.RunContinuationsAsynchronously);
        /// <summary>
        /// Null when the context was made for a plain Session; then no owner events are subscribed
        /// and requests route through the original session.
        /// </summary>
        private readonly ManagedSession? m_owner;
        private readonly Session m_originalSession;
        private readonly Session m_session;
        private readonly RequestContextTransport m_requestTransport;
        /// <summary>
        /// Session generation supplied by the caller; SendAsync rejects any request reporting a
        /// different generation.
        /// </summary>
        private readonly long m_generation;
        private readonly NodeId m_authenticationToken;
        private readonly ITransportChannel m_originalChannel;
        /// <summary>
        /// The channel requests are actually written to: the lease entry's underlying channel when
        /// leased, otherwise the session's own channel.
        /// </summary>
        private readonly ITransportChannel m_transport;
        private readonly ManagedTransportChannelLease? m_lease;
        private readonly ChannelEntry? m_entry;
        /// <summary>
        /// Reconnect generation of the lease entry at capture, or 0 without a lease; a reconnect
        /// that bumps it makes every later send fail.
        /// </summary>
        private readonly long m_channelGeneration;
        private readonly ArrayOf<string> m_namespaceUris;
        private readonly ArrayOf<string> m_serverUris;
        private readonly ServiceMessageContext m_messageContext;
        private readonly EndpointDescription m_endpoint;
        private readonly EndpointConfiguration? m_endpointConfiguration;
        private readonly bool m_requireConfidentiality;
        /// <summary>
        /// 0 while live, 1 once DisposeAsync has started; switched with Interlocked.Exchange so
        /// only one caller runs disposal.
        /// </summary>
        private int m_disposed;

        /// <summary>
        /// Throws, before any event is subscribed, when the session has no id or token, uses an
        /// unsupported managed channel, has a non-open or inactive lease, or fails the
        /// confidentiality check.
        /// </summary>
        internal SessionRequestContext(
            ManagedSession? owner,
            Session session,
            long generation,
            bool requireConfidentiality = false)
        {
            m_owner = owner;
            m_originalSession = session;
            m_generation = generation;
            m_requireConfidentiality = requireConfidentiality;
            SessionConfiguration configuration = session.SaveSessionConfiguration(null);
            // SnapshotNodeId copies ByteString identifiers, so the captured id and token keep
            // their bytes even if the session's own values are later replaced.
            SessionId = SnapshotNodeId(configuration.SessionId);
            m_authenticationToken = SnapshotNodeId(
                configuration.AuthenticationToken);
            // A null id or token means there is no activated server session to bind to.
            if (SessionId.IsNull || m_authenticationToken.IsNull)
            {
                throw InvalidSession();
            }

            m_originalChannel = session.TransportChannel;
            m_lease = m_originalChannel as ManagedTransportChannelLease;
            // A managed channel that is not the stack lease type exposes no underlying channel to
            // pin, so it is refused; non-managed channels are used as they are.
            if (m_originalChannel is IManagedTransportChannel
                && m_lease == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "The custom managed transport does not provide a fixed dispatch transport.");
            }

            m_entry = m_lease?.Entry;
            m_channelGeneration = m_entry?.ReconnectGeneration ?? 0;
            m_transport = m_entry?.Underlying ?? m_originalChannel;
            // Only leased channels are checked here; a plain channel has no entry state to
            // inspect.
            if (m_entry != null &&
                (m_entry.State != ChannelState.Open || !m_lease!.IsActive))
            {
                throw InvalidSession();
            }
            EndpointDescription transportEndpoint = m_transport.EndpointDescription;
            // Checked against the endpoint of the channel that will carry requests; it returns at
            // once when confidentiality is not required.
            ValidateConfidentiality(transportEndpoint);
            m_namespaceUris = session.NamespaceUris.ToArrayOf();
            m_serverUris = session.ServerUris.ToArrayOf();
            // A separate ServiceMessageContext built from the session's context and telemetry,
            // which the request transport exposes as its MessageContext.
            m_messageContext = new ServiceMessageContext(
                session.MessageContext,
                session.MessageContext.Telemetry);
            // Falls back to the configured endpoint description when the transport reports none;
            // SnapshotEndpoint throws BadSecurityChecksFailed if both are null.
            m_endpoint = SnapshotEndpoint(
                transportEndpoint ?? session.ConfiguredEndpoint.Description);
            // A default configuration is used when the configured endpoint has none, so the
            // transport never reports null here.
            m_endpointConfiguration = SnapshotEndpointConfiguration(
                session.ConfiguredEndpoint.Configuration)
                ?? EndpointConfiguration.Create();

            m_requestTransport = new RequestContextTransport(this);
            // If building the snapshot session throws, the transport is disposed, which
            // invalidates this context, and the exception is rethrown; no handlers are attached
            // yet.
            try
            {
                m_session = session.CreateRequestContextSession(
                    m_requestTransport,
                    configuration);
            }
            catch
            {
                m_requestTransport.Dispose();
                throw;
            }

            // Subscribed only after every step above succeeds, so a failed construction leaves no
            // handler on the session or owner.
            session.RequestContextChanged += Invalidate;
            if (owner != null)
            {
                owner.ConnectionStateChanged += OnConnectionStateChanged;
                owner.ChannelStateChanged += OnChannelStateChanged;
            }
        }

        /// <summary>
        /// Gets the snapshot session exposed to callbacks and stack services.
        /// Calls are protocol-bound to the captured Session and generation.
        /// </summary>
        public ISession Session => m_session;

        /// <summary>
        /// Gets the immutable NodeId value copied from the captured session.
        /// </summary>
        public NodeId SessionId { get; }

        /// <summary>
        /// Gets a task that completes when ownership, reconnect, close, or
        /// dispose invalidates this generation-bound context.
        /// </summary>
        public Task Invalidated => m_invalidated.Task;

        /// <summary>
        /// Creates a generation-bound context for a managed session without
        /// transferring ownership of the live session.
        /// </summary>
        public static ValueTask<SessionRequestContext>
            CaptureAsync(
                ISession session,
                CancellationToken ct = default)
        {
            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }
            // Only a ManagedSession can capture a context here; the capture itself is done by the
            // managed session with confidentiality off.
            if (session is not ManagedSession managedSession)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "Generation-bound requests require a stack ManagedSession.");
            }
            return managedSession.CaptureRequestContextAsync(false, ct);
        }

        /// <summary>
        /// Creates a generation-bound context whose requests require an
        /// encrypted channel.
        /// </summary>
        public static async ValueTask<SessionRequestContext> CaptureConfidentialAsync(
            ISession session,
            CancellationToken ct = default)
        {
            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }
            // Cancellation is checked once before any capture path is chosen.
            ct.ThrowIfCancellationRequested();
            if (session is ManagedSession managedSession)
            {
                return await managedSession.CaptureRequestContextAsync(true, ct)
                    .ConfigureAwait(false);
            }
            if (session is Session directSession)
            {
                // A Session whose channel is a RequestContextTransport is itself a snapshot
                // session; the confidential copy is then taken through the context that owns that
                // transport.
                if (directSession.NullableTransportChannel is
                    RequestContextTransport requestContextTransport)
                {
                    return await requestContextTransport
                        .CaptureConfidentialAsync(ct).ConfigureAwait(false);
                }
                // Any other plain Session gets a new context with no owner and confidentiality
                // required.
                return directSession.CreateRequestContext(null, true);
            }
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "Confidential requests require a stack Session or ManagedSession with fixed dispatch.");
        }

        /// <summary>
        /// Runs one application operation against this snapshot session. Service
        /// calls on it check the captured session generation, namespace
        /// mapping, and captured dispatch channel.
        /// </summary>
        public ValueTask<TResult> ExecuteAsync<TResult>(
            Func<ISession, CancellationToken, ValueTask<TResult>> operation,
            CancellationToken ct = default)
        {
            if (operation == null)
            {
                throw new ArgumentNullException(nameof(operation));
            }
            // No invalidation check here; it happens when the operation's service calls reach the
            // request transport and SendAsync. Exceptions from the operation surface unchanged.
            return operation(m_session, ct);
        }

        /// <summary>
        /// Detaches events and closes only the snapshot transport. The borrowed
        /// session and its generation remain owned by the caller.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            // A second or concurrent call returns at once without touching events or the session.
            if (Interlocked.Exchange(ref m_disposed, 1) != 0)
            {
                return;
            }
            // Invalidated first, so requests racing with disposal fail at the transport check
            // while handlers are still being detached.
            Invalidate();
            m_originalSession.RequestContextChanged -= Invalidate;
            if (m_owner != null)
            {
                m_owner.ConnectionStateChanged -= OnConnectionStateChanged;
                m_owner.ChannelStateChanged -= OnChannelStateChanged;
            }
            try
            {
                // The finally block disposes the request transport even when disposing the
                // snapshot session throws.
                await m_session.DisposeAsync().ConfigureAwait(false);
            }
            finally
            {
                m_requestTransport.Dispose();
            }
        }

        /// <summary>
        /// Final gate before a request leaves this context, given the session, generation and token
        /// the caller reports as current.
        /// </summary>
        internal ValueTask<IServiceResponse> SendAsync(
            Session current,
            long generation,
            NodeId authenticationToken,
            IServiceRequest request,
            CancellationToken ct)
        {
            // Every captured value must still match: same Session object and generation, id and
            // token, original channel, an active lease on the same entry with the same reconnect
            // generation, Open state and underlying channel, and identical namespace and server
            // tables. For example, if a reconnect raises the entry generation from 3 to 4, the
            // request fails here.
            if (m_invalidated.Task.IsCompleted ||
                !ReferenceEquals(current, m_originalSession) ||
                generation != m_generation ||
                current.SessionId != SessionId ||
                authenticationToken != m_authenticationToken ||
                !ReferenceEquals(current.NullableTransportChannel, m_originalChannel) ||
                (m_lease != null && (!m_lease.IsActive ||
                !ReferenceEquals(m_lease.Entry, m_entry) ||
                m_entry!.ReconnectGeneration != m_channelGeneration ||
                m_entry.State != ChannelState.Open ||
                !ReferenceEquals(m_entry.Underlying, m_transport))) ||
                !Matches(current.NamespaceUris, m_namespaceUris) ||
                !Matches(current.ServerUris, m_serverUris))
            {
                // Invalidation is permanent: once a mismatch is seen, later requests fail even if
                // the state matches again.
                Invalidate();
                throw InvalidSession();
            }
            // Session lifecycle requests are refused without invalidating the context, so other
            // requests keep working.
            if (request is CreateSessionRequest ||
                request is ActivateSessionRequest ||
                request is CloseSessionRequest)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "A borrowed request context cannot change or close the owning server session.");
            }
            // A missing header is created so the token can be filled in below.
            request.RequestHeader ??= new RequestHeader();
            // A caller may leave the token null, but a token it sets must equal the captured one.
            if (!request.RequestHeader.AuthenticationToken.IsNull &&
                request.RequestHeader.AuthenticationToken != m_authenticationToken)
            {
                throw InvalidSession();
            }
            ct.ThrowIfCancellationRequested();
            // The endpoint is read from the transport again on each send, so confidentiality is
            // checked against its current value rather than only at capture.
            if (m_requireConfidentiality)
            {
                ValidateConfidentiality(m_transport.EndpointDescription);
            }
            // Overwritten with the captured token so every request is bound to the captured server
            // session.
            request.RequestHeader.AuthenticationToken = m_authenticationToken;
            return m_transport.SendRequestAsync(request, ct);
        }

        private void ValidateConfidentiality(
            EndpointDescription? endpoint)
        {
            if (!m_requireConfidentiality)
            {
                return;
            }
            // Only SignAndEncrypt with a non-empty policy other than None counts as encrypted;
            // Sign alone is rejected.
            if (endpoint == null ||
                endpoint.SecurityMode != MessageSecurityMode.SignAndEncrypt ||
                string.IsNullOrEmpty(endpoint.SecurityPolicyUri) ||
                endpoint.SecurityPolicyUri == SecurityPolicies.None)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityModeInsufficient,
                    "Confidential method arguments require an encrypted channel.");
            }
        }

        /// <summary>
        /// Builds a new EndpointDescription from the source's fields, with new arrays for discovery
        /// URLs, certificate bytes and token policies.
        /// </summary>
        internal static EndpointDescription
            SnapshotEndpoint(EndpointDescription source)
        {
            if (source == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The captured transport has no endpoint description.");
            }
            // A null Server is replaced by an empty ApplicationDescription so its fields can be
            // read without null checks.
            ApplicationDescription server =
                source.Server ?? new ApplicationDescription();
            ArrayOf<string> discoveryUrls = server.DiscoveryUrls;
            LocalizedText applicationName = server.ApplicationName.Copy();
            ArrayOf<UserTokenPolicy> identityPolicies =
                source.UserIdentityTokens;
            UserTokenPolicy[] identityPolicyCopies =
                new UserTokenPolicy[identityPolicies.Count];
            for (int ii = 0; ii < identityPolicyCopies.Length; ii++)
            {
                UserTokenPolicy policy = identityPolicies[ii];
                // A null policy stays null at the same index, so policy positions match the
                // source.
                if (policy == null)
                {
                    identityPolicyCopies[ii] = null!;
                    continue;
                }
                // Each policy is rebuilt from its identifying fields into a new object.
                identityPolicyCopies[ii] = new UserTokenPolicy
                {
                    PolicyId = policy.PolicyId,
                    TokenType = policy.TokenType,
                    IssuedTokenType = policy.IssuedTokenType,
                    IssuerEndpointUrl = policy.IssuerEndpointUrl,
                    SecurityPolicyUri = policy.SecurityPolicyUri
                };
            }
            string endpointUrl = source.EndpointUrl;
            ByteString serverCertificate = source.ServerCertificate;
            MessageSecurityMode securityMode = source.SecurityMode;
            string securityPolicyUri = source.SecurityPolicyUri;
            string transportProfileUri = source.TransportProfileUri;
            byte securityLevel = source.SecurityLevel;
            string proxyUrl = source.ProxyUrl;
            return new EndpointDescription
            {
                EndpointUrl = endpointUrl,
                Server = new ApplicationDescription
                {
                    ApplicationUri = server.ApplicationUri,
                    ProductUri = server.ProductUri,
                    ApplicationName = applicationName,
                    ApplicationType = server.ApplicationType,
                    GatewayServerUri = server.GatewayServerUri,
                    DiscoveryProfileUri = server.DiscoveryProfileUri,
                    DiscoveryUrls = discoveryUrls.IsNull ?
                        default(ArrayOf<string>) :
                        ArrayOf.ToArrayOf(discoveryUrls.Span.ToArray())
                },
                ServerCertificate = serverCertificate.IsNull ?
                    default(ByteString) :
                    ByteString.From(serverCertificate.Span),
                SecurityMode = securityMode,
                SecurityPolicyUri = securityPolicyUri,
                UserIdentityTokens = identityPolicies.IsNull ?
                    default(ArrayOf<UserTokenPolicy>) :
                    ArrayOf.ToArrayOf(identityPolicyCopies),
                TransportProfileUri = transportProfileUri,
                SecurityLevel = securityLevel,
                ProxyUrl = proxyUrl
            };
        }

        /// <summary>
        /// Null yields null, which the constructor replaces with a default configuration; otherwise
        /// the timeout, encoding flag and size, lifetime, nesting and recovery limits are copied.
        /// </summary>
        internal static EndpointConfiguration? SnapshotEndpointConfiguration(
            EndpointConfiguration? source)
        {
            if (source == null)
            {
                return null;
            }
            return new EndpointConfiguration
            {
                OperationTimeout = source.OperationTimeout,
                UseBinaryEncoding = source.UseBinaryEncoding,
                MaxStringLength = source.MaxStringLength,
                MaxByteStringLength = source.MaxByteStringLength,
                MaxArrayLength = source.MaxArrayLength,
                MaxMessageSize = source.MaxMessageSize,
                MaxBufferSize = source.MaxBufferSize,
                ChannelLifetime = source.ChannelLifetime,
                SecurityTokenLifetime = source.SecurityTokenLifetime,
                MaxEncodingNestingLevels = source.MaxEncodingNestingLevels,
                MaxDecoderRecoveries = source.MaxDecoderRecoveries
            };
        }

        /// <summary>
        /// Only ByteString identifiers get a copied buffer; every other identifier type is returned
        /// unchanged.
        /// </summary>
        internal static NodeId SnapshotNodeId(NodeId source)
        {
            if (!source.TryGetValue(out ByteString byteStringValue))
            {
                return source;
            }

            return new NodeId(
                byteStringValue.Copy(),
                source.NamespaceIndex);
        }

        /// <summary>
        /// True only when both tables have the same count and the same strings at every index,
        /// compared ordinally. A server that adds a namespace changes the count, and a reordered
        /// table fails the per-index check, either of which invalidates the context.
        /// </summary>
        private static bool Matches(StringTable table, ArrayOf<string> captured)
        {
            if (table.Count != captured.Count)
            {
                return false;
            }
            for (int ii = 0; ii < captured.Count; ii++)
            {
                if (!string.Equals(
                    table.GetString((uint)ii),
                    captured[ii],
                    StringComparison.Ordinal))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A new exception is built for each throw.
        /// </summary>
        private static ServiceResultException InvalidSession()
        {
            return new ServiceResultException(
                StatusCodes.BadSessionIdInvalid,
                "The captured session generation or namespace mapping is no longer current.");
        }

        /// <summary>
        /// TrySetResult makes repeated calls from events, sends or disposal harmless.
        /// </summary>
        private void Invalidate()
        {
            m_invalidated.TrySetResult(true);
        }

        private void OnConnectionStateChanged(
            object? sender,
            ConnectionStateChangedEventArgs args)
        {
            // Any state other than Connected invalidates; a later return to Connected does not
            // restore the context.
            if (args.NewState != ConnectionState.Connected)
            {
                Invalidate();
            }
        }

        private void OnChannelStateChanged(
            ManagedSession? sender,
            ChannelStateChange change)
        {
            // Any channel state other than Open invalidates, matching the Open check made at
            // capture and in SendAsync.
            if (change.NewState != ChannelState.Open)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Transport handed to the snapshot session. Endpoint, configuration and message context
        /// come from the snapshot, while the thumbprint and certificates are read live from the
        /// captured channel.
        /// </summary>
        private sealed class RequestContextTransport(SessionRequestContext owner)
            : ITransportChannel, IDisposable
        {
            private readonly SessionRequestContext m_owner = owner;
            public TransportChannelFeatures SupportedFeatures =>
                TransportChannelFeatures.None;
            public EndpointDescription EndpointDescription =>
                m_owner.m_endpoint;
            public EndpointConfiguration? EndpointConfiguration =>
                m_owner.m_endpointConfiguration;
            /// <summary>
            /// Stored here only and not forwarded to the captured channel.
            /// </summary>
            public int OperationTimeout {
                get;
                set;
            }
            public byte[] ChannelThumbprint =>
                m_owner.m_transport.ChannelThumbprint;
            public byte[] ClientChannelCertificate =>
                m_owner.m_transport.ClientChannelCertificate;
            public byte[] ServerChannelCertificate =>
                m_owner.m_transport.ServerChannelCertificate;
            public IServiceMessageContext MessageContext =>
                m_owner.m_messageContext;

            public ValueTask ReconnectAsync(
                ITransportWaitingConnection? connection = null,
                CancellationToken ct = default)
            {
                // Reconnecting belongs to the owner, so it is always refused.
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "A borrowed request context cannot reconnect its owner.");
            }

            public ValueTask<IServiceResponse> SendRequestAsync(
                IServiceRequest request,
                CancellationToken ct = default)
            {
                // Fails fast once invalidated, before the request reaches the owner or SendAsync.
                if (m_owner.m_invalidated.Task.IsCompleted)
                {
                    throw InvalidSession();
                }
                // With no owning managed session, the request is routed through the original
                // Session.
                return m_owner.m_owner == null ?
                    m_owner.m_originalSession.SendRequestContextAsync(
                        m_owner,
                        request,
                        ct) :
                    m_owner.m_owner.SendRequestContextAsync(
                        m_owner,
                        request,
                        ct);
            }

            /// <summary>
            /// Closing only invalidates the context; the captured channel stays open.
            /// </summary>
            public ValueTask CloseAsync(CancellationToken ct = default)
            {
                Dispose();
                return ValueTask.CompletedTask;
            }

            /// <summary>
            /// Also invalidates only, so the snapshot session's cleanup never closes the owner's
            /// channel.
            /// </summary>
            public void Dispose()
            {
                m_owner.Invalidate();
            }

            /// <summary>
            /// Lets CaptureConfidentialAsync take a confidential copy when given a snapshot
            /// session.
            /// </summary>
            internal ValueTask<SessionRequestContext>
                CaptureConfidentialAsync(
                    CancellationToken ct)
            {
                return m_owner.CaptureConfidentialCopyAsync(ct);
            }
        }
    }
}
