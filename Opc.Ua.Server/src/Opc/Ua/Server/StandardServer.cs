/*
 * Runs an OPC UA server whose whole lifetime hangs on one field. StartAsync builds the internal
 * server data and its managers, then the node managers: the core one, an optional configuration
 * one, then those from the added factories. It starts the master node manager, opens listeners and
 * only then publishes that data; StopAsync takes it away first and then tears everything down in
 * order. Each service validates its request into an OperationContext, runs on the master node
 * manager or the subscription manager, and disposes the context in a finally block. Session
 * activation goes to a SessionEstablishment that calls back through two internal interfaces, and
 * certificate changes hand a new certificate to the listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Bindings;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The establishing side of sessions that <see cref="SessionEstablishment"/> calls back.
    /// </summary>
    internal interface ISessionEstablishmentHost
    {
        /// <summary>
        /// StandardServer implements this explicitly by forwarding to its public virtual
        /// ValidateRequestAsync, so an override of that method also governs the requests validated
        /// on behalf of session establishment.
        /// </summary>
        ValueTask<OperationContext> ValidateRequestAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            RequestType requestType,
            RequestLifetime requestLifetime);

        /// <summary>
        /// StandardServer answers this through SessionEstablishment.AppendUnsentEphemeralKey,
        /// starting from null parameters.
        /// </summary>
        AdditionalParametersType? ActivateSessionProcessAdditionalParameters(
            ISession session,
            ExtensionObject additionalHeader);

        ResponseHeader CreateResponse(RequestHeader requestHeader, StatusCode statusCode);

        /// <summary>
        /// The context may be null; StandardServer only disposes it when one is given.
        /// </summary>
        void OnRequestComplete(OperationContext? context);

        /// <summary>
        /// StandardServer hands back the same exception when it is not running or when no locales
        /// are given, and builds a translated one otherwise.
        /// </summary>
        ServiceResultException TranslateException(
            DiagnosticsMasks diagnosticsMasks,
            ArrayOf<string> preferredLocales,
            ServiceResultException e);
    }

    /// <summary>
    /// Admits the establishment of sessions.
    /// </summary>
    internal interface ISessionEstablishmentAdmission
    {
        /// <summary>
        /// StandardServer throws BadServerHalted when it is not running and otherwise returns null,
        /// so there is no admission scope for the caller to dispose.
        /// </summary>
        ValueTask<IDisposable?> BeginSessionEstablishmentOrThrowAsync(
            SecureChannelContext secureChannelContext,
            NodeId authenticationToken,
            RequestLifetime requestLifetime);
    }

    /// <summary>
    /// A server with sessions, the attribute, view, method and subscription services and a
    /// node-manager lifecycle. Its services can be called through its endpoints or directly.
    /// </summary>
    public partial class StandardServer :
        ServerBase,
        IAsyncDisposable,
        ISessionEstablishmentHost,
        ISessionEstablishmentAdmission
    {
        /// <summary>
        /// Factories given to AddNodeManager while stopped, kept in the order added. They are not
        /// cleared by StopAsync, so each later StartAsync calls every one of them again and gets
        /// fresh node managers.
        /// </summary>
        private readonly List<IAsyncNodeManagerFactory> m_factories = [];
        private readonly ILogger m_logger;
        /// <summary>
        /// Created once in the constructor, with this server as both its host and its admission.
        /// StartAsync binds it to the runtime of each run and StopAsync unbinds it, so the same
        /// instance serves every restart.
        /// </summary>
        private readonly SessionEstablishment m_sessionEstablishment;
        /// <summary>
        /// Non-null only while the server runs. StartAsync assigns it as its very last step and
        /// StopAsync swaps it out as its first, so RequireRunning, CurrentInstance, AddNodeManager
        /// and TranslateException all decide on this single field.
        /// </summary>
        private ServerInternalData? m_serverInternal;
        /// <summary>
        /// Built by StartAsync over the master node manager of that run; StopAsync disposes it and
        /// sets it back to null so NodeManagerLifecycle throws BadServerHalted afterwards.
        /// </summary>
        private NodeManagerLifecycle? m_lifecycle;
        /// <summary>
        /// Kept after a stop. The operation limit checks and the MaxRequestMessageSize of
        /// CreateSession read it, and every missing section along the chain falls back to no limit
        /// or to 0.
        /// </summary>
        private ApplicationConfiguration? m_configuration;
        /// <summary>
        /// The certificate entry currently held by the listeners; OnCertificateChanged compares
        /// each newly acquired entry with it by thumbprint to decide whether anything changed.
        /// </summary>
        private CertificateEntry? m_certificate;
        /// <summary>
        /// The subscription to the certificate manager's change stream, made at the end of
        /// StartAsync and disposed by StopAsync.
        /// </summary>
        private IDisposable? m_certificateChanges;

        /// <summary>
        /// Creates a server that logs through the telemetry context.
        /// </summary>
        public StandardServer(ITelemetryContext? telemetry = null)
            : base(telemetry ?? TelemetryContext.Null)
        {
            // The base class already received TelemetryContext.Null when no context was given, so
            // a logger is created here even without telemetry.
            m_logger = Telemetry.CreateLogger<StandardServer>();
            m_sessionEstablishment = new SessionEstablishment(this, this, m_logger);
        }

        /// <summary>
        /// The internal state of the running server.
        /// </summary>
        public IServerInternal CurrentInstance =>
            m_serverInternal ?? throw new ServiceResultException(StatusCodes.BadServerHalted);

        /// <summary>
        /// The lifecycle that adds, replaces and removes node managers of the running server.
        /// </summary>
        public INodeManagerLifecycle NodeManagerLifecycle =>
            m_lifecycle ?? throw new ServiceResultException(StatusCodes.BadServerHalted);

        /// <summary>
        /// The options of the push configuration of the ServerConfiguration object; read when
        /// the server starts.
        /// </summary>
        public ServerConfigurationOptions? ServerConfigurationOptions { get; set; }

        /// <summary>
        /// Where the push configuration keeps the keys of its signing requests; read when the
        /// server starts.
        /// </summary>
        public IPendingCertificateKeyStore? PendingCertificateKeyStore { get; set; }

        /// <summary>
        /// The roles sessions are granted by their identities; read when the server starts.
        /// </summary>
        public RoleConfigurationOptions? RoleConfiguration { get; set; }

        /// <summary>
        /// Adds a node manager the server creates when it starts.
        /// </summary>
        public void AddNodeManager(IAsyncNodeManagerFactory factory)
        {
            ArgumentNullException.ThrowIfNull(factory);
            // Node managers can only be queued while stopped; once running, changes go through
            // NodeManagerLifecycle instead. After StopAsync the field is null again, so factories
            // can be added before the next start. No duplicate check is made: the same factory
            // added twice is called twice per start.
            if (m_serverInternal != null)
            {
                throw new InvalidOperationException(
                    "The server runs; add node managers through NodeManagerLifecycle.");
            }

            m_factories.Add(factory);
        }

        /// <summary>
        /// Starts the server: builds its address space with the core node manager and the
        /// added ones, then opens listeners for the base addresses of the configuration.
        /// </summary>
        public async ValueTask StartAsync(ApplicationConfiguration configuration, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(configuration);
            // A second StartAsync while running throws here. A StartAsync that threw part way
            // leaves m_serverInternal null, so it is not rejected by this check.
            if (m_serverInternal != null)
            {
                throw new InvalidOperationException("The server already runs.");
            }

            // Stored before anything else, so the operation limit checks and OnCertificateChanged
            // read the configuration of the latest start.
            m_configuration = configuration;
            m_logger.ServerStartApplicationApplicationName(configuration.ApplicationName ?? string.Empty);
            var messageContext = new ServiceMessageContext(Telemetry);
            // The OPC UA namespace is appended only when the fresh table lacks it, so its URI is
            // listed once; the table is copied to an array just for this lookup.
            if (!messageContext.NamespaceUris.ToArray().Contains(Namespaces.OpcUa))
            {
                messageContext.NamespaceUris.Append(Namespaces.OpcUa);
            }

            // The base class's MessageContext is replaced before the server data is built, and the
            // same context is later given to the listeners.
            MessageContext = messageContext;
            // The server data is filled with its request, aggregate, session and subscription
            // managers before any node manager is constructed over it. The session manager
            // receives RoleConfiguration as it stands at this moment, so setting that property
            // later has no effect on this run.
            var server = new ServerInternalData(configuration, messageContext, Telemetry);
            server.BoundMainNodeManagerFactory = new MainNodeManagerFactory();
            server.BoundRequestManager = new RequestManager(server);
            server.BoundAggregateManager = new AggregateManager(server);
            server.BoundSessionManager = new SessionManager(server, configuration, RoleConfiguration);
            server.BoundSubscriptionManager = new SubscriptionManager(server, configuration);

            // The core node manager is always first in the list given to the master, followed by
            // the configuration node manager when there is one, then the factories' node managers
            // in the order added. Example: a certificate manager and two factories give core,
            // configuration, factory one, factory two.
            var core = new CoreNodeManager(server, configuration);
            server.BoundCoreNodeManager = core;
            var nodeManagers = new List<IAsyncNodeManager> { core };
            // The ServerConfiguration object is served when the application has certificates to
            // push to.
            if (configuration.CertificateManager != null)
            {
                var serverConfiguration = new ConfigurationNodeManager(
                    server,
                    configuration,
                    ServerConfigurationOptions,
                    PendingCertificateKeyStore);
                server.BoundConfigurationNodeManager = serverConfiguration;
                nodeManagers.Add(serverConfiguration);
            }
            // Factories are awaited one after another with the start's token. An exception or
            // cancellation here ends StartAsync before the master exists and before
            // m_serverInternal is set.
            foreach (IAsyncNodeManagerFactory factory in m_factories)
            {
                nodeManagers.Add(await factory.CreateAsync(server, configuration, cancellationToken).ConfigureAwait(false));
            }

            // The master is made through the factory bound on the server data and receives the
            // collected node managers as an array copy of the list.
            MasterNodeManager master = server.BoundMainNodeManagerFactory.CreateMasterNodeManager(
                server,
                configuration,
                [.. nodeManagers]);
            server.BoundNodeManager = master;
            m_logger.ServerCreateMasterNodeManager();
            // The master's startup must finish before the server object is taken from the core
            // node manager and before the lifecycle is built over the master.
            await master.StartupAsync(cancellationToken).ConfigureAwait(false);
            server.BoundServerObject = core.ServerObject;
            m_lifecycle = new NodeManagerLifecycle(server, master, configuration);
            // Session establishment is bound only after the master has started. The message size
            // falls back to 0 when the configuration has no transport quotas.
            m_sessionEstablishment.Bind(new SessionEstablishmentRuntime(
                server,
                null,
                configuration.TransportQuotas?.MaxMessageSize ?? 0,
                32));

            // Without base addresses no listener is opened and ServerEndpoints keeps whatever the
            // server data holds; the services can still be called directly on this object.
            ArrayOf<string> baseAddresses = configuration.ServerConfiguration?.BaseAddresses ?? default;
            if (baseAddresses.Count > 0)
            {
                // Secured channels take the application certificate (the listeners keep this
                // reference) and check client certificates against the peer trust list.
                CertificateEntry? certificate = m_certificate = configuration.CertificateManager?.AcquireApplicationCertificateByType(NodeId.Null);
                // The certificate manager serves as client certificate validator only when it
                // implements ICertificateValidatorEx; otherwise the listeners get no validator.
                var validator = configuration.CertificateManager as ICertificateValidatorEx;
                ArrayOf<EndpointDescription> descriptions = CreateEndpointDescriptions(configuration, baseAddresses);
                // Every description carries the DER bytes of the application certificate, or
                // ByteString.Null when there is none, so endpoints are still advertised without a
                // certificate.
                foreach (EndpointDescription description in descriptions)
                {
                    description.ServerCertificate = certificate == null ? ByteString.Null : ByteString.From(certificate.Certificate.RawData);
                }
                // The endpoints returned by StartListeners become the server's endpoints. Quotas
                // default to a new TransportQuotas and the channel limit to 0 when the
                // configuration omits them. The validator lambda rebuilds each client certificate
                // from its raw bytes before validating it with the listener's token.
                server.ServerEndpoints = StartListeners(new TransportListenerSettings
                {
                    Descriptions = descriptions,
                    Quotas = configuration.TransportQuotas ?? new TransportQuotas(),
                    ServerCertificate = certificate?.Certificate.AsX509Certificate2(),
                    CertificateValidator = validator == null ? null : (client, ct) => new ValueTask(validator.ValidateAsync(Opc.Ua.Security.Certificates.Certificate.FromRawData(client.RawData), ct)),
                    MessageContext = messageContext,
                    MaxChannelCount = configuration.ServerConfiguration?.MaxChannelCount ?? 0
                });
            }

            // Start time, Running state and IsRunning are all set before m_serverInternal is
            // assigned, so any caller that sees the server running also sees these values.
            server.UpdateServerStatus(status => status.StartTime = DateTimeUtc.Now);
            server.SetState(ServerState.Running);
            server.IsRunning = true;
            // Published only after every step above succeeded; the certificate subscription is
            // made afterwards so that OnCertificateChanged finds the server data from the first
            // notification on.
            m_serverInternal = server;
            // A certificate installed later (pushed, or by a device's installer) is presented by
            // the channels opened from then on.
            m_certificateChanges = configuration.CertificateManager?.CertificateChanges.Subscribe(new CertificateChangeObserver(this));
            m_logger.ServerStarted();
        }

        /// <summary>
        /// Hands the application certificate to the listeners and endpoints when it is another
        /// than the one they have.
        /// </summary>
        private void OnCertificateChanged()
        {
            // m_serverInternal is read once into a local, so a StopAsync that clears the field
            // meanwhile does not change which server this call works on.
            ServerInternalData? server = m_serverInternal;
            // A fresh entry is acquired on every notification, whatever kind of change it
            // reported.
            CertificateEntry? certificate = m_configuration?.CertificateManager?.AcquireApplicationCertificateByType(NodeId.Null);
            // The new entry is disposed and nothing changes when the server is stopped, has no
            // listeners, has no certificate, or the thumbprint equals the one in use. Example:
            // reinstalling the same certificate yields an equal thumbprint and is ignored; a
            // renewed certificate has a new thumbprint and is handed on.
            if (server == null || server.ServerEndpoints.Count == 0 || certificate == null ||
                certificate.Certificate.Thumbprint == m_certificate?.Certificate.Thumbprint)
            {
                certificate?.Dispose();
                return;
            }
            // The replaced entry is not disposed: the channels opened with it still use it.
            m_certificate = certificate;
            // The result of UpdateServerCertificate replaces ServerEndpoints, which GetEndpoints
            // and CreateSession return to clients.
            server.ServerEndpoints = UpdateServerCertificate(certificate.Certificate.AsX509Certificate2());
        }

        /// <summary>
        /// The endpoint descriptions of the base addresses and security policies.
        /// </summary>
        protected virtual ArrayOf<EndpointDescription> CreateEndpointDescriptions(
            ApplicationConfiguration configuration,
            ArrayOf<string> baseAddresses)
        {
            // Builds one description per pair of base address and security policy, in
            // address-major order. Example: two addresses and three policies give six
            // descriptions, the three of the first address first.
            var endpoints = new List<EndpointDescription>();
            ArrayOf<ServerSecurityPolicy> policies = configuration.ServerConfiguration?.SecurityPolicies ?? default;
            ArrayOf<UserTokenPolicy> tokenPolicies = configuration.ServerConfiguration?.UserTokenPolicies ?? default;
            // With no user token policies configured, every endpoint offers a single anonymous
            // token policy, and all endpoints get the same token policies.
            if (tokenPolicies.Count == 0)
            {
                tokenPolicies = [new UserTokenPolicy { PolicyId = "Anonymous", TokenType = UserTokenType.Anonymous }];
            }

            foreach (string baseAddress in baseAddresses)
            {
                // An empty policy list falls back to one unsecured policy, so each base address
                // gets at least one endpoint.
                IEnumerable<ServerSecurityPolicy> effective = policies.Count > 0
                    ? policies
                    : [new ServerSecurityPolicy { SecurityMode = MessageSecurityMode.None, SecurityPolicyUri = SecurityPolicies.None }];
                foreach (ServerSecurityPolicy policy in effective)
                {
                    // SecurityLevel ranks the modes: SignAndEncrypt gives 3, Sign gives 2, and
                    // None or any other mode gives 1. Every endpoint advertises the binary TCP
                    // transport profile, and its application description lists its own base
                    // address as the only discovery URL.
                    endpoints.Add(new EndpointDescription
                    {
                        EndpointUrl = baseAddress,
                        SecurityMode = policy.SecurityMode,
                        SecurityPolicyUri = policy.SecurityPolicyUri,
                        SecurityLevel = (byte)(policy.SecurityMode == MessageSecurityMode.SignAndEncrypt ? 3 : policy.SecurityMode == MessageSecurityMode.Sign ? 2 : 1),
                        UserIdentityTokens = tokenPolicies,
                        TransportProfileUri = "http://opcfoundation.org/UA-Profile/Transport/uatcp-uasc-uabinary",
                        Server = new ApplicationDescription
                        {
                            ApplicationUri = configuration.ApplicationUri,
                            ApplicationName = new LocalizedText(configuration.ApplicationName),
                            ApplicationType = ApplicationType.Server,
                            ProductUri = configuration.ProductUri,
                            DiscoveryUrls = [baseAddress]
                        }
                    });
                }
            }

            return endpoints.ToArray();
        }

        /// <summary>
        /// Stops the server: closes the listeners and sessions, and deletes the address space.
        /// </summary>
        public async ValueTask StopAsync(CancellationToken cancellationToken = default)
        {
            // Interlocked.Exchange clears the field and takes the old value in one step, so only
            // one of several StopAsync calls tears down; the others, and calls on a server never
            // started, return at once. From here on CurrentInstance and RequireRunning throw
            // BadServerHalted for new requests.
            ServerInternalData? server = Interlocked.Exchange(ref m_serverInternal, null);
            if (server == null)
            {
                return;
            }

            m_logger.ServerStopping();
            // The certificate subscription is dropped first; a notification arriving meanwhile
            // already finds m_serverInternal null and is ignored.
            m_certificateChanges?.Dispose();
            // The state moves to Shutdown before the base Stop runs and before session
            // establishment is unbound.
            server.SetState(ServerState.Shutdown);
            server.IsRunning = false;
            Stop();
            m_sessionEstablishment.Unbind();
            // Subscriptions are disposed before sessions, and both before the lifecycle and the
            // node managers are taken down.
            server.BoundSubscriptionManager?.Dispose();
            server.BoundSessionManager?.Dispose();
            // The lifecycle is disposed before the master it was built over is shut down, and the
            // field is cleared so NodeManagerLifecycle reports the server halted.
            if (m_lifecycle != null)
            {
                await m_lifecycle.DisposeAsync().ConfigureAwait(false);
                m_lifecycle = null;
            }

            // The master is shut down with the caller's token and then disposed; the request
            // manager goes last.
            await server.BoundNodeManager.ShutdownAsync(cancellationToken).ConfigureAwait(false);
            server.BoundNodeManager.Dispose();
            server.BoundRequestManager?.Dispose();
        }

        /// <inheritdoc/>
        public async ValueTask DisposeAsync()
        {
            // StopAsync returns at once on a stopped or never-started server, so disposing twice
            // only repeats the base Dispose.
            await StopAsync().ConfigureAwait(false);
            Dispose();
        }

        /// <inheritdoc/>
        protected override EndpointBase GetEndpointInstance(IServiceHostBase host)
        {
            // Each service host gets its own SessionEndpoint bound to this server.
            return new SessionEndpoint(host, this);
        }

        /// <summary>
        /// Tells the server of the changes of its certificate manager.
        /// </summary>
        private sealed class CertificateChangeObserver(StandardServer server) : IObserver<CertificateChange>
        {
            /// <summary>
            /// Every change triggers a full check in OnCertificateChanged; errors and completion of
            /// the change stream are ignored and leave the current certificate in place.
            /// </summary>
            public void OnNext(CertificateChange value) => server.OnCertificateChanged();

            public void OnError(Exception error)
            {
            }

            public void OnCompleted()
            {
            }
        }

        /// <summary>
        /// Creates a session.
        /// </summary>
        public virtual ValueTask<CreateSessionResponse> CreateSessionAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ApplicationDescription clientDescription,
            string serverUri,
            string endpointUrl,
            string sessionName,
            ByteString clientNonce,
            ByteString clientCertificate,
            double requestedSessionTimeout,
            uint maxResponseMessageSize,
            RequestLifetime? requestLifetime = null)
        {
            // CreateSession needs a running server but no session yet, so it skips
            // ValidateRequestAsync and builds its context with a null session directly.
            ServerInternalData server = RequireRunning();
            ValidateRequest(requestHeader);
            var context = new OperationContext(requestHeader, secureChannelContext, RequestType.CreateSession, null, requestLifetime);
            try
            {
                // The session manager revises the requested timeout; the revised value is both
                // audited and returned to the client.
                Session session = server.BoundSessionManager.CreateSession(
                    context,
                    secureChannelContext,
                    sessionName,
                    clientNonce,
                    clientCertificate,
                    requestedSessionTimeout,
                    out double revisedSessionTimeout);
                session.ClientDescription = clientDescription;
                session.EndpointUrl = endpointUrl;
                m_logger.ServerSESSIONCREATEDSessionIdSessionId(session.Id);
                AuditEvents.ReportAuditCreateSessionEvent(
                    server,
                    context.AuditEntryId,
                    session,
                    secureChannelContext?.SecureChannelId,
                    clientCertificate,
                    session.AuthenticationToken,
                    revisedSessionTimeout,
                    m_logger);
                // MaxRequestMessageSize mirrors the transport quota's MaxMessageSize, or 0 when
                // there is none; ServerEndpoints are those set at start or by the last certificate
                // change.
                return new ValueTask<CreateSessionResponse>(new CreateSessionResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    SessionId = session.Id,
                    AuthenticationToken = session.AuthenticationToken,
                    RevisedSessionTimeout = revisedSessionTimeout,
                    ServerNonce = session.ServerNonce,
                    ServerEndpoints = server.ServerEndpoints,
                    MaxRequestMessageSize = (uint)(m_configuration?.TransportQuotas?.MaxMessageSize ?? 0)
                });
            }
            catch (ServiceResultException e)
            {
                // The failure is passed through TranslateException with no locales, which returns
                // the same exception, so the client receives the original status.
                m_logger.ServerSESSIONCREATEFailedErrorMessage(e.Message);
                throw TranslateException(context.DiagnosticsMask, default, e);
            }
            finally
            {
                // The context is disposed directly rather than through OnRequestComplete, so an
                // override of that method does not see CreateSession requests.
                context.Dispose();
            }
        }

        /// <summary>
        /// Activates a session.
        /// </summary>
        public virtual ValueTask<ActivateSessionResponse> ActivateSessionAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            SignatureData clientSignature,
            ArrayOf<SignedSoftwareCertificate> clientSoftwareCertificates,
            ArrayOf<string> localeIds,
            ExtensionObject userIdentityToken,
            SignatureData userTokenSignature,
            RequestLifetime? requestLifetime = null)
        {
            // Only the running check happens here; validation, admission and the response are left
            // to the session establishment, which calls back into this server. A missing lifetime
            // becomes one that cannot be cancelled.
            RequireRunning();
            return m_sessionEstablishment.ActivateSessionAsync(
                secureChannelContext,
                requestHeader,
                clientSignature,
                clientSoftwareCertificates,
                localeIds,
                userIdentityToken,
                userTokenSignature,
                requestLifetime ?? new RequestLifetime(CancellationToken.None));
        }

        /// <summary>
        /// Closes a session.
        /// </summary>
        public virtual async ValueTask<CloseSessionResponse> CloseSessionAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            bool deleteSubscriptions,
            RequestLifetime? requestLifetime = null)
        {
            // Closing needs a valid session on the same secure channel, so the normal validation
            // applies.
            OperationContext context = await ValidateRequestAsync(
                secureChannelContext,
                requestHeader,
                RequestType.CloseSession,
                requestLifetime).ConfigureAwait(false);
            try
            {
                // For this request type ValidateRequestAsync always yields a context with a
                // session, which the null-forgiving access relies on. Without a lifetime a default
                // token is passed.
                await CurrentInstance.CloseSessionAsync(
                    context,
                    context.Session!.Id,
                    deleteSubscriptions,
                    requestLifetime?.CancellationToken ?? default).ConfigureAwait(false);
                return new CloseSessionResponse { ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good) };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Reads attribute values.
        /// </summary>
        public virtual ValueTask<ReadResponse> ReadAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            RequestLifetime? requestLifetime = null)
        {
            return ReadWithReadinessAsync(
                secureChannelContext,
                requestHeader,
                maxAge,
                timestampsToReturn,
                nodesToRead,
                requestLifetime ?? new RequestLifetime(CancellationToken.None),
                null);
        }

        /// <summary>
        /// Reads attribute values on behalf of the readiness initializer of a generation, which
        /// may reach that generation before it is live.
        /// </summary>
        internal async ValueTask<ReadResponse> ReadWithReadinessAsync(
            SecureChannelContext? channel,
            RequestHeader? header,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodes,
            RequestLifetime requestLifetime,
            NodeManagerReadinessScope? readiness)
        {
            // A missing header becomes an empty one, used for the context and for the response's
            // request handle.
            RequestHeader requestHeader = header ?? new RequestHeader();
            // Without a readiness scope the request goes through normal session validation. With
            // one, the context has no session and no channel check, which lets the initializer
            // read a generation that is not live yet; the scope, null or not, is stored on the
            // context either way.
            OperationContext context = readiness == null
                ? await ValidateRequestAsync(channel, requestHeader, RequestType.Read, requestLifetime).ConfigureAwait(false)
                : new OperationContext(requestHeader, channel, RequestType.Read, null, requestLifetime);
            context.Readiness = readiness;
            try
            {
                // Zero nodes give BadNothingToDo and more than MaxNodesPerRead give
                // BadTooManyOperations before any node manager is reached; CurrentInstance still
                // throws BadServerHalted on a stopped server, also on the readiness path.
                ValidateOperationLimits(nodes.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxNodesPerRead);
                (ArrayOf<DataValue> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager)
                    .ReadAsync(context, maxAge, timestampsToReturn, nodes, requestLifetime.CancellationToken)
                    .ConfigureAwait(false);
                return new ReadResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            }
            finally
            {
                // Both paths end here, so the context built for a readiness scope is disposed as
                // well.
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Publishes lifecycle changes on behalf of the readiness initializer of a generation.
        /// </summary>
        internal async ValueTask<LifecycleResult> PublishWithReadinessAsync(
            ArrayOf<LifecycleChange> changes,
            NodeManagerReadinessScope readiness,
            CancellationToken cancellationToken)
        {
            // A null or ended scope is rejected with InvalidOperationException before the
            // lifecycle is touched; the NodeManagerLifecycle property itself throws
            // BadServerHalted once the server has stopped.
            if (readiness == null || !readiness.IsActive)
            {
                throw new InvalidOperationException("The readiness initializer has already ended.");
            }

            return await NodeManagerLifecycle.ApplyAsync(changes, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Writes attribute values.
        /// </summary>
        public virtual async ValueTask<WriteResponse> WriteAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<WriteValue> nodesToWrite,
            RequestLifetime? requestLifetime = null)
        {
            // Write follows the common service shape: validate into a context, check the count
            // against MaxNodesPerWrite, dispatch to the master node manager, and dispose the
            // context in finally even when the dispatch throws.
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.Write, requestLifetime).ConfigureAwait(false);
            try
            {
                ValidateOperationLimits(nodesToWrite.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxNodesPerWrite);
                (ArrayOf<StatusCode> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager)
                    .WriteAsync(context, nodesToWrite, requestLifetime?.CancellationToken ?? default)
                    .ConfigureAwait(false);
                return new WriteResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Browses the references of nodes.
        /// </summary>
        public virtual async ValueTask<BrowseResponse> BrowseAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ViewDescription view,
            uint requestedMaxReferencesPerNode,
            ArrayOf<BrowseDescription> nodesToBrowse,
            RequestLifetime? requestLifetime = null)
        {
            // The view and requestedMaxReferencesPerNode go unchanged to the master; the count is
            // checked against MaxNodesPerBrowse first.
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.Browse, requestLifetime).ConfigureAwait(false);
            try
            {
                ValidateOperationLimits(nodesToBrowse.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxNodesPerBrowse);
                (ArrayOf<BrowseResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager)
                    .BrowseAsync(context, view, requestedMaxReferencesPerNode, nodesToBrowse, requestLifetime?.CancellationToken ?? default)
                    .ConfigureAwait(false);
                return new BrowseResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Continues browses.
        /// </summary>
        public virtual async ValueTask<BrowseNextResponse> BrowseNextAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            bool releaseContinuationPoints,
            ArrayOf<ByteString> continuationPoints,
            RequestLifetime? requestLifetime = null)
        {
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.BrowseNext, requestLifetime).ConfigureAwait(false);
            try
            {
                (ArrayOf<BrowseResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager)
                    .BrowseNextAsync(context, releaseContinuationPoints, continuationPoints, requestLifetime?.CancellationToken ?? default)
                    .ConfigureAwait(false);
                return new BrowseNextResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Follows browse paths to node ids.
        /// </summary>
        public virtual async ValueTask<TranslateBrowsePathsToNodeIdsResponse> TranslateBrowsePathsToNodeIdsAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<BrowsePath> browsePaths,
            RequestLifetime? requestLifetime = null)
        {
            // Each browse path counts as one operation against
            // MaxNodesPerTranslateBrowsePathsToNodeIds.
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.TranslateBrowsePathsToNodeIds, requestLifetime).ConfigureAwait(false);
            try
            {
                ValidateOperationLimits(browsePaths.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxNodesPerTranslateBrowsePathsToNodeIds);
                (ArrayOf<BrowsePathResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager)
                    .TranslateBrowsePathsToNodeIdsAsync(context, browsePaths, requestLifetime?.CancellationToken ?? default)
                    .ConfigureAwait(false);
                return new TranslateBrowsePathsToNodeIdsResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Calls methods.
        /// </summary>
        public virtual async ValueTask<CallResponse> CallAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<CallMethodRequest> methodsToCall,
            RequestLifetime? requestLifetime = null)
        {
            // Each method call counts as one operation against MaxNodesPerMethodCall.
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.Call, requestLifetime).ConfigureAwait(false);
            try
            {
                ValidateOperationLimits(methodsToCall.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxNodesPerMethodCall);
                (ArrayOf<CallMethodResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager)
                    .CallAsync(context, methodsToCall, requestLifetime?.CancellationToken ?? default)
                    .ConfigureAwait(false);
                return new CallResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Creates a subscription.
        /// </summary>
        public virtual async ValueTask<CreateSubscriptionResponse> CreateSubscriptionAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            double requestedPublishingInterval,
            uint requestedLifetimeCount,
            uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish,
            bool publishingEnabled,
            byte priority,
            RequestLifetime? requestLifetime = null)
        {
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.CreateSubscription, requestLifetime).ConfigureAwait(false);
            try
            {
                // CurrentInstance is cast back to ServerInternalData to reach the bound
                // subscription manager; the cast holds because StartAsync only ever publishes that
                // type. The revised values are read back from the created subscription, so the
                // client learns what was granted rather than what it requested.
                Subscription subscription = ((ServerInternalData)CurrentInstance).BoundSubscriptionManager.CreateSubscription(
                    context,
                    requestedPublishingInterval,
                    requestedLifetimeCount,
                    requestedMaxKeepAliveCount,
                    maxNotificationsPerPublish,
                    publishingEnabled,
                    priority);
                return new CreateSubscriptionResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    SubscriptionId = subscription.Id,
                    RevisedPublishingInterval = subscription.PublishingInterval,
                    RevisedLifetimeCount = subscription.LifetimeCount,
                    RevisedMaxKeepAliveCount = subscription.MaxKeepAliveCount
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Creates monitored items in a subscription.
        /// </summary>
        public virtual async ValueTask<CreateMonitoredItemsResponse> CreateMonitoredItemsAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            uint subscriptionId,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            RequestLifetime? requestLifetime = null)
        {
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.CreateMonitoredItems, requestLifetime).ConfigureAwait(false);
            try
            {
                // Each item counts as one operation against MaxMonitoredItemsPerCall.
                ValidateOperationLimits(itemsToCreate.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxMonitoredItemsPerCall);
                (ArrayOf<MonitoredItemCreateResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos) =
                    await ((ServerInternalData)CurrentInstance).BoundSubscriptionManager.CreateMonitoredItemsAsync(
                        context,
                        subscriptionId,
                        timestampsToReturn,
                        itemsToCreate,
                        requestLifetime?.CancellationToken ?? default).ConfigureAwait(false);
                return new CreateMonitoredItemsResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Deletes monitored items of a subscription.
        /// </summary>
        public virtual async ValueTask<DeleteMonitoredItemsResponse> DeleteMonitoredItemsAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            uint subscriptionId,
            ArrayOf<uint> monitoredItemIds,
            RequestLifetime? requestLifetime = null)
        {
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.DeleteMonitoredItems, requestLifetime).ConfigureAwait(false);
            try
            {
                // The subscription manager returns only status codes here, so the response carries
                // no diagnostic infos.
                ArrayOf<StatusCode> results = await ((ServerInternalData)CurrentInstance).BoundSubscriptionManager
                    .DeleteMonitoredItemsAsync(context, subscriptionId, monitoredItemIds, requestLifetime?.CancellationToken ?? default)
                    .ConfigureAwait(false);
                return new DeleteMonitoredItemsResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Returns the next notification message of the session's subscriptions.
        /// </summary>
        public virtual async ValueTask<PublishResponse> PublishAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<SubscriptionAcknowledgement> subscriptionAcknowledgements,
            RequestLifetime? requestLifetime = null)
        {
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.Publish, requestLifetime).ConfigureAwait(false);
            try
            {
                (uint subscriptionId, NotificationMessage message, ArrayOf<uint> available, ArrayOf<StatusCode> results) =
                    await ((ServerInternalData)CurrentInstance).BoundSubscriptionManager.PublishAsync(
                        context,
                        subscriptionAcknowledgements,
                        requestLifetime?.CancellationToken ?? default).ConfigureAwait(false);
                // The subscription manager yields the subscription id, the message, the available
                // sequence numbers and the acknowledgement results as one tuple, which map field
                // by field onto the response.
                return new PublishResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    SubscriptionId = subscriptionId,
                    AvailableSequenceNumbers = available,
                    MoreNotifications = false,
                    NotificationMessage = message,
                    Results = results
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Deletes subscriptions of the session.
        /// </summary>
        public virtual async ValueTask<DeleteSubscriptionsResponse> DeleteSubscriptionsAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<uint> subscriptionIds,
            RequestLifetime? requestLifetime = null)
        {
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, RequestType.DeleteSubscriptions, requestLifetime).ConfigureAwait(false);
            try
            {
                // Subscriptions are deleted one at a time in request order, so result i belongs to
                // id i; an empty list gives an empty result array and a Good response.
                var results = new StatusCode[subscriptionIds.Count];
                for (int ii = 0; ii < results.Length; ii++)
                {
                    results[ii] = await ((ServerInternalData)CurrentInstance).BoundSubscriptionManager
                        .DeleteSubscriptionAsync(context, subscriptionIds[ii], requestLifetime?.CancellationToken ?? default)
                        .ConfigureAwait(false);
                }

                return new DeleteSubscriptionsResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results
                };
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Revises the intervals and counts of a subscription.
        /// </summary>
        public virtual ValueTask<ModifySubscriptionResponse> ModifySubscriptionAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            uint subscriptionId,
            double requestedPublishingInterval,
            uint requestedLifetimeCount,
            uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish,
            byte priority,
            RequestLifetime? requestLifetime = null)
        {
            // ServeAsync validates and disposes the context around this lambda; the revised values
            // are read back from the modified subscription.
            return ServeAsync(secureChannelContext, requestHeader, RequestType.ModifySubscription, requestLifetime, (context, subscriptions, _) =>
            {
                Subscription subscription = subscriptions.ModifySubscription(
                    context,
                    subscriptionId,
                    requestedPublishingInterval,
                    requestedLifetimeCount,
                    requestedMaxKeepAliveCount,
                    maxNotificationsPerPublish,
                    priority);
                return new ValueTask<ModifySubscriptionResponse>(new ModifySubscriptionResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    RevisedPublishingInterval = subscription.PublishingInterval,
                    RevisedLifetimeCount = subscription.LifetimeCount,
                    RevisedMaxKeepAliveCount = subscription.MaxKeepAliveCount
                });
            });
        }

        /// <summary>
        /// Enables or disables the publishing of subscriptions.
        /// </summary>
        public virtual ValueTask<SetPublishingModeResponse> SetPublishingModeAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            bool publishingEnabled,
            ArrayOf<uint> subscriptionIds,
            RequestLifetime? requestLifetime = null)
        {
            return ServeAsync(secureChannelContext, requestHeader, RequestType.SetPublishingMode, requestLifetime, (context, subscriptions, _) =>
            {
                // A null limit leaves only the empty check: zero ids give BadNothingToDo and any
                // other count passes. Because the check runs inside the lambda, the context is
                // still disposed when it throws.
                ValidateOperationLimits(subscriptionIds.Count, null);
                return new ValueTask<SetPublishingModeResponse>(new SetPublishingModeResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = subscriptions.SetPublishingMode(context, publishingEnabled, subscriptionIds)
                });
            });
        }

        /// <summary>
        /// Returns a notification message that was not acknowledged yet.
        /// </summary>
        public virtual ValueTask<RepublishResponse> RepublishAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            uint subscriptionId,
            uint retransmitSequenceNumber,
            RequestLifetime? requestLifetime = null)
        {
            // The response carries only the notification message the subscription manager found
            // for that sequence number.
            return ServeAsync(secureChannelContext, requestHeader, RequestType.Republish, requestLifetime, (context, subscriptions, _) =>
                new ValueTask<RepublishResponse>(new RepublishResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    NotificationMessage = subscriptions.Republish(context, subscriptionId, retransmitSequenceNumber)
                }));
        }

        /// <summary>
        /// Moves subscriptions to the session of the request.
        /// </summary>
        public virtual ValueTask<TransferSubscriptionsResponse> TransferSubscriptionsAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<uint> subscriptionIds,
            bool sendInitialValues,
            RequestLifetime? requestLifetime = null)
        {
            return ServeAsync(secureChannelContext, requestHeader, RequestType.TransferSubscriptions, requestLifetime, async (context, subscriptions, cancellationToken) =>
            {
                // Only an empty id list is rejected; the token passed in is the lifetime's, or a
                // default one without a lifetime.
                ValidateOperationLimits(subscriptionIds.Count, null);
                return new TransferSubscriptionsResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = await subscriptions.TransferSubscriptionsAsync(context, subscriptionIds, sendInitialValues, cancellationToken).ConfigureAwait(false)
                };
            });
        }

        /// <summary>
        /// Applies new parameters to monitored items of a subscription.
        /// </summary>
        public virtual ValueTask<ModifyMonitoredItemsResponse> ModifyMonitoredItemsAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            uint subscriptionId,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            RequestLifetime? requestLifetime = null)
        {
            return ServeAsync(secureChannelContext, requestHeader, RequestType.ModifyMonitoredItems, requestLifetime, async (context, subscriptions, cancellationToken) =>
            {
                // Each item counts as one operation against MaxMonitoredItemsPerCall, as in
                // CreateMonitoredItems.
                ValidateOperationLimits(itemsToModify.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxMonitoredItemsPerCall);
                return new ModifyMonitoredItemsResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = await subscriptions.ModifyMonitoredItemsAsync(context, subscriptionId, timestampsToReturn, itemsToModify, cancellationToken).ConfigureAwait(false)
                };
            });
        }

        /// <summary>
        /// Changes the monitoring mode of monitored items of a subscription.
        /// </summary>
        public virtual ValueTask<SetMonitoringModeResponse> SetMonitoringModeAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            uint subscriptionId,
            MonitoringMode monitoringMode,
            ArrayOf<uint> monitoredItemIds,
            RequestLifetime? requestLifetime = null)
        {
            return ServeAsync(secureChannelContext, requestHeader, RequestType.SetMonitoringMode, requestLifetime, async (context, subscriptions, cancellationToken) =>
            {
                // Each item id counts as one operation against MaxMonitoredItemsPerCall.
                ValidateOperationLimits(monitoredItemIds.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxMonitoredItemsPerCall);
                return new SetMonitoringModeResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = await subscriptions.SetMonitoringModeAsync(context, subscriptionId, monitoringMode, monitoredItemIds, cancellationToken).ConfigureAwait(false)
                };
            });
        }

        /// <summary>
        /// Reads the history of nodes through the node managers that keep it.
        /// </summary>
        public virtual ValueTask<HistoryReadResponse> HistoryReadAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ExtensionObject historyReadDetails,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            ArrayOf<HistoryReadValueId> nodesToRead,
            RequestLifetime? requestLifetime = null)
        {
            return ServeAsync(secureChannelContext, requestHeader, RequestType.HistoryRead, requestLifetime, async (context, _, cancellationToken) =>
            {
                // The subscription manager is not needed and is discarded. Only non-empty
                // continuation points go to the dispatcher: points A, empty, B give A and B.
                // Afterwards saved history points are released only when the session's
                // continuation points are a SessionContinuationPoints; without a session that call
                // is skipped.
                ValidateOperationLimits(nodesToRead.Count, null);
                // The context stands for the request: the continuation points it saved and did
                // not hand out are released when it ends.
                (ArrayOf<HistoryReadResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager).Dispatcher
                    .HistoryReadAsync(
                        context,
                        historyReadDetails,
                        timestampsToReturn,
                        releaseContinuationPoints,
                        nodesToRead,
                        [],
                        [.. nodesToRead.Select(node => node.ContinuationPoint).Where(point => !point.IsEmpty)],
                        context,
                        cancellationToken)
                    .ConfigureAwait(false);
                (context.Session?.ContinuationPoints as SessionContinuationPoints)?.ReleaseSavedHistory(context);
                return new HistoryReadResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            });
        }

        /// <summary>
        /// Updates the history of nodes through the node managers that keep it.
        /// </summary>
        public virtual ValueTask<HistoryUpdateResponse> HistoryUpdateAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<ExtensionObject> historyUpdateDetails,
            RequestLifetime? requestLifetime = null)
        {
            // Only an empty list is rejected; the details go to the master's dispatcher as given.
            return ServeAsync(secureChannelContext, requestHeader, RequestType.HistoryUpdate, requestLifetime, async (context, _, cancellationToken) =>
            {
                ValidateOperationLimits(historyUpdateDetails.Count, null);
                (ArrayOf<HistoryUpdateResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos) = await ((MasterNodeManager)CurrentInstance.NodeManager).Dispatcher
                    .HistoryUpdateAsync(context, historyUpdateDetails, cancellationToken)
                    .ConfigureAwait(false);
                return new HistoryUpdateResponse
                {
                    ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                    Results = results,
                    DiagnosticInfos = diagnosticInfos
                };
            });
        }

        /// <summary>
        /// Adds nodes through the node managers of their parents.
        /// </summary>
        public virtual ValueTask<AddNodesResponse> AddNodesAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<AddNodesItem> nodesToAdd,
            RequestLifetime? requestLifetime = null)
        {
            // Items are routed by their parent, whose ExpandedNodeId is turned into a NodeId with
            // the server's namespace table; a parent no node manager holds gives
            // BadParentNodeIdInvalid.
            return ServeAsync(secureChannelContext, requestHeader, RequestType.AddNodes, requestLifetime, async (context, _, cancellationToken) => new AddNodesResponse
            {
                ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                Results = await ManageNodesAsync(
                    context,
                    nodesToAdd,
                    item => ExpandedNodeId.ToNodeId(item.ParentNodeId, CurrentInstance.NamespaceUris),
                    async (nodeManager, item) =>
                    {
                        (ServiceResult result, NodeId addedNodeId) = await nodeManager.AddNodeAsync(context, item, cancellationToken).ConfigureAwait(false);
                        // Only the status code of the node manager's ServiceResult is kept,
                        // together with the id of the added node.
                        return new AddNodesResult { StatusCode = result.StatusCode, AddedNodeId = addedNodeId };
                    },
                    statusCode => new AddNodesResult { StatusCode = statusCode },
                    StatusCodes.BadParentNodeIdInvalid,
                    cancellationToken).ConfigureAwait(false)
            });
        }

        /// <summary>
        /// Deletes nodes through the node managers that own them.
        /// </summary>
        public virtual ValueTask<DeleteNodesResponse> DeleteNodesAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<DeleteNodesItem> nodesToDelete,
            RequestLifetime? requestLifetime = null)
        {
            // Items are routed by the node they delete; a node no node manager holds gives
            // BadNodeIdUnknown.
            return ServeAsync(secureChannelContext, requestHeader, RequestType.DeleteNodes, requestLifetime, async (context, _, cancellationToken) => new DeleteNodesResponse
            {
                ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                Results = await ManageNodesAsync(
                    context,
                    nodesToDelete,
                    item => item.NodeId,
                    async (nodeManager, item) => (await nodeManager.DeleteNodeAsync(context, item, cancellationToken).ConfigureAwait(false)).StatusCode,
                    statusCode => statusCode,
                    StatusCodes.BadNodeIdUnknown,
                    cancellationToken).ConfigureAwait(false)
            });
        }

        /// <summary>
        /// Adds references through the node managers of their source nodes.
        /// </summary>
        public virtual ValueTask<AddReferencesResponse> AddReferencesAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<AddReferencesItem> referencesToAdd,
            RequestLifetime? requestLifetime = null)
        {
            // Items are routed by their source node; an unheld source gives
            // BadSourceNodeIdInvalid.
            return ServeAsync(secureChannelContext, requestHeader, RequestType.AddReferences, requestLifetime, async (context, _, cancellationToken) => new AddReferencesResponse
            {
                ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                Results = await ManageNodesAsync(
                    context,
                    referencesToAdd,
                    item => item.SourceNodeId,
                    async (nodeManager, item) => (await nodeManager.AddReferenceAsync(context, item, cancellationToken).ConfigureAwait(false)).StatusCode,
                    statusCode => statusCode,
                    StatusCodes.BadSourceNodeIdInvalid,
                    cancellationToken).ConfigureAwait(false)
            });
        }

        /// <summary>
        /// Deletes references through the node managers of their source nodes.
        /// </summary>
        public virtual ValueTask<DeleteReferencesResponse> DeleteReferencesAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            ArrayOf<DeleteReferencesItem> referencesToDelete,
            RequestLifetime? requestLifetime = null)
        {
            // Routed by source node like AddReferences, with the same code for an unheld source.
            return ServeAsync(secureChannelContext, requestHeader, RequestType.DeleteReferences, requestLifetime, async (context, _, cancellationToken) => new DeleteReferencesResponse
            {
                ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                Results = await ManageNodesAsync(
                    context,
                    referencesToDelete,
                    item => item.SourceNodeId,
                    async (nodeManager, item) => (await nodeManager.DeleteReferenceAsync(context, item, cancellationToken).ConfigureAwait(false)).StatusCode,
                    statusCode => statusCode,
                    StatusCodes.BadSourceNodeIdInvalid,
                    cancellationToken).ConfigureAwait(false)
            });
        }

        /// <summary>
        /// Hands each item of a node management request to the node manager that owns the node
        /// it names, when that node manager allows node management; an item whose node no node
        /// manager holds gets the given unknown code.
        /// </summary>
        private async ValueTask<ArrayOf<TResult>> ManageNodesAsync<TItem, TResult>(
            OperationContext context,
            ArrayOf<TItem> items,
            Func<TItem, NodeId> nodeOf,
            Func<AsyncCustomNodeManager, TItem, ValueTask<TResult>> manage,
            Func<StatusCode, TResult> fail,
            StatusCode unknown,
            CancellationToken cancellationToken)
        {
            // One MaxNodesPerNodeManagement limit applies to all four node management services.
            ValidateOperationLimits(items.Count, m_configuration?.ServerConfiguration?.OperationLimits?.MaxNodesPerNodeManagement);
            var routing = (IRequestRouting)CurrentInstance.NodeManager;
            var results = new TResult[items.Count];
            // Items are routed and handled one after another in request order, so result ii
            // answers item ii and each change is finished before the next item is routed.
            for (int ii = 0; ii < results.Length; ii++)
            {
                (object handle, IAsyncNodeManager manager) = await routing.GetManagerHandleAsync(context, nodeOf(items[ii]), cancellationToken).ConfigureAwait(false);
                // A manager that is not an AsyncCustomNodeManager, or has AllowNodeManagement
                // false, refuses the item: with no handle the node is unknown and the caller's
                // code is used, otherwise BadUserAccessDenied. Example: DeleteNodes on an unheld
                // node gives BadNodeIdUnknown; on a node of a manager that forbids management,
                // BadUserAccessDenied.
                results[ii] = manager is AsyncCustomNodeManager { AllowNodeManagement: true } nodeManager
                    ? await manage(nodeManager, items[ii]).ConfigureAwait(false)
                    : fail(handle == null ? unknown : StatusCodes.BadUserAccessDenied);
            }

            return results;
        }

        /// <summary>
        /// Serves a request on its validated context with the server's subscription manager.
        /// </summary>
        private async ValueTask<TResponse> ServeAsync<TResponse>(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            RequestType requestType,
            RequestLifetime? requestLifetime,
            Func<OperationContext, SubscriptionManager, CancellationToken, ValueTask<TResponse>> serve)
        {
            OperationContext context = await ValidateRequestAsync(secureChannelContext, requestHeader, requestType, requestLifetime).ConfigureAwait(false);
            try
            {
                // The lambda gets the context, the subscription manager and the lifetime's token,
                // or a default token without a lifetime; an exception from the lambda still passes
                // through the finally.
                return await serve(context, ((ServerInternalData)CurrentInstance).BoundSubscriptionManager, requestLifetime?.CancellationToken ?? default).ConfigureAwait(false);
            }
            finally
            {
                OnRequestComplete(context);
            }
        }

        /// <summary>
        /// Returns the endpoints of the server.
        /// </summary>
        public virtual ValueTask<GetEndpointsResponse> GetEndpointsAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            string endpointUrl,
            ArrayOf<string> localeIds,
            ArrayOf<string> profileUris,
            RequestLifetime? requestLifetime = null)
        {
            // Needs a running server but no session; it answers with the endpoints set at start or
            // by the last certificate change.
            ServerInternalData server = RequireRunning();
            return new ValueTask<GetEndpointsResponse>(new GetEndpointsResponse
            {
                ResponseHeader = CreateResponse(requestHeader, StatusCodes.Good),
                Endpoints = server.ServerEndpoints
            });
        }

        /// <summary>
        /// Checks the request header and the session of a request and returns its context.
        /// </summary>
        public virtual ValueTask<OperationContext> ValidateRequestAsync(
            SecureChannelContext? secureChannelContext,
            RequestHeader requestHeader,
            RequestType requestType,
            RequestLifetime? requestLifetime)
        {
            // A stopped server fails with BadServerHalted before the header is checked, and the
            // header is checked before the session.
            ServerInternalData server = RequireRunning();
            ValidateRequest(requestHeader);
            // For ActivateSession the session is only looked up, and a missing one gives
            // BadSessionIdInvalid; every other request type goes through the session manager's
            // ValidateRequest.
            Session session = requestType == RequestType.ActivateSession
                ? (Session?)server.BoundSessionManager.GetSession(requestHeader.AuthenticationToken)
                    ?? throw new ServiceResultException(StatusCodes.BadSessionIdInvalid)
                : server.BoundSessionManager.ValidateRequest(requestHeader.AuthenticationToken);
            // The channel check is skipped for ActivateSession, for direct calls without a channel
            // context, and for sessions with no channel id. Otherwise the ids are compared
            // ordinally: a session bound to channel one and a request on channel two gives
            // BadSecureChannelIdInvalid.
            if (requestType != RequestType.ActivateSession &&
                secureChannelContext != null &&
                session.SecureChannelId != null &&
                !string.Equals(session.SecureChannelId, secureChannelContext.SecureChannelId, StringComparison.Ordinal))
            {
                throw new ServiceResultException(StatusCodes.BadSecureChannelIdInvalid);
            }

            return new ValueTask<OperationContext>(
                new OperationContext(requestHeader, secureChannelContext, requestType, session, requestLifetime));
        }

        /// <inheritdoc/>
        ValueTask<OperationContext> ISessionEstablishmentHost.ValidateRequestAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            RequestType requestType,
            RequestLifetime requestLifetime)
        {
            // Forwards to the virtual method so overrides apply to session establishment too.
            return ValidateRequestAsync(secureChannelContext, requestHeader, requestType, requestLifetime);
        }

        /// <inheritdoc/>
        ValueTask<IDisposable?> ISessionEstablishmentAdmission.BeginSessionEstablishmentOrThrowAsync(
            SecureChannelContext secureChannelContext,
            NodeId authenticationToken,
            RequestLifetime requestLifetime)
        {
            // There is no admission limit: a running server always admits and returns no scope.
            RequireRunning();
            return new ValueTask<IDisposable?>((IDisposable?)null);
        }

        /// <inheritdoc/>
        public virtual AdditionalParametersType? ActivateSessionProcessAdditionalParameters(
            ISession session,
            ExtensionObject additionalHeader)
        {
            // Starts from null parameters and lets SessionEstablishment add a pending ephemeral
            // key to them.
            return SessionEstablishment.AppendUnsentEphemeralKey(session, null);
        }

        /// <summary>
        /// Creates the header of a response.
        /// </summary>
        public virtual ResponseHeader CreateResponse(RequestHeader requestHeader, StatusCode statusCode)
        {
            // A null header gives request handle 0; the timestamp is taken when the header is
            // built.
            return new ResponseHeader
            {
                RequestHandle = requestHeader?.RequestHandle ?? 0,
                Timestamp = DateTimeUtc.Now,
                ServiceResult = statusCode
            };
        }

        /// <summary>
        /// Ends a request.
        /// </summary>
        public virtual void OnRequestComplete(OperationContext? context)
        {
            // Every service that validated through ValidateRequestAsync ends here in a finally
            // block, so an override sees each such request exactly once.
            context?.Dispose();
        }

        /// <summary>
        /// Translates the texts of a failure into the client's locales.
        /// </summary>
        public virtual ServiceResultException TranslateException(
            DiagnosticsMasks diagnosticsMasks,
            ArrayOf<string> preferredLocales,
            ServiceResultException e)
        {
            // Example: locales de and en on a running server give a new exception carrying the
            // resource manager's translation of the result; an empty list, or a stopped server,
            // returns e itself.
            ServerInternalData? server = m_serverInternal;
            if (server == null || preferredLocales.Count == 0)
            {
                return e;
            }

            return new ServiceResultException(server.ResourceManager.Translate(preferredLocales, e.Result));
        }

        /// <summary>
        /// The same check as CurrentInstance, but it returns the concrete ServerInternalData so its
        /// bound managers and endpoints can be reached.
        /// </summary>
        private ServerInternalData RequireRunning()
        {
            return m_serverInternal ?? throw new ServiceResultException(StatusCodes.BadServerHalted);
        }

        /// <summary>
        /// An empty request always fails with BadNothingToDo. A null or zero limit means no upper
        /// bound; otherwise a count above it fails with BadTooManyOperations. Example: with a limit
        /// of 1000, 1000 items pass and 1001 fail.
        /// </summary>
        private static void ValidateOperationLimits(int count, uint? limit)
        {
            if (count == 0)
            {
                throw new ServiceResultException(StatusCodes.BadNothingToDo);
            }

            if (limit is > 0 && count > limit)
            {
                throw new ServiceResultException(StatusCodes.BadTooManyOperations);
            }
        }
    }
}
