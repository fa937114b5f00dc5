/*
 * Prepares node manager changes against copies of the server's namespace, server-URI, type and
 * encodeable-factory tables, so a candidate node manager loads its nodes and types into those
 * copies rather than into the serving tables. ChangePreparer takes the snapshots and their
 * revisions once, and each candidate node manager gets its own StagingServer whose tables are
 * bound to those copies while everything else is forwarded to the serving server. A static weak
 * table maps a node manager's generation identity to its StagingServer, and the static helpers
 * find the candidate through that map or through the manager's Server property. A candidate is
 * staging until Bind rebinds its tables to the serving ones, and Detach and DisposeAsync later
 * retire its historian registrations, service-level claim and references. While staging, external
 * references and root notifier links are only recorded, and reach a caller's map as prepared
 * references.
 */
namespace Opc.Ua.Server;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Opc.Ua.Bindings;
using Opc.Ua.Server.AliasNames;
using Opc.Ua.Server.Historian;
using Opc.Ua.Server.UserManagement;

/// <summary>
/// Accumulates prepared namespace and schema changes.
/// </summary>
internal sealed class ChangePreparer
{
    /// <summary>
    /// Every snapshot is read in the same call as its revision, so each stored revision belongs to
    /// the copy beside it. The tables are captured before the factory type is checked, so a server
    /// whose Factory is not an EncodeableFactory still throws NotSupportedException, with no
    /// preparer created.
    /// </summary>
    internal ChangePreparer(IServerInternal server)
    {
        Server = server;

        // The copied namespace table is passed on to the type snapshot, so the copied type tree
        // resolves namespace indexes against this copy and not against the serving table.
        NamespaceUris = new(server.NamespaceUris.GetSnapshot(
            out long namespaceRevision).ToArray());
        NamespaceRevision = namespaceRevision;
        ServerUris = new(server.ServerUris.GetSnapshot(
            out long serverRevision).ToArray());
        ServerRevision = serverRevision;
        // CaptureSnapshot returns the working copy and hands back, through OriginalTypes, the
        // table it was taken from; StagingServer.Bind later rebinds candidates to that original.
        TypeTree = server.TypeTree.CaptureSnapshot(
            out TypeTable originalTypes,
            out long typeRevision,
            NamespaceUris);
        OriginalTypes = originalTypes;
        TypeRevision = typeRevision;
        if (server.Factory is not EncodeableFactory encodeableFactory)
        {
            throw new NotSupportedException(
                "The server factory does not support staged registrations.");
        }

        // Same split as the type tree: Factory is the working copy that every StagingServer forks,
        // and OriginalFactory is the factory that Bind returns candidates to.
        Factory = encodeableFactory.CaptureSnapshot(
            out EncodeableFactory originalFactory,
            out long factoryRevision);
        OriginalFactory = originalFactory;
        FactoryRevision = factoryRevision;
    }

    internal IServerInternal Server { get; }

    internal NamespaceTable NamespaceUris { get; }

    internal long NamespaceRevision { get; }

    internal StringTable ServerUris { get; }

    internal long ServerRevision { get; }

    internal TypeTable TypeTree { get; }

    internal TypeTable OriginalTypes { get; }

    internal long TypeRevision { get; }

    internal EncodeableFactory Factory { get; }

    /// <summary>
    /// The builder comes from the working copy, so types registered through it land in the copy and
    /// not in OriginalFactory.
    /// </summary>
    internal IEncodeableFactoryBuilder Builder => Factory.Builder;

    internal EncodeableFactory OriginalFactory { get; }

    internal long FactoryRevision { get; }

    /// <summary>
    /// The returned server is not entered in s_candidates here; GetServer finds it only through a
    /// manager whose Server property points at it, or after StagingServer.Attach.
    /// </summary>
    internal StagingServer CreateServer()
    {
        return new(this);
    }

    /// <summary>
    /// Runs the full creation path with no handoff predecessor and keeps only the node manager,
    /// dropping the handoff candidate.
    /// </summary>
    internal async ValueTask<IAsyncNodeManager> CreateNodeManagerAsync(
        IAsyncNodeManagerFactory factory,
        ApplicationConfiguration configuration,
        bool replacement,
        Func<IAsyncNodeManager, bool> isRegistered,
        CancellationToken cancellationToken)
    {
        return (await CreateNodeManagerAsync(
            factory,
            configuration,
            replacement,
            isRegistered,
            null,
            cancellationToken).ConfigureAwait(false)).Item1;
    }

    /// <summary>
    /// Creates a candidate node manager over a fresh StagingServer, registers it under its
    /// generation identity, and loads its predefined nodes into the preparation's tables when it is
    /// a replacement or not yet registered. Three factory shapes are handled: a node-id handoff
    /// factory always receives the predecessor, even when it is null; a handoff factory with a
    /// predecessor prepares a replacement from it; any other factory creates the manager plainly
    /// and its candidate comes from NodeManagerHandoffCandidate.Reject. Any failure disposes the
    /// StagingServer and rethrows.
    /// </summary>
    internal async ValueTask<(
        IAsyncNodeManager,
        NodeManagerHandoffCandidate)>
        CreateNodeManagerAsync(
        IAsyncNodeManagerFactory factory,
        ApplicationConfiguration configuration,
        bool replacement,
        Func<IAsyncNodeManager, bool> isRegistered,
        IAsyncNodeManager? handoffPredecessor,
        CancellationToken cancellationToken)
    {
        // Created before the try, so the outer catch disposes it whatever fails, including the
        // factory call itself.
        var server = new StagingServer(this);
        try
        {
            IAsyncNodeManager manager;
            NodeManagerHandoffCandidate handoffCandidate;
            if (factory is INodeIdHandoffNodeManagerFactory handoff)
            {
                (manager, handoffCandidate) =
                    await handoff.CreateAsync(
                        server,
                        configuration,
                        handoffPredecessor,
                        cancellationToken).ConfigureAwait(false);
            }
            else if (factory is INodeManagerHandoffFactory handoffFactory && handoffPredecessor != null)
            {
                // The replacement is prepared from the live predecessor, which it pauses when the
                // batch commits.
                handoffCandidate = await handoffFactory.PrepareReplacementAsync(
                    server,
                    configuration,
                    handoffPredecessor,
                    cancellationToken).ConfigureAwait(false);
                manager = handoffCandidate.NodeManager;
            }
            else
            {
                manager = await factory.CreateAsync(server, configuration,
                    cancellationToken).ConfigureAwait(false);
                handoffCandidate = NodeManagerHandoffCandidate
                    .Reject(manager);
            }
            // A null manager from any branch throws here and reaches the outer catch, which
            // disposes the staging server.
            ArgumentNullException.ThrowIfNull(manager);

            // ConditionalWeakTable.Add throws ArgumentException when the key is already present,
            // so one generation identity maps to at most one StagingServer at a time; that
            // exception also goes to the outer catch.
            s_candidates.Add(NodeManagerGenerationRegistry
                .GetGenerationIdentity(manager), server);
            NodeManagerGenerationRegistry.RegisterFacade(
                server, manager);
            NodeManagerGenerationRegistry.BindForwardedSources(server,
                manager);
            // The candidate stays staging until its batch is published: the load below works
            // against the preparation's tables, and the commit binds it to the serving ones.
            try
            {
                // isRegistered is only evaluated when replacement is false. A non-replacement
                // manager that is already registered skips the load and the schema-committed call
                // entirely.
                if (replacement || !isRegistered(manager))
                {
                    await manager.LoadPredefinedNodesAsync(
                        server.DefaultSystemContext,
                        cancellationToken).ConfigureAwait(false);
                    NodeManagerGenerationRegistry.BindForwardedSources(
                        server,
                        manager);
                    await manager.ChangeSchemaCommittedAsync(
                        isReferences: false,
                        cancellationToken).ConfigureAwait(false);
                }
            }
            catch
            {
                // Detaching retires historian registrations, revokes any service-level claim and
                // detaches the four tables; removing the map entry lets the identity be registered
                // again. The outer catch then calls DisposeAsync a second time, and once the first
                // cleanup has completed that call only releases abandoned references.
                server.Detach();
                s_candidates.Remove(NodeManagerGenerationRegistry
                    .GetGenerationIdentity(manager));
                await server.DisposeAsync().ConfigureAwait(false);
                throw;
            }

            if (replacement)
            {
                // Replacement managers start collecting prepared references into a fresh map that
                // takes the references staged so far. TrackExternalReferences throws if a map
                // already exists.
                server.TrackExternalReferences(new());
            }
            return (manager, handoffCandidate);
        }
        catch
        {
            await server.DisposeAsync().ConfigureAwait(false);
            throw;
        }
    }

