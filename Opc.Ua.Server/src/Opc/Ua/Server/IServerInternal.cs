using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Bindings;
using Opc.Ua.Server.AliasNames;
using Opc.Ua.Server.Historian;
using Opc.Ua.Server.UserManagement;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The part of a running server that startup tasks and features see.
    /// </summary>
    public interface IServerContext
    {
        /// <summary>The namespace table of the server.</summary>
        NamespaceTable NamespaceUris { get; }

        /// <summary>The server URI table of the server.</summary>
        StringTable ServerUris { get; }

        /// <summary>The type tree of the server.</summary>
        TypeTable TypeTree { get; }

        /// <summary>The encodeable factory of the server.</summary>
        IEncodeableFactory Factory { get; }

        /// <summary>The message context used for encoding.</summary>
        IServiceMessageContext MessageContext { get; }

        /// <summary>The system context used by the server's own operations.</summary>
        ServerSystemContext DefaultSystemContext { get; }

        /// <summary>The telemetry context of the server.</summary>
        ITelemetryContext Telemetry { get; }

        /// <summary>The Server object of the address space.</summary>
        ServerObjectState ServerObject { get; }
    }

    /// <summary>
    /// A server that can report audit events.
    /// </summary>
    public interface IAuditEventServer
    {
        /// <summary>Whether auditing is enabled.</summary>
        bool Auditing { get; }

        /// <summary>The context audit events are reported with.</summary>
        ISystemContext DefaultAuditContext { get; }

        /// <summary>Reports an audit event.</summary>
        void ReportAuditEvent(ISystemContext context, AuditEventState e);
    }

    /// <summary>
    /// The internal interface of a running server used by node managers and server features.
    /// </summary>
    public interface IServerInternal : IServerContext, IAuditEventServer
    {
        /// <summary>The base addresses of the server endpoints.</summary>
        IEnumerable<Uri> EndpointAddresses { get; }

        /// <summary>The factory of the main node manager.</summary>
        IMainNodeManagerFactory MainNodeManagerFactory { get; }

        /// <summary>The master node manager.</summary>
        IMasterNodeManager NodeManager { get; }

        /// <summary>The node manager of namespace 0.</summary>
        ICoreNodeManager CoreNodeManager { get; }

        /// <summary>The node manager of the diagnostics nodes.</summary>
        IDiagnosticsNodeManager DiagnosticsNodeManager { get; }

        /// <summary>The node manager of the server configuration nodes.</summary>
        IConfigurationNodeManager ConfigurationNodeManager { get; }

        /// <summary>The event manager.</summary>
        EventManager EventManager { get; }

        /// <summary>The resource manager with the translations.</summary>
        ResourceManager ResourceManager { get; }

        /// <summary>The request manager.</summary>
        RequestManager RequestManager { get; }

        /// <summary>The aggregate manager.</summary>
        AggregateManager AggregateManager { get; }

        /// <summary>The session manager.</summary>
        ISessionManager SessionManager { get; }

        /// <summary>The role manager.</summary>
        IRoleManager RoleManager { get; }

        /// <summary>The identity registry.</summary>
        Opc.Ua.Identity.IServerIdentityRegistry IdentityRegistry { get; }

        /// <summary>The user management.</summary>
        IUserManagement UserManagement { get; }

        /// <summary>The subscription manager.</summary>
        ISubscriptionManager SubscriptionManager { get; }

        /// <summary>The factory of monitored item queues.</summary>
        IMonitoredItemQueueFactory MonitoredItemQueueFactory { get; }

        /// <summary>The store of durable subscriptions.</summary>
        ISubscriptionStore SubscriptionStore { get; }

        /// <summary>Whether the server is running.</summary>
        bool IsRunning { get; }

        /// <summary>The current server state.</summary>
        ServerState CurrentState { get; }

        /// <summary>Creates a system context for the session.</summary>
        ServerSystemContext CreateSystemContext(ISession session);

        /// <summary>Finds a predefined node of the core node manager.</summary>
        T? FindPredefinedNode<T>(NodeId nodeId) where T : NodeState;

        /// <summary>Returns the node managers of the given type.</summary>
        IEnumerable<T> FindNodeManagers<T>() where T : class;

        /// <summary>Reports an event.</summary>
        void ReportEvent(IFilterTarget e);

        /// <summary>Reports an event with the given context.</summary>
        void ReportEvent(ISystemContext context, IFilterTarget e);

        /// <summary>Reports an event.</summary>
        ValueTask ReportEventAsync(IFilterTarget e, CancellationToken cancellationToken = default);

        /// <summary>Reports an event with the given context.</summary>
        ValueTask ReportEventAsync(
            ISystemContext context,
            IFilterTarget e,
            CancellationToken cancellationToken = default);

        /// <summary>Refreshes the conditions of a subscription.</summary>
        void ConditionRefresh(OperationContext context, uint subscriptionId);

        /// <summary>Refreshes the conditions of one monitored item.</summary>
        void ConditionRefresh2(OperationContext context, uint subscriptionId, uint monitoredItemId);

        /// <summary>Updates the server status.</summary>
        void UpdateServerStatus(Action<ServerStatusValue> action);

        /// <summary>Updates the server diagnostics summary.</summary>
        void UpdateServerDiagnostics(Action<ServerDiagnosticsSummaryDataType> update);

        /// <summary>Closes a session.</summary>
        ValueTask CloseSessionAsync(
            OperationContext context,
            NodeId sessionId,
            bool deleteSubscriptions,
            CancellationToken cancellationToken = default);

        /// <summary>Deletes a subscription.</summary>
        ValueTask DeleteSubscriptionAsync(uint subscriptionId, CancellationToken cancellationToken = default);
    }

    /// <summary>A server that provides a time provider.</summary>
    public interface ITimeProviderProvider
    {
        /// <summary>The time provider.</summary>
        TimeProvider TimeProvider { get; }
    }

    /// <summary>A server that provides a node id factory.</summary>
    public interface INodeIdFactoryProvider
    {
        /// <summary>The node id factory, or null.</summary>
        IRebasableNodeIdFactory? NodeIdFactory { get; }

        /// <summary>Whether node id collisions are detected, or null for the default.</summary>
        bool? DetectNodeIdCollisions { get; }
    }

    /// <summary>A server that publishes its endpoint descriptions.</summary>
    public interface IServerEndpointRegistryProvider
    {
        /// <summary>The endpoints of the server.</summary>
        ArrayOf<EndpointDescription> ServerEndpoints { get; }
    }

    /// <summary>A server that publishes its transport listeners.</summary>
    public interface ITransportListenerRegistryProvider
    {
        /// <summary>The transport listeners of the server.</summary>
        IReadOnlyList<ITransportListener> TransportListeners { get; }
    }

    /// <summary>A server with default role permissions for namespaces.</summary>
    public interface IServerNamespaceDefaultPermissionsProvider
    {
        /// <summary>The default role permissions.</summary>
        ArrayOf<RolePermissionType> NamespaceDefaultRolePermissions { get; }
    }

    /// <summary>A server with a security policy registry.</summary>
    public interface ISecurityPolicyRegistryProvider
    {
        /// <summary>The security policies of the server.</summary>
        ISecurityPolicyRegistry SecurityPolicyRegistry { get; }
    }

    /// <summary>A server with a certificate validator.</summary>
    public interface ICertificateValidatorProvider
    {
        /// <summary>The certificate validator, or null.</summary>
        ICertificateValidatorEx? CertificateValidator { get; }
    }

    /// <summary>A server with a store of history continuation points.</summary>
    public interface IHistoryContinuationPointStoreProvider
    {
        /// <summary>The store, or null.</summary>
        IHistoryContinuationPointStore? HistoryContinuationPointStore { get; }
    }

    /// <summary>A server with a conformance units manager.</summary>
    public interface IConformanceUnitsManagerProvider
    {
        /// <summary>The conformance units manager, or null.</summary>
        ConformanceUnitsManager? ConformanceUnitsManager { get; }
    }

    /// <summary>A server with an authorization policy.</summary>
    public interface IServerAuthorizationPolicyProvider
    {
        /// <summary>The authorization policy.</summary>
        IServerAuthorizationPolicy AuthorizationPolicy { get; }
    }

    /// <summary>A server whose service level one owner at a time may publish.</summary>
    public interface IServerServiceLevelControl
    {
        /// <summary>Claims the service-level writer.</summary>
        Action<byte> ClaimServiceLevelControl();
    }

    /// <summary>A server that takes back a claimed service-level writer.</summary>
    internal interface IServerServiceLevelControlRevocation
    {
        /// <summary>Releases the claimed writer.</summary>
        void ReleaseServiceLevelControl(Action<byte> writer);
    }

    /// <summary>A server with a historian registry.</summary>
    public interface IHistorianRegistryProvider
    {
        /// <summary>The historian registry.</summary>
        IHistorianProviderRegistry HistorianRegistry { get; }
    }
}
