using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client.Subscriptions;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A session with a server over a transport channel: creates and activates it, sends the
    /// services in it, keeps it alive and runs its subscriptions.
    /// </summary>
    public partial class Session :
        ISession,
        ISessionAcknowledgements,
        IAttributeServiceSetClientMethods,
        IViewServiceSetClientMethods,
        INodeManagementServiceSetClientMethods,
        IExpectedServerApplicationUriSession
    {
        /// <summary>
        /// The keep alive interval when none is set, in milliseconds.
        /// </summary>
        public const int DefaultKeepAliveInterval = 5000;

        private readonly Lock m_lock = new();
        private readonly ILogger m_logger;
        private readonly ApplicationConfiguration m_configuration;
        private readonly ServiceMessageContext m_ownContext;
        private readonly SubscriptionManager m_subscriptionManager;
        private ITransportChannel? m_channel;
        private X509Certificate2? m_clientCertificate;
        private NodeId m_sessionId;
        private NodeId m_authenticationToken;
        private ByteString m_serverNonce;
        private ByteString m_clientNonce;
        private byte[]? m_serverCertificate;
        private string? m_expectedServerApplicationUri;
        private string? m_userIdentityTokenPolicy;
        private long m_requestContextGeneration;
        private uint m_requestHandle;
        private bool m_isRequestContextSession;
        private int m_disposed;
        private CancellationTokenSource? m_keepAliveCts;
        private Task? m_keepAliveTask;
        private SessionAcknowledgements m_acknowledgements = new(AcknowledgementMode.Immediate, null, null);

        /// <summary>
        /// Creates a session over a channel for an endpoint, with the client certificate.
        /// </summary>
        /// <param name="channel">The channel; when null the session has no channel until one is set by reconnect.</param>
        /// <param name="configuration">The client application configuration.</param>
        /// <param name="endpoint">The endpoint to connect to.</param>
        /// <param name="clientCertificate">The client certificate with its private key.</param>
        public Session(
            ITransportChannel? channel,
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            X509Certificate2? clientCertificate)
        {
            m_configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            ConfiguredEndpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
            m_channel = channel;
            m_clientCertificate = clientCertificate;
            ITelemetryContext telemetry = channel?.MessageContext.Telemetry ?? TelemetryContext.Null;
            m_ownContext = channel?.MessageContext is IServiceMessageContext context
                ? new ServiceMessageContext(context, telemetry)
                : telemetry.Create();
            m_logger = telemetry.CreateLogger<Session>();
            m_subscriptionManager = new SubscriptionManager(this, telemetry);
            NodeCache = new NodeCache(this);
            SessionName = string.Empty;
            PreferredLocales = default;
        }

        /// <summary>
        /// Creates a session over a channel with the settings of another session.
        /// </summary>
        /// <param name="channel">The channel of the new session.</param>
        /// <param name="template">The session whose settings are copied.</param>
        /// <param name="copyEventHandlers">Whether the event handlers are copied as well.</param>
        public Session(ITransportChannel channel, Session template, bool copyEventHandlers)
            : this(channel, template.m_configuration, template.ConfiguredEndpoint, template.m_clientCertificate)
        {
            SessionName = template.SessionName;
            SessionTimeout = template.SessionTimeout;
            Identity = template.Identity;
            PreferredLocales = template.PreferredLocales;
            KeepAliveInterval = template.KeepAliveInterval;
            m_expectedServerApplicationUri = template.m_expectedServerApplicationUri;
            m_acknowledgements = template.m_acknowledgements;
            if (copyEventHandlers)
            {
                KeepAlive = template.KeepAlive;
                Notification = template.Notification;
                SessionClosing = template.SessionClosing;
            }
        }

        /// <summary>
        /// Raised after each keep alive read, and when it fails.
        /// </summary>
        public event KeepAliveEventHandler? KeepAlive;

        /// <summary>
        /// Raised for each notification message a subscription of the session receives.
        /// </summary>
        public event NotificationEventHandler? Notification;

        /// <summary>
        /// Raised before the session is closed.
        /// </summary>
        public event EventHandler? SessionClosing;

        /// <summary>
        /// Raised when the server session changes (reactivated, recreated or closed), which makes
        /// captured request contexts stale.
        /// </summary>
        public event Action? RequestContextChanged;

        /// <inheritdoc/>
        public string SessionName { get; private set; }

        /// <summary>
        /// The session timeout the server revised, in milliseconds.
        /// </summary>
        public double SessionTimeout { get; private set; }

        /// <summary>
        /// The locales requested at activation.
        /// </summary>
        public ArrayOf<string> PreferredLocales { get; private set; }

        /// <inheritdoc/>
        public ConfiguredEndpoint ConfiguredEndpoint { get; private set; }

        /// <summary>
        /// The endpoint description of the session.
        /// </summary>
        public EndpointDescription Endpoint => ConfiguredEndpoint.Description;

        /// <inheritdoc/>
        public IUserIdentity? Identity { get; private set; }

        /// <inheritdoc/>
        public ITransportChannel TransportChannel =>
            m_channel ?? throw new ServiceResultException(StatusCodes.BadSecureChannelClosed, "The session has no channel.");

        /// <summary>
        /// The channel of the session, or null when it has none.
        /// </summary>
        internal ITransportChannel? NullableTransportChannel => m_channel;

        /// <inheritdoc/>
        public IServiceMessageContext MessageContext => m_ownContext;

        /// <inheritdoc/>
        public NamespaceTable NamespaceUris => m_ownContext.NamespaceUris;

        /// <inheritdoc/>
        public StringTable ServerUris => m_ownContext.ServerUris;

        /// <inheritdoc/>
        public INodeCache NodeCache { get; }

        /// <inheritdoc/>
        public NodeId SessionId => m_sessionId;

        /// <summary>
        /// The token the server authenticates the session's requests by.
        /// </summary>
        internal NodeId AuthenticationToken => m_authenticationToken;

        /// <summary>
        /// The telemetry context of the session.
        /// </summary>
        public ITelemetryContext Telemetry => m_ownContext.Telemetry;

        /// <inheritdoc/>
        public bool Connected => !m_sessionId.IsNull && m_channel != null;

        /// <summary>
        /// How often the server state is read to keep the session alive, in milliseconds.
        /// </summary>
        public int KeepAliveInterval { get; set; } = DefaultKeepAliveInterval;

        /// <summary>
        /// When the last keep alive read succeeded.
        /// </summary>
        public DateTime LastKeepAliveTime { get; private set; }

        /// <summary>
        /// How long a request may take, in milliseconds.
        /// </summary>
        public int OperationTimeout { get; set; } = 120000;

        /// <summary>
        /// The subscriptions of the session.
        /// </summary>
        public IEnumerable<Subscription> Subscriptions => m_subscriptionManager.Subscriptions;

        /// <summary>
        /// The number of subscriptions of the session.
        /// </summary>
        public int SubscriptionCount => m_subscriptionManager.Count;

        /// <summary>
        /// The logger of the session.
        /// </summary>
        internal ILogger Logger => m_logger;

        /// <summary>
        /// The subscriptions and the publishing of the session.
        /// </summary>
        internal SubscriptionManager SubscriptionManager => m_subscriptionManager;

        /// <inheritdoc/>
        public AcknowledgementMode Mode => m_acknowledgements.Mode;

        /// <inheritdoc/>
        public ISubscriptionAcknowledgementProvider? Provider => m_acknowledgements.Provider;

        /// <inheritdoc/>
        public ISubscriptionAcknowledgementObserver? Observer => m_acknowledgements.Observer;

        /// <inheritdoc/>
        public void Confirm(AcknowledgementHandle handle)
        {
            m_acknowledgements.Confirm(handle);
            m_subscriptionManager.OnConfirmed();
        }

        /// <summary>
        /// Sets how the notifications of the session's subscriptions become acknowledgements.
        /// </summary>
        public void SetAcknowledgementPolicy(
            AcknowledgementMode mode,
            ISubscriptionAcknowledgementProvider? provider = null,
            ISubscriptionAcknowledgementObserver? observer = null)
        {
            m_acknowledgements = new SessionAcknowledgements(mode, provider, observer);
        }

        /// <summary>
        /// The acknowledgement policy in force.
        /// </summary>
        internal SessionAcknowledgements Acknowledgements => m_acknowledgements;

        /// <inheritdoc/>
        public void RequireServerApplicationUri(string applicationUri)
        {
            m_expectedServerApplicationUri = applicationUri ?? throw new ArgumentNullException(nameof(applicationUri));
        }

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
            ITransportChannel channel = TransportChannel;
            m_clientCertificate ??= await LoadApplicationCertificateAsync(ct).ConfigureAwait(false);
            SessionName = sessionName;
            Identity = identity;
            PreferredLocales = preferredLocales;
            EndpointDescription endpoint = Endpoint;
            m_serverCertificate = endpoint.ServerCertificate.ToArray();
            bool secured = endpoint.SecurityMode != MessageSecurityMode.None;
            if (secured && m_clientCertificate == null)
            {
                m_logger.CreateSessionFailedClientCertificateNULL(
                    new ServiceResultException(StatusCodes.BadCertificateInvalid));
                throw new ServiceResultException(
                    StatusCodes.BadCertificateInvalid,
                    "A secured endpoint needs a client certificate.");
            }
            m_clientNonce = secured ? ByteString.From(RandomNumberGenerator.GetBytes(32)) : ByteString.Null;
            var request = new CreateSessionRequest
            {
                ClientDescription = new ApplicationDescription
                {
                    ApplicationUri = m_configuration.ApplicationUri,
                    ApplicationName = new LocalizedText(m_configuration.ApplicationName),
                    ProductUri = m_configuration.ProductUri,
                    ApplicationType = ApplicationType.Client
                },
                ServerUri = endpoint.Server?.ApplicationUri,
                EndpointUrl = endpoint.EndpointUrl,
                SessionName = sessionName,
                ClientNonce = m_clientNonce,
                ClientCertificate = m_clientCertificate == null ? ByteString.Null : ByteString.From(m_clientCertificate.RawData),
                RequestedSessionTimeout = sessionTimeout,
                MaxResponseMessageSize = (uint)m_ownContext.MaxMessageSize
            };
            CreateSessionResponse response = await SendAsync<CreateSessionResponse>(request, ct).ConfigureAwait(false);
            try
            {
                if (!response.ServerCertificate.IsEmpty)
                {
                    m_serverCertificate = response.ServerCertificate.ToArray();
                }
                ValidateServerApplication(response);
                if (secured)
                {
                    ValidateServerSignature(response.ServerSignature);
                }
                lock (m_lock)
                {
                    m_sessionId = response.SessionId;
                    m_authenticationToken = response.AuthenticationToken;
                    m_serverNonce = response.ServerNonce;
                    SessionTimeout = response.RevisedSessionTimeout;
                }
                m_logger.RevisedSessionTimeoutValueSessionTimeout(SessionTimeout, m_sessionId);
                m_logger.MaxResponseMessageSizeValueMaxMessageSize(request.MaxResponseMessageSize, response.MaxRequestMessageSize);
                await ActivateAsync(identity, preferredLocales, ct).ConfigureAwait(false);
                await FetchNamespaceTablesAsync(ct).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                m_logger.FailedActivateSessionClosing(e);
                try
                {
                    await CloseSessionAsync(null, false, CancellationToken.None).ConfigureAwait(false);
                    if (closeChannel)
                    {
                        await channel.CloseAsync(CancellationToken.None).ConfigureAwait(false);
                    }
                }
                catch (Exception cleanup)
                {
                    m_logger.CleanupCloseSessionAsyncCloseChannelAsyncRaisedException(cleanup);
                }
                lock (m_lock)
                {
                    m_sessionId = default;
                    m_authenticationToken = default;
                }
                throw;
            }
            StartKeepAlive();
        }

        /// <summary>
        /// Activates the session again, with another identity when one is given.
        /// </summary>
        public async ValueTask UpdateSessionAsync(IUserIdentity? identity, ArrayOf<string> preferredLocales, CancellationToken ct = default)
        {
            try
            {
                await ActivateAsync(identity ?? Identity, preferredLocales.IsNull ? PreferredLocales : preferredLocales, ct).ConfigureAwait(false);
            }
            catch (ServiceResultException e)
            {
                m_logger.ServerRejectedSessionIdentityChangeSessionId(e, m_sessionId);
                throw;
            }
            Identity = identity ?? Identity;
            RaiseRequestContextChanged();
        }

        /// <summary>
        /// Sends ActivateSession with the client signature and the identity token.
        /// </summary>
        private async ValueTask ActivateAsync(IUserIdentity? identity, ArrayOf<string> preferredLocales, CancellationToken ct)
        {
            EndpointDescription endpoint = Endpoint;
            (UserIdentityToken token, string? policyId, string? securityPolicyUri) = CreateIdentityToken(identity, endpoint);
            string? previous = m_userIdentityTokenPolicy;
            var request = new ActivateSessionRequest
            {
                ClientSignature = CreateClientSignature(endpoint),
                LocaleIds = preferredLocales,
                UserIdentityToken = new ExtensionObject(token),
                UserTokenSignature = CreateUserTokenSignature(identity as UserIdentity, securityPolicyUri)
            };
            ActivateSessionResponse response = await SendAsync<ActivateSessionResponse>(request, ct).ConfigureAwait(false);
            for (int ii = 0; ii < response.Results.Count; ii++)
            {
                m_logger.ActivateSessionResultIndexResult(ii, response.Results[ii], m_sessionId);
            }
            m_serverNonce = response.ServerNonce;
            m_userIdentityTokenPolicy = policyId;
            if (previous != null && previous != policyId)
            {
                m_logger.SessionSessionIdSwitchedUserTokenPolicy(m_sessionId, previous, policyId ?? string.Empty);
            }
        }

        /// <summary>
        /// Creates the identity token for the endpoint's matching user token policy; returns it
        /// with the policy id and the security policy the token is secured with.
        /// </summary>
        private (UserIdentityToken Token, string? PolicyId, string? SecurityPolicyUri) CreateIdentityToken(IUserIdentity? identity, EndpointDescription endpoint)
        {
            // The token is copied, as the identity hands out its own and the policy id and the
            // encrypted password below are for this activation only.
            UserIdentityToken token = (UserIdentityToken?)identity?.GetIdentityToken()?.Clone() ?? new AnonymousIdentityToken();
            UserTokenType tokenType = identity?.TokenType ?? UserTokenType.Anonymous;
            UserTokenPolicy? policy = null;
            foreach (UserTokenPolicy candidate in endpoint.UserIdentityTokens)
            {
                if (candidate != null && candidate.TokenType == tokenType)
                {
                    policy = candidate;
                    break;
                }
            }
            if (policy == null && !endpoint.UserIdentityTokens.IsEmpty)
            {
                m_logger.ReconnectEndpointDoesNotSupportUser();
                throw ServiceResultException.Create(
                    StatusCodes.BadUserAccessDenied,
                    "The endpoint does not support the user identity type {0}.",
                    tokenType);
            }
            token.PolicyId = policy?.PolicyId;
            string? securityPolicyUri = string.IsNullOrEmpty(policy?.SecurityPolicyUri)
                ? endpoint.SecurityPolicyUri
                : policy!.SecurityPolicyUri;
            if (token is UserNameIdentityToken userName && !userName.Password.IsNull)
            {
                EncryptPassword(userName, securityPolicyUri);
            }
            return (token, policy?.PolicyId, securityPolicyUri);
        }

        /// <summary>
        /// Signs the server certificate and nonce with the key of an X509 user, as the token's
        /// security policy asks; other identities send no signature.
        /// </summary>
        private SignatureData CreateUserTokenSignature(UserIdentity? identity, string? securityPolicyUri)
        {
            if (identity?.Certificate is not { HasPrivateKey: true } certificate ||
                !SecurityPolicies.Default.TryGet(securityPolicyUri, out SecurityPolicyInfo? policy) ||
                policy == null || policy.IsNone)
            {
                return new SignatureData();
            }
            return SignServerCertificateAndNonce(certificate, policy, "The user certificate has no RSA key.");
        }

        /// <summary>
        /// Encrypts a password with the server certificate as the token's security policy asks.
        /// </summary>
        private void EncryptPassword(UserNameIdentityToken token, string? securityPolicyUri)
        {
            if (!SecurityPolicies.Default.TryGet(securityPolicyUri, out SecurityPolicyInfo? policy) ||
                policy == null || policy.IsNone)
            {
                token.EncryptionAlgorithm = null;
                return;
            }
            if (m_serverCertificate == null || m_serverCertificate.Length == 0)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The server certificate is needed to encrypt the password.");
            }
            using X509Certificate2 serverCertificate = X509CertificateLoader.LoadCertificate(m_serverCertificate);
            using RSA rsa = serverCertificate.GetRSAPublicKey() ??
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The server certificate has no RSA key.");
            byte[] password = token.Password.ToArray()!;
            byte[] nonce = m_serverNonce.ToArray() ?? [];
            byte[] secret = new byte[4 + password.Length + nonce.Length];
            BitConverter.TryWriteBytes(secret.AsSpan(0, 4), password.Length + nonce.Length);
            password.CopyTo(secret, 4);
            nonce.CopyTo(secret, 4 + password.Length);
            token.Password = ByteString.From(rsa.Encrypt(secret, policy.AsymmetricEncryptionPadding!));
            token.EncryptionAlgorithm = policy.AsymmetricEncryptionPadding == RSAEncryptionPadding.OaepSHA256
                ? "http://opcfoundation.org/UA/security/rsa-oaep-sha2-256"
                : "http://www.w3.org/2001/04/xmlenc#rsa-oaep";
        }

        /// <summary>
        /// Signs the server certificate and nonce with the client key on secured endpoints.
        /// </summary>
        private SignatureData CreateClientSignature(EndpointDescription endpoint)
        {
            if (endpoint.SecurityMode == MessageSecurityMode.None ||
                m_clientCertificate == null ||
                !SecurityPolicies.Default.TryGet(endpoint.SecurityPolicyUri, out SecurityPolicyInfo? policy) ||
                policy == null || policy.IsNone)
            {
                return new SignatureData();
            }
            return SignServerCertificateAndNonce(m_clientCertificate, policy, "The client certificate has no private key.");
        }

        /// <summary>
        /// Signs the server certificate and nonce with the private key of a certificate.
        /// </summary>
        private SignatureData SignServerCertificateAndNonce(X509Certificate2 certificate, SecurityPolicyInfo policy, string noKeyMessage)
        {
            using RSA rsa = certificate.GetRSAPrivateKey() ??
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, noKeyMessage);
            byte[] data = [.. m_serverCertificate ?? [], .. m_serverNonce.ToArray() ?? []];
            return new SignatureData
            {
                Algorithm = SignatureAlgorithm(policy),
                Signature = ByteString.From(policy.AsymmetricSign(rsa, data))
            };
        }

        /// <summary>
        /// Checks the server's signature over the client certificate and nonce.
        /// </summary>
        private void ValidateServerSignature(SignatureData? signature)
        {
            if (signature == null || signature.Signature.IsEmpty)
            {
                m_logger.ServerSignatureNullEmpty();
                return;
            }
            if (m_serverCertificate == null || m_clientCertificate == null ||
                !SecurityPolicies.Default.TryGet(Endpoint.SecurityPolicyUri, out SecurityPolicyInfo? policy) ||
                policy == null || policy.IsNone)
            {
                return;
            }
            using X509Certificate2 serverCertificate = X509CertificateLoader.LoadCertificate(m_serverCertificate);
            using RSA? rsa = serverCertificate.GetRSAPublicKey();
            byte[] data = [.. m_clientCertificate.RawData, .. m_clientNonce.ToArray() ?? []];
            if (rsa == null || !policy.AsymmetricVerify(rsa, data, signature.Signature.Span))
            {
                throw new ServiceResultException(StatusCodes.BadApplicationSignatureInvalid, "The server signature is not valid.");
            }
        }

        /// <summary>
        /// The algorithm URI of a policy's asymmetric signatures.
        /// </summary>
        private static string SignatureAlgorithm(SecurityPolicyInfo policy)
        {
            return policy.AsymmetricSignaturePadding == RSASignaturePadding.Pss
                ? "http://opcfoundation.org/UA/security/rsa-pss-sha2-256"
                : "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        }

        /// <summary>
        /// Refuses a server whose application URI differs from the expected one.
        /// </summary>
        private void ValidateServerApplication(CreateSessionResponse response)
        {
            if (m_expectedServerApplicationUri == null)
            {
                return;
            }
            foreach (EndpointDescription endpoint in response.ServerEndpoints)
            {
                if (endpoint?.Server != null &&
                    string.Equals(endpoint.Server.ApplicationUri, m_expectedServerApplicationUri, StringComparison.Ordinal))
                {
                    return;
                }
            }
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The server is not the expected application.");
        }

        /// <summary>
        /// Reads the namespace and server tables of the server into the session's context.
        /// </summary>
        public async ValueTask FetchNamespaceTablesAsync(CancellationToken ct = default)
        {
            ArrayOf<ReadValueId> nodes =
            [
                new ReadValueId { NodeId = OpcUaClientNodeIds.Server_NamespaceArray, AttributeId = Attributes.Value },
                new ReadValueId { NodeId = OpcUaClientNodeIds.Server_ServerArray, AttributeId = Attributes.Value }
            ];
            ReadResponse response = await ReadAsync(null, 0, TimestampsToReturn.Neither, nodes, ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, nodes);
            if (response.Results[0].WrappedValue.TryGetValue(out ArrayOf<string> namespaces) && !namespaces.IsNull)
            {
                m_ownContext.NamespaceUris.Update(namespaces);
                // The channel encodes the requests: structures of other namespaces need the
                // server's indexes there too.
                m_channel?.MessageContext.NamespaceUris.Update(namespaces);
            }
            if (StatusCode.IsBad(response.Results[1].StatusCode))
            {
                m_logger.CannotReadServerArrayNodeStatusCodeSkipping(response.Results[1].StatusCode);
            }
            else if (response.Results[1].WrappedValue.TryGetValue(out ArrayOf<string> servers) && !servers.IsNull)
            {
                m_ownContext.ServerUris.Update(servers);
            }
        }

        /// <inheritdoc/>
        public async ValueTask<StatusCode> CloseAsync(int timeout, bool closeChannel, CancellationToken ct = default)
        {
            try
            {
                SessionClosing?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                m_logger.SessionUnexpectedErrorRaisingSessionClosingEvent(e);
            }
            await StopKeepAliveAsync().ConfigureAwait(false);
            await m_subscriptionManager.StopAsync().ConfigureAwait(false);
            StatusCode result = StatusCodes.Good;
            using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
            if (timeout > 0)
            {
                timeoutCts.CancelAfter(timeout);
            }
            if (Connected && !m_isRequestContextSession)
            {
                try
                {
                    await CloseSessionAsync(null, true, timeoutCts.Token).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    m_logger.ErrorClosingSessionDuringClose(e);
                    result = e is ServiceResultException sre ? sre.StatusCode : StatusCodes.BadUnexpectedError;
                }
            }
            lock (m_lock)
            {
                m_sessionId = default;
                m_authenticationToken = default;
            }
            RaiseRequestContextChanged();
            if (closeChannel && m_channel != null)
            {
                try
                {
                    await m_channel.CloseAsync(timeoutCts.Token).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    m_logger.ErrorClosingChannelDuringClose(e);
                }
                m_channel.Dispose();
                m_channel = null;
            }
            return result;
        }

        /// <summary>
        /// Closes the session and its channel.
        /// </summary>
        public ValueTask<StatusCode> CloseAsync(CancellationToken ct = default) => CloseAsync(0, true, ct);

        /// <summary>
        /// Reconnects the session: over a new channel when one is given, else by reconnecting
        /// the current channel, then activates the session again and resumes its subscriptions.
        /// </summary>
        public async ValueTask ReconnectAsync(
            ITransportWaitingConnection? connection,
            ITransportChannel? channel,
            CancellationToken ct = default)
        {
            m_logger.SessionRECONNECTSessionIdStarting(m_sessionId);
            if (channel != null && !ReferenceEquals(channel, m_channel))
            {
                m_logger.SessionREPLACINGChannelSessionId(m_sessionId);
                ITransportChannel? previous = m_channel;
                m_channel = channel;
                previous?.Dispose();
            }
            else if (channel == null)
            {
                await TransportChannel.ReconnectAsync(connection, ct).ConfigureAwait(false);
            }
            // A new channel codes with its own context: it needs the server's indexes too.
            m_channel?.MessageContext.NamespaceUris.Update(m_ownContext.NamespaceUris.ToArray());
            m_logger.SessionREACTIVATINGSessionId(m_sessionId);
            await ActivateAsync(Identity, PreferredLocales, ct).ConfigureAwait(false);
            RaiseRequestContextChanged();
            await m_subscriptionManager.ResumeAfterReconnectAsync(ct).ConfigureAwait(false);
            StartKeepAlive();
            m_logger.SessionRECONNECTSessionIdCompletedSuccessfully(m_sessionId);
        }

        /// <summary>
        /// Stops the keep alive and the publishing of a session whose server session is lost,
        /// without closing it or its channel, which another session took over.
        /// </summary>
        internal async ValueTask DetachAsync()
        {
            await StopKeepAliveAsync().ConfigureAwait(false);
            await m_subscriptionManager.StopAsync().ConfigureAwait(false);
            lock (m_lock)
            {
                m_sessionId = default;
                m_authenticationToken = default;
                m_channel = null;
            }
            RaiseRequestContextChanged();
        }

        /// <summary>
        /// Drops the client certificate, so the next activation loads it again.
        /// </summary>
        internal void ForgetClientCertificate()
        {
            m_clientCertificate = null;
        }

        /// <summary>
        /// Loads the application certificate of the configuration with its private key; null
        /// when the configuration names none.
        /// </summary>
        private async ValueTask<X509Certificate2?> LoadApplicationCertificateAsync(CancellationToken ct)
        {
            if (Endpoint.SecurityMode == MessageSecurityMode.None)
            {
                return null;
            }
            foreach (CertificateIdentifier identifier in m_configuration.SecurityConfiguration.ApplicationCertificates)
            {
                Security.Certificates.Certificate? certificate = await identifier.FindAsync(true, m_configuration.ApplicationUri, Telemetry, ct)
                    .ConfigureAwait(false);
                if (certificate != null)
                {
                    return certificate.AsX509Certificate2();
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the state of the session, to the stream when one is given.
        /// </summary>
        public SessionConfiguration SaveSessionConfiguration(Stream? stream = null)
        {
            SessionConfiguration configuration;
            lock (m_lock)
            {
                configuration = new SessionConfiguration
                {
                    SessionName = SessionName,
                    Identity = Identity,
                    IdentityToken = Identity?.GetIdentityToken(),
                    ConfiguredEndpoint = ConfiguredEndpoint,
                    Timestamp = DateTimeUtc.Now,
                    SessionId = m_sessionId,
                    AuthenticationToken = m_authenticationToken,
                    ServerNonce = m_serverNonce,
                    ClientNonce = m_clientNonce,
                    UserIdentityTokenPolicy = m_userIdentityTokenPolicy,
                    Subscriptions = m_subscriptionManager.SaveStates()
                };
            }
            if (stream != null)
            {
                SnapshotCodec.SaveConfiguration(stream, MessageContext, configuration);
            }
            return configuration;
        }

        /// <summary>
        /// Loads a session configuration that <see cref="SaveSessionConfiguration"/> saved to a stream.
        /// </summary>
        public static SessionConfiguration LoadSessionConfiguration(Stream stream, ITelemetryContext telemetry)
        {
            ArgumentNullException.ThrowIfNull(stream);
            return SnapshotCodec.LoadConfiguration(stream, telemetry);
        }

        /// <summary>
        /// Saves the state of subscriptions, all of the session's when none are given, to a stream.
        /// </summary>
        public void SaveSubscriptions(Stream stream, IEnumerable<Subscription>? subscriptions = null)
        {
            ArgumentNullException.ThrowIfNull(stream);
            ArrayOf<SubscriptionState> states = subscriptions == null
                ? m_subscriptionManager.SaveStates()
                : [.. subscriptions.Select(subscription => subscription.SaveState())];
            SnapshotCodec.SaveSubscriptions(stream, MessageContext, states);
        }

        /// <summary>
        /// Loads the subscriptions that <see cref="SaveSubscriptions"/> saved to a stream into the
        /// session: the server transfers those it still holds, the others are created again.
        /// </summary>
        public async ValueTask<IReadOnlyList<Subscription>> LoadSubscriptionsAsync(Stream stream, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(stream);
            var subscriptions = new List<Subscription>();
            foreach (SubscriptionState state in SnapshotCodec.LoadSubscriptions(stream, MessageContext, out _))
            {
                var subscription = new Subscription();
                subscription.RestoreState(state);
                subscriptions.Add(subscription);
            }
            await m_subscriptionManager.AdoptAsync(subscriptions, ct).ConfigureAwait(false);
            return subscriptions;
        }

        /// <summary>
        /// Takes over the server session a configuration was saved from.
        /// </summary>
        public void ApplySessionConfiguration(SessionConfiguration configuration)
        {
            ArgumentNullException.ThrowIfNull(configuration);
            lock (m_lock)
            {
                SessionName = configuration.SessionName ?? SessionName;
                Identity = configuration.Identity ?? Identity;
                m_sessionId = configuration.SessionId;
                m_authenticationToken = configuration.AuthenticationToken;
                m_serverNonce = configuration.ServerNonce;
                m_clientNonce = configuration.ClientNonce;
                m_userIdentityTokenPolicy = configuration.UserIdentityTokenPolicy;
            }
        }

        /// <summary>
        /// Adds a subscription to the session; it is created on the server by its CreateAsync.
        /// </summary>
        public bool AddSubscription(Subscription subscription)
        {
            return m_subscriptionManager.Add(subscription);
        }

        /// <summary>
        /// Deletes a subscription on the server and removes it from the session.
        /// </summary>
        public ValueTask<bool> RemoveSubscriptionAsync(Subscription subscription, CancellationToken ct = default)
        {
            return m_subscriptionManager.RemoveAsync(subscription, ct);
        }

        /// <summary>
        /// Raises the notification event for a message a subscription received.
        /// </summary>
        internal void OnNotification(Subscription subscription, NotificationMessage message, ArrayOf<string> stringTable)
        {
            Notification?.Invoke(this, new NotificationEventArgs(subscription, message, stringTable));
        }

        /// <summary>
        /// Creates a request context over this session.
        /// </summary>
        internal SessionRequestContext CreateRequestContext(ManagedSession? owner, bool requireConfidentiality)
        {
            return new SessionRequestContext(owner, this, Interlocked.Read(ref m_requestContextGeneration), requireConfidentiality);
        }

        /// <summary>
        /// The generation of the server session that request contexts are bound to.
        /// </summary>
        internal long RequestContextGeneration => Interlocked.Read(ref m_requestContextGeneration);

        /// <summary>
        /// Creates the snapshot session a request context exposes: it shares this session's
        /// server session and sends only over the context's transport.
        /// </summary>
        internal Session CreateRequestContextSession(ITransportChannel transport, SessionConfiguration configuration)
        {
            var session = new Session(transport, this, false)
            {
                m_isRequestContextSession = true
            };
            session.ApplySessionConfiguration(configuration);
            session.m_ownContext.NamespaceUris = new NamespaceTable(NamespaceUris.ToArray());
            session.m_ownContext.ServerUris = new StringTable(ServerUris.ToArray());
            return session;
        }

        /// <summary>
        /// Sends a request of a request context captured from this session.
        /// </summary>
        internal ValueTask<IServiceResponse> SendRequestContextAsync(
            SessionRequestContext context,
            IServiceRequest request,
            CancellationToken ct)
        {
            return context.SendAsync(this, RequestContextGeneration, m_authenticationToken, request, ct);
        }

        /// <summary>
        /// Starts a new generation and tells captured request contexts.
        /// </summary>
        private void RaiseRequestContextChanged()
        {
            Interlocked.Increment(ref m_requestContextGeneration);
            RequestContextChanged?.Invoke();
        }

        /// <summary>
        /// Fills the request header and sends a request over the channel. A bad service result
        /// is thrown.
        /// </summary>
        internal async ValueTask<TResponse> SendAsync<TResponse>(IServiceRequest request, CancellationToken ct)
            where TResponse : class, IServiceResponse
        {
            ITransportChannel channel = TransportChannel;
            RequestHeader header = request.RequestHeader ??= new RequestHeader();
            if (header.AuthenticationToken.IsNull)
            {
                header.AuthenticationToken = m_authenticationToken;
            }
            header.RequestHandle = Interlocked.Increment(ref m_requestHandle);
            header.Timestamp = DateTimeUtc.Now;
            if (header.TimeoutHint == 0)
            {
                header.TimeoutHint = (uint)Math.Max(0, OperationTimeout);
            }
            IServiceResponse response = await channel.SendRequestAsync(request, ct).ConfigureAwait(false);
            if (response is not TResponse typed)
            {
                if (response?.ResponseHeader != null && StatusCode.IsBad(response.ResponseHeader.ServiceResult))
                {
                    throw new ServiceResultException(response.ResponseHeader.ServiceResult);
                }
                throw ServiceResultException.Create(
                    StatusCodes.BadUnknownResponse,
                    "The response {0} does not answer {1}.",
                    response?.GetType().Name,
                    request.GetType().Name);
            }
            ResponseHeader? responseHeader = typed.ResponseHeader;
            if (responseHeader != null && StatusCode.IsBad(responseHeader.ServiceResult))
            {
                throw new ServiceResultException(responseHeader.ServiceResult);
            }
            return typed;
        }

        /// <summary>
        /// Starts the keep alive loop unless it runs or the session is a request context's.
        /// </summary>
        private void StartKeepAlive()
        {
            if (m_isRequestContextSession || KeepAliveInterval <= 0)
            {
                return;
            }
            lock (m_lock)
            {
                if (m_keepAliveTask != null && !m_keepAliveTask.IsCompleted)
                {
                    return;
                }
                m_keepAliveCts = new CancellationTokenSource();
                CancellationToken ct = m_keepAliveCts.Token;
                m_keepAliveTask = Task.Run(() => KeepAliveLoopAsync(ct));
            }
        }

        /// <summary>
        /// Stops the keep alive loop and waits for it.
        /// </summary>
        private async ValueTask StopKeepAliveAsync()
        {
            Task? task;
            lock (m_lock)
            {
                m_keepAliveCts?.Cancel();
                task = m_keepAliveTask;
                m_keepAliveTask = null;
            }
            if (task != null)
            {
                try
                {
                    await task.WaitAsync(TimeSpan.FromSeconds(5)).ConfigureAwait(false);
                }
                catch (TimeoutException e)
                {
                    m_logger.KeepAliveTaskDidNotStop(e);
                }
                catch (OperationCanceledException)
                {
                }
            }
        }

        /// <summary>
        /// Reads the server state at each interval and reports the outcome.
        /// </summary>
        private async Task KeepAliveLoopAsync(CancellationToken ct)
        {
            ArrayOf<ReadValueId> nodes =
            [
                new ReadValueId { NodeId = OpcUaClientNodeIds.Server_ServerStatus_State, AttributeId = Attributes.Value }
            ];
            while (!ct.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(KeepAliveInterval, ct).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                ServiceResult status = ServiceResult.Good;
                ServerState state = ServerState.Unknown;
                try
                {
                    ReadResponse response = await ReadAsync(null, 0, TimestampsToReturn.Neither, nodes, ct).ConfigureAwait(false);
                    ClientBase.ValidateResponse(response.Results, nodes);
                    if (response.Results[0].WrappedValue.TryGetValue(out int value))
                    {
                        state = (ServerState)value;
                    }
                    LastKeepAliveTime = DateTime.UtcNow;
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    return;
                }
                catch (Exception e)
                {
                    status = new ServiceResult(e);
                    m_logger.KeepAliveReadFailedServiceResultEndpointUrl(
                        status,
                        Endpoint.EndpointUrl ?? string.Empty,
                        0,
                        0,
                        m_sessionId);
                }
                try
                {
                    KeepAlive?.Invoke(this, new KeepAliveEventArgs(status, state, DateTime.UtcNow));
                }
                catch (Exception e)
                {
                    m_logger.SessionUnexpectedErrorInvokingKeepAliveCallback(e);
                }
            }
        }

        /// <inheritdoc/>
        public async ValueTask DisposeAsync()
        {
            if (Interlocked.Exchange(ref m_disposed, 1) != 0)
            {
                return;
            }
            try
            {
                if (m_isRequestContextSession)
                {
                    // A snapshot session only borrows the server session of its owner.
                    m_sessionId = default;
                    m_authenticationToken = default;
                    m_channel = null;
                    return;
                }
                await CloseAsync(0, true, CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                m_logger.ErrorClosingSessionDuringDispose(e);
            }
            finally
            {
                m_keepAliveCts?.Dispose();
                m_clientCertificate = null;
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A session that checks the server's application URI before it activates.
    /// </summary>
    public interface IExpectedServerApplicationUriSession
    {
        /// <summary>
        /// The application URI the server must report when the session is created.
        /// </summary>
        void RequireServerApplicationUri(string applicationUri);
    }

    /// <summary>
    /// Handles the keep alive of a session.
    /// </summary>
    public delegate void KeepAliveEventHandler(ISession session, KeepAliveEventArgs e);

    /// <summary>
    /// The outcome of a keep alive read.
    /// </summary>
    public class KeepAliveEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments.
        /// </summary>
        public KeepAliveEventArgs(ServiceResult status, ServerState currentState, DateTime currentTime)
        {
            Status = status;
            CurrentState = currentState;
            CurrentTime = currentTime;
        }

        /// <summary>
        /// Good, or why the read failed.
        /// </summary>
        public ServiceResult Status { get; }

        /// <summary>
        /// The state the server reported.
        /// </summary>
        public ServerState CurrentState { get; }

        /// <summary>
        /// When the read completed.
        /// </summary>
        public DateTime CurrentTime { get; }

        /// <summary>
        /// Set by a handler to stop the session from reacting to the outcome.
        /// </summary>
        public bool CancelKeepAlive { get; set; }
    }
}