    /// <summary>
    /// Only candidates with pending historian state are checked; a manager with no StagingServer,
    /// or one whose staged registry needs no readiness, passes. Otherwise the serving registry must
    /// accept candidate-owned registrations (NotSupportedException) and the manager must take part
    /// in readiness notification (BadConfigurationError naming its type).
    /// </summary>
    internal static void ValidateHistorianReadiness(IAsyncNodeManager manager)
    {
        StagingServer? server = GetServer(manager);
        if (server is not { HasPendingHistorianState: true })
        {
            return;
        }

        if (!server.CanPublishHistorianRegistrations)
        {
            throw new NotSupportedException(
                "The serving historian registry does not support candidate-owned registrations.");
        }

        if (!NodeManagerReadiness.IsParticipant(manager))
        {
            throw ServiceResultException.Create(
                StatusCodes.BadConfigurationError,
                "Historian registration during preparation requires {0} to implement INodeManagerReadinessNotification.OnServerReadyAsync.",
                manager.GetType().FullName ?? "(unknown)");
        }
    }

    /// <summary>
    /// Looks up the candidate in three steps: the s_candidates map by generation identity, then the
    /// Server of an AsyncCustomNodeManager identity, then the Server of a CustomNodeManager2
    /// wrapped in an AsyncNodeManagerAdapter. A Server that is not a StagingServer, or any other
    /// identity type, yields null.
    /// </summary>
    internal static StagingServer? GetServer(IAsyncNodeManager manager)
    {
        IAsyncNodeManager identity =
            NodeManagerGenerationRegistry.GetGenerationIdentity(manager);
        if (s_candidates.TryGetValue(identity, out var server))
        {
            return server;
        }

        if (identity is AsyncCustomNodeManager customManager)
        {
            return customManager.Server as StagingServer;
        }

        return (identity as AsyncNodeManagerAdapter)
                ?.SyncNodeManager is CustomNodeManager2 syncManager
                ? syncManager.Server as StagingServer
                : null;
    }

    /// <summary>
    /// The static helpers below do nothing when no StagingServer is found; the Boolean ones return
    /// false and DisposeAsync returns an already completed ValueTask.
    /// </summary>
    internal static void Bind(IAsyncNodeManager manager)
    {
        GetServer(manager)?.Bind();
    }

    internal static void Detach(IAsyncNodeManager manager)
    {
        GetServer(manager)?.Detach();
    }

    /// <summary>
    /// Publishes candidate-owned historian registrations so that serving custom
    /// node manager readiness and generator callbacks can observe them.
    /// </summary>
    internal static bool PublishHistorianRegistrations(
        IAsyncNodeManager manager)
    {
        // True only when a candidate exists and its staged registry holds registrations after
        // publishing.
        return GetServer(manager)?.PublishHistorianRegistrations() == true;
    }

    /// <summary>
    /// Retires the historian registrations held by the node manager's
    /// candidate server.
    /// </summary>
    internal static bool RetireHistorianRegistrations(
        IAsyncNodeManager manager,
        List<Action>? rollbacks = null)
    {
        return GetServer(manager)?.RetireHistorianRegistrations(rollbacks)
            == true;
    }

    internal static ValueTask DisposeAsync(IAsyncNodeManager manager)
    {
        return GetServer(manager)?.DisposeAsync() ?? default;
    }

    /// <summary>
    /// Only removes the map entry; the StagingServer is neither detached nor disposed, and a
    /// manager whose Server property is a StagingServer is still found by GetServer.
    /// </summary>
    internal static void Release(IAsyncNodeManager manager)
    {
        s_candidates.Remove(
            NodeManagerGenerationRegistry.GetGenerationIdentity(manager));
    }

    internal static void RevokeServiceLevelControl(
        IAsyncNodeManager manager)
    {
        GetServer(manager)?.RevokeServiceLevelControl();
    }

