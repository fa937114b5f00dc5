/*
 * Holds the shared state of a running server: the namespace, server-URI and type tables, the
 * default system context, the event and resource managers, and the current status. The constructor
 * builds the tables and the objects that depend on them. The other managers and node managers are
 * exposed through public properties that read internal Bound* setters; until those are assigned,
 * the properties return null. Status, diagnostics, state and service-level changes all take one
 * lock. Events go straight to the event manager. Closing a session informs the node managers
 * first, then the subscriptions, then the session manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.UserManagement;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The internal state of a running <see cref="StandardServer"/>: its tables, managers and
    /// node managers as node managers and server features see them.
    /// </summary>
    public class ServerInternalData :
        IServerInternal,
        ITimeProviderProvider,
        IServerEndpointRegistryProvider,
        IServerServiceLevelControl,
        IServerServiceLevelControlRevocation,
        AliasNames.IAliasNameStoreRegistryProvider
    {
        /// <summary>
        /// Serializes every change to m_status, and the claim and release of m_serviceLevelWriter.
        /// </summary>
        private readonly Lock m_lock = new();
        /// <summary>
        /// The one service-level writer handed out. Non-null means claimed, so a second
        /// ClaimServiceLevelControl throws until this writer is released.
        /// </summary>
        private Action<byte>? m_serviceLevelWriter;
        /// <summary>
        /// One instance, changed in place and never replaced. Status returns this same object, so
        /// its readers see the updates without taking the lock.
        /// </summary>
        private ServerStatusValue m_status;

        /// <summary>
        /// Creates the internal data of a server with its configuration.
        /// </summary>
        public ServerInternalData(
            ApplicationConfiguration configuration,
            IServiceMessageContext messageContext,
            ITelemetryContext telemetry)
        {
            // A null telemetry falls back to TelemetryContext.Null, but a null configuration or
            // message context throws.
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            Telemetry = telemetry ?? TelemetryContext.Null;
            MessageContext = messageContext ?? throw new ArgumentNullException(nameof(messageContext));
            // The namespace, server-URI and factory tables are taken from the message context
            // rather than created here.
            NamespaceUris = messageContext.NamespaceUris;
            ServerUris = messageContext.ServerUris;
            Factory = messageContext.Factory;
            // Gives the server's own application URI an index in ServerUris. An empty URI is
            // skipped, and the GetIndex check keeps a repeat construction from adding a duplicate.
            if (!string.IsNullOrEmpty(configuration.ApplicationUri) &&
                ServerUris.GetIndex(configuration.ApplicationUri) < 0)
            {
                ServerUris.Append(configuration.ApplicationUri);
            }

            // The order matters. ServerSystemContext reads NamespaceUris, ServerUris, TypeTree and
            // Factory from this object, so all four must be set before the next line.
            TypeTree = new TypeTable(NamespaceUris);
            DefaultSystemContext = new ServerSystemContext(this);
            ResourceManager = new ResourceManager();
            // The event manager gets this object while it is still being constructed.
            EventManager = new EventManager(this);
            // The server starts in the Shutdown state, with the start time set to now and a
            // ServiceLevel of 255.
            m_status = new ServerStatusValue(ServerState.Shutdown, DateTimeUtc.Now);
        }

        /// <summary>The application configuration of the server.</summary>
        public ApplicationConfiguration Configuration { get; }

        /// <inheritdoc/>
        public NamespaceTable NamespaceUris { get; }

        /// <inheritdoc/>
        public StringTable ServerUris { get; }

        /// <inheritdoc/>
        public TypeTable TypeTree { get; }

        /// <inheritdoc/>
        public IEncodeableFactory Factory { get; }

        /// <inheritdoc/>
        public IServiceMessageContext MessageContext { get; }

        /// <inheritdoc/>
        public ServerSystemContext DefaultSystemContext { get; }

        /// <inheritdoc/>
        public ITelemetryContext Telemetry { get; }

        /// <inheritdoc/>
        public TimeProvider TimeProvider { get; } = TimeProvider.System;

        /// <inheritdoc/>
        public AliasNames.IAliasNameStoreRegistry AliasNameStoreRegistry { get; } = new AliasNames.AliasNameStoreRegistry();

        /// <inheritdoc/>
        public ArrayOf<EndpointDescription> ServerEndpoints { get; internal set; }

        /// <inheritdoc/>
        public IEnumerable<Uri> EndpointAddresses =>
            ServerEndpoints.Select(endpoint => Uri.TryCreate(endpoint.EndpointUrl, UriKind.Absolute, out Uri? uri) ? uri : null)
                .OfType<Uri>()
                .ToList();

        /// <inheritdoc/>
        public IMainNodeManagerFactory MainNodeManagerFactory => BoundMainNodeManagerFactory;

        /// <inheritdoc/>
        public IMasterNodeManager NodeManager => BoundNodeManager;

        /// <inheritdoc/>
        public ICoreNodeManager CoreNodeManager => BoundCoreNodeManager;

        /// <inheritdoc/>
        public IDiagnosticsNodeManager DiagnosticsNodeManager => BoundDiagnosticsNodeManager;

        /// <inheritdoc/>
        public IConfigurationNodeManager ConfigurationNodeManager => BoundConfigurationNodeManager;

        /// <inheritdoc/>
        public EventManager EventManager { get; }

        /// <inheritdoc/>
        public ResourceManager ResourceManager { get; }

        /// <inheritdoc/>
        public RequestManager RequestManager => BoundRequestManager;

        /// <inheritdoc/>
        public AggregateManager AggregateManager => BoundAggregateManager;

        /// <inheritdoc/>
        public ISessionManager SessionManager => BoundSessionManager;

        /// <inheritdoc/>
        public IRoleManager RoleManager => BoundRoleManager;

        /// <inheritdoc/>
        public Opc.Ua.Identity.IServerIdentityRegistry IdentityRegistry => BoundIdentityRegistry;

        /// <inheritdoc/>
        public IUserManagement UserManagement => BoundUserManagement;

        /// <inheritdoc/>
        public ISubscriptionManager SubscriptionManager => BoundSubscriptionManager;

        /// <inheritdoc/>
        public IMonitoredItemQueueFactory MonitoredItemQueueFactory => BoundMonitoredItemQueueFactory;

        /// <inheritdoc/>
        public ISubscriptionStore SubscriptionStore => BoundSubscriptionStore;

        /// <inheritdoc/>
        public ServerObjectState ServerObject => BoundServerObject;

        /// <inheritdoc/>
        public bool IsRunning { get; internal set; }

        /// <inheritdoc/>
        public ServerState CurrentState => m_status.State;

        /// <inheritdoc/>
        public bool Auditing => Configuration.ServerConfiguration?.AuditingEnabled ?? false;

        /// <inheritdoc/>
        public ISystemContext DefaultAuditContext => DefaultSystemContext;

        /// <summary>
        /// Null until assigned. FindNodeManagers tolerates that, but CloseSessionAsync calls it
        /// unguarded, so it must be set before sessions close.
        /// </summary>
        internal MasterNodeManager BoundNodeManager { get; set; }

        internal IMainNodeManagerFactory BoundMainNodeManagerFactory { get; set; }

        internal ICoreNodeManager BoundCoreNodeManager { get; set; }

        internal IDiagnosticsNodeManager BoundDiagnosticsNodeManager { get; set; }

        internal IConfigurationNodeManager BoundConfigurationNodeManager { get; set; }

        /// <summary>
        /// CloseSessionAsync also calls this unguarded as its last step.
        /// </summary>
        internal SessionManager BoundSessionManager { get; set; }

        /// <summary>
        /// Callers in this class check it for null, except DeleteSubscriptionAsync.
        /// </summary>
        internal SubscriptionManager BoundSubscriptionManager { get; set; }

        /// <summary>
        /// These two only alias the managers the constructor made, so unlike the other Bound*
        /// members they cannot be replaced.
        /// </summary>
        internal ResourceManager BoundResourceManager => ResourceManager;

        internal EventManager BoundEventManager => EventManager;

        internal RequestManager BoundRequestManager { get; set; }

        internal AggregateManager BoundAggregateManager { get; set; }

        internal IRoleManager BoundRoleManager { get; set; }

        internal Opc.Ua.Identity.IServerIdentityRegistry BoundIdentityRegistry { get; set; }

        internal IUserManagement BoundUserManagement { get; set; }

        internal IMonitoredItemQueueFactory BoundMonitoredItemQueueFactory { get; set; }

        internal ISubscriptionStore BoundSubscriptionStore { get; set; }

        internal ServerObjectState BoundServerObject { get; set; }

        /// <summary>The status of the server.</summary>
        public ServerStatusValue Status => m_status;

        /// <inheritdoc/>
        public ServerSystemContext CreateSystemContext(ISession session)
        {
            // Copies the default context and adds an operation context for the session. A null
            // session gives a copy with no operation context.
            return DefaultSystemContext.Copy(session);
        }

        /// <inheritdoc/>
        public T? FindPredefinedNode<T>(NodeId nodeId) where T : NodeState
        {
            // Yields a node only when the core node manager is an AsyncCustomNodeManager.
            // Otherwise, or when it is unassigned, the result is null.
            return (BoundCoreNodeManager as AsyncCustomNodeManager)?.FindPredefinedNode<T>(nodeId);
        }

        /// <inheritdoc/>
        public IEnumerable<T> FindNodeManagers<T>() where T : class
        {
            // Returns an empty sequence before the master node manager is assigned.
            return BoundNodeManager?.AsyncNodeManagers.OfType<T>() ?? [];
        }

        /// <inheritdoc/>
        public void ReportEvent(IFilterTarget e)
        {
            EventManager.ReportEvent(e);
        }

        /// <inheritdoc/>
        public void ReportEvent(ISystemContext context, IFilterTarget e)
        {
            // The system context is ignored, so this overload behaves the same as the one without
            // it.
            EventManager.ReportEvent(e);
        }

        /// <inheritdoc/>
        public ValueTask ReportEventAsync(IFilterTarget e, CancellationToken cancellationToken = default)
        {
            // The event is reported synchronously. The returned default ValueTask is already
            // complete, and the token is not checked.
            EventManager.ReportEvent(e);
            return default;
        }

        /// <inheritdoc/>
        public ValueTask ReportEventAsync(ISystemContext context, IFilterTarget e, CancellationToken cancellationToken = default)
        {
            EventManager.ReportEvent(e);
            return default;
        }

        /// <inheritdoc/>
        public void ReportAuditEvent(ISystemContext context, AuditEventState e)
        {
            // Audit events are dropped unless ServerConfiguration.AuditingEnabled is true. A
            // missing ServerConfiguration counts as disabled.
            if (Auditing)
            {
                EventManager.ReportEvent(e);
            }
        }

        /// <inheritdoc/>
        public void ConditionRefresh(OperationContext context, uint subscriptionId)
        {
            // A monitored item id of 0 refreshes the whole subscription. The call does nothing
            // when no subscription manager is assigned.
            BoundSubscriptionManager?.ConditionRefresh(context, subscriptionId, 0);
        }

        /// <inheritdoc/>
        public void ConditionRefresh2(OperationContext context, uint subscriptionId, uint monitoredItemId)
        {
            // Same call with a specific monitored item, for example subscription 5 and item 12.
            BoundSubscriptionManager?.ConditionRefresh(context, subscriptionId, monitoredItemId);
        }

        /// <inheritdoc/>
        public void UpdateServerStatus(Action<ServerStatusValue> action)
        {
            // The action runs under the lock, so it is serialized with SetState and service-level
            // writes. It should stay short. A null action is ignored.
            using (m_lock.EnterScope())
            {
                action?.Invoke(m_status);
            }
        }

        /// <inheritdoc/>
        public void UpdateServerDiagnostics(Action<ServerDiagnosticsSummaryDataType> update)
        {
            using (m_lock.EnterScope())
            {
                // Hands over the Diagnostics object that lives inside m_status, so the update
                // changes it in place.
                update?.Invoke(m_status.Diagnostics);
            }
        }

        /// <summary>Sets the state of the server.</summary>
        internal void SetState(ServerState state)
        {
            using (m_lock.EnterScope())
            {
                m_status.State = state;
            }
        }

        /// <inheritdoc/>
        public async ValueTask CloseSessionAsync(
            OperationContext context,
            NodeId sessionId,
            bool deleteSubscriptions,
            CancellationToken cancellationToken = default)
        {
            // Node managers release the session's state first. The subscriptions go next, and only
            // when requested. The session manager closes the session last.
            await BoundNodeManager.SessionClosingAsync(context, sessionId, deleteSubscriptions, cancellationToken)
                .ConfigureAwait(false);
            if (deleteSubscriptions && BoundSubscriptionManager != null)
            {
                await BoundSubscriptionManager.SessionClosingAsync(context, sessionId, cancellationToken).ConfigureAwait(false);
            }

            await BoundSessionManager.CloseSessionAsync(sessionId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async ValueTask DeleteSubscriptionAsync(uint subscriptionId, CancellationToken cancellationToken = default)
        {
            // Passes no operation context, so the delete is not tied to any session's request.
            await BoundSubscriptionManager.DeleteSubscriptionAsync(null, subscriptionId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public Action<byte> ClaimServiceLevelControl()
        {
            using (m_lock.EnterScope())
            {
                // Only one claim can be active. A second claim fails instead of replacing the
                // first.
                if (m_serviceLevelWriter != null)
                {
                    throw new InvalidOperationException("The service level is already claimed.");
                }

                // The writer goes through UpdateServerStatus, so it takes the same lock as every
                // other status change. For example, writer(200) changes ServiceLevel from 255 to
                // 200.
                Action<byte> writer = level => UpdateServerStatus(status => status.ServiceLevel = level);
                m_serviceLevelWriter = writer;
                return writer;
            }
        }

        /// <inheritdoc/>
        void IServerServiceLevelControlRevocation.ReleaseServiceLevelControl(Action<byte> writer)
        {
            using (m_lock.EnterScope())
            {
                // Only the claimed delegate frees the claim; any other delegate is ignored.
                // Releasing does not stop the delegate from working, it only lets a new claim
                // succeed.
                if (ReferenceEquals(m_serviceLevelWriter, writer))
                {
                    m_serviceLevelWriter = null;
                }
            }
        }
    }

    /// <summary>
    /// The status values of a server.
    /// </summary>
    public sealed class ServerStatusValue
    {
        /// <summary>Creates the status.</summary>
        public ServerStatusValue(ServerState state, DateTimeUtc startTime)
        {
            // ServiceLevel starts at 255 and Diagnostics is created once, and neither is a
            // constructor parameter.
            State = state;
            StartTime = startTime;
        }

        /// <summary>The state of the server.</summary>
        public ServerState State { get; set; }

        /// <summary>When the server started.</summary>
        public DateTimeUtc StartTime { get; set; }

        /// <summary>The service level of the server.</summary>
        public byte ServiceLevel { get; set; } = 255;

        /// <summary>The diagnostics summary of the server.</summary>
        public ServerDiagnosticsSummaryDataType Diagnostics { get; } = new();
    }
}
