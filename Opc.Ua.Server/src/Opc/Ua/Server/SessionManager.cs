using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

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
        private readonly RoleConfigurationOptions? m_roles;
        private int m_lastSessionId;

        /// <summary>
        /// Creates the session manager of a server; sessions are granted the configured roles
        /// whose identity mapping rules they match.
        /// </summary>
        public SessionManager(IServerInternal server, ApplicationConfiguration configuration, RoleConfigurationOptions? roles = null)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            m_configuration = configuration;
            m_roles = roles;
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
        public virtual async ValueTask<(bool Succeeded, ByteString ServerNonce, ServiceResult? Error)> ActivateSessionAsync(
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

            IUserIdentity identity = await ValidateIdentityAsync(context, session, userIdentityToken, userTokenSignature, cancellationToken).ConfigureAwait(false);
            ByteString serverNonce = RandomNumberGenerator.GetBytes(32);
            session.Activate(context?.ChannelContext?.SecureChannelId, identity, localeIds, serverNonce);
            SessionActivated?.Invoke(session, SessionEventReason.Activated);
            return (true, serverNonce, null);
        }

        /// <summary>
        /// Turns the identity token into the identity of the session. The token must follow a
        /// user token policy of the endpoint. An X509 token must be signed with the key of its
        /// certificate over the server certificate and nonce, and the certificate must be
        /// trusted by the user trust list. User names and issued tokens are refused: the server
        /// has no user database to check passwords against and no token issuer.
        /// </summary>
        protected virtual async ValueTask<IUserIdentity> ValidateIdentityAsync(
            OperationContext? context,
            Session session,
            ExtensionObject userIdentityToken,
            SignatureData userTokenSignature,
            CancellationToken cancellationToken)
        {
            UserIdentityToken? token = new AnonymousIdentityToken();
            if (!userIdentityToken.IsNull && !userIdentityToken.TryGetValue(out token, m_server.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadIdentityTokenInvalid);
            }

            EndpointDescription? endpoint = context?.ChannelContext?.EndpointDescription ?? session.Endpoint;
            UserTokenType tokenType = new UserIdentity(token).TokenType;
            UserTokenPolicy? policy = endpoint?.UserIdentityTokens.FirstOrDefault(candidate => candidate?.TokenType == tokenType &&
                (string.IsNullOrEmpty(token.PolicyId) || candidate.PolicyId == token.PolicyId));
            if (endpoint != null && policy == null)
            {
                throw new ServiceResultException(StatusCodes.BadIdentityTokenInvalid, "The endpoint has no user token policy for the token.");
            }

            using Certificate? user = token is X509IdentityToken x509 ? Certificate.FromRawData(x509.CertificateData.Span) : null;
            if (user != null)
            {
                string? securityPolicyUri = string.IsNullOrEmpty(policy?.SecurityPolicyUri) ? endpoint?.SecurityPolicyUri : policy.SecurityPolicyUri;
                if (!SecurityPolicies.Default.TryGet(securityPolicyUri, out SecurityPolicyInfo? securityPolicy) || securityPolicy == null || securityPolicy.IsNone)
                {
                    throw new ServiceResultException(StatusCodes.BadIdentityTokenRejected, "A certificate token needs a security policy.");
                }

                byte[] data = [.. endpoint!.ServerCertificate.ToArray() ?? [], .. session.ServerNonce.ToArray() ?? []];
                using RSA? key = user.GetRSAPublicKey();
                if (key == null || userTokenSignature == null || userTokenSignature.Signature.IsEmpty ||
                    !securityPolicy.AsymmetricVerify(key, data, userTokenSignature.Signature.Span))
                {
                    throw new ServiceResultException(StatusCodes.BadUserSignatureInvalid);
                }

                // A user certificate is trusted only through the user trust list, never accepted
                // as an untrusted application certificate may be.
                CertificateValidationOptions options = CertificateValidationOptions.From(m_configuration.SecurityConfiguration);
                options.AutoAcceptUntrustedCertificates = false;
                using var chain = new CertificateCollection { user };
                CertificateValidationResult result = await (m_configuration.CertificateManager ?? throw new ServiceResultException(StatusCodes.BadIdentityTokenRejected))
                    .ValidateAsync(chain, TrustListIdentifier.Users, options, cancellationToken).ConfigureAwait(false);
                if (!result.IsValid)
                {
                    throw new ServiceResultException(StatusCodes.BadIdentityTokenRejected, "The user certificate is not trusted.");
                }
            }
            else if (tokenType != UserTokenType.Anonymous)
            {
                throw new ServiceResultException(StatusCodes.BadIdentityTokenRejected);
            }

            return new UserIdentity(token, GrantRoles(context, endpoint, token, user));
        }

        /// <summary>
        /// The configured roles whose identity mapping rules the identity matches and whose
        /// application and endpoint limits admit the session (an empty list limits nothing).
        /// </summary>
        private ArrayOf<NodeId> GrantRoles(OperationContext? context, EndpointDescription? endpoint, UserIdentityToken token, Certificate? user)
        {
            if (m_roles == null || m_roles.Roles.Count == 0)
            {
                return default;
            }

            // A client application is known by the URIs of the certificate of its channel.
            ByteString channelCertificate = context?.ChannelContext?.ClientChannelCertificate ?? default;
            using Certificate? application = channelCertificate.IsEmpty ? null : Certificate.FromRawData(channelCertificate.Span);
            IReadOnlyList<string> applicationUris = application == null ? [] : X509Utils.GetApplicationUrisFromCertificate(application);
            var granted = new List<NodeId>();
            foreach (RoleDefinitionOptions role in m_roles.Roles)
            {
                if (!role.Identities.Any(rule => Matches(rule, token, user, applicationUris)) ||
                    (role.Applications.Count > 0 && role.Applications.Any(applicationUris.Contains) == role.ApplicationsExclude) ||
                    (role.Endpoints.Count > 0 && role.Endpoints.Any(limit => Matches(limit, endpoint)) == role.EndpointsExclude))
                {
                    continue;
                }

                NodeId roleId = ResolveRole(role);
                if (!roleId.IsNull)
                {
                    granted.Add(roleId);
                }
            }

            return granted.ToArray();
        }

        /// <summary>
        /// Whether an identity mapping rule matches; Role, GroupId and UserName rules name the
        /// claims of issued tokens and the users of user-name tokens, which the server refuses.
        /// </summary>
        private static bool Matches(RoleIdentityMappingOptions rule, UserIdentityToken token, Certificate? user, IReadOnlyList<string> applicationUris)
        {
            return rule.CriteriaType switch
            {
                IdentityCriteriaType.Anonymous => token is AnonymousIdentityToken,
                IdentityCriteriaType.AuthenticatedUser => token is not AnonymousIdentityToken,
                IdentityCriteriaType.Thumbprint => string.Equals(user?.Thumbprint, rule.Criteria, StringComparison.OrdinalIgnoreCase),
                IdentityCriteriaType.X509Subject => user != null && !string.IsNullOrEmpty(rule.Criteria) &&
                    user.SubjectName.Name == new X500DistinguishedName(rule.Criteria).Name,
                IdentityCriteriaType.Application => rule.Criteria != null && applicationUris.Contains(rule.Criteria),
                _ => false
            };
        }

        /// <summary>
        /// Whether the endpoint of the session is the one a limit names; parts the limit leaves
        /// empty match any endpoint.
        /// </summary>
        private static bool Matches(EndpointType limit, EndpointDescription? endpoint)
        {
            return endpoint != null &&
                (string.IsNullOrEmpty(limit.EndpointUrl) || string.Equals(limit.EndpointUrl, endpoint.EndpointUrl, StringComparison.OrdinalIgnoreCase)) &&
                (limit.SecurityMode == MessageSecurityMode.Invalid || limit.SecurityMode == endpoint.SecurityMode) &&
                (string.IsNullOrEmpty(limit.SecurityPolicyUri) || limit.SecurityPolicyUri == endpoint.SecurityPolicyUri) &&
                (string.IsNullOrEmpty(limit.TransportProfileUri) || limit.TransportProfileUri == endpoint.TransportProfileUri);
        }

        /// <summary>
        /// The node id of a configured role: the role node of the address space with the role's
        /// name in its namespace (the GDS and Onboarding roles), else the well-known role of
        /// that name; null when there is none.
        /// </summary>
        private NodeId ResolveRole(RoleDefinitionOptions role)
        {
            int namespaceIndex = m_server.NamespaceUris.GetIndex(role.NamespaceUri ?? Namespaces.OpcUa);
            if (namespaceIndex < 0 || string.IsNullOrEmpty(role.Name))
            {
                return NodeId.Null;
            }

            var browseName = new QualifiedName(role.Name, (ushort)namespaceIndex);
            RoleState? node = m_server.FindNodeManagers<AsyncCustomNodeManager>()
                .SelectMany(manager => manager.GetPredefinedNodes())
                .OfType<RoleState>()
                .FirstOrDefault(candidate => candidate.BrowseName == browseName);
            return node?.NodeId ??
                (namespaceIndex == 0 && s_wellKnownRoles.TryGetValue(role.Name, out NodeId roleId) ? roleId : NodeId.Null);
        }

        private static readonly Dictionary<string, NodeId> s_wellKnownRoles = new()
        {
            ["Anonymous"] = ObjectIds.WellKnownRole_Anonymous,
            ["AuthenticatedUser"] = ObjectIds.WellKnownRole_AuthenticatedUser,
            ["Observer"] = ObjectIds.WellKnownRole_Observer,
            ["Operator"] = ObjectIds.WellKnownRole_Operator,
            ["Engineer"] = ObjectIds.WellKnownRole_Engineer,
            ["Supervisor"] = ObjectIds.WellKnownRole_Supervisor,
            ["ConfigureAdmin"] = ObjectIds.WellKnownRole_ConfigureAdmin,
            ["SecurityAdmin"] = ObjectIds.WellKnownRole_SecurityAdmin
        };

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