    /// <summary>
    /// Stands in for the serving server while a candidate node manager is prepared. Its four tables
    /// and its system and message contexts are its own, bound first to the preparation's copies
    /// and, after Bind, to the serving tables; the other members forward to the serving server,
    /// some with fallbacks. Registry access and service-level control need a published generation,
    /// meaning Bind has run and Detach has not. Three locks guard separate state: historian
    /// builders, external references with root notifiers, and the service-level claim.
    /// </summary>
    internal sealed class StagingServer :
        IServerInternal,
        IServerContext,
        IAuditEventServer,
        IDisposable,
        INodeIdFactoryProvider,
        ITimeProviderProvider,
        IHistorianRegistryProvider,
        IHistorianBuilderRegistry,
        IAliasNameStoreRegistryProvider,
        IAliasNameStoreRegistrationValidator,
        IConformanceUnitsManagerProvider,
        IServerEndpointRegistryProvider,
        ITransportListenerRegistryProvider,
        IServerNamespaceDefaultPermissionsProvider,
        ISecurityPolicyRegistryProvider,
        ICertificateValidatorProvider,
        IHistoryContinuationPointStoreProvider,
        IAsyncDisposable,
        IServerServiceLevelControl,
        IServerAuthorizationPolicyProvider
    {
        private readonly IServerInternal m_server;
        private IAsyncNodeManager? m_registeredFacade;
        private NodeManagerGeneration? m_forwardedSource;
        /// <summary>
        /// Starts true and is cleared only by Bind; it never returns to true.
        /// </summary>
        private bool m_isStaging = true;
        private bool m_isDetached;
        private readonly NamespaceTable m_servingNamespaceUris;
        private readonly StringTable m_servingServerUris;
        private readonly TypeTable m_servingTypes;
        private readonly EncodeableFactory m_servingFactory;
        /// <summary>
        /// Ids of root notifiers that were unstaged during preparation. Bind keeps this set, and
        /// only ForgetWithdrawnRootNotifierReference or ReleaseCapturedReferences empties it.
        /// </summary>
        private readonly HashSet<NodeId> m_withdrawnRootNotifierReferences = [];
        private readonly StagedHistorianProviderRegistry? m_historianRegistry;
        private readonly Lock m_historianBuildersLock = new();
        private readonly List<HistorianBuilder> m_historianBuilders = [];
        /// <summary>
        /// Namespace URIs staged for registration; a HashSet, so staging the same URI twice keeps
        /// one entry.
        /// </summary>
        private readonly HashSet<string> m_pendingNamespaces = [];
        /// <summary>
        /// One pending notifier per NodeId; staging another notifier with the same id replaces the
        /// earlier one.
        /// </summary>
        private readonly Dictionary<NodeId, NodeState> m_pendingRootNotifierReferences = [];
        private readonly Lock m_externalReferencesLock = new();
        /// <summary>
        /// Each entry keeps the owning manager, the target node and the reference, so later steps
        /// can check whether the owner still finds that exact node instance under its NodeId.
        /// </summary>
        private readonly List<
            (AsyncCustomNodeManager Owner,
             NodeState Target,
             LocalReference Reference)>
            m_stagedNodeReferences = [];
        /// <summary>
        /// References captured per source NodeId, each mapped to the node that owns it, or null
        /// when the reference had no owner node.
        /// </summary>
        private readonly Dictionary<NodeId, ReferenceDictionary<NodeState>>
            m_externalReferences = [];
        /// <summary>
        /// Null until TrackExternalReferences stores the caller's dictionary, which is then updated
        /// in place by every staging and unstaging call until Bind or ReleaseCapturedReferences
        /// clears it.
        /// </summary>
        private Dictionary<NodeId, IList<IReference>>?
            m_preparedExternalReferences;
        private bool m_externalReferencesCaptured;
        private readonly Lock m_serviceLevelControlLock = new();
        /// <summary>
        /// The writer obtained from the serving server on a successful claim; null before a claim
        /// and after revocation.
        /// </summary>
        private Action<byte>? m_serviceLevelControlWriter;
        private bool m_serviceLevelControlRevoked;
        private bool m_historianBuildersDisposed;

        internal StagingServer(ChangePreparer preparation)
        {
            m_server = preparation.Server;
            // The serving namespace and server-URI tables are read live from the server, while
            // types and factory use the originals the preparation captured its copies from; Bind
            // rebinds to exactly these four objects.
            m_servingNamespaceUris = m_server.NamespaceUris;
            m_servingServerUris = m_server.ServerUris;
            m_servingTypes = preparation.OriginalTypes;
            m_servingFactory = preparation.OriginalFactory;
            // Each candidate gets its own table objects bound to the preparation's copies, rather
            // than using those copies directly, so Bind and Detach act on this candidate's tables
            // only.
            NamespaceUris = new();
            NamespaceUris.BindTo(preparation.NamespaceUris);
            ServerUris = new();
            ServerUris.BindTo(preparation.ServerUris);
            TypeTree = new(NamespaceUris);
            TypeTree.BindTo(preparation.TypeTree);
            TypeTree.RejectCandidateConflicts();
            // Fork gives this candidate its own factory object, which is then bound to the
            // preparation's working copy.
            Factory = preparation.Factory.Fork();
            ((EncodeableFactory)Factory).BindTo(preparation.Factory);
            // The context starts as a copy of the serving default context and then has all four
            // tables replaced, so nodes loaded through it resolve against the candidate's tables.
            DefaultSystemContext = new ServerSystemContext(this)
                .Copy(m_server.DefaultSystemContext);
            DefaultSystemContext.NamespaceUris = NamespaceUris;
            DefaultSystemContext.ServerUris = ServerUris;
            DefaultSystemContext.TypeTable = TypeTree;
            DefaultSystemContext.EncodeableFactory = Factory;
            // The message context uses the candidate's factory and tables but copies every size
            // and nesting limit from the serving message context.
            MessageContext = new ServiceMessageContext(
                m_server.Telemetry,
                Factory)
            {
                NamespaceUris = NamespaceUris,
                ServerUris = ServerUris,
                MaxStringLength = m_server.MessageContext.MaxStringLength,
                MaxByteStringLength = m_server.MessageContext.MaxByteStringLength,
                MaxArrayLength = m_server.MessageContext.MaxArrayLength,
                MaxMessageSize = m_server.MessageContext.MaxMessageSize,
                MaxEncodingNestingLevels = m_server.MessageContext.MaxEncodingNestingLevels,
                MaxDecoderRecoveries = m_server.MessageContext.MaxDecoderRecoveries
            };
            // Without a serving historian registry there is no staged registry: HistorianRegistry
            // then throws, and the readiness and publish checks read as false.
            m_historianRegistry =
                m_server is IHistorianRegistryProvider provider
                    ? new(
                        NamespaceUris,
                        provider.HistorianRegistry,
                        this)
                    : null;
        }

        internal IServerInternal ServingServer => m_server;

        public NamespaceTable NamespaceUris { get; }

        public StringTable ServerUris { get; }

        public TypeTable TypeTree { get; }

        public IEncodeableFactory Factory { get; }

        public ServerSystemContext DefaultSystemContext { get; }

        public IServiceMessageContext MessageContext { get; }

        /// <summary>
        /// Optional capabilities are looked up on the serving server at each read. When it lacks
        /// the interface, a fixed fallback is returned: the system clock, default role permissions,
        /// an empty endpoint or listener list, the default security policy registry, or null.
        /// </summary>
        public TimeProvider TimeProvider
            => (m_server as ITimeProviderProvider)?.TimeProvider
                ?? TimeProvider.System;

        public ArrayOf<RolePermissionType>
            NamespaceDefaultRolePermissions
            => (m_server as IServerNamespaceDefaultPermissionsProvider)
                ?.NamespaceDefaultRolePermissions
                ?? default;

        public IRebasableNodeIdFactory? NodeIdFactory
            => (m_server as INodeIdFactoryProvider)?.NodeIdFactory;

        public bool? DetectNodeIdCollisions
            => (m_server as INodeIdFactoryProvider)?.DetectNodeIdCollisions;

        public IServerAuthorizationPolicy AuthorizationPolicy
            => ServerAuthorizationPolicy.ResolveServer(m_server);

        public ArrayOf<EndpointDescription> ServerEndpoints
            => (m_server as IServerEndpointRegistryProvider)
                ?.ServerEndpoints
                ?? [];

        public IReadOnlyList<ITransportListener> TransportListeners
            => (m_server as ITransportListenerRegistryProvider)
                ?.TransportListeners
                ?? Array.Empty<ITransportListener>();

        public ISecurityPolicyRegistry SecurityPolicyRegistry
            => (m_server as ISecurityPolicyRegistryProvider)
                ?.SecurityPolicyRegistry
                ?? SecurityPolicies.Default;

        public ICertificateValidatorEx? CertificateValidator
            => (m_server as ICertificateValidatorProvider)?.CertificateValidator;

        public IHistoryContinuationPointStore? HistoryContinuationPointStore
            => (m_server as IHistoryContinuationPointStoreProvider)
                ?.HistoryContinuationPointStore;

        /// <summary>
        /// These members forward directly to the serving server, so the candidate sees the serving
        /// managers and state both during and after staging.
        /// </summary>
        public IEnumerable<System.Uri> EndpointAddresses
            => m_server.EndpointAddresses;

        public IMainNodeManagerFactory MainNodeManagerFactory
            => m_server.MainNodeManagerFactory;

        public IMasterNodeManager NodeManager => m_server.NodeManager;

        public ICoreNodeManager CoreNodeManager => m_server.CoreNodeManager;

        public IDiagnosticsNodeManager DiagnosticsNodeManager => m_server.DiagnosticsNodeManager;

        public IConfigurationNodeManager ConfigurationNodeManager => m_server.ConfigurationNodeManager;

        public EventManager EventManager => m_server.EventManager;

        public Opc.Ua.Server.ResourceManager ResourceManager => m_server.ResourceManager;

        public Opc.Ua.Server.RequestManager RequestManager => m_server.RequestManager;

        public AggregateManager AggregateManager => m_server.AggregateManager;

        /// <summary>
        /// Returns the serving conformance units manager once the generation
        /// is published and still attached.
        /// </summary>
        public ConformanceUnitsManager? ConformanceUnitsManager
            => IsStaging || IsDetached
                ? null
                : (m_server as IConformanceUnitsManagerProvider)
                    ?.ConformanceUnitsManager;

        public ISessionManager SessionManager => m_server.SessionManager;

        public IRoleManager RoleManager => m_server.RoleManager;

        public Opc.Ua.Identity.IServerIdentityRegistry IdentityRegistry
            => m_server.IdentityRegistry;

        public IUserManagement UserManagement => m_server.UserManagement;

        /// <summary>
        /// Throws NotSupportedException on every read when the serving server offers no historian
        /// registry.
        /// </summary>
        public IHistorianProviderRegistry HistorianRegistry
            => m_historianRegistry
                ?? throw new NotSupportedException(
                    "The server does not provide a historian registry.");

        /// <summary>
        /// Builders are only tracked here; the serving server receives them in
        /// PublishHistorianRegistrations and DisposeAsync disposes them. Registration throws
        /// ObjectDisposedException after Detach or after a completed DisposeAsync, and
        /// NotSupportedException unless both the serving server and the staged registry can own
        /// candidate builders.
        /// </summary>
        void IHistorianBuilderRegistry.RegisterHistorianBuilder(
            HistorianBuilder builder)
        {
            ArgumentNullException.ThrowIfNull(builder);
            using (m_historianBuildersLock.EnterScope())
            {
                if (IsDetached || m_historianBuildersDisposed)
                {
                    throw new ObjectDisposedException(nameof(StagingServer));
                }

                if (m_server is not IHistorianBuilderRegistry ||
                    m_historianRegistry?.SupportsOwnedRegistrations != true)
                {
                    throw new NotSupportedException(
                        "The serving server cannot manage candidate historian builder lifetimes.");
                }

                // Registering the same builder twice keeps a single entry, so it is published and
                // disposed once.
                if (!m_historianBuilders.Contains(builder))
                {
                    m_historianBuilders.Add(builder);
                }
            }
        }

        /// <summary>
        /// Has no detached or disposed check; removing a builder that is not tracked does nothing.
        /// </summary>
        void IHistorianBuilderRegistry.UnregisterHistorianBuilder(
            HistorianBuilder builder)
        {
            ArgumentNullException.ThrowIfNull(builder);
            using (m_historianBuildersLock.EnterScope())
            {
                m_historianBuilders.Remove(builder);
            }
        }

        /// <summary>
        /// Throws InvalidOperationException while staging or after Detach, before checking whether
        /// the server offers an alias-name registry.
        /// </summary>
        public IAliasNameStoreRegistry AliasNameStoreRegistry
        {
            get
            {
                EnsurePublishedRegistryAccess();
                if (m_server is not IAliasNameStoreRegistryProvider provider)
                {
                    throw new NotSupportedException(
                        "The server does not provide an alias-name registry.");
                }

                return provider.AliasNameStoreRegistry;
            }
        }

        /// <summary>
        /// Validates against the serving alias-name registry even while staging; when the server
        /// has none, any store passes.
        /// </summary>
        public void ValidateAliasNameStoreRegistration(
            IAliasNameStore store,
            bool replacesRegisteredStore)
        {
            if (m_server is IAliasNameStoreRegistryProvider provider)
            {
                AliasNameNodeManager.ValidateRegistryRegistration(
                    provider.AliasNameStoreRegistry,
                    store,
                    replacesRegisteredStore);
            }
        }

        public ISubscriptionManager SubscriptionManager => m_server.SubscriptionManager;

        public IMonitoredItemQueueFactory MonitoredItemQueueFactory => m_server.MonitoredItemQueueFactory;

        public ISubscriptionStore SubscriptionStore => m_server.SubscriptionStore;

        public ITelemetryContext Telemetry => m_server.Telemetry;

        public bool IsRunning => m_server.IsRunning;

        public ServerState CurrentState => m_server.CurrentState;

        public ServerObjectState ServerObject => m_server.ServerObject;

        public bool Auditing => m_server.Auditing;

        /// <summary>
        /// Audit events report through the candidate's context, so they carry the candidate's
        /// tables.
        /// </summary>
        public ISystemContext DefaultAuditContext => DefaultSystemContext;

        /// <summary>
        /// The flags are written under locks but read without them, so volatile access makes a
        /// write by one thread visible to readers on others.
        /// </summary>
        internal bool IsStaging => Volatile.Read(ref m_isStaging);

        internal IAsyncNodeManager? RegisteredFacade
        {
            get => Volatile.Read(ref m_registeredFacade);
            set => Volatile.Write(ref m_registeredFacade, value);
        }

        internal bool IsDetached => Volatile.Read(ref m_isDetached);

        /// <summary>
        /// Stores a forwarded-source view only when the facade's underlying identity is an
        /// AsyncCustomNodeManager served by this StagingServer and the facade does not already
        /// represent that identity. A later matching facade overwrites the stored view.
        /// </summary>
        internal void BindForwardedSource(NodeManagerGeneration facade)
        {
            if (NodeManagerGenerationRegistry.GetIdentity(facade.NodeManager)
                is AsyncCustomNodeManager identity &&
                ReferenceEquals(identity.Server, this) &&
                !facade.Represents(identity))
            {
                Volatile.Write(
                    ref m_forwardedSource,
                    facade.CreateForwardedSourceView(identity));
            }
        }

        /// <summary>
        /// Returns the stored view only to the manager it was created for, compared by reference;
        /// any other manager gets null.
        /// </summary>
        internal NodeManagerGeneration? GetForwardedSource(
            IAsyncNodeManager manager)
        {
            var source = Volatile.Read(ref m_forwardedSource);
            return ReferenceEquals(source?.NodeManager, manager)
                ? source
                : null;
        }

        /// <summary>
        /// Indicates whether candidate-owned historian configuration or state
        /// can still affect the prepared node manager.
        /// </summary>
        internal bool HasPendingHistorianState
            => m_historianRegistry?.RequiresReadiness == true;

        internal bool CanPublishHistorianRegistrations
            => m_historianRegistry?.SupportsOwnedRegistrations == true;

        /// <summary>
        /// Publishes candidate-owned historian registrations and hands the
        /// candidate's historian builders to the serving server.
        /// </summary>
        internal bool PublishHistorianRegistrations()
        {
            // Needs a published generation. The builders are copied under the lock so registration
            // runs without holding it.
            EnsurePublishedRegistryAccess();
            HistorianBuilder[] builders;
            using (m_historianBuildersLock.EnterScope())
            {
                builders = m_historianBuilders.ToArray();
            }

            // This check runs before Publish, so a server that cannot own builders gets nothing
            // published.
            if (builders.Length > 0 && m_server is not IHistorianBuilderRegistry)
            {
                throw new NotSupportedException(
                    "The server does not manage historian builder lifetimes.");
            }

            m_historianRegistry?.Publish();
            if (m_server is IHistorianBuilderRegistry ownerRegistry)
            {
                foreach (HistorianBuilder builder in builders)
                {
                    ownerRegistry.RegisterHistorianBuilder(builder);
                }
            }

            return m_historianRegistry?.HasRegistrations == true;
        }

        internal bool RetireHistorianRegistrations(
            List<Action>? rollbacks = null)
        {
            return m_historianRegistry?.Retire(rollbacks) == true;
        }

        internal IEnumerable<string> NamespaceRegistrations => m_pendingNamespaces;

        /// <summary>
        /// The synchronous Dispose does nothing; every cleanup step is in DisposeAsync.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Cleans up historian resources in order: retire registrations, dispose and unregister
        /// each builder, dispose the staged registry. Each step's exception other than
        /// OutOfMemoryException is collected so the later steps still run, and all of them are
        /// thrown together as one AggregateException at the end. The registered facade is cleared
        /// first, whatever happens afterwards.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            Volatile.Write(ref m_registeredFacade, null);
            List<Exception>? failures = null;
            HistorianBuilder[] builders;
            bool alreadyDisposed;
            using (m_historianBuildersLock.EnterScope())
            {
                alreadyDisposed = m_historianBuildersDisposed;
                builders = alreadyDisposed
                    ? []
                    : m_historianBuilders.ToArray();
            }

            // A repeated call after a completed cleanup skips the historian steps and only
            // releases references abandoned by a detached candidate that never left staging.
            if (alreadyDisposed)
            {
                ReleaseAbandonedReferences();
                return;
            }

            try
            {
                RetireHistorianRegistrations();
            }
            catch (Exception ex) when (ex is not OutOfMemoryException)
            {
                (failures ??= []).Add(ex);
            }

            // Each builder is unregistered from the serving server even when its disposal threw.
            foreach (HistorianBuilder builder in builders)
            {
                bool unregistered = true;
                try
                {
                    await builder.DisposeAsync().ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is not OutOfMemoryException)
                {
                    unregistered = false;
                    (failures ??= []).Add(ex);
                }

                if (m_server is IHistorianBuilderRegistry ownerRegistry)
                {
                    try
                    {
                        ownerRegistry.UnregisterHistorianBuilder(builder);
                    }
                    catch (Exception ex) when (
                        ex is not OutOfMemoryException)
                    {
                        unregistered = false;
                        (failures ??= []).Add(ex);
                    }
                }

                // A builder that fails disposal or ownership removal
                // remains tracked by this candidate.
                if (!unregistered)
                {
                    // A failing builder is put back if it left the list meanwhile, for example
                    // through UnregisterHistorianBuilder, so a later DisposeAsync still sees it.
                    using (m_historianBuildersLock.EnterScope())
                    {
                        if (!m_historianBuilders.Contains(builder))
                        {
                            m_historianBuilders.Add(builder);
                        }
                    }
                }
            }

            try
            {
                m_historianRegistry?.Dispose();
            }
            catch (Exception ex) when (ex is not OutOfMemoryException)
            {
                (failures ??= []).Add(ex);
            }

            // On failure the list is not cleared and the disposed flag stays false, so a later
            // call runs the whole cleanup again over every tracked builder.
            if (failures != null)
            {
                throw new AggregateException(
                    "One or more candidate historian resources failed during cleanup.",
                    failures);
            }

            using (m_historianBuildersLock.EnterScope())
            {
                m_historianBuilders.Clear();
                m_historianBuildersDisposed = true;
            }

            ReleaseAbandonedReferences();
        }

