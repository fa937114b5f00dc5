/*
 * Serves the OPC UA services for an address space kept in memory as NodeState objects, stored by
 * node id in PredefinedNodes, which is guarded by locking that dictionary. Nodes arrive through
 * the load path, where CreateAddressSpaceAsync loads predefined nodes when the store is empty and
 * then records references that point into other namespaces, or through AddNodeAsync. Each batch
 * service skips items already marked Processed or whose node is not stored here, and claims the
 * rest by setting Processed. Data monitored items live in m_dataItems and are sampled when
 * created, when re-enabled, when transferred, after writes through SampleChanged, and by a
 * periodic callback that stops once the item's id is removed. Event items in m_eventItems receive
 * whatever ReportEvent passes. Read authorizations and security-admin call restrictions sit in
 * reference-keyed maps, and disposal clears the monitored item maps once and makes
 * BeginNodeManagerOperation refuse new work.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A node manager that keeps its address space as <see cref="NodeState"/> objects and serves
    /// the services for them: attributes are read and written through the nodes, references are
    /// browsed from them, methods are called on them and monitored items sample them.
    /// </summary>
    public class AsyncCustomNodeManager : IAsyncNodeManager, INodeIdFactory, IAsyncDisposable, IDisposable
    {
        private readonly Lock m_lock = new();
        /// <summary>
        /// Data-change monitored items created here, keyed by monitored item id. An entry's
        /// presence keeps the periodic sampling callback active, and Modify, Delete,
        /// SetMonitoringMode and Transfer look here to decide whether an item is theirs to claim.
        /// </summary>
        private readonly ConcurrentDictionary<uint, DataChangeItem> m_dataItems = new();
        /// <summary>
        /// Event monitored items registered through either subscribe method, keyed by item id. A
        /// second registration with the same id replaces the first.
        /// </summary>
        private readonly ConcurrentDictionary<uint, IEventMonitoredItem> m_eventItems = new();
        /// <summary>
        /// Nodes restricted to security administrators, used as a set. Keys compare by object
        /// reference, so two node objects that share a node id are tracked separately.
        /// </summary>
        private readonly ConcurrentDictionary<NodeState, byte> m_securityAdminCallNodes =
            new(ReferenceEqualityComparer.Instance);
        /// <summary>
        /// Per-variable callbacks that must return a good result before the Value attribute is
        /// read. Keys compare by object reference, and each variable holds at most one callback, so
        /// a later registration replaces the earlier one.
        /// </summary>
        private readonly ConcurrentDictionary<BaseVariableState, Func<ISystemContext, CancellationToken, ValueTask<ServiceResult>>> m_valueReadAuthorizations =
            new(ReferenceEqualityComparer.Instance);
        private readonly ILogger m_logger;
        /// <summary>
        /// Last numeric id handed out by New. It starts at 0, so the first id assigned is 1.
        /// </summary>
        private long m_lastId;
        /// <summary>
        /// Count of operations begun through BeginNodeManagerOperation whose returned operation has
        /// not yet been disposed.
        /// </summary>
        private int m_activeOperations;
        /// <summary>
        /// 0 while the node manager is live and 1 once Dispose(true) has run. It is set with
        /// Interlocked.Exchange, so the clearing in Dispose runs only once.
        /// </summary>
        private int m_disposed;

        /// <summary>
        /// Creates a node manager for the given namespaces; the first is its default namespace.
        /// </summary>
        public AsyncCustomNodeManager(
            IServerInternal server,
            ApplicationConfiguration? configuration,
            params string[] namespaceUris)
        {
            // A null server is rejected first, because the logger, the system context and the
            // namespace indexes below all come from it.
            Server = server ?? throw new ArgumentNullException(nameof(server));
            Configuration = configuration;
            // The logger category is the runtime type name, so a subclass logs under its own name.
            // The class name is the fallback when the type has no full name.
            m_logger = server.Telemetry.CreateLogger(GetType().FullName ?? nameof(AsyncCustomNodeManager));
            // The context starts as a copy of the server's default system context, made on a
            // ServerSystemContext built for this server.
            SystemContext = new ServerSystemContext(server).Copy(server.DefaultSystemContext);
            // Makes New the node id factory of the context. AddPredefinedNode and
            // PrepareAuthoredNodeIdsForRegistration use the same method for nodes without an id.
            SystemContext.NodeIdFactory = this;
            // A null array becomes empty, and NamespaceIndex is then 0.
            NamespaceUris = namespaceUris ?? [];
            // Each URI is looked up in the server's namespace table and appended when missing, so
            // the indexes follow the order of namespaceUris and the first one is the default
            // namespace. Example: if A sits at index 2 and B is absent from a three-entry table,
            // the result is [2, 3].
            NamespaceIndexes = NamespaceUris
                .Select(uri => server.NamespaceUris.GetIndexOrAppend(uri))
                .ToArray();
            // Starts empty. CreateAddressSpaceAsync loads predefined nodes only while the
            // dictionary is still empty.
            PredefinedNodes = [];
        }

        /// <summary>The server the node manager belongs to.</summary>
        public IServerInternal Server { get; }

        /// <summary>The configuration of the application.</summary>
        public ApplicationConfiguration? Configuration { get; }

        /// <summary>The system context the node manager works with.</summary>
        public ServerSystemContext SystemContext { get; }

        /// <inheritdoc/>
        public IEnumerable<string> NamespaceUris { get; }

        /// <summary>The indexes of the namespaces of the node manager.</summary>
        public IReadOnlyList<ushort> NamespaceIndexes { get; }

        /// <summary>The index of the default namespace.</summary>
        public ushort NamespaceIndex => NamespaceIndexes.Count > 0 ? NamespaceIndexes[0] : (ushort)0;

        /// <summary>Whether the node manager accepts AddNodes and DeleteNodes.</summary>
        public virtual bool AllowNodeManagement => false;

        /// <inheritdoc/>
        public INodeManager? SyncNodeManager => null;

        /// <summary>
        /// The nodes of the address space by node id; lock it while changing it.
        /// </summary>
        protected Dictionary<NodeId, NodeState> PredefinedNodes { get; }

        /// <summary>The logger of the node manager.</summary>
        protected ILogger Logger => m_logger;

        /// <summary>
        /// Assigns a new node id in the default namespace.
        /// </summary>
        public virtual NodeId New(ISystemContext context, NodeState node)
        {
            // The atomic increment means concurrent callers never receive the same number. The id
            // is always in the default namespace, and neither the context nor the node affects it.
            // Example: with NamespaceIndex 2, the first two calls give ns=2;i=1 and then ns=2;i=2.
            return new NodeId((uint)Interlocked.Increment(ref m_lastId), NamespaceIndex);
        }

        /// <summary>
        /// The browse names of a node and of its parents, from the topmost, joined by underscores.
        /// </summary>
        protected static string GetBrowsePath(NodeState node)
        {
            var path = new List<string>();
            // Walks up through the Parent links of instance nodes. The walk ends at the first node
            // that is not a BaseInstanceState or that has no parent.
            for (NodeState? current = node; current != null; current = (current as BaseInstanceState)?.Parent)
            {
                // Inserting at the front puts the topmost ancestor first, and a null name adds an
                // empty segment. Example: Plant above Boiler above Temperature gives
                // Plant_Boiler_Temperature.
                path.Insert(0, current.BrowseName.Name ?? string.Empty);
            }
            return string.Join("_", path);
        }

        /// <summary>
        /// Whether the node manager owns the node id.
        /// </summary>
        protected virtual bool IsNodeIdInNamespace(NodeId nodeId)
        {
            // A null id never belongs here. Otherwise only the namespace index counts, so an id in
            // one of these namespaces is treated as owned even when no node with that id is
            // stored.
            return !nodeId.IsNull && NamespaceIndexes.Contains(nodeId.NamespaceIndex);
        }

        /// <summary>
        /// Returns the nodes the node manager starts with; none by default.
        /// </summary>
        protected virtual NodeStateCollection LoadPredefinedNodes(ISystemContext context)
        {
            // Override to supply the starting nodes. An empty collection leaves the address space
            // empty until nodes are added later.
            return [];
        }

        /// <inheritdoc/>
        async ValueTask IAsyncNodeManager.LoadPredefinedNodesAsync(
            ISystemContext context,
            CancellationToken cancellationToken)
        {
            // Cancellation is checked only once, before loading. The add that follows is not
            // interrupted.
            cancellationToken.ThrowIfCancellationRequested();
            // Goes through the overridable async loader, whose default calls the synchronous
            // LoadPredefinedNodes, and then adds every returned node together with its children.
            AddPredefinedNodes(context, await LoadPredefinedNodesAsync(context, cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Returns the nodes the node manager starts with; by default those of
        /// <see cref="LoadPredefinedNodes(ISystemContext)"/>.
        /// </summary>
        protected virtual ValueTask<NodeStateCollection> LoadPredefinedNodesAsync(
            ISystemContext context,
            CancellationToken cancellationToken = default)
        {
            // Wraps the synchronous result in a completed ValueTask, so a subclass can override
            // either the synchronous or the asynchronous loader.
            return new ValueTask<NodeStateCollection>(LoadPredefinedNodes(context));
        }

        /// <summary>
        /// Loads the nodes the loader returns into the address space.
        /// </summary>
        protected ValueTask LoadPredefinedNodesAsync(
            Func<ISystemContext, NodeStateCollection>? loader,
            IAsyncNodeManager owner,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // A null loader adds nothing. The loader and the add both use this node manager's
            // SystemContext, not the caller's context.
            if (loader != null)
            {
                AddPredefinedNodes(SystemContext, loader(SystemContext));
            }

            return default;
        }

        /// <summary>
        /// Adds nodes and their children to the address space.
        /// </summary>
        protected void AddPredefinedNodes(ISystemContext context, IEnumerable<NodeState> nodes)
        {
            // Holding the lock for the whole batch makes the batch appear all at once to Find and
            // the other readers. The nested lock in AddPredefinedNode re-enters the same monitor
            // without blocking.
            lock (PredefinedNodes)
            {
                // A null collection is treated as empty.
                foreach (NodeState node in nodes ?? [])
                {
                    AddPredefinedNode(context, node);
                }
            }
        }

        /// <summary>
        /// Adds a node and its children to the address space.
        /// </summary>
        protected virtual void AddPredefinedNode(ISystemContext context, NodeState node)
        {
            // Null nodes, including null children reached through recursion, are skipped without
            // error.
            if (node == null)
            {
                return;
            }

            lock (PredefinedNodes)
            {
                if (node.NodeId.IsNull)
                {
                    // A node without an id gets one from New before it becomes a dictionary key.
                    node.NodeId = New(context, node);
                }

                // A handle the node already has is kept. Otherwise the handle points at this node
                // manager.
                node.Handle ??= this;
                // The indexer replaces any node already stored under the same id instead of
                // failing. AddNodeAsync makes its own duplicate check before it reaches this
                // point.
                PredefinedNodes[node.NodeId] = node;
                // Type nodes join the server's type tree, so filters and type checks know them.
                if (node is BaseTypeState type && !type.SuperTypeId.IsNull)
                {
                    // Only types that name a supertype are added to the tree. A type with a null
                    // SuperTypeId is stored but not registered there.
                    Server.TypeTree.AddSubtype(type.NodeId, type.SuperTypeId);
                }
                var children = new List<BaseInstanceState>();
                // Children are gathered from the node and added the same way, recursively, so one
                // call registers a whole instance tree under a single lock.
                node.GetChildren(context, children);
                foreach (BaseInstanceState child in children)
                {
                    AddPredefinedNode(context, child);
                }
            }
        }

        /// <summary>
        /// Adds a node and its children to the address space.
        /// </summary>
        protected ValueTask AddPredefinedNodeAsync(NodeState node, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // Uses the node manager's own SystemContext. Cancellation is checked only before the
            // add.
            AddPredefinedNode(SystemContext, node);
            return default;
        }

        /// <summary>
        /// Gives every node of the subtree without a node id one of this node manager.
        /// </summary>
        protected void PrepareAuthoredNodeIdsForRegistration(NodeState node)
        {
            if (node == null)
            {
                return;
            }

            // Only missing ids are filled in. Ids already set are kept as they are, whatever
            // namespace they belong to.
            if (node.NodeId.IsNull)
            {
                node.NodeId = New(SystemContext, node);
            }

            var children = new List<BaseInstanceState>();
            // Recurses through the children without touching PredefinedNodes. It therefore takes
            // no lock and registers nothing; it only makes the ids final.
            node.GetChildren(SystemContext, children);
            foreach (BaseInstanceState child in children)
            {
                PrepareAuthoredNodeIdsForRegistration(child);
            }
        }

        /// <summary>
        /// Finds a node of the address space.
        /// </summary>
        public NodeState? Find(NodeId nodeId)
        {
            // Every lookup takes the dictionary lock, because AddPredefinedNode and
            // DeleteNodeAsync change the dictionary under the same lock.
            lock (PredefinedNodes)
            {
                return PredefinedNodes.TryGetValue(nodeId, out NodeState? node) ? node : null;
            }
        }

        /// <summary>
        /// A snapshot of the nodes of the address space.
        /// </summary>
        internal NodeState[] GetPredefinedNodes()
        {
            lock (PredefinedNodes)
            {
                // The values are copied under the lock, so the caller can iterate the array while
                // the address space keeps changing.
                return [.. PredefinedNodes.Values];
            }
        }

        /// <summary>
        /// Finds a node of the address space that is of the given type.
        /// </summary>
        public NodeState? FindPredefinedNode(NodeId nodeId, Type? type = null)
        {
            NodeState? node = Find(nodeId);
            // A node of another type is reported as null, the same as a missing node. A null type
            // accepts any node.
            return node != null && (type == null || type.IsInstanceOfType(node)) ? node : null;
        }

        /// <summary>
        /// Finds a node of the address space that is of the given type.
        /// </summary>
        public T? FindPredefinedNode<T>(NodeId nodeId) where T : NodeState
        {
            // The as cast turns a node of the wrong type into null.
            return Find(nodeId) as T;
        }

        /// <summary>
        /// Records a reference from a node of another node manager to one of this node manager.
        /// </summary>
        protected void AddReferences(
            NodeId sourceId,
            NodeId referenceTypeId,
            bool isInverse,
            NodeId targetId,
            IDictionary<NodeId, IList<IReference>> externalReferences)
        {
            if (!externalReferences.TryGetValue(sourceId, out IList<IReference>? references))
            {
                // The list for a source is created on its first reference. Later references for
                // the same source are appended, including repeats.
                externalReferences[sourceId] = references = new List<IReference>();
            }

            references.Add(new NodeStateReference(referenceTypeId, isInverse, targetId));
        }

        /// <inheritdoc/>
        public virtual async ValueTask CreateAddressSpaceAsync(
            IDictionary<NodeId, IList<IReference>> externalReferences,
            CancellationToken cancellationToken = default)
        {
            bool empty;
            lock (PredefinedNodes)
            {
                // Emptiness is checked under the lock, but loading happens outside it because an
                // await cannot appear inside a lock statement. The load path takes the lock
                // itself.
                empty = PredefinedNodes.Count == 0;
            }

            if (empty)
            {
                // Loading happens only while no nodes are stored. A node manager already filled,
                // for example through AddPredefinedNodeAsync, is not loaded a second time.
                await ((IAsyncNodeManager)this).LoadPredefinedNodesAsync(SystemContext, cancellationToken).ConfigureAwait(false);
            }

            lock (PredefinedNodes)
            {
                // Iterates a snapshot of the stored nodes.
                foreach (NodeState node in PredefinedNodes.Values.ToArray())
                {
                    var references = new List<IReference>();
                    node.GetReferences(SystemContext, references);
                    foreach (IReference reference in references)
                    {
                        // Absolute targets cannot be cast to a plain NodeId for lookup, so they
                        // get no reference recorded here.
                        if (reference.TargetId.IsAbsolute)
                        {
                            continue;
                        }

                        var targetId = (NodeId)reference.TargetId;
                        // A reference is recorded only for a target that lies outside these
                        // namespaces and is not stored here. A target inside these namespaces is
                        // left alone even when it is missing.
                        if (!IsNodeIdInNamespace(targetId) && !PredefinedNodes.ContainsKey(targetId))
                        {
                            // Records the reverse direction under the target's id. Example: node X
                            // holding an inverse Organizes reference to the Objects folder in
                            // namespace 0 adds, under the folder's id, a forward Organizes
                            // reference to X.
                            AddReferences(targetId, reference.ReferenceTypeId, !reference.IsInverse, node.NodeId, externalReferences);
                        }
                    }
                }
            }
        }

        /// <inheritdoc/>
        public virtual ValueTask DeleteAddressSpaceAsync(CancellationToken cancellationToken = default)
        {
            lock (PredefinedNodes)
            {
                // Empties the address space. The monitored item maps are cleared next, so the
                // periodic sampling callbacks find their ids gone and stop reading.
                PredefinedNodes.Clear();
            }

            m_dataItems.Clear();
            m_eventItems.Clear();
            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask ChangeSchemaCommittedAsync(bool isReferences, CancellationToken cancellationToken = default)
        {
            // Does nothing by default.
            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask AddReferencesAsync(
            IDictionary<NodeId, IList<IReference>> references,
            CancellationToken cancellationToken = default)
        {
            foreach (KeyValuePair<NodeId, IList<IReference>> entry in references)
            {
                NodeState? source = Find(entry.Key);
                if (source == null)
                {
                    // Sources not stored here are skipped without error.
                    continue;
                }

                foreach (IReference reference in entry.Value)
                {
                    // The existence check stops a repeated request from adding a duplicate
                    // reference.
                    if (!source.ReferenceExists(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId))
                    {
                        source.AddReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
                    }
                }
            }

            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask RemoveReferencesAsync(
            IDictionary<NodeId, IList<IReference>> references,
            CancellationToken cancellationToken = default)
        {
            foreach (KeyValuePair<NodeId, IList<IReference>> entry in references)
            {
                NodeState? source = Find(entry.Key);
                if (source == null)
                {
                    continue;
                }

                foreach (IReference reference in entry.Value)
                {
                    // Each listed reference is removed from the source if present. Sources not
                    // stored here are skipped.
                    source.RemoveReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
                }
            }

            return default;
        }

        /// <summary>
        /// Adds a node under a parent of this node manager.
        /// </summary>
        public virtual ValueTask AddNodeAsync(
            ISystemContext context,
            NodeId parentId,
            NodeState node,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(node);
            cancellationToken.ThrowIfCancellationRequested();
            NodeState? parent = parentId.IsNull ? null : Find(parentId);
            // A null parent id adds the node at the top level with no parent references. A parent
            // id that is not stored here fails before anything changes.
            if (!parentId.IsNull && parent == null)
            {
                throw new ServiceResultException(StatusCodes.BadParentNodeIdInvalid);
            }

            // Ids are assigned before the duplicate check, so the check sees the id the node will
            // actually be stored under.
            PrepareAuthoredNodeIdsForRegistration(node);
            lock (PredefinedNodes)
            {
                // The check and the add share one lock, so two concurrent adds of the same id
                // cannot both pass.
                if (PredefinedNodes.ContainsKey(node.NodeId))
                {
                    throw new ServiceResultException(StatusCodes.BadNodeIdExists);
                }

                AddPredefinedNode(context, node);
            }

            if (parent != null && node is BaseInstanceState instance)
            {
                // Only instance nodes are linked to the parent. The node's own reference type is
                // used, or Organizes when the node has none.
                NodeId referenceTypeId = instance.ReferenceTypeId.IsNull ? ReferenceTypeIds.Organizes : instance.ReferenceTypeId;
                // Adds the forward reference on the parent and the inverse reference on the node,
                // each only when missing, so linking the same pair again creates no duplicates.
                if (!parent.ReferenceExists(referenceTypeId, false, node.NodeId))
                {
                    parent.AddReference(referenceTypeId, false, node.NodeId);
                }

                if (!node.ReferenceExists(referenceTypeId, true, parent.NodeId))
                {
                    node.AddReference(referenceTypeId, true, parent.NodeId);
                }
            }

            return default;
        }

        /// <summary>
        /// Deletes a node of this node manager with its children and the references to it.
        /// </summary>
        public virtual ValueTask<bool> DeleteNodeAsync(
            ISystemContext context,
            NodeId nodeId,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            NodeState? node;
            lock (PredefinedNodes)
            {
                if (!PredefinedNodes.TryGetValue(nodeId, out node))
                {
                    // An unknown id returns false instead of throwing.
                    return new ValueTask<bool>(false);
                }

                // The subtree leaves the dictionary first, so the scan below visits only the nodes
                // that remain.
                RemoveSubtree(context, node);
                foreach (NodeState other in PredefinedNodes.Values)
                {
                    var references = new List<IReference>();
                    // Each remaining node drops every non-absolute reference that targets the
                    // deleted root id. The references are copied into a list first, so removing
                    // one does not disturb the loop.
                    other.GetReferences(context, references);
                    foreach (IReference reference in references)
                    {
                        if (!reference.TargetId.IsAbsolute && (NodeId)reference.TargetId == nodeId)
                        {
                            other.RemoveReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
                        }
                    }
                }
            }

            return new ValueTask<bool>(true);
        }

        /// <summary>
        /// Removes the node and, recursively, its children from PredefinedNodes. The caller must
        /// already hold the dictionary lock, as DeleteNodeAsync does.
        /// </summary>
        private void RemoveSubtree(ISystemContext context, NodeState node)
        {
            PredefinedNodes.Remove(node.NodeId);
            var children = new List<BaseInstanceState>();
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                RemoveSubtree(context, child);
            }
        }

        /// <summary>Handles an item of AddNodes; not supported by default.</summary>
        public virtual ValueTask<(ServiceResult, NodeId)> AddNodeAsync(
            OperationContext context,
            AddNodesItem item,
            CancellationToken cancellationToken = default)
        {
            // Returns BadServiceUnsupported with a null node id. Override it to accept AddNodes
            // items; the three handlers below behave the same way.
            return new ValueTask<(ServiceResult, NodeId)>((StatusCodes.BadServiceUnsupported, NodeId.Null));
        }

        /// <summary>Handles an item of DeleteNodes; not supported by default.</summary>
        public virtual ValueTask<ServiceResult> DeleteNodeAsync(
            OperationContext context,
            DeleteNodesItem item,
            CancellationToken cancellationToken = default)
        {
            return new ValueTask<ServiceResult>(StatusCodes.BadServiceUnsupported);
        }

        /// <summary>Handles an item of AddReferences; not supported by default.</summary>
        public virtual ValueTask<ServiceResult> AddReferenceAsync(
            OperationContext context,
            AddReferencesItem item,
            CancellationToken cancellationToken = default)
        {
            return new ValueTask<ServiceResult>(StatusCodes.BadServiceUnsupported);
        }

        /// <summary>Handles an item of DeleteReferences; not supported by default.</summary>
        public virtual ValueTask<ServiceResult> DeleteReferenceAsync(
            OperationContext context,
            DeleteReferencesItem item,
            CancellationToken cancellationToken = default)
        {
            return new ValueTask<ServiceResult>(StatusCodes.BadServiceUnsupported);
        }

        /// <inheritdoc/>
        public virtual ValueTask<object?> GetManagerHandleAsync(NodeId nodeId, CancellationToken cancellationToken = default)
        {
            NodeState? node = Find(nodeId);
            // Ids not stored here return null. A found node is wrapped in a NodeHandle already
            // marked Validated, which the metadata, browse, translate and subscribe methods
            // unwrap.
            return new ValueTask<object?>(node == null ? null : new NodeHandle(nodeId, node) { Validated = true });
        }

        /// <inheritdoc/>
        public virtual ValueTask<NodeMetadata?> GetNodeMetadataAsync(
            OperationContext context,
            object targetHandle,
            BrowseResultMask resultMask,
            CancellationToken cancellationToken = default)
        {
            if (targetHandle is not NodeHandle handle || handle.Node == null)
            {
                // Anything other than a NodeHandle holding a node gives null metadata, which
                // TryValidatePermissionsAsync reports as BadNodeIdUnknown.
                return new ValueTask<NodeMetadata?>((NodeMetadata?)null);
            }

            NodeState node = handle.Node;
            // Access restrictions become 0 when the node has none.
            var metadata = new NodeMetadata(handle, node.NodeId)
            {
                NodeClass = node.NodeClass,
                BrowseName = node.BrowseName,
                DisplayName = node.DisplayName,
                RolePermissions = node.RolePermissions,
                UserRolePermissions = node.UserRolePermissions,
                AccessRestrictions = node.AccessRestrictions ?? 0
            };
            // Only instance nodes add more. Every instance adds its type definition, and objects,
            // variables and methods each add the one extra field that fits them. Type nodes keep
            // only the common fields.
            switch (node)
            {
                case BaseInstanceState instance:
                    metadata.TypeDefinition = instance.TypeDefinitionId;
                    if (instance is BaseObjectState objectState)
                    {
                        metadata.EventNotifier = objectState.EventNotifier;
                    }
                    else if (instance is BaseVariableState variable)
                    {
                        metadata.AccessLevel = variable.AccessLevel;
                    }
                    else if (instance is MethodState method)
                    {
                        metadata.Executable = method.Executable;
                    }

                    break;
            }

            return new ValueTask<NodeMetadata?>(metadata);
        }

        /// <inheritdoc/>
        public virtual async ValueTask ReadAsync(
            OperationContext context,
            double maxAge,
            ArrayOf<ReadValueId> nodesToRead,
            IList<DataValue> values,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            // Each call works on a copy of the system context built from the operation context,
            // and every node read in the batch uses it.
            ServerSystemContext systemContext = SystemContext.Copy(context);
            for (int ii = 0; ii < nodesToRead.Count; ii++)
            {
                ReadValueId item = nodesToRead[ii];
                // Items already handled, and items whose node is not stored here, are left
                // untouched and stay unmarked.
                if (item.Processed)
                {
                    continue;
                }

                NodeState? node = Find(item.NodeId);
                if (node == null)
                {
                    continue;
                }

                // The item is marked before the read, so it counts as handled even when the read
                // fails.
                item.Processed = true;
                var value = new DataValue();
                // A registered value-read authorization runs first. If it returns a bad result,
                // that result takes the place of the read.
                ServiceResult error = await ValidateReadAsync(systemContext, node, item.AttributeId, cancellationToken)
                    .ConfigureAwait(false);
                if (ServiceResult.IsGood(error))
                {
                    error = await node.ReadAttributeAsync(systemContext, item.AttributeId, value, cancellationToken)
                        .ConfigureAwait(false);
                }

                if (ServiceResult.IsBad(error))
                {
                    // A bad result replaces the value with one that carries only the status code.
                    value = DataValue.FromStatusCode(error.StatusCode);
                }
                else if (value.ServerTimestamp == DateTimeUtc.MinValue)
                {
                    // A read that set no server timestamp gets the current time. A timestamp set
                    // by the node is kept.
                    value.ServerTimestamp = DateTimeUtc.Now;
                }

                // Results are stored at the item's own index, so values and errors must be at
                // least as long as nodesToRead.
                values[ii] = value;
                errors[ii] = error;
            }
        }

        private async ValueTask<ServiceResult> ValidateReadAsync(
            ServerSystemContext context,
            NodeState node,
            uint attributeId,
            CancellationToken cancellationToken)
        {
            // Only Value reads of variables with a registered callback are checked. Other
            // attributes and variables pass with Good, and the lookup uses the same object
            // identity as the registration.
            if (attributeId == Attributes.Value &&
                node is BaseVariableState variable &&
                m_valueReadAuthorizations.TryGetValue(variable, out Func<ISystemContext, CancellationToken, ValueTask<ServiceResult>>? authorize))
            {
                return await authorize(context, cancellationToken).ConfigureAwait(false);
            }

            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        public virtual ValueTask WriteAsync(
            OperationContext context,
            ArrayOf<WriteValue> nodesToWrite,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            ServerSystemContext systemContext = SystemContext.Copy(context);
            for (int ii = 0; ii < nodesToWrite.Count; ii++)
            {
                WriteValue item = nodesToWrite[ii];
                if (item.Processed)
                {
                    continue;
                }

                NodeState? node = Find(item.NodeId);
                if (node == null)
                {
                    continue;
                }

                item.Processed = true;
                // The write result is stored whether good or bad. A failed write changes nothing
                // else.
                errors[ii] = node.WriteAttribute(systemContext, item.AttributeId, item.Value);
                if (ServiceResult.IsGood(errors[ii]))
                {
                    // On success the change masks are cleared first. Monitored items watching that
                    // node and attribute are then sampled at once.
                    node.ClearChangeMasks(systemContext, false);
                    SampleChanged(node, item.AttributeId);
                }
            }

            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask<ContinuationPoint?> BrowseAsync(
            OperationContext context,
            ContinuationPoint continuationPoint,
            IList<ReferenceDescription> references,
            CancellationToken cancellationToken = default)
        {
            if (continuationPoint.NodeToBrowse is not NodeHandle handle || handle.Node == null)
            {
                // Anything other than a NodeHandle holding a node fails the whole browse with
                // BadNodeIdUnknown.
                throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);
            }

            NodeState node = handle.Node;
            ServerSystemContext systemContext = SystemContext.Copy(context);
            ArrayOf<IReference> nodeReferences;
            // A routing snapshot can supply a prepared reference list for the node. Without a
            // context, a snapshot or an image for the node, the node's current references are
            // read.
            if (context?.RoutingSnapshot == null ||
                !context.RoutingSnapshot.TryGetReferenceImage(node, out nodeReferences))
            {
                var list = new List<IReference>();
                node.GetReferences(systemContext, list);
                nodeReferences = list.ToArray();
            }

            uint max = continuationPoint.MaxResultsToReturn;
            // Browsing resumes at the stored index. A MaxResultsToReturn of 0 means no limit.
            int index = continuationPoint.Index;
            for (; index < nodeReferences.Count; index++)
            {
                IReference reference = nodeReferences[index];
                if (!MatchesReference(continuationPoint, reference))
                {
                    continue;
                }

                // When the limit is reached at a matching reference, that reference's index is
                // saved and the same continuation point is returned, so the next call starts with
                // it. Example: max 2, matching references 0 to 4, start 0: references 0 and 1 are
                // added, and at index 2 the count is 2, so Index becomes 2.
                if (max > 0 && references.Count >= max)
                {
                    continuationPoint.Index = index;
                    return new ValueTask<ContinuationPoint?>(continuationPoint);
                }

                references.Add(DescribeReference(systemContext, continuationPoint, reference));
            }

            // Null means every remaining reference has been returned.
            return new ValueTask<ContinuationPoint?>((ContinuationPoint?)null);
        }

        private bool MatchesReference(ContinuationPoint continuationPoint, IReference reference)
        {
            // Forward browsing drops inverse references and inverse browsing drops forward ones.
            // Any other direction keeps both.
            if (continuationPoint.BrowseDirection == BrowseDirection.Forward && reference.IsInverse)
            {
                return false;
            }

            if (continuationPoint.BrowseDirection == BrowseDirection.Inverse && !reference.IsInverse)
            {
                return false;
            }

            // A null reference type matches every reference.
            if (continuationPoint.ReferenceTypeId.IsNull)
            {
                return true;
            }

            // Otherwise the type must be equal, or be a subtype when IncludeSubtypes is set,
            // according to the server's type tree.
            return reference.ReferenceTypeId == continuationPoint.ReferenceTypeId ||
                (continuationPoint.IncludeSubtypes &&
                 Server.TypeTree.IsTypeOf(reference.ReferenceTypeId, continuationPoint.ReferenceTypeId));
        }

        private ReferenceDescription DescribeReference(
            ServerSystemContext context,
            ContinuationPoint continuationPoint,
            IReference reference)
        {
            // The reference type is filled in only when the result mask asks for it. The direction
            // and the target id are always filled in.
            var description = new ReferenceDescription
            {
                ReferenceTypeId = (continuationPoint.ResultMask & BrowseResultMask.ReferenceTypeId) != 0
                    ? reference.ReferenceTypeId
                    : NodeId.Null,
                IsForward = !reference.IsInverse,
                NodeId = reference.TargetId
            };

            // Absolute targets and targets not stored here cannot be described from local nodes.
            NodeState? target = reference.TargetId.IsAbsolute ? null : Find((NodeId)reference.TargetId);
            if (target == null)
            {
                // Targets of other node managers are described by the dispatcher.
                description.Unfiltered = true;
                return description;
            }

            // The result mask decides which target attributes are copied. Targets that are not
            // instances get a null type definition.
            description.SetTargetAttributes(
                continuationPoint.ResultMask,
                target.NodeClass,
                target.BrowseName,
                target.DisplayName,
                target is BaseInstanceState instance ? instance.TypeDefinitionId : ExpandedNodeId.Null);
            // A non-zero node class mask that shares no bit with the target's node class flags the
            // description Unfiltered, but it is still added. Example: a Variable (2) against a
            // mask of 1 (Object) gives 2 & 1 = 0.
            if (continuationPoint.NodeClassMask != 0 &&
                ((uint)target.NodeClass & continuationPoint.NodeClassMask) == 0)
            {
                description.Unfiltered = true;
            }

            return description;
        }

        /// <inheritdoc/>
        public virtual ValueTask TranslateBrowsePathAsync(
            OperationContext context,
            object sourceHandle,
            RelativePathElement relativePath,
            IList<ExpandedNodeId> targetIds,
            IList<NodeId> unresolvedTargetIds,
            CancellationToken cancellationToken = default)
        {
            if (sourceHandle is not NodeHandle handle || handle.Node == null)
            {
                // A handle without a node resolves nothing and reports no error.
                return default;
            }

            ServerSystemContext systemContext = SystemContext.Copy(context);
            var references = new List<IReference>();
            handle.Node.GetReferences(systemContext, references);
            foreach (IReference reference in references)
            {
                // The direction must match the path element exactly. There is no setting that
                // accepts both directions.
                if (reference.IsInverse != relativePath.IsInverse)
                {
                    continue;
                }

                // A null reference type in the path accepts any reference. Otherwise the type must
                // be equal, or a subtype when IncludeSubtypes is set.
                if (!relativePath.ReferenceTypeId.IsNull &&
                    reference.ReferenceTypeId != relativePath.ReferenceTypeId &&
                    !(relativePath.IncludeSubtypes &&
                      Server.TypeTree.IsTypeOf(reference.ReferenceTypeId, relativePath.ReferenceTypeId)))
                {
                    continue;
                }

                if (reference.TargetId.IsAbsolute)
                {
                    // Absolute targets are skipped and not reported as unresolved.
                    continue;
                }

                var targetId = (NodeId)reference.TargetId;
                NodeState? target = Find(targetId);
                if (target == null)
                {
                    // Targets not stored here go to unresolvedTargetIds instead of being matched
                    // by name.
                    unresolvedTargetIds.Add(targetId);
                    continue;
                }

                // The whole browse name is compared. Every matching target is added, so one path
                // element can yield several ids.
                if (target.BrowseName == relativePath.TargetName)
                {
                    targetIds.Add(targetId);
                }
            }

            return default;
        }

        /// <inheritdoc/>
        public virtual async ValueTask CallAsync(
            OperationContext context,
            ArrayOf<CallMethodRequest> methodsToCall,
            IList<CallMethodResult> results,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            ServerSystemContext systemContext = SystemContext.Copy(context);
            for (int ii = 0; ii < methodsToCall.Count; ii++)
            {
                CallMethodRequest request = methodsToCall[ii];
                if (request.Processed)
                {
                    continue;
                }

                NodeState? objectNode = Find(request.ObjectId);
                if (objectNode == null)
                {
                    continue;
                }

                // The item is claimed as soon as its object is found, so a missing method is
                // reported here as BadMethodInvalid.
                request.Processed = true;
                // A method id of the type's declaration calls the object's method of that
                // declaration.
                var children = new List<BaseInstanceState>();
                objectNode.GetChildren(systemContext, children);
                // The object's own method children are searched first by MethodDeclarationId. If
                // none matches, the method id is looked up directly. A result that is not a
                // MethodState ends the item with BadMethodInvalid in both the error and the
                // result.
                if ((children.OfType<MethodState>().FirstOrDefault(child => child.MethodDeclarationId == request.MethodId) ??
                    Find(request.MethodId)) is not MethodState method)
                {
                    errors[ii] = StatusCodes.BadMethodInvalid;
                    results[ii] = new CallMethodResult { StatusCode = StatusCodes.BadMethodInvalid };
                    continue;
                }

                (bool granted, ServiceResult denied) = await TryValidatePermissionsAsync(
                    context,
                    new NodeHandle(method.NodeId, method) { Validated = true },
                    PermissionType.Call,
                    null,
                    false,
                    m_logger,
                    true,
                    cancellationToken).ConfigureAwait(false);
                // allowWithoutSession is passed as true, so a call without a session is granted.
                // With a session, the role permissions of the method node decide, and access
                // restrictions are not checked.
                if (!granted)
                {
                    errors[ii] = denied;
                    results[ii] = new CallMethodResult { StatusCode = denied.StatusCode };
                    continue;
                }

                var argumentErrors = new List<ServiceResult>();
                // Both lists are filled by the method during the call.
                var outputArguments = new List<Variant>();
                ServiceResult result;
                try
                {
                    result = await method.CallAsync(
                        systemContext,
                        request.ObjectId,
                        request.InputArguments,
                        argumentErrors,
                        outputArguments,
                        cancellationToken).ConfigureAwait(false);
                }
                catch (ServiceResultException ex)
                {
                    // A handler that refuses the call throws; the refusal is the result of this
                    // call only.
                    result = new ServiceResult(ex);
                    // Outputs produced before a refusal are dropped, so the result carries none.
                    outputArguments.Clear();
                }
                errors[ii] = result;
                // A null result counts as Good. Each null argument result also becomes Good, so
                // InputArgumentResults has one entry for each entry the method added.
                results[ii] = new CallMethodResult
                {
                    StatusCode = result?.StatusCode ?? StatusCodes.Good,
                    InputArgumentResults = argumentErrors.Select(error => error?.StatusCode ?? StatusCodes.Good).ToArray(),
                    OutputArguments = outputArguments.ToArray()
                };
            }
        }

        /// <inheritdoc/>
        public virtual ValueTask HistoryReadAsync(
            OperationContext context,
            HistoryReadDetails details,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            ArrayOf<HistoryReadValueId> nodesToRead,
            IList<HistoryReadResult> results,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            for (int ii = 0; ii < nodesToRead.Count; ii++)
            {
                HistoryReadValueId item = nodesToRead[ii];
                // Every item for a node stored here is claimed and answered with
                // BadHistoryOperationUnsupported, so no history is served by default.
                if (item.Processed || Find(item.NodeId) == null)
                {
                    continue;
                }

                item.Processed = true;
                errors[ii] = StatusCodes.BadHistoryOperationUnsupported;
                results[ii] = new HistoryReadResult { StatusCode = StatusCodes.BadHistoryOperationUnsupported };
            }

            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask HistoryUpdateAsync(
            OperationContext context,
            Type detailsType,
            ArrayOf<HistoryUpdateDetails> nodesToUpdate,
            IList<HistoryUpdateResult> results,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            for (int ii = 0; ii < nodesToUpdate.Count; ii++)
            {
                HistoryUpdateDetails item = nodesToUpdate[ii];
                // Only items whose runtime type equals detailsType exactly are claimed. An item of
                // a derived details type is skipped.
                if (item.Processed || item.GetType() != detailsType || Find(item.NodeId) == null)
                {
                    continue;
                }

                item.Processed = true;
                errors[ii] = StatusCodes.BadHistoryOperationUnsupported;
                results[ii] = new HistoryUpdateResult { StatusCode = StatusCodes.BadHistoryOperationUnsupported };
            }

            return default;
        }

        /// <inheritdoc/>
        public virtual async ValueTask CreateMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            double publishingInterval,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            IList<IMonitoredItem> monitoredItems,
            bool createDurable,
            MonitoredItemIdFactory monitoredItemIdFactory,
            CancellationToken cancellationToken = default)
        {
            ServerSystemContext systemContext = SystemContext.Copy(context);
            for (int ii = 0; ii < itemsToCreate.Count; ii++)
            {
                MonitoredItemCreateRequest request = itemsToCreate[ii];
                if (request.Processed)
                {
                    continue;
                }

                // Requests for nodes not stored here stay unprocessed.
                NodeState? node = Find(request.ItemToMonitor.NodeId);
                if (node == null)
                {
                    continue;
                }

                request.Processed = true;
                // The item receives the next id from the factory and a validated handle to the
                // node.
                var item = new MonitoredItem(
                    Server,
                    this,
                    new NodeHandle(node.NodeId, node) { Validated = true },
                    monitoredItemIdFactory.GetNextId(),
                    subscriptionId,
                    context?.Session,
                    request,
                    timestampsToReturn,
                    publishingInterval);
                // The entry is registered before sampling starts, so the sampling callback below
                // can find it.
                m_dataItems[item.Id] = new DataChangeItem(item, node);
                NodeManagerLifecycle.TrackMonitoredItem(Server, this, item, created: true);
                monitoredItems[ii] = item;
                errors[ii] = ServiceResult.Good;
                // The periodic callback checks that the id is still registered, so after a delete,
                // a session close or disposal it does nothing. It reads through SystemContext, not
                // the per-request copy.
                item.StartSampling(ct => m_dataItems.ContainsKey(item.Id) ? SampleAsync(SystemContext, item, node, ct) : default);
                // Items created Disabled get no initial sample. All others are sampled once right
                // away.
                if (request.MonitoringMode != MonitoringMode.Disabled)
                {
                    await SampleAsync(systemContext, item, node, cancellationToken).ConfigureAwait(false);
                }
            }
        }

        /// <inheritdoc/>
        public virtual ValueTask ModifyMonitoredItemsAsync(
            OperationContext context,
            TimestampsToReturn timestampsToReturn,
            IList<IMonitoredItem> monitoredItems,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            CancellationToken cancellationToken = default)
        {
            for (int ii = 0; ii < itemsToModify.Count; ii++)
            {
                // Only MonitoredItem instances registered here are claimed. Other items stay
                // unprocessed.
                if (itemsToModify[ii].Processed ||
                    monitoredItems[ii] is not MonitoredItem item ||
                    !m_dataItems.ContainsKey(item.Id))
                {
                    continue;
                }

                itemsToModify[ii].Processed = true;
                // The item's own Modify result becomes its error entry.
                errors[ii] = item.Modify(timestampsToReturn, itemsToModify[ii].RequestedParameters);
            }

            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask DeleteMonitoredItemsAsync(
            OperationContext context,
            IList<IMonitoredItem> monitoredItems,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            for (int ii = 0; ii < monitoredItems.Count; ii++)
            {
                if (processedItems[ii] || monitoredItems[ii] == null)
                {
                    continue;
                }

                // TryRemove succeeds only for items created here, and other items stay
                // unprocessed. Removal also stops the periodic sampling through the check in its
                // callback.
                if (m_dataItems.TryRemove(monitoredItems[ii].Id, out _))
                {
                    NodeManagerLifecycle.TrackMonitoredItem(Server, this, monitoredItems[ii], created: false);
                    processedItems[ii] = true;
                    errors[ii] = ServiceResult.Good;
                }
            }

            return default;
        }

        /// <inheritdoc/>
        public virtual async ValueTask SetMonitoringModeAsync(
            OperationContext context,
            MonitoringMode monitoringMode,
            IList<IMonitoredItem> monitoredItems,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            ServerSystemContext systemContext = SystemContext.Copy(context);
            for (int ii = 0; ii < monitoredItems.Count; ii++)
            {
                if (processedItems[ii] ||
                    monitoredItems[ii] == null ||
                    !m_dataItems.TryGetValue(monitoredItems[ii].Id, out DataChangeItem? entry))
                {
                    continue;
                }

                processedItems[ii] = true;
                // SetMonitoringMode returns the mode the item had before.
                MonitoringMode previous = entry.Item.SetMonitoringMode(monitoringMode);
                errors[ii] = ServiceResult.Good;
                // Only a change out of Disabled triggers an immediate sample. A change from
                // Sampling to Reporting does not sample again.
                if (previous == MonitoringMode.Disabled && monitoringMode != MonitoringMode.Disabled)
                {
                    await SampleAsync(systemContext, entry.Item, entry.Node, cancellationToken).ConfigureAwait(false);
                }
            }
        }

        /// <inheritdoc/>
        public virtual async ValueTask TransferMonitoredItemsAsync(
            OperationContext context,
            bool sendInitialValues,
            IList<IMonitoredItem> monitoredItems,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            MonitoredItemTransferOptions? options,
            CancellationToken cancellationToken = default)
        {
            ServerSystemContext systemContext = SystemContext.Copy(context);
            for (int ii = 0; ii < monitoredItems.Count; ii++)
            {
                if (processedItems[ii] ||
                    monitoredItems[ii] == null ||
                    !m_dataItems.TryGetValue(monitoredItems[ii].Id, out DataChangeItem? entry))
                {
                    continue;
                }

                processedItems[ii] = true;
                errors[ii] = ServiceResult.Good;
                // Initial values are sent when requested and not deferred by the options. Null
                // options count as not deferred.
                if (sendInitialValues && !(options?.DeferInitialValues ?? false))
                {
                    await SampleAsync(systemContext, entry.Item, entry.Node, cancellationToken).ConfigureAwait(false);
                }
            }
        }

        /// <inheritdoc/>
        public virtual ValueTask ConditionRefreshAsync(
            OperationContext context,
            IList<IEventMonitoredItem> monitoredItems,
            CancellationToken cancellationToken = default)
        {
            // Does nothing by default.
            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask<ServiceResult> SubscribeToEventsAsync(
            OperationContext context,
            object sourceId,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            CancellationToken cancellationToken = default)
        {
            // Only the source handle is checked. The item is then stored by its id alone, so
            // ReportEvent hands it every event this node manager reports.
            if (sourceId is not NodeHandle handle || handle.Node == null)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadNodeIdUnknown);
            }

            if (unsubscribe)
            {
                // Unsubscribing an id that was never registered does nothing.
                m_eventItems.TryRemove(monitoredItem.Id, out _);
            }
            else
            {
                m_eventItems[monitoredItem.Id] = monitoredItem;
            }

            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <inheritdoc/>
        public virtual ValueTask<ServiceResult> SubscribeToAllEventsAsync(
            OperationContext context,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            CancellationToken cancellationToken = default)
        {
            // No source is checked. Subscribe and unsubscribe work on the same map as
            // SubscribeToEventsAsync.
            if (unsubscribe)
            {
                m_eventItems.TryRemove(monitoredItem.Id, out _);
            }
            else
            {
                m_eventItems[monitoredItem.Id] = monitoredItem;
            }

            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <summary>
        /// Delivers an event of the node manager to the event monitored items that subscribed
        /// to it.
        /// </summary>
        protected void ReportEvent(IFilterTarget e)
        {
            // Each registered event item receives the event through QueueEvent, with no source
            // check here.
            foreach (IEventMonitoredItem item in m_eventItems.Values)
            {
                item.QueueEvent(e);
            }
        }

        /// <inheritdoc/>
        public virtual ValueTask RestoreMonitoredItemsAsync(
            IList<IStoredMonitoredItem> itemsToRestore,
            IList<IMonitoredItem> monitoredItems,
            IUserIdentity savedOwnerIdentity,
            CancellationToken cancellationToken = default)
        {
            // Restores nothing, and monitoredItems is left unchanged.
            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask SessionActivatedAsync(
            OperationContext context,
            NodeId sessionId,
            CancellationToken cancellationToken = default)
        {
            return default;
        }

        /// <inheritdoc/>
        public virtual ValueTask SessionClosingAsync(
            OperationContext context,
            NodeId sessionId,
            bool deleteSubscriptions,
            CancellationToken cancellationToken = default)
        {
            // Data items are dropped only when subscriptions are deleted. Event items stay
            // registered either way.
            if (deleteSubscriptions)
            {
                // Removing entries while enumerating a ConcurrentDictionary is allowed, and the
                // enumeration continues.
                foreach (DataChangeItem entry in m_dataItems.Values)
                {
                    // Items without a session never match.
                    if (entry.Item.Session?.Id == sessionId)
                    {
                        m_dataItems.TryRemove(entry.Item.Id, out _);
                        NodeManagerLifecycle.TrackMonitoredItem(Server, this, entry.Item, created: false);
                    }
                }
            }

            return default;
        }

        /// <summary>
        /// Samples the monitored items of a node after an attribute changed.
        /// </summary>
        protected void SampleChanged(NodeState node, uint attributeId)
        {
            foreach (DataChangeItem entry in m_dataItems.Values)
            {
                // An entry matches when it has the same node object, the same attribute, and a
                // mode other than Disabled. The value is read synchronously and stamped with the
                // current time, and the error is passed on only when it is bad.
                if (ReferenceEquals(entry.Node, node) &&
                    entry.Item.AttributeId == attributeId &&
                    entry.Item.MonitoringMode != MonitoringMode.Disabled)
                {
                    var value = new DataValue();
                    ServiceResult error = node.ReadAttribute(SystemContext, attributeId, value);
                    value.ServerTimestamp = DateTimeUtc.Now;
                    entry.Item.QueueValue(value, ServiceResult.IsBad(error) ? error : null);
                }
            }
        }

        private static async ValueTask SampleAsync(
            ServerSystemContext context,
            MonitoredItem item,
            NodeState node,
            CancellationToken cancellationToken)
        {
            var value = new DataValue();
            ServiceResult error = await node.ReadAttributeAsync(context, item.AttributeId, value, cancellationToken)
                .ConfigureAwait(false);
            // The server timestamp is always set to the current time, replacing any timestamp the
            // node supplied, which differs from ReadAsync.
            value.ServerTimestamp = DateTimeUtc.Now;
            item.QueueValue(value, ServiceResult.IsBad(error) ? error : null);
        }

        /// <summary>
        /// Checks a permission on a node of the node manager; returns whether it is granted
        /// and the result to report.
        /// </summary>
        protected async ValueTask<(bool Granted, ServiceResult Result)> TryValidatePermissionsAsync(
            OperationContext context,
            NodeHandle handle,
            PermissionType permission,
            ArrayOf<RolePermissionType>? rolePermissions,
            bool validateAccessRestrictions,
            ILogger? logger,
            bool allowWithoutSession,
            CancellationToken cancellationToken = default)
        {
            // Without a session, the result depends only on allowWithoutSession.
            if (context?.Session == null)
            {
                return allowWithoutSession
                    ? (true, ServiceResult.Good)
                    : (false, (ServiceResult)StatusCodes.BadUserAccessDenied);
            }

            // Reuses GetNodeMetadataAsync, so the handle must be a NodeHandle that holds a node.
            NodeMetadata? metadata = await GetNodeMetadataAsync(
                context,
                handle,
                BrowseResultMask.NodeClass,
                cancellationToken).ConfigureAwait(false);
            if (metadata == null)
            {
                return (false, StatusCodes.BadNodeIdUnknown);
            }

            if (rolePermissions != null)
            {
                // Role permissions passed in replace the node's own permissions for this check
                // only. The node itself keeps its permissions.
                metadata.RolePermissions = rolePermissions.Value;
            }

            // Access restrictions are checked only when requested and only after the role check
            // passes. The result returned comes from whichever check ran last.
            ServiceResult result = MasterNodeManager.ValidateRolePermissions(Server, context, metadata, permission, logger);
            if (ServiceResult.IsGood(result) && validateAccessRestrictions)
            {
                result = MasterNodeManager.ValidateAccessRestrictions(context, metadata, permission);
            }

            return (ServiceResult.IsGood(result), result);
        }

        /// <summary>
        /// Lets only the security administrators call the method or the methods of the object.
        /// </summary>
        internal static void RegisterSecurityAdminCallPermissions(AsyncCustomNodeManager owner, NodeState node)
        {
            // The node is recorded in the owner's set so RevokeSecurityAdminCallPermissions can
            // find it later.
            owner.m_securityAdminCallNodes[node] = 0;
            // Replaces any role permissions the node had with a single SecurityAdmin entry that
            // grants Browse, Read and Call.
            node.RolePermissions =
            [
                new RolePermissionType
                {
                    RoleId = ObjectIds.WellKnownRole_SecurityAdmin,
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.Call)
                }
            ];
        }

        /// <summary>
        /// Removes the security administrator restrictions this node manager registered.
        /// </summary>
        internal void RevokeSecurityAdminCallPermissions()
        {
            // Iterates a snapshot of the keys. A node is reset only when its TryRemove succeeds,
            // so each node is reset once even when revocations run concurrently.
            foreach (NodeState node in m_securityAdminCallNodes.Keys.ToArray())
            {
                if (m_securityAdminCallNodes.TryRemove(node, out _))
                {
                    // Resets to default, not to the permissions the node had before registration.
                    node.RolePermissions = default;
                }
            }
        }

        /// <summary>
        /// Requires the authorization to pass before the value of the variable is read; the
        /// returned lease removes it.
        /// </summary>
        public IDisposable RegisterValueReadAuthorization(
            BaseVariableState variable,
            Func<ISystemContext, CancellationToken, ValueTask<ServiceResult>> authorize)
        {
            ArgumentNullException.ThrowIfNull(variable);
            ArgumentNullException.ThrowIfNull(authorize);
            // Replaces any callback already registered for the same variable object.
            m_valueReadAuthorizations[variable] = authorize;
            // The lease removes the entry only while it still maps to this callback. Disposing an
            // old lease after a re-registration therefore leaves the newer callback in place, and
            // disposing it twice does nothing.
            return new Lease(() => m_valueReadAuthorizations.TryRemove(
                new KeyValuePair<BaseVariableState, Func<ISystemContext, CancellationToken, ValueTask<ServiceResult>>>(variable, authorize)));
        }

        /// <summary>
        /// Whether reading the value of the variable requires an authorization.
        /// </summary>
        public bool HasValueReadAuthorization(BaseVariableState variable)
        {
            // A null variable reports false instead of throwing.
            return variable != null && m_valueReadAuthorizations.ContainsKey(variable);
        }

        /// <summary>
        /// Counts an operation of the node manager until disposed; fails once the node manager
        /// is disposed.
        /// </summary>
        protected NodeManagerOperation BeginNodeManagerOperation()
        {
            // Refuses new work with BadShutdown once disposal has started. Otherwise it increments
            // the count, and disposing the returned operation decrements it.
            if (Volatile.Read(ref m_disposed) != 0)
            {
                throw new ServiceResultException(StatusCodes.BadShutdown);
            }

            Interlocked.Increment(ref m_activeOperations);
            return new NodeManagerOperation(() => Interlocked.Decrement(ref m_activeOperations));
        }

        /// <summary>
        /// Frees the resources of the node manager.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the resources of the node manager.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first Dispose(true) clears the maps. Dispose(false) and any later call do
            // nothing.
            if (disposing && Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                m_dataItems.Clear();
                m_eventItems.Clear();
            }
        }

        /// <summary>
        /// Frees the resources of the node manager asynchronously.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            // The async core runs first, then the same synchronous cleanup that Dispose performs.
            await DisposeAsyncCore().ConfigureAwait(false);
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the asynchronous resources of the node manager.
        /// </summary>
        protected virtual ValueTask DisposeAsyncCore()
        {
            return default;
        }

        /// <summary>
        /// Pairs a monitored item with the node it samples. SampleChanged matches entries by node
        /// reference.
        /// </summary>
        private sealed record DataChangeItem(MonitoredItem Item, NodeState Node);

        private sealed class Lease(Action release) : IDisposable
        {
            private Action? m_release = release;

            public void Dispose()
            {
                // Swapping the action for null runs it at most once, even when Dispose is called
                // concurrently.
                Interlocked.Exchange(ref m_release, null)?.Invoke();
            }
        }
    }

    /// <summary>
    /// One counted operation of a node manager.
    /// </summary>
    public readonly struct NodeManagerOperation : IDisposable
    {
        /// <summary>
        /// Null in a default instance, whose Dispose then does nothing.
        /// </summary>
        private readonly Action? m_end;

        internal NodeManagerOperation(Action end)
        {
            m_end = end;
        }

        /// <summary>Ends the operation.</summary>
        public void Dispose()
        {
            // Runs the end action on every call, so dispose each returned operation only once.
            m_end?.Invoke();
        }
    }
}
