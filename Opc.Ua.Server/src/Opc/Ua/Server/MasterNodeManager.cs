/*
 * Routes service calls and lifecycle work to the server's node managers. A routing table holds the
 * published revision of node-manager generations, and a NodeManagerServiceDispatcher does the
 * service work: Read, Write, Browse, Call and monitored items. StartupAsync must run before any
 * service call. It binds each startup manager's generation to this host, publishes one revision,
 * then creates address spaces and hands every cross-manager reference to the manager owning its
 * source node. Session activation and closing go to every visible manager, and a failure in one is
 * logged without stopping the rest. When a manager retires, the references it created are removed
 * unless a prepared or live generation still holds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The node manager of node managers: keeps the routing of the server's node managers,
    /// dispatches the services to them through <see cref="NodeManagerServiceDispatcher"/> and
    /// hosts the generations the lifecycle publishes.
    /// </summary>
    public interface IMasterNodeManager
    {
        /// <summary>The routed node managers in dispatch order.</summary>
        IReadOnlyList<IAsyncNodeManager> AsyncNodeManagers { get; }

        /// <summary>The configuration node manager, or null.</summary>
        IConfigurationNodeManager? ConfigurationNodeManager { get; }

        /// <summary>Returns the handle of a node and the node manager that owns it.</summary>
        ValueTask<(object Handle, IAsyncNodeManager Manager)> GetManagerHandleAsync(
            NodeId nodeId,
            CancellationToken cancellationToken = default);

        /// <summary>Finds a node held by a node manager of the address space.</summary>
        ValueTask<NodeState?> FindNodeInAddressSpaceAsync(
            NodeId nodeId,
            CancellationToken cancellationToken = default);

        /// <summary>Tells the node managers that a session was activated.</summary>
        ValueTask SessionActivatedAsync(
            OperationContext context,
            NodeId sessionId,
            CancellationToken cancellationToken = default);

        /// <summary>Tells the node managers that a session is closing.</summary>
        ValueTask SessionClosingAsync(
            OperationContext context,
            NodeId sessionId,
            bool deleteSubscriptions,
            CancellationToken cancellationToken = default);

        /// <summary>Removes references the node managers hold to nodes of others.</summary>
        ValueTask RemoveReferencesAsync(
            List<LocalReference> references,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A master node manager whose lookups can follow the routing revision of a request.
    /// </summary>
    internal interface IRequestRouting
    {
        /// <summary>
        /// Takes the request context and passes it to the dispatcher; the public overload without a
        /// context passes null.
        /// </summary>
        ValueTask<(object Handle, IAsyncNodeManager Manager)> GetManagerHandleAsync(
            OperationContext context,
            NodeId nodeId,
            CancellationToken cancellationToken);

        /// <summary>
        /// The same lookup as the public FindNodeInAddressSpaceAsync, but the request context goes
        /// to the dispatcher.
        /// </summary>
        ValueTask<NodeState?> FindNodeInAddressSpaceAsync(
            OperationContext context,
            NodeId nodeId,
            CancellationToken cancellationToken);
    }

    /// <summary>
    /// The host of the routing revisions that lifecycle batches publish.
    /// </summary>
    internal interface IDynamicNodeManagerBatchHost
    {
        /// <summary>The current routing revision.</summary>
        NodeManagerRoutingTable.RoutingSnapshot RoutingRevision { get; }
    }

    /// <summary>
    /// The host of node managers that can be added, replaced and removed at run time.
    /// </summary>
    internal interface IDynamicNodeManagerHost : IDynamicNodeManagerBatchHost
    {
        /// <summary>Binds sessions and event subscriptions to generations.</summary>
        GenerationReconciler GenerationReconciler { get; }

        /// <summary>Ends the notifications of a retired node manager.</summary>
        ValueTask FinalizeRetiredGenerationNotificationsAsync(
            IAsyncNodeManager nodeManager,
            CancellationToken cancellationToken);

        /// <summary>Deletes the address space of a retired node manager.</summary>
        ValueTask DestroyAddressSpaceAsync(
            IAsyncNodeManager nodeManager,
            CancellationToken cancellationToken);

        /// <summary>Removes references other node managers hold to a destroyed address space.</summary>
        ValueTask RemoveDestroyedExternalReferencesAsync(
            IAsyncNodeManager nodeManager,
            CancellationToken cancellationToken);

        /// <summary>Releases the event bookkeeping of a retiring generation.</summary>
        void ReleaseRetiringEventGeneration(NodeManagerGeneration generation);
    }

    /// <summary>
    /// The master node manager of a <see cref="StandardServer"/>.
    /// </summary>
    public class MasterNodeManager :
        IMasterNodeManager,
        IDynamicNodeManagerHost,
        IRequestRouting,
        INodeManagerReadImageSource,
        IDisposable
    {
        /// <summary>
        /// Gives the telemetry for the logger and the namespace URIs that every routing revision is
        /// prepared with.
        /// </summary>
        private readonly IServerInternal m_server;
        /// <summary>
        /// Holds the published revision. AsyncNodeManagers, read images, current generations and
        /// the session fan-out all read its Revision without taking m_lock.
        /// </summary>
        private readonly NodeManagerRoutingTable m_routing;
        /// <summary>
        /// Does the service work. It is built with this instance, so its lookups can call back into
        /// the routing and generations of this host.
        /// </summary>
        private readonly NodeManagerServiceDispatcher m_dispatcher;
        private readonly ILogger m_logger;
        /// <summary>
        /// Guards m_started, m_externalReferences and m_addressSpaceReservations. Every use is a
        /// short scope that ends before any await.
        /// </summary>
        private readonly Lock m_lock = new();
        /// <summary>
        /// Copied once at construction, in dispatch order. Only StartupAsync reads it.
        /// </summary>
        private readonly List<IAsyncNodeManager> m_startupManagers;
        /// <summary>
        /// Keyed by object identity, so two managers that compare equal still keep separate
        /// entries. Each value is the dictionary that manager filled in CreateAddressSpaceAsync:
        /// references it created, keyed by the source node.
        /// </summary>
        private readonly Dictionary<IAsyncNodeManager, Dictionary<NodeId, IList<IReference>>> m_externalReferences =
            new(ReferenceEqualityComparer.Instance);
        /// <summary>
        /// ThrowIfDecisionReservesAddressSpace fails while any entry here is active, unless that
        /// entry is the caller's own context.
        /// </summary>
        private readonly List<NodeManagerDecisionContext> m_addressSpaceReservations = [];
        /// <summary>
        /// Set on the first StartupAsync call so every later call returns at once.
        /// </summary>
        private bool m_started;

        /// <summary>
        /// Creates the master node manager with the node managers the server starts with, in
        /// dispatch order.
        /// </summary>
        public MasterNodeManager(
            IServerInternal server,
            ApplicationConfiguration configuration,
            IEnumerable<IAsyncNodeManager> nodeManagers)
        {
            // Only a null server is rejected. Null configuration and null nodeManagers are
            // tolerated below.
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            m_logger = server.Telemetry.CreateLogger<MasterNodeManager>();
            m_routing = new NodeManagerRoutingTable();
            // Binds the generation registry to this server and routing table before StartupAsync
            // creates or looks up any generation.
            NodeManagerGenerationRegistry.BindHost(server, m_routing);
            // A null sequence gives an empty list. Copying it means later changes to the caller's
            // collection do not change what StartupAsync routes.
            m_startupManagers = [.. nodeManagers ?? []];
            GenerationReconciler = new GenerationReconciler(server);
            // One MonitoredItemIdFactory serves all node managers behind this dispatcher. Its ids
            // increase and skip 0, so items made by different managers never share an id.
            m_dispatcher = new NodeManagerServiceDispatcher(
                this,
                m_routing,
                server,
                configuration,
                new MonitoredItemIdFactory(),
                m_logger);
            // A missing configuration or section gives 0, which means no limit.
            // MaxSelectClauseParameters is not set here and keeps its default of 0.
            MaxContinuationPointsPerBrowse = (uint)(configuration?.ServerConfiguration?.MaxBrowseContinuationPoints ?? 0);
        }

        /// <summary>The server.</summary>
        protected IServerInternal Server => m_server;

        /// <summary>The generation registry of the routed node managers.</summary>
        internal NodeManagerGenerationRegistry Generations => m_routing.Generations;

        /// <summary>The routing table.</summary>
        internal NodeManagerRoutingTable Routing => m_routing;

        /// <summary>The service dispatcher.</summary>
        internal NodeManagerServiceDispatcher Dispatcher => m_dispatcher;

        /// <inheritdoc/>
        internal GenerationReconciler GenerationReconciler { get; }

        /// <summary>
        /// Exposes the same reconciler through the internal host interface that the lifecycle code
        /// uses.
        /// </summary>
        GenerationReconciler IDynamicNodeManagerHost.GenerationReconciler => GenerationReconciler;

        /// <summary>The continuation points one Browse may create; 0 for no limit.</summary>
        public uint MaxContinuationPointsPerBrowse { get; set; }

        /// <summary>The select clauses one event filter may have; 0 for no limit.</summary>
        public uint MaxSelectClauseParameters { get; set; }

        /// <inheritdoc/>
        public IReadOnlyList<IAsyncNodeManager> AsyncNodeManagers => m_routing.Revision.VisibleNodeManagers;

        /// <inheritdoc/>
        public IConfigurationNodeManager? ConfigurationNodeManager =>
            AsyncNodeManagers.OfType<IConfigurationNodeManager>().FirstOrDefault();

        /// <inheritdoc/>
        internal NodeManagerRoutingTable.RoutingSnapshot RoutingRevision => m_routing.Revision;

        /// <summary>
        /// Gives batch hosts the same current revision the internal property returns.
        /// </summary>
        NodeManagerRoutingTable.RoutingSnapshot IDynamicNodeManagerBatchHost.RoutingRevision => RoutingRevision;

        /// <summary>
        /// Routes the startup node managers, creates their address spaces and links the
        /// references between them.
        /// </summary>
        public virtual async ValueTask StartupAsync(CancellationToken cancellationToken = default)
        {
            // The check and the set share one lock scope, so when two calls race exactly one of
            // them goes on to route and create address spaces.
            using (m_lock.EnterScope())
            {
                // A second call returns here at once, even if the first is still creating address
                // spaces or later threw. StartupAsync therefore never runs twice.
                if (m_started)
                {
                    return;
                }

                m_started = true;
            }

            var generations = new List<NodeManagerGeneration>();
            foreach (IAsyncNodeManager nodeManager in m_startupManagers)
            {
                // Reuses the generation the registry already holds for this manager, or makes one.
                NodeManagerGeneration generation = Generations.GetOrCreate(nodeManager);
                // Each slot must know this host before the revision is prepared; TryPublishRouting
                // does the same step.
                generation.Slot.BindHost(this);
                generations.Add(generation);
            }

            // Prepare builds a revision from the generations in startup order and the server's
            // namespace URIs. Publish returns false when it does not publish, and startup then
            // fails, because address spaces must not be built against an unpublished revision.
            if (!m_routing.Prepare(generations, m_server.NamespaceUris).Publish())
            {
                throw new InvalidOperationException("The routing changed during startup.");
            }

            // Runs only after the revision is published, because AddReferencesAsync finds the
            // owner of each source node through GetManagerHandleAsync on the routed managers.
            await CreateAddressSpacesAsync(m_startupManagers, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the address spaces of all routed node managers and disposes them.
        /// </summary>
        public virtual async ValueTask ShutdownAsync(CancellationToken cancellationToken = default)
        {
            // Takes one snapshot of the visible managers. The loop walks it backwards, so the last
            // routed manager is torn down first.
            IAsyncNodeManager[] nodeManagers = m_routing.Revision.VisibleNodeManagers;
            for (int ii = nodeManagers.Length - 1; ii >= 0; ii--)
            {
                // A failed delete is logged and that manager is still disposed, so one bad manager
                // does not stop the rest. OutOfMemoryException is not caught and ends the
                // shutdown.
                try
                {
                    await nodeManagers[ii].DeleteAddressSpaceAsync(cancellationToken).ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    m_logger.LogError(e, "Deleting the address space of {NodeManager} failed.", nodeManagers[ii].GetType().Name);
                }

                // Disposal runs after the delete attempt, whether or not the delete succeeded.
                await DisposeNodeManagerAsync(nodeManagers[ii]).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Creates the address spaces of the node managers and hands each node manager the
        /// references other node managers hold to its nodes.
        /// </summary>
        internal async ValueTask CreateAddressSpacesAsync(
            IReadOnlyList<IAsyncNodeManager> nodeManagers,
            CancellationToken cancellationToken)
        {
            // Collects the references of all managers, merged by source node, so each source gets
            // one list at the end.
            var externalReferences = new Dictionary<NodeId, IList<IReference>>();
            foreach (IAsyncNodeManager nodeManager in nodeManagers)
            {
                // A fresh dictionary for each manager. The manager fills it with the references it
                // wants added to nodes, keyed by source NodeId.
                var references = new Dictionary<NodeId, IList<IReference>>();
                await nodeManager.CreateAddressSpaceAsync(references, cancellationToken).ConfigureAwait(false);
                using (m_lock.EnterScope())
                {
                    // Stored per manager, so RemoveDestroyedExternalReferencesAsync can later
                    // remove exactly what this manager created. An earlier record for the same
                    // manager is replaced.
                    m_externalReferences[nodeManager] = references;
                }

                // Merges into new lists, so the per-manager dictionaries stored above are not
                // changed. For example, if manager A gives Objects→X and manager B gives
                // Objects→Y, the merged entry for Objects holds both X and Y.
                foreach (KeyValuePair<NodeId, IList<IReference>> entry in references)
                {
                    if (!externalReferences.TryGetValue(entry.Key, out IList<IReference>? list))
                    {
                        externalReferences.Add(entry.Key, list = new List<IReference>());
                    }

                    foreach (IReference reference in entry.Value)
                    {
                        list.Add(reference);
                    }
                }
            }

            // Handed out only after every manager has created its address space. A reference whose
            // source node belongs to a manager created later in the loop can still find its owner.
            await AddReferencesAsync(externalReferences, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Hands references to the node managers that own their source nodes.
        /// </summary>
        internal async ValueTask AddReferencesAsync(
            IDictionary<NodeId, IList<IReference>> references,
            CancellationToken cancellationToken)
        {
            // Each owning manager gets one call holding only the entries whose sources it owns.
            // The calls run one after another in grouping order.
            foreach (IGrouping<IAsyncNodeManager, KeyValuePair<NodeId, IList<IReference>>> group in
                await GroupBySourceOwnerAsync(references, cancellationToken).ConfigureAwait(false))
            {
                await group.Key.AddReferencesAsync(
                    group.ToDictionary(entry => entry.Key, entry => entry.Value),
                    cancellationToken).ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        public ValueTask RemoveReferencesAsync(
            List<LocalReference> references,
            CancellationToken cancellationToken = default)
        {
            // Converts the flat list into the per-source shape the internal overload expects. A
            // null list counts as empty and leads to no calls.
            var grouped = new Dictionary<NodeId, IList<IReference>>();
            foreach (LocalReference reference in references ?? [])
            {
                if (!grouped.TryGetValue(reference.SourceId, out IList<IReference>? list))
                {
                    grouped.Add(reference.SourceId, list = new List<IReference>());
                }

                // Two LocalReferences from the same source S end up as one entry for S with two
                // NodeStateReferences. Each keeps its reference type, direction and target.
                list.Add(new NodeStateReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId));
            }

            // The same owner grouping as adding is used, so each removal reaches the manager that
            // owns the source node.
            return RemoveReferencesAsync(grouped, cancellationToken);
        }

        /// <summary>
        /// Removes references from the node managers that own their source nodes.
        /// </summary>
        internal async ValueTask RemoveReferencesAsync(
            IDictionary<NodeId, IList<IReference>> references,
            CancellationToken cancellationToken)
        {
            // Entries whose source node no manager owns are dropped by GroupBySourceOwnerAsync
            // with no error.
            foreach (IGrouping<IAsyncNodeManager, KeyValuePair<NodeId, IList<IReference>>> group in
                await GroupBySourceOwnerAsync(references, cancellationToken).ConfigureAwait(false))
            {
                await group.Key.RemoveReferencesAsync(
                    group.ToDictionary(entry => entry.Key, entry => entry.Value),
                    cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Resolves the owner of every source node and groups the entries by that owner's identity.
        /// Shared by adding and removing references.
        /// </summary>
        private async ValueTask<IEnumerable<IGrouping<IAsyncNodeManager, KeyValuePair<NodeId, IList<IReference>>>>> GroupBySourceOwnerAsync(
            IDictionary<NodeId, IList<IReference>> references,
            CancellationToken cancellationToken)
        {
            // One handle lookup per source node, awaited one at a time.
            var owned = new List<(IAsyncNodeManager Owner, KeyValuePair<NodeId, IList<IReference>> Entry)>();
            foreach (KeyValuePair<NodeId, IList<IReference>> entry in references)
            {
                (object handle, IAsyncNodeManager owner) = await GetManagerHandleAsync(entry.Key, cancellationToken)
                    .ConfigureAwait(false);
                // A null handle means no routed manager claimed the node. Such an entry reaches no
                // manager.
                if (handle != null)
                {
                    owned.Add((owner, entry));
                }
            }

            // ReferenceEqualityComparer compares as object, so GroupBy yields object keys. Each
            // group is wrapped in Grouping to give back an IAsyncNodeManager key.
            return owned.GroupBy(item => item.Owner, item => item.Entry, ReferenceEqualityComparer.Instance)
                .Select(group => (IGrouping<IAsyncNodeManager, KeyValuePair<NodeId, IList<IReference>>>)new Grouping(
                    (IAsyncNodeManager)group.Key,
                    group));
        }

        /// <inheritdoc/>
        public ValueTask<(object Handle, IAsyncNodeManager Manager)> GetManagerHandleAsync(
            NodeId nodeId,
            CancellationToken cancellationToken = default)
        {
            // Passes no request context. Only the IRequestRouting overload forwards one.
            return m_dispatcher.GetManagerHandleAsync(null, nodeId, cancellationToken);
        }

        /// <inheritdoc/>
        ValueTask<(object Handle, IAsyncNodeManager Manager)> IRequestRouting.GetManagerHandleAsync(
            OperationContext context,
            NodeId nodeId,
            CancellationToken cancellationToken)
        {
            return m_dispatcher.GetManagerHandleAsync(context, nodeId, cancellationToken);
        }

        /// <inheritdoc/>
        public async ValueTask<NodeState?> FindNodeInAddressSpaceAsync(
            NodeId nodeId,
            CancellationToken cancellationToken = default)
        {
            return await m_dispatcher.FindNodeInAddressSpaceAsync(nodeId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        async ValueTask<NodeState?> IRequestRouting.FindNodeInAddressSpaceAsync(
            OperationContext context,
            NodeId nodeId,
            CancellationToken cancellationToken)
        {
            return await m_dispatcher.FindNodeInAddressSpaceAsync(context, nodeId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public INodeManagerReadImage? GetReadImage(IAsyncNodeManager owner)
        {
            // Returns null when the current revision has no read image for the manager, for
            // example when the manager is not routed in it.
            return m_routing.Revision.ReadImages.TryGetValue(owner, out INodeManagerReadImage? image)
                ? image
                : null;
        }

        /// <summary>
        /// Finds the generation the current revision routes for the node manager.
        /// </summary>
        internal bool TryGetCurrentGeneration(IAsyncNodeManager nodeManager, out NodeManagerGeneration? generation)
        {
            // Consults only the current revision. A generation the registry knows but this
            // revision does not route gives false and a null generation.
            if (m_routing.Revision.TryGetGeneration(nodeManager, out NodeManagerGeneration routed))
            {
                generation = routed;
                return true;
            }

            generation = null;
            return false;
        }

        /// <summary>Reads attribute values.</summary>
        public ValueTask<(ArrayOf<DataValue> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> ReadAsync(
            OperationContext context,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.ReadAsync(context, maxAge, timestampsToReturn, nodesToRead, cancellationToken);
        }

        /// <summary>Writes attribute values.</summary>
        public ValueTask<(ArrayOf<StatusCode> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> WriteAsync(
            OperationContext context,
            ArrayOf<WriteValue> nodesToWrite,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.WriteAsync(context, nodesToWrite, cancellationToken);
        }

        /// <summary>Browses the references of nodes.</summary>
        public ValueTask<(ArrayOf<BrowseResult> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> BrowseAsync(
            OperationContext context,
            ViewDescription view,
            uint maxReferencesPerNode,
            ArrayOf<BrowseDescription> nodesToBrowse,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.BrowseAsync(context, view, maxReferencesPerNode, nodesToBrowse, cancellationToken);
        }

        /// <summary>Continues browses.</summary>
        public ValueTask<(ArrayOf<BrowseResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos)> BrowseNextAsync(
            OperationContext context,
            bool releaseContinuationPoints,
            ArrayOf<ByteString> continuationPoints,
            CancellationToken cancellationToken = default)
        {
            // The dispatcher takes the continuation points before the release flag, which is the
            // reverse of this method's parameter order.
            return m_dispatcher.BrowseNextAsync(context, continuationPoints, releaseContinuationPoints, cancellationToken);
        }

        /// <summary>Follows browse paths.</summary>
        public ValueTask<(ArrayOf<BrowsePathResult> Results, ArrayOf<DiagnosticInfo> Diagnostics)> TranslateBrowsePathsToNodeIdsAsync(
            OperationContext context,
            ArrayOf<BrowsePath> browsePaths,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.ServiceTranslateBrowsePathsAsync(context, browsePaths, cancellationToken);
        }

        /// <summary>Calls methods.</summary>
        public ValueTask<(ArrayOf<CallMethodResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos)> CallAsync(
            OperationContext context,
            ArrayOf<CallMethodRequest> methodsToCall,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.CallAsync(context, methodsToCall, cancellationToken);
        }

        /// <summary>Creates monitored items.</summary>
        public ValueTask CreateMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            double publishingInterval,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            IList<IMonitoredItem> monitoredItems,
            bool createDurable,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.CreateMonitoredItemsAsync(
                context,
                subscriptionId,
                publishingInterval,
                timestampsToReturn,
                itemsToCreate,
                errors,
                filterResults,
                monitoredItems,
                createDurable,
                cancellationToken);
        }

        /// <summary>Modifies monitored items.</summary>
        public ValueTask ModifyMonitoredItemsAsync(
            OperationContext context,
            TimestampsToReturn timestampsToReturn,
            IList<IMonitoredItem> monitoredItems,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            CancellationToken cancellationToken = default)
        {
            // The dispatcher takes the items, errors and filter results before the timestamps and
            // requests, so the arguments are reordered here.
            return m_dispatcher.ModifyMonitoredItemsAsync(
                context,
                monitoredItems,
                errors,
                filterResults,
                timestampsToReturn,
                itemsToModify,
                cancellationToken);
        }

        /// <summary>Deletes monitored items.</summary>
        public ValueTask DeleteMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            IList<IMonitoredItem> itemsToDelete,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.DeleteMonitoredItemsAsync(context, subscriptionId, itemsToDelete, errors, cancellationToken);
        }

        /// <summary>Changes the monitoring mode of monitored items.</summary>
        public ValueTask SetMonitoringModeAsync(
            OperationContext context,
            MonitoringMode monitoringMode,
            IList<IMonitoredItem> itemsToModify,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            // The monitoring-mode change runs through the dispatcher's
            // ModifyDataItemsPublishingAsync.
            return m_dispatcher.ModifyDataItemsPublishingAsync(context, monitoringMode, itemsToModify, errors, cancellationToken);
        }

        /// <summary>Refreshes the conditions for event monitored items.</summary>
        public ValueTask ConditionRefreshAsync(
            OperationContext context,
            IList<IEventMonitoredItem> monitoredItems,
            CancellationToken cancellationToken = default)
        {
            return m_dispatcher.ConditionRefreshAsync(context, monitoredItems, cancellationToken);
        }

        /// <inheritdoc/>
        public async ValueTask SessionActivatedAsync(
            OperationContext context,
            NodeId sessionId,
            CancellationToken cancellationToken = default)
        {
            // Calls every visible manager in dispatch order. One manager's failure is logged and
            // the next is still told, while OutOfMemoryException propagates.
            foreach (IAsyncNodeManager nodeManager in m_routing.Revision.VisibleNodeManagers)
            {
                try
                {
                    await nodeManager.SessionActivatedAsync(context, sessionId, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    m_logger.LogError(e, "{NodeManager} failed on the activation of session {SessionId}.", nodeManager.GetType().Name, sessionId);
                }
            }
        }

        /// <summary>
        /// Binds an activated session to every live generation, so each generation knows the
        /// sessions it serves.
        /// </summary>
        internal async ValueTask NotifyRegisteredSessionActivatedAsync(
            OperationContext context,
            ISession session,
            CancellationToken cancellationToken)
        {
            // Walks every generation of the current revision, not only the visible managers.
            // Generations whose gate is in any state other than Live are skipped.
            foreach (NodeManagerGeneration generation in m_routing.Revision.Generations)
            {
                if (generation.Gate.State != NodeManagerGenerationState.Live)
                {
                    continue;
                }

                try
                {
                    // The reconciler records the session on that generation. A failure is logged,
                    // and the remaining generations are still bound.
                    await GenerationReconciler.ActivateSessionAsync(generation, session, cancellationToken)
                        .ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    m_logger.LogError(e, "{NodeManager} failed on the activation of session {SessionId}.", generation.NodeManager.GetType().Name, session.Id);
                }
            }
        }

        /// <inheritdoc/>
        public async ValueTask SessionClosingAsync(
            OperationContext context,
            NodeId sessionId,
            bool deleteSubscriptions,
            CancellationToken cancellationToken = default)
        {
            // Same fan-out as activation: in dispatch order, with per-manager failures logged and
            // not rethrown.
            foreach (IAsyncNodeManager nodeManager in m_routing.Revision.VisibleNodeManagers)
            {
                try
                {
                    await nodeManager.SessionClosingAsync(context, sessionId, deleteSubscriptions, cancellationToken)
                        .ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    m_logger.LogError(e, "{NodeManager} failed while session {SessionId} closed.", nodeManager.GetType().Name, sessionId);
                }
            }
        }

        /// <summary>
        /// Leases the live generations of the sources for delivering all-events notifications.
        /// </summary>
        internal NotificationDispatchLease[] GetAllEventNotificationDispatches(IAsyncNodeManager[] sources)
        {
            // Sources that are not routed in the current revision, or whose gate refuses entry,
            // are left out, so the result can be shorter than sources. The caller must release the
            // result through DisposeNotificationDispatches.
            var leases = new List<NotificationDispatchLease>();
            foreach (IAsyncNodeManager source in sources)
            {
                if (TryGetCurrentGeneration(source, out NodeManagerGeneration? generation) &&
                    generation != null &&
                    generation.Gate.TryEnter(out GenerationGate.Lease lease))
                {
                    // No monitored items are attached, so CreateRefreshTargets on these leases
                    // returns an empty list.
                    leases.Add(new NotificationDispatchLease(source, lease, null));
                }
            }

            return [.. leases];
        }

        /// <summary>
        /// Leases the live generations of the node managers that refresh conditions for the
        /// items.
        /// </summary>
        internal NotificationDispatchLease[] GetConditionRefreshDispatches(
            IAsyncNodeManager[] nodeManagers,
            IList<IEventMonitoredItem> monitoredItems)
        {
            var leases = new List<NotificationDispatchLease>();
            foreach (IAsyncNodeManager nodeManager in nodeManagers)
            {
                // Leases only managers that implement IConditionRefreshAsyncNodeManager, are
                // routed in the current revision and whose gate admits entry. The others are
                // skipped without error.
                if (nodeManager is not IConditionRefreshAsyncNodeManager ||
                    !TryGetCurrentGeneration(nodeManager, out NodeManagerGeneration? generation) ||
                    generation == null ||
                    !generation.Gate.TryEnter(out GenerationGate.Lease lease))
                {
                    continue;
                }

                // Every lease shares the same item list. CreateRefreshTargets filters it per
                // manager when it is used.
                leases.Add(new NotificationDispatchLease(nodeManager, lease, monitoredItems));
            }

            return [.. leases];
        }

        /// <summary>
        /// Releases the leases.
        /// </summary>
        internal static void DisposeNotificationDispatches(NotificationDispatchLease[] dispatches)
        {
            // A null array and null elements are both tolerated. Each lease releases its gate at
            // most once, so releasing the same array twice is harmless.
            if (dispatches == null)
            {
                return;
            }

            foreach (NotificationDispatchLease dispatch in dispatches)
            {
                dispatch?.Dispose();
            }
        }

        /// <summary>
        /// Fails while a lifecycle decision holds the address space reserved.
        /// </summary>
        internal void ThrowIfDecisionReservesAddressSpace(NodeManagerDecisionContext context)
        {
            // Checked under the same lock that guards the reservation list, so the scan sees a
            // consistent list.
            using (m_lock.EnterScope())
            {
                // A reservation that is not active, or that is the caller's own context, does not
                // block. Any other active reservation fails the call.
                if (m_addressSpaceReservations.Any(reservation => reservation.IsActive && !ReferenceEquals(reservation, context)))
                {
                    throw new InvalidOperationException(
                        "The address space is reserved by a lifecycle decision.");
                }
            }
        }

        /// <summary>
        /// Checks whether the request's user holds the permission through the role permissions
        /// of the node, or of its namespace when the node has none.
        /// </summary>
        internal static ServiceResult ValidateRolePermissions(
            IServerInternal server,
            OperationContext context,
            NodeMetadata metadata,
            PermissionType requestedPermission,
            ILogger? logger)
        {
            // With no session, no metadata or no requested permission, no role check applies and
            // the result is Good.
            if (context?.Session == null || metadata == null || requestedPermission == PermissionType.None)
            {
                return ServiceResult.Good;
            }

            // The first non-empty list wins, in this order: the node's user role permissions, its
            // role permissions, then the namespace defaults for user roles, then the namespace
            // role defaults.
            ArrayOf<RolePermissionType> permissions =
                !metadata.UserRolePermissions.IsEmpty ? metadata.UserRolePermissions :
                !metadata.RolePermissions.IsEmpty ? metadata.RolePermissions :
                !metadata.DefaultUserRolePermissions.IsEmpty ? metadata.DefaultUserRolePermissions :
                metadata.DefaultRolePermissions;
            // When all four lists are empty, the node sets no role restriction and access is
            // granted.
            if (permissions.IsEmpty)
            {
                return ServiceResult.Good;
            }

            // The roles granted to the request's user. They are matched against each entry's
            // RoleId below.
            ArrayOf<NodeId> grantedRoles = context.UserIdentity?.GrantedRoleIds ?? default;
            foreach (RolePermissionType permission in permissions)
            {
                // A single entry must hold every requested bit and name a granted role. For
                // example, a request for Browse and Read fails when one granted entry gives only
                // Browse and another gives only Read.
                if (((PermissionType)permission.Permissions & requestedPermission) == requestedPermission &&
                    grantedRoles.Contains(permission.RoleId))
                {
                    return ServiceResult.Good;
                }
            }

            logger?.LogDebug("Permission {Permission} denied on {NodeId}.", requestedPermission, metadata.NodeId);
            // Reached when no entry granted the permission. The denial is logged only at debug
            // level.
            return StatusCodes.BadUserAccessDenied;
        }

        /// <summary>
        /// Checks the access restrictions of the node against the secure channel of the
        /// request.
        /// </summary>
        internal static ServiceResult ValidateAccessRestrictions(
            OperationContext context,
            NodeMetadata metadata,
            PermissionType requestedPermission)
        {
            // Without a channel context or metadata there is nothing to check against, so the
            // result is Good.
            if (context?.ChannelContext == null || metadata == null)
            {
                return ServiceResult.Good;
            }

            // The node's own restrictions are used when non-zero, otherwise the namespace default.
            // A node cannot clear a default by setting 0.
            AccessRestrictionType restrictions = metadata.AccessRestrictions != 0
                ? metadata.AccessRestrictions
                : metadata.DefaultAccessRestrictions;
            // A missing endpoint description counts as security mode None, which fails both the
            // signing and the encryption checks.
            MessageSecurityMode mode = context.ChannelContext.EndpointDescription?.SecurityMode ?? MessageSecurityMode.None;
            // Encryption is checked first. A node requiring both encryption and signing on a
            // Sign-only channel fails here.
            if ((restrictions & AccessRestrictionType.EncryptionRequired) != 0 &&
                mode != MessageSecurityMode.SignAndEncrypt)
            {
                return StatusCodes.BadSecurityModeInsufficient;
            }

            // Sign and SignAndEncrypt both meet a signing requirement.
            if ((restrictions & AccessRestrictionType.SigningRequired) != 0 &&
                mode is not (MessageSecurityMode.Sign or MessageSecurityMode.SignAndEncrypt))
            {
                return StatusCodes.BadSecurityModeInsufficient;
            }

            // Checked after the security mode, so a sessionless request on an insufficient channel
            // reports the security mode error.
            if ((restrictions & AccessRestrictionType.SessionRequired) != 0 && context.Session == null)
            {
                return StatusCodes.BadSessionIdInvalid;
            }

            return ServiceResult.Good;
        }

        /// <summary>
        /// Checks one item of a ModifyMonitoredItems request.
        /// </summary>
        internal static ServiceResult ValidateMonitoredItemModifyRequest(MonitoredItemModifyRequest item)
        {
            // A missing item or missing parameters fail before any field is read.
            if (item == null || item.RequestedParameters == null)
            {
                return StatusCodes.BadStructureMissing;
            }

            // Negative intervals other than -1 are rejected. For example, -1 passes while -0.5 and
            // -2 give BadInvalidArgument, and 0 or any positive value is accepted here.
            if (item.RequestedParameters.SamplingInterval < 0 &&
                item.RequestedParameters.SamplingInterval != -1)
            {
                return StatusCodes.BadInvalidArgument;
            }

            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        ValueTask IDynamicNodeManagerHost.FinalizeRetiredGenerationNotificationsAsync(
            IAsyncNodeManager nodeManager,
            CancellationToken cancellationToken)
        {
            // Completes at once. This host does no notification work when a manager retires.
            return default;
        }

        /// <inheritdoc/>
        async ValueTask IDynamicNodeManagerHost.DestroyAddressSpaceAsync(
            IAsyncNodeManager nodeManager,
            CancellationToken cancellationToken)
        {
            // No catch here, so a failing delete propagates to the lifecycle caller.
            // ShutdownAsync, by contrast, logs such failures and carries on.
            await nodeManager.DeleteAddressSpaceAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        async ValueTask IDynamicNodeManagerHost.RemoveDestroyedExternalReferencesAsync(
            IAsyncNodeManager nodeManager,
            CancellationToken cancellationToken)
        {
            Dictionary<NodeId, IList<IReference>>? references;
            KeyValuePair<IAsyncNodeManager, Dictionary<NodeId, IList<IReference>>>[] others;
            using (m_lock.EnterScope())
            {
                // Removing the record under the lock makes sure a second call for the same manager
                // finds nothing and does no removal.
                if (!m_externalReferences.Remove(nodeManager, out references))
                {
                    return;
                }

                // Snapshot of the remaining records, so the filtering and the awaited removal
                // below run without holding the lock.
                others = [.. m_externalReferences];
            }

            // A successor, or any other generation that is not retired, may hold the same
            // references (Objects to a node both serve); only those none of them holds go.
            Dictionary<NodeId, IList<IReference>>[] held = others
                .Where(other => Generations.TryGet(other.Key, out NodeManagerGeneration generation) &&
                    generation.Gate.State is NodeManagerGenerationState.Prepared or NodeManagerGenerationState.Live)
                .Select(other => other.Value)
                .ToArray();
            // Each reference is kept for removal only if no held dictionary has an equal reference
            // under the same source. For example, if the retired manager created Objects→{A,B} and
            // a live successor holds Objects→{A}, only Objects→B is removed.
            var unheld = new Dictionary<NodeId, IList<IReference>>();
            foreach (KeyValuePair<NodeId, IList<IReference>> entry in references)
            {
                List<IReference> list = [.. entry.Value.Where(reference => !held.Any(other =>
                    other.TryGetValue(entry.Key, out IList<IReference>? kept) &&
                    kept.Any(candidate => NodeStateReference.AreEqual(candidate, reference))))];
                // Sources whose references are all still held are left out, so their owners
                // receive no empty removal.
                if (list.Count > 0)
                {
                    unheld.Add(entry.Key, list);
                }
            }

            // Goes through owner grouping, so each removal reaches the manager owning the source
            // node.
            await RemoveReferencesAsync(unheld, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        void IDynamicNodeManagerHost.ReleaseRetiringEventGeneration(NodeManagerGeneration generation)
        {
            // Drops every event binding of the retiring generation.
            generation.EventBindings.Clear();
        }

        /// <summary>
        /// Publishes a new routing revision with the generations in dispatch order.
        /// </summary>
        internal bool TryPublishRouting(IReadOnlyList<NodeManagerGeneration> generations)
        {
            // Each slot is bound to this host before Prepare, as in StartupAsync, so every
            // generation in the new revision knows its host.
            foreach (NodeManagerGeneration generation in generations)
            {
                generation.Slot.BindHost(this);
            }

            // False means the revision was not published. The caller decides what to do, unlike
            // StartupAsync, which throws.
            return m_routing.Prepare(generations, m_server.NamespaceUris).Publish();
        }

        /// <summary>
        /// Remembers the references the node manager created to nodes of others, so they can
        /// be removed when it retires.
        /// </summary>
        internal void TrackExternalReferences(
            IAsyncNodeManager nodeManager,
            Dictionary<NodeId, IList<IReference>> references)
        {
            using (m_lock.EnterScope())
            {
                // Replaces any earlier record for the same manager. Only the latest dictionary is
                // used when the manager retires.
                m_externalReferences[nodeManager] = references;
            }
        }

        /// <summary>
        /// Disposes a node manager that is disposable.
        /// </summary>
        internal static async ValueTask DisposeNodeManagerAsync(IAsyncNodeManager nodeManager)
        {
            // A manager that implements both interfaces is disposed asynchronously only. A manager
            // with neither is left as is.
            switch (nodeManager)
            {
                case IAsyncDisposable asyncDisposable:
                    await asyncDisposable.DisposeAsync().ConfigureAwait(false);
                    break;
                case IDisposable disposable:
                    disposable.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Frees the resources of the master node manager.
        /// </summary>
        public void Dispose()
        {
            // Subclasses free resources in Dispose(bool); this class itself holds nothing there.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the resources of the master node manager.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// A generation held admitted while notifications are delivered through it.
        /// </summary>
        internal sealed class NotificationDispatchLease : IDisposable
        {
            /// <summary>
            /// Nullable so Dispose can swap it out and release the gate exactly once.
            /// </summary>
            private GenerationGate.Lease? m_lease;
            /// <summary>
            /// Null for all-events leases, which makes CreateRefreshTargets return an empty list
            /// for them.
            /// </summary>
            private readonly IList<IEventMonitoredItem>? m_monitoredItems;

            internal NotificationDispatchLease(
                IAsyncNodeManager nodeManager,
                GenerationGate.Lease lease,
                IList<IEventMonitoredItem>? monitoredItems)
            {
                NodeManager = nodeManager;
                m_lease = lease;
                m_monitoredItems = monitoredItems;
            }

            /// <summary>The node manager of the leased generation.</summary>
            public IAsyncNodeManager NodeManager { get; }

            /// <summary>
            /// The items whose conditions the node manager refreshes: those of the request's
            /// session that monitor all events or a notifier of the node manager.
            /// </summary>
            public IList<IEventMonitoredItem> CreateRefreshTargets(OperationContext context)
            {
                // Leases made for all-events dispatch carry no items, so there is nothing to
                // refresh.
                if (m_monitoredItems == null)
                {
                    return [];
                }

                // Keeps the non-null items that monitor all events or whose NodeManager is this
                // lease's manager by reference. A new list is returned each call, so the shared
                // list is never changed.
                return m_monitoredItems
                    .Where(item => item != null &&
                        (item.MonitoringAllEvents || ReferenceEquals(item.NodeManager, NodeManager)))
                    .ToList();
            }

            /// <summary>Releases the lease.</summary>
            public void Dispose()
            {
                // Exchange makes the release happen once even when Dispose is called repeatedly or
                // concurrently.
                Interlocked.Exchange(ref m_lease, null)?.Dispose();
            }
        }

        /// <summary>
        /// Carries an owner group with an IAsyncNodeManager key after the object-keyed GroupBy in
        /// GroupBySourceOwnerAsync.
        /// </summary>
        private sealed class Grouping : IGrouping<IAsyncNodeManager, KeyValuePair<NodeId, IList<IReference>>>
        {
            private readonly IEnumerable<KeyValuePair<NodeId, IList<IReference>>> m_items;

            public Grouping(IAsyncNodeManager key, IEnumerable<KeyValuePair<NodeId, IList<IReference>>> items)
            {
                Key = key;
                m_items = items;
            }

            public IAsyncNodeManager Key { get; }

            /// <summary>
            /// Enumerates the wrapped group each time it is called; the group is not copied.
            /// </summary>
            public IEnumerator<KeyValuePair<NodeId, IList<IReference>>> GetEnumerator() => m_items.GetEnumerator();

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