        /// <summary>
        /// Claims exclusive service-level control while this candidate remains
        /// current.
        /// </summary>
        public Action<byte> ClaimServiceLevelControl()
        {
            EnsurePublishedRegistryAccess();
            using (m_serviceLevelControlLock.EnterScope())
            {
                if (m_serviceLevelControlRevoked)
                {
                    throw new InvalidOperationException(
                        "The NodeManager generation no longer owns service-level publication.");
                }

                if (m_serviceLevelControlWriter != null)
                {
                    throw new InvalidOperationException(
                        "This NodeManager generation already claimed service-level publication.");
                }
            }

            if (m_server is not IServerServiceLevelControl owner)
            {
                throw new NotSupportedException(
                    "The server does not provide service-level control.");
            }

            Action<byte> publish = owner.ClaimServiceLevelControl();
            // Revocation may have happened while the serving claim was made; the fresh writer is
            // then handed back to the serving server, when it supports revocation, before the
            // exception.
            using (m_serviceLevelControlLock.EnterScope())
            {
                if (m_serviceLevelControlRevoked)
                {
                    (m_server as IServerServiceLevelControlRevocation)
                        ?.ReleaseServiceLevelControl(publish);
                    throw new InvalidOperationException(
                        "The NodeManager generation no longer owns service-level publication.");
                }

                m_serviceLevelControlWriter = publish;
            }

            // Every call through the returned writer rechecks that the generation is published and
            // not revoked, so after Detach or RevokeServiceLevelControl the writer throws instead
            // of publishing.
            return level =>
            {
                EnsurePublishedRegistryAccess();
                if (Volatile.Read(ref m_serviceLevelControlRevoked))
                {
                    throw new InvalidOperationException(
                        "The NodeManager generation no longer owns service-level publication.");
                }

                publish(level);
            };
        }

