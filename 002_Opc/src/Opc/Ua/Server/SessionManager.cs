using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A session of a client with the server.
    /// </summary>
    public class Session : ISession
    {
        private readonly TimeProvider m_timeProvider;
        private long m_lastContactTicks;
        private int m_closing;
        private EphemeralKeyType? m_unsentEphemeralKey;

        internal Session(
            NodeId id,
            NodeId authenticationToken,
            string sessionName,
            string? secureChannelId,
            EndpointDescription? endpoint,
            ByteString clientCertificate,
            TimeSpan timeout,
            int maxBrowseContinuationPoints,
            int maxHistoryContinuationPoints,
            TimeProvider timeProvider)
        {
            Id = id;
            AuthenticationToken = authenticationToken;
            SessionName = sessionName ?? string.Empty;
            SecureChannelId = secureChannelId;
            Endpoint = endpoint;
            ClientCertificate = clientCertificate;
            Timeout = timeout;
            m_timeProvider = timeProvider;
            ContinuationPoints = new SessionContinuationPoints(maxBrowseContinuationPoints, maxHistoryContinuationPoints);
            Touch();
        }

        /// <inheritdoc/>
        public NodeId Id { get; }

        /// <inheritdoc/>
        public NodeId AuthenticationToken { get; }

        /// <inheritdoc/>
        public string SessionName { get; }

        /// <summary>The description the client gave of itself when it created the session.</summary>
        public ApplicationDescription? ClientDescription { get; internal set; }

        /// <summary>The endpoint URL the client asked for when it created the session.</summary>
        public string? EndpointUrl { get; internal set; }

        /// <inheritdoc/>
        public bool Activated { get; private set; }

        /// <inheritdoc/>
        public string? SecureChannelId { get; private set; }

        /// <summary>The endpoint the session was created on.</summary>
        public EndpointDescription? Endpoint { get; }

        /// <summary>The certificate of the client.</summary>
        public ByteString ClientCertificate { get; }

        /// <summary>The nonce the client must sign with at activation.</summary>
        public ByteString ServerNonce { get; internal set; }

        /// <summary>The time after which an idle session expires.</summary>
        public TimeSpan Timeout { get; }

        /// <inheritdoc/>
        public IUserIdentity? Identity { get; private set; }

        /// <inheritdoc/>
        public IUserIdentity? EffectiveIdentity => Identity;

        /// <inheritdoc/>
        public ArrayOf<string> PreferredLocales { get; private set; }

        /// <inheritdoc/>
        public ISessionContinuationPoints ContinuationPoints { get; }

        /// <inheritdoc/>
        public bool HasExpired =>
            m_timeProvider.GetUtcNow().UtcTicks - Interlocked.Read(ref m_lastContactTicks) > Timeout.Ticks;

        /// <summary>Whether the session is closing.</summary>
        internal bool IsClosing => Volatile.Read(ref m_closing) != 0;

        /// <summary>Records a request of the client.</summary>
        internal void Touch()
        {
            Interlocked.Exchange(ref m_lastContactTicks, m_timeProvider.GetUtcNow().UtcTicks);
        }

        /// <summary>Activates the session with an identity on a secure channel.</summary>
        internal void Activate(string? secureChannelId, IUserIdentity? identity, ArrayOf<string> localeIds, ByteString serverNonce)
        {
            SecureChannelId = secureChannelId;
            Identity = identity;
            PreferredLocales = localeIds;
            ServerNonce = serverNonce;
            Activated = true;
            Touch();
        }

        /// <summary>Claims the session for closing; false when it was claimed already.</summary>
        internal bool TryClaimClose()
        {
            return Interlocked.Exchange(ref m_closing, 1) == 0;
        }

        /// <summary>
        /// Takes the ephemeral key that still has to be sent to the client, or null.
        /// </summary>
        internal EphemeralKeyType? TakeUnsentEphemeralKey()
        {
            return Interlocked.Exchange(ref m_unsentEphemeralKey, null);
        }

        /// <summary>
        /// Keeps the ephemeral key (made by an ECC security policy) that the
        /// next session response carries to the client.
        /// </summary>
        internal void SetUnsentEphemeralKey(EphemeralKeyType? key)
        {
            Volatile.Write(ref m_unsentEphemeralKey, key);
        }
    }

    /// <summary>
    /// Whether sessions are being closed.
    /// </summary>
    internal static class SessionTermination
    {
        /// <summary>Whether the session is closing or claimed for closing.</summary>
        public static bool IsClosingOrClaimed(ISession session)
        {
            return session is Session concrete && concrete.IsClosing;
        }
    }

    /// <summary>
    /// Creates, activates, finds and closes the sessions of the server.
    /// </summary>
    public class SessionManager : ISessionManager, IDisposable
    {
        private readonly IServerInternal m_server;
        private readonly ApplicationConfiguration m_configuration;
        private readonly ConcurrentDictionary<NodeId, Session> m_sessions = new();
        private readonly ILogger m_logger;
        private readonly TimeProvider m_timeProvider;
        private int m_lastSessionId;

        /// <summary>
        /// Creates the session manager of a server.
        /// </summary>
        public SessionManager(IServerInternal server, ApplicationConfiguration configuration)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            m_configuration = configuration;
            m_logger = server.Telemetry.CreateLogger<SessionManager>();
            m_timeProvider = (server as ITimeProviderProvider)?.TimeProvider ?? TimeProvider.System;
        }

        /// <inheritdoc/>
        public event SessionEventHandler? SessionCreated;

        /// <inheritdoc/>
        public event SessionEventHandler? SessionActivated;

        /// <inheritdoc/>
        public event SessionEventHandler? SessionClosing;

        /// <summary>
        /// Creates a session; returns it with its server nonce and the revised timeout.
        /// </summary>
        public virtual Session CreateSession(
            OperationContext context,
            SecureChannelContext? channelContext,
            string sessionName,
            ByteString clientNonce,
            ByteString clientCertificate,
            double requestedSessionTimeout,
            out double revisedSessionTimeout)
        {
            ServerConfiguration? configuration = m_configuration?.ServerConfiguration;
            int maxSessions = configuration?.MaxSessionCount ?? 0;
            if (maxSessions > 0 && m_sessions.Count >= maxSessions)
            {
                throw new ServiceResultException(StatusCodes.BadTooManySessions);
            }

            MessageSecurityMode mode = channelContext?.EndpointDescription?.SecurityMode ?? MessageSecurityMode.None;
            if (mode != MessageSecurityMode.None && (clientNonce.IsEmpty || clientNonce.Length < 32))
            {
                throw new ServiceResultException(StatusCodes.BadNonceInvalid);
            }

            double minTimeout = configuration?.MinSessionTimeout > 0 ? configuration.MinSessionTimeout : 10000;
            double maxTimeout = configuration?.MaxSessionTimeout > 0 ? configuration.MaxSessionTimeout : 3600000;
            revisedSessionTimeout = Math.Clamp(requestedSessionTimeout <= 0 ? maxTimeout : requestedSessionTimeout, minTimeout, maxTimeout);

            var id = new NodeId((uint)Interlocked.Increment(ref m_lastSessionId), 1);
            var authenticationToken = new NodeId(Guid.NewGuid().ToByteArray(), 0);
            var session = new Session(
                id,
                authenticationToken,
                sessionName,
                channelContext?.SecureChannelId,
                channelContext?.EndpointDescription,
                clientCertificate,
                TimeSpan.FromMilliseconds(revisedSessionTimeout),
                configuration?.MaxBrowseContinuationPoints ?? 0,
                configuration?.MaxHistoryContinuationPoints ?? 0,
                m_timeProvider)
            {
                ServerNonce = RandomNumberGenerator.GetBytes(32)
            };

            m_sessions[authenticationToken] = session;
            m_server.UpdateServerDiagnostics(diagnostics =>
            {
                diagnostics.CurrentSessionCount = (uint)m_sessions.Count;
                diagnostics.CumulatedSessionCount++;
            });
            SessionCreated?.Invoke(session, SessionEventReason.Created);
            return session;
        }

        /// <inheritdoc/>
        public virtual ValueTask<(bool Succeeded, ByteString ServerNonce, ServiceResult? Error)> ActivateSessionAsync(
            OperationContext context,
            NodeId authenticationToken,
            SignatureData clientSignature,
            ExtensionObject userIdentityToken,
            SignatureData userTokenSignature,
            ArrayOf<string> localeIds,
            CancellationToken cancellationToken = default)
        {
            if (!m_sessions.TryGetValue(authenticationToken, out Session? session) || session.IsClosing)
            {
                throw new ServiceResultException(StatusCodes.BadSessionIdInvalid);
            }

            if (session.HasExpired)
            {
                throw new ServiceResultException(StatusCodes.BadSessionClosed);
            }

            if (session.Activated &&
                !string.Equals(session.SecureChannelId, context?.ChannelContext?.SecureChannelId, StringComparison.Ordinal) &&
                context?.ChannelContext != null &&
                session.SecureChannelId != null)
            {
                // The client moves the session to another channel; the identity must be given
                // again, which the activation below does.
                m_logger.LogDebug("Session {SessionId} moves to another secure channel.", session.Id);
            }

            IUserIdentity? identity = ValidateIdentity(context, userIdentityToken);
            ByteString serverNonce = RandomNumberGenerator.GetBytes(32);
            session.Activate(context?.ChannelContext?.SecureChannelId, identity, localeIds, serverNonce);
            SessionActivated?.Invoke(session, SessionEventReason.Activated);
            return new ValueTask<(bool, ByteString, ServiceResult?)>((true, serverNonce, null));
        }

        /// <summary>
        /// Turns the identity token into the identity of the session; only anonymous tokens
        /// need no further validation, and give the anonymous user.
        /// </summary>
        protected virtual IUserIdentity? ValidateIdentity(OperationContext? context, ExtensionObject userIdentityToken)
        {
            if (userIdentityToken.IsNull ||
                userIdentityToken.TryGetValue(out AnonymousIdentityToken _))
            {
                return new UserIdentity();
            }

            throw new ServiceResultException(StatusCodes.BadIdentityTokenRejected);
        }

        /// <summary>
        /// Returns the activated session of a request's authentication token.
        /// </summary>
        public Session ValidateRequest(NodeId authenticationToken)
        {
            if (authenticationToken.IsNull ||
                !m_sessions.TryGetValue(authenticationToken, out Session? session))
            {
                throw new ServiceResultException(StatusCodes.BadSessionIdInvalid);
            }

            if (session.IsClosing || session.HasExpired)
            {
                throw new ServiceResultException(StatusCodes.BadSessionClosed);
            }

            if (!session.Activated)
            {
                throw new ServiceResultException(StatusCodes.BadSessionNotActivated);
            }

            session.Touch();
            return session;
        }

        /// <inheritdoc/>
        public ISession? GetSession(NodeId authenticationToken)
        {
            return !authenticationToken.IsNull && m_sessions.TryGetValue(authenticationToken, out Session? session)
                ? session
                : null;
        }

        /// <inheritdoc/>
        public IList<ISession> GetSessions()
        {
            return m_sessions.Values.Cast<ISession>().ToList();
        }

        /// <summary>
        /// Whether the session is one this manager keeps.
        /// </summary>
        internal static bool ContainsRegisteredSession(ISessionManager manager, ISession session)
        {
            return session != null &&
                manager is SessionManager sessions &&
                sessions.m_sessions.TryGetValue(session.AuthenticationToken, out Session? current) &&
                ReferenceEquals(current, session);
        }

        /// <inheritdoc/>
        public ValueTask CloseSessionAsync(NodeId sessionId, CancellationToken cancellationToken = default)
        {
            foreach (KeyValuePair<NodeId, Session> entry in m_sessions)
            {
                if (entry.Value.Id != sessionId || !entry.Value.TryClaimClose())
                {
                    continue;
                }

                SessionClosing?.Invoke(entry.Value, SessionEventReason.Closing);
                m_sessions.TryRemove(entry.Key, out _);
                m_server.UpdateServerDiagnostics(diagnostics => diagnostics.CurrentSessionCount = (uint)m_sessions.Count);
            }

            return default;
        }

        /// <summary>
        /// Closes the sessions that timed out and returns their ids.
        /// </summary>
        public IList<NodeId> CloseExpiredSessions()
        {
            var expired = m_sessions.Values.Where(session => session.HasExpired).Select(session => session.Id).ToList();
            foreach (NodeId sessionId in expired)
            {
                _ = CloseSessionAsync(sessionId);
            }

            return expired;
        }

        /// <summary>
        /// Closes every session.
        /// </summary>
        public void Dispose()
        {
            foreach (Session session in m_sessions.Values.ToArray())
            {
                _ = CloseSessionAsync(session.Id);
            }
        }
    }
}