        /// <summary>
        /// Only the first call acts; later calls return at once. The writer is taken under the lock
        /// and given back to the serving server outside it, and only when the server supports
        /// revocation.
        /// </summary>
        internal void RevokeServiceLevelControl()
        {
            Action<byte>? writer;
            using (m_serviceLevelControlLock.EnterScope())
            {
                if (m_serviceLevelControlRevoked)
                {
                    return;
                }

                Volatile.Write(ref m_serviceLevelControlRevoked, true);
                writer = m_serviceLevelControlWriter;
                m_serviceLevelControlWriter = null;
            }

            if (writer != null &&
                m_server is IServerServiceLevelControlRevocation owner)
            {
                owner.ReleaseServiceLevelControl(writer);
            }
        }

        /// <summary>
        /// Each session context is a copy of the candidate's default context, so it also carries
        /// the candidate's tables.
        /// </summary>
        public ServerSystemContext CreateSystemContext(ISession session)
        {
            return DefaultSystemContext.Copy(session);
        }

        /// <summary>
        /// Node lookups, events, audits, condition refreshes, status updates and session or
        /// subscription removal forward unchanged to the serving server.
        /// </summary>
        public T? FindPredefinedNode<T>(NodeId nodeId)
            where T : NodeState
        {
            return m_server.FindPredefinedNode<T>(nodeId);
        }

        public IEnumerable<T> FindNodeManagers<T>()
            where T : class
        {
            return m_server.FindNodeManagers<T>();
        }

        public void ReportEvent(IFilterTarget e)
        {
            m_server.ReportEvent(e);
        }

        public void ReportEvent(
            ISystemContext context,
            IFilterTarget e)
        {
            m_server.ReportEvent(context, e);
        }

        public ValueTask ReportEventAsync(
            IFilterTarget e,
            CancellationToken cancellationToken = default)
        {
            return m_server.ReportEventAsync(e, cancellationToken);
        }

        public ValueTask ReportEventAsync(
            ISystemContext context,
            IFilterTarget e,
            CancellationToken cancellationToken = default)
        {
            return m_server.ReportEventAsync(context, e, cancellationToken);
        }

        public void ReportAuditEvent(
            ISystemContext context,
            AuditEventState e)
        {
            m_server.ReportAuditEvent(context, e);
        }

        public void ConditionRefresh(
            OperationContext context,
            uint subscriptionId)
        {
            m_server.ConditionRefresh(context, subscriptionId);
        }

        public void ConditionRefresh2(
            OperationContext context,
            uint subscriptionId,
            uint monitoredItemId)
        {
            m_server.ConditionRefresh2(
                context,
                subscriptionId,
                monitoredItemId);
        }

        public void UpdateServerStatus(
            Action<ServerStatusValue> action)
        {
            m_server.UpdateServerStatus(action);
        }

        public void UpdateServerDiagnostics(
            Action<ServerDiagnosticsSummaryDataType> update)
        {
            m_server.UpdateServerDiagnostics(update);
        }

        public ValueTask CloseSessionAsync(
            OperationContext context,
            NodeId sessionId,
            bool deleteSubscriptions,
            CancellationToken cancellationToken = default)
        {
            return m_server.CloseSessionAsync(
                context,
                sessionId,
                deleteSubscriptions,
                cancellationToken);
        }

        public ValueTask DeleteSubscriptionAsync(
            uint subscriptionId,
            CancellationToken cancellationToken = default)
        {
            return m_server.DeleteSubscriptionAsync(
                subscriptionId,
                cancellationToken);
        }

        /// <summary>
        /// Records an external reference without publishing it before commit.
        /// </summary>
        internal bool TryStageExternalReference(
            AsyncCustomNodeManager owner,
            NodeState target,
            LocalReference reference)
        {
            // Throws once detached and returns false once published, in which case nothing is
            // staged. While staging, a reference already staged for the same target instance is
            // not added again.
            using (m_externalReferencesLock.EnterScope())
            {
                if (IsDetached)
                {
                    throw new InvalidOperationException(
                        "External references cannot be added to a detached node manager.");
                }

                if (!IsStaging)
                {
                    return false;
                }

                if (!m_stagedNodeReferences.Exists(entry =>
                    ReferenceEquals(entry.Target, target) &&
                    SameReference(entry.Reference, reference)))
                {
                    m_stagedNodeReferences.Add(
                        (owner, target, reference));
                }

                // When preparation has started, the reference also goes straight into the prepared
                // map, owned by the target.
                if (m_preparedExternalReferences is { } preparedReferences)
                {
                    AddPreparedReference(preparedReferences, reference, target);
                }

                return true;
            }
        }

        /// <summary>
        /// Compares only the source NodeId, so any staged reference from that source, whatever its
        /// type or target, counts.
        /// </summary>
        internal bool RequiresExternalSource(NodeId sourceId)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                return m_stagedNodeReferences.Exists(entry =>
                    entry.Reference.SourceId == sourceId);
            }
        }

        /// <summary>
        /// Can be started only once per candidate. Staged references whose owner no longer finds
        /// the same target instance under its NodeId are left out of the map, though they stay
        /// staged.
        /// </summary>
        internal void TrackExternalReferences(
            Dictionary<NodeId, IList<IReference>> references)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                if (m_preparedExternalReferences != null)
                {
                    throw new InvalidOperationException(
                        "External reference preparation has already started.");
                }

                m_preparedExternalReferences = references;
                foreach ((AsyncCustomNodeManager owner, NodeState target,
                    LocalReference reference) in
                    m_stagedNodeReferences)
                {
                    if (ReferenceEquals(owner.Find(target.NodeId), target))
                    {
                        AddPreparedReference(references, reference, target);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the target's staged entries and, from the prepared map, each local reference
        /// pointing at the target's NodeId unless it is owned by a different node instance.
        /// Matching entries also leave the captured map. Without a prepared map only the staged
        /// list changes.
        /// </summary>
        internal void DiscardNodeReferences(NodeState target)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                m_stagedNodeReferences.RemoveAll(entry =>
                    ReferenceEquals(entry.Target, target));

                if (m_preparedExternalReferences is not { } references)
                {
                    return;
                }

                foreach (var source in references)
                {
                    // Iterates backwards so RemoveAt does not shift entries still to be checked.
                    for (int i = source.Value.Count - 1; i >= 0; i--)
                    {
                        IReference reference = source.Value[i];
                        if (!reference.TargetId.IsAbsolute &&
                            (NodeId)reference.TargetId == target.NodeId &&
                            (reference is not OwnedExternalReference owned ||
                             ReferenceEquals(owned.TargetNode, target)))
                        {
                            source.Value.RemoveAt(i);
                            RemoveCapturedReference(source.Key, reference);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each captured reference is removed only when it has no deleted target, has no recorded
        /// owner, or was owned by that deleted target. Example: captured owner A and DeletedTarget
        /// B keeps the entry and skips the notifier step; DeletedTarget A removes it.
        /// </summary>
        internal void DiscardCapturedReferences(List<LocalReference> references)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                foreach (LocalReference reference in references)
                {
                    // Starts true, so a reference whose source was never captured still reaches
                    // the root notifier check.
                    bool removedPublishedReference = true;
                    if (m_externalReferences.TryGetValue(
                        reference.SourceId,
                        out var capturedReferences))
                    {
                        var published = new NodeStateReference(
                            reference.ReferenceTypeId,
                            reference.IsInverse,
                            reference.TargetId);
                        if (capturedReferences.TryGetValue(
                            published,
                            out NodeState? owner))
                        {
                            removedPublishedReference =
                                reference.DeletedTarget == null ||
                                owner == null ||
                                ReferenceEquals(
                                    reference.DeletedTarget,
                                    owner);
                            if (removedPublishedReference)
                            {
                                capturedReferences.Remove(published);
                            }
                        }
                    }

                    // Applies only to a forward HasNotifier from the Server object. The pending
                    // notifier is dropped when no deleted target is given, when none is pending,
                    // or when the pending one is the deleted target; a newer notifier staged under
                    // the same id survives.
                    if (removedPublishedReference &&
                        reference.SourceId == ObjectIds.Server &&
                        reference.ReferenceTypeId == ReferenceTypeIds.HasNotifier &&
                        !reference.IsInverse &&
                        (reference.DeletedTarget == null ||
                         !m_pendingRootNotifierReferences.TryGetValue(
                            reference.TargetId,
                            out NodeState? currentNotifier) ||
                         ReferenceEquals(
                            reference.DeletedTarget,
                            currentNotifier)))
                    {
                        m_pendingRootNotifierReferences.Remove(reference.TargetId);
                    }
                }
            }
        }

        /// <summary>
        /// Drops staged entries whose owner no longer finds that target instance, then hands the
        /// prepared reference to another live entry for the same reference if one exists. Example:
        /// entries (O1, T1, R) and (O2, T2, R) with T1 gone; the first is removed and R in the
        /// prepared map becomes owned by T2; with no live entry R is removed.
        /// </summary>
        internal void PruneStagedExternalReferences()
        {
            using (m_externalReferencesLock.EnterScope())
            {
                // Iterates backwards so RemoveAt leaves the indexes of entries not yet visited
                // unchanged.
                for (int i = m_stagedNodeReferences.Count - 1; i >= 0; i--)
                {
                    (AsyncCustomNodeManager owner, NodeState target,
                        LocalReference reference) =
                        m_stagedNodeReferences[i];
                    if (!ReferenceEquals(owner.Find(target.NodeId), target))
                    {
                        m_stagedNodeReferences.RemoveAt(i);

                        int replacement = m_stagedNodeReferences.FindIndex(
                            candidate =>
                                SameReference(
                                    candidate.Reference,
                                    reference) &&
                                ReferenceEquals(
                                    candidate.Owner.Find(
                                        candidate.Target.NodeId),
                                    candidate.Target));
                        if (m_preparedExternalReferences is { } references)
                        {
                            if (replacement < 0)
                            {
                                RemovePreparedReference(
                                    references,
                                    reference);
                            }
                            else
                            {
                                (_, NodeState replacementTarget,
                                    LocalReference replacementReference) =
                                    m_stagedNodeReferences[replacement];
                                AddPreparedReference(
                                    references,
                                    replacementReference,
                                    replacementTarget);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records each prepared reference under its source with its owner node, or null for
        /// unowned references, and switches AddPreparedReference to keep the captured map in step.
        /// Dictionary.Add throws ArgumentException for a source id already captured.
        /// </summary>
        internal void CaptureExternalReferences(
            Dictionary<NodeId, IList<IReference>> references)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                foreach (var source in references)
                {
                    var captured = new ReferenceDictionary<NodeState>();
                    foreach (IReference reference in source.Value)
                    {
                        captured[new NodeStateReference(
                            reference.ReferenceTypeId,
                            reference.IsInverse,
                            reference.TargetId)] =
                            (reference as OwnedExternalReference)
                                ?.TargetNode;
                    }

                    m_externalReferences.Add(source.Key, captured);
                }

                m_externalReferencesCaptured = true;
            }
        }

        internal void CapturePublishedReference(
            LocalReference reference,
            NodeState target)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                // Only a published, attached candidate whose references were captured can record
                // more; the entry for the same reference is overwritten with the new target.
                if (IsStaging ||
                    IsDetached ||
                    !m_externalReferencesCaptured)
                {
                    throw new InvalidOperationException(
                        "The node manager cannot record a published reference.");
                }

                if (!m_externalReferences.TryGetValue(
                    reference.SourceId,
                    out var source))
                {
                    m_externalReferences.Add(
                        reference.SourceId,
                        source = []);
                }

                source[new NodeStateReference(
                    reference.ReferenceTypeId,
                    reference.IsInverse,
                    reference.TargetId)] = target;
            }
        }

        /// <summary>
        /// Removes prepared external references that this node manager has
        /// already captured.
        /// </summary>
        internal void ExcludePreparedReferences(
            List<LocalReference> references)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                // Uses the same owner rule as DiscardCapturedReferences: a reference counts as
                // captured when either side has no owner or both name the same node instance.
                references.RemoveAll(reference =>
                    m_externalReferences.TryGetValue(
                        reference.SourceId,
                        out var captured) &&
                    captured.TryGetValue(
                        new NodeStateReference(
                            reference.ReferenceTypeId,
                            reference.IsInverse,
                            reference.TargetId),
                        out NodeState? owner) &&
                    (reference.DeletedTarget == null ||
                     owner == null ||
                     ReferenceEquals(reference.DeletedTarget, owner)));
            }
        }

        /// <summary>
        /// Releases captured references after the generation has detached.
        /// </summary>
        internal void ReleaseCapturedReferences()
        {
            // Throws unless detached; clears every reference collection, including the withdrawn
            // notifier ids that Bind keeps.
            using (m_externalReferencesLock.EnterScope())
            {
                if (!IsDetached)
                {
                    throw new InvalidOperationException(
                        "The node manager must be detached before releasing references.");
                }

                m_externalReferences.Clear();
                m_pendingRootNotifierReferences.Clear();
                m_withdrawnRootNotifierReferences.Clear();
                m_stagedNodeReferences.Clear();
                m_preparedExternalReferences = null;
            }
        }

        /// <summary>
        /// Rebinds all four tables to the serving ones, then ends staging and drops staged and
        /// prepared references and pending root notifiers. The strings staged so far are added to
        /// the serving tables first, so a load that appends its own namespaces keeps the indexes
        /// the node manager was created with. Withdrawn root notifier ids are kept and remain
        /// readable through GetWithdrawnRootNotifierReferences.
        /// </summary>
        internal void Bind()
        {
            foreach (string value in NamespaceUris.ToArray())
            {
                m_servingNamespaceUris.GetIndexOrAppend(value);
            }
            foreach (string value in ServerUris.ToArray())
            {
                m_servingServerUris.GetIndexOrAppend(value);
            }
            NamespaceUris.BindTo(m_servingNamespaceUris);
            ServerUris.BindTo(m_servingServerUris);
            TypeTree.BindTo(m_servingTypes);
            ((EncodeableFactory)Factory).BindTo(m_servingFactory);
            // Ending staging under the reference lock means a concurrent TryStage call either
            // finishes first and has its entry cleared here, or runs after and returns false.
            using (m_externalReferencesLock.EnterScope())
            {
                Volatile.Write(ref m_isStaging, false);
                m_preparedExternalReferences = null;
                m_stagedNodeReferences.Clear();
                m_pendingRootNotifierReferences.Clear();
            }
        }

        /// <summary>
        /// Neither method takes a lock; a URI is only added and removed in this set.
        /// </summary>
        internal void StageNamespaceRegistration(string namespaceUri)
        {
            m_pendingNamespaces.Add(namespaceUri);
        }

        internal bool UnstageNamespaceRegistration(string namespaceUri)
        {
            return m_pendingNamespaces.Remove(namespaceUri);
        }

        /// <summary>
        /// Throws ObjectDisposedException once detached and returns false once published. Staging a
        /// notifier removes its id from the withdrawn set, so a withdraw followed by a restage
        /// leaves only the pending entry.
        /// </summary>
        internal bool TryStageRootNotifierReference(NodeState notifier)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                if (IsDetached)
                {
                    throw new ObjectDisposedException(nameof(StagingServer));
                }

                if (!IsStaging)
                {
                    return false;
                }

                m_pendingRootNotifierReferences[notifier.NodeId] = notifier;
                m_withdrawnRootNotifierReferences.Remove(notifier.NodeId);
                if (m_preparedExternalReferences is { } references)
                {
                    AddPreparedReference(
                        references,
                        new LocalReference(
                            ObjectIds.Server,
                            ReferenceTypeIds.HasNotifier,
                            isInverse: false,
                            notifier.NodeId),
                        notifier);
                }

                return true;
            }
        }

        /// <summary>
        /// Does nothing once published, and leaves the entry alone when a different notifier
        /// instance now holds the same id. Otherwise the id is marked withdrawn even when no
        /// notifier was pending, and its HasNotifier reference leaves the prepared map.
        /// </summary>
        internal void UnstageRootNotifierReference(NodeState notifier)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                if (!IsStaging)
                {
                    return;
                }

                if (m_pendingRootNotifierReferences.TryGetValue(
                    notifier.NodeId,
                    out NodeState? currentNotifier) &&
                    !ReferenceEquals(currentNotifier, notifier))
                {
                    return;
                }

                m_pendingRootNotifierReferences.Remove(notifier.NodeId);
                m_withdrawnRootNotifierReferences.Add(notifier.NodeId);
                if (m_preparedExternalReferences is { } references)
                {
                    RemovePreparedReference(
                        references,
                        new LocalReference(
                            ObjectIds.Server,
                            ReferenceTypeIds.HasNotifier,
                            isInverse: false,
                            notifier.NodeId));
                }
            }
        }

        internal NodeId[] GetWithdrawnRootNotifierReferences()
        {
            using (m_externalReferencesLock.EnterScope())
            {
                // Returns a copy, so callers can iterate it while the set changes.
                return [.. m_withdrawnRootNotifierReferences];
            }
        }

        internal void ForgetWithdrawnRootNotifierReference(NodeId notifierId)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                m_withdrawnRootNotifierReferences.Remove(notifierId);
            }
        }

        /// <summary>
        /// Adds a forward HasNotifier from the Server object for each pending notifier into the
        /// given map; an existing entry for the same reference is replaced with one owned by the
        /// notifier.
        /// </summary>
        internal void AppendRootNotifierReferences(
            Dictionary<NodeId, IList<IReference>> externalReferences)
        {
            using (m_externalReferencesLock.EnterScope())
            {
                foreach (NodeState notifier in m_pendingRootNotifierReferences.Values)
                {
                    AddPreparedReference(
                        externalReferences,
                        new LocalReference(
                            ObjectIds.Server,
                            ReferenceTypeIds.HasNotifier,
                            isInverse: false,
                            notifier.NodeId),
                        notifier);
                }
            }
        }

        /// <summary>
        /// Adds or updates one reference in the list for its source. Matching ignores the source
        /// because the list is already per source. With a target the entry is owned by it and
        /// replaces any match; without one an existing match is kept as it is. Example: an entry
        /// owned by A, re-added with no target, stays owned by A, and a missing captured entry
        /// records A.
        /// </summary>
        private void AddPreparedReference(
            Dictionary<NodeId, IList<IReference>> references,
            LocalReference reference,
            NodeState? target = null)
        {
            if (!references.TryGetValue(
                reference.SourceId,
                out var sourceReferences))
            {
                references.Add(
                    reference.SourceId,
                    sourceReferences = []);
            }

            int existingIndex = -1;
            for (int i = 0; i < sourceReferences.Count; i++)
            {
                if (SameReference(sourceReferences[i], reference))
                {
                    existingIndex = i;
                    break;
                }
            }

            IReference published = target == null
                ? new NodeStateReference(
                    reference.ReferenceTypeId,
                    reference.IsInverse,
                    reference.TargetId)
                : new OwnedExternalReference(
                    reference.ReferenceTypeId,
                    reference.IsInverse,
                    target);
            if (existingIndex < 0)
            {
                sourceReferences.Add(published);
            }
            else if (target != null)
            {
                sourceReferences[existingIndex] = published;
            }

            // Once references are captured, the captured map follows the prepared map, so later
            // exclusion and discard checks see the same owners.
            if (m_externalReferencesCaptured)
            {
                if (!m_externalReferences.TryGetValue(
                    reference.SourceId,
                    out var capturedReferences))
                {
                    m_externalReferences.Add(
                        reference.SourceId,
                        capturedReferences = []);
                }

                if (target != null || !capturedReferences.ContainsKey(published))
                {
                    capturedReferences[published] = target ??
                        (existingIndex >= 0
                            ? (sourceReferences[existingIndex] as OwnedExternalReference)?.TargetNode
                            : null);
                }
            }
        }

        private void RemovePreparedReference(
            Dictionary<NodeId, IList<IReference>> references,
            LocalReference reference)
        {
            if (!references.TryGetValue(
                reference.SourceId,
                out var sourceReferences))
            {
                return;
            }

            // Removes every match, not just the first, walking backwards so indexes stay valid.
            for (int i = sourceReferences.Count - 1; i >= 0; i--)
            {
                IReference published = sourceReferences[i];
                if (SameReference(published, reference))
                {
                    sourceReferences.RemoveAt(i);
                    RemoveCapturedReference(reference.SourceId, published);
                }
            }
        }

        private void RemoveCapturedReference(
            NodeId sourceId,
            IReference reference)
        {
            if (m_externalReferences.TryGetValue(
                sourceId,
                out var captured))
            {
                captured.Remove(new NodeStateReference(
                    reference.ReferenceTypeId,
                    reference.IsInverse,
                    reference.TargetId));
            }
        }

        /// <summary>
        /// Releases references only for a candidate detached while still staging, that is, one that
        /// was never published.
        /// </summary>
        private void ReleaseAbandonedReferences()
        {
            if (IsStaging && IsDetached)
            {
                ReleaseCapturedReferences();
            }
        }

        /// <summary>
        /// Compares all four fields, source included, for entries from the staged list.
        /// </summary>
        private static bool SameReference(
            LocalReference left,
            LocalReference right)
        {
            return left.SourceId == right.SourceId &&
                left.ReferenceTypeId == right.ReferenceTypeId &&
                left.IsInverse == right.IsInverse &&
                left.TargetId == right.TargetId;
        }

        /// <summary>
        /// Used within a single source's list, so the source is not compared; an absolute target
        /// never matches a local reference.
        /// </summary>
        private static bool SameReference(
            IReference left,
            LocalReference right)
        {
            return left.ReferenceTypeId == right.ReferenceTypeId &&
                left.IsInverse == right.IsInverse &&
                !left.TargetId.IsAbsolute &&
                (NodeId)left.TargetId == right.TargetId;
        }

        /// <summary>
        /// GetValue enters this server when the identity has no mapping; attaching again to the
        /// same server passes, while an identity mapped to another server throws
        /// NodeManagerAlreadyRegisteredException.
        /// </summary>
        internal void Attach(IAsyncNodeManager manager)
        {
            if (!ReferenceEquals(
                s_candidates.GetValue(
                    NodeManagerGenerationRegistry.GetGenerationIdentity(
                        manager),
                    _ => this),
                this))
            {
                throw new NodeManagerAlreadyRegisteredException();
            }
        }

        /// <summary>
        /// Only the first call acts. The flag is set under the reference lock, so staging calls
        /// fail from then on. The historian registrations, service-level claim and table bindings
        /// are released outside the lock.
        /// </summary>
        internal void Detach()
        {
            using (m_externalReferencesLock.EnterScope())
            {
                if (IsDetached)
                {
                    return;
                }

                Volatile.Write(ref m_isDetached, true);
                Volatile.Write(ref m_registeredFacade, null);
            }

            RetireHistorianRegistrations();
            RevokeServiceLevelControl();
            TypeTree.Detach();
            ((EncodeableFactory)Factory).Detach();
            NamespaceUris.Detach();
            ServerUris.Detach();
        }

        private void EnsurePublishedRegistryAccess()
        {
            if (IsStaging || IsDetached)
            {
                throw new InvalidOperationException(
                    "Registry access requires a published generation.");
            }
        }
    }

    /// <summary>
    /// Keyed by generation identity. A ConditionalWeakTable does not keep its keys alive, so an
    /// entry and its StagingServer can be collected once the node manager identity is unreachable.
    /// </summary>
    private static readonly ConditionalWeakTable<
        IAsyncNodeManager,
        StagingServer> s_candidates = [];
}
