/*
 * Publishes Program invocations as objects under one instance folder, each backed by a
 * ProgramRuntime. CreateAddressSpaceAsync loads the model, matches type nodes to the configured
 * definitions, and gives each matched type its InstanceCount-style properties and a Create method.
 * The public create and adopt calls, the Create method and AddNodes all end in
 * RegisterInvocationAsync. DeleteNodes, auto-deletion of terminated runtimes and shutdown all end
 * in RemoveInvocationAsync. These paths share m_invocations and the per-type counters and change
 * them only while holding the m_lifecycle semaphore. Shutdown runs RequestStop, disposes the
 * runtimes, drains the auto-deletion loop, then removes whatever invocations remain.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Channels;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server.Programs;

/// <summary>
/// A maintained Program node manager. Registration requires an explicit
/// unambiguous concrete type. Application models register their Create method
/// through an adapter, so the manager does not need to understand a model.
/// </summary>
public sealed partial class ProgramNodeManager : AsyncCustomNodeManager
{
    public const string DefaultInstanceNamespaceUri =
        "http://opcfoundation.org/UA/Server/Programs/";

    /// <summary>
    /// Namespace of the synthesized Create method's browse name. GetNamespaceUris always lists it
    /// second and refuses an instance namespace equal to it.
    /// </summary>
    private const string ProgramsNamespaceUri =
        "http://opcfoundation.org/UA/SDK/Programs/";

    /// <summary>
    /// Matched against loaded type nodes by local NodeId during CreateAddressSpaceAsync; a
    /// definition whose type is never found gets no registration.
    /// </summary>
    private readonly ArrayOf<ProgramDefinition> m_definitions;
    /// <summary>
    /// Type ids accepted by AddNodeAsync; ValidateDefinitions requires each to be one of the
    /// definition type ids.
    /// </summary>
    private readonly ArrayOf<ExpandedNodeId> m_addNodesTypes;
    private readonly Func<ISystemContext, NodeStateCollection> m_modelLoader;
    private readonly TimeProvider m_timeProvider;
    private readonly ILogger m_programLogger;
    /// <summary>
    /// Single-permit semaphore that serializes registration, client deletion, auto-deletion and
    /// shutdown. A semaphore is used because it is held across awaits, which a lock cannot be.
    /// </summary>
    private readonly SemaphoreSlim m_lifecycle = new(1);
    /// <summary>
    /// Cancelled once by RequestStop. Every registration links its token to this one, so a pending
    /// wait or attach aborts when the manager stops.
    /// </summary>
    private readonly CancellationTokenSource m_lifetime = new();
    /// <summary>
    /// Keyed by the local type NodeId and filled while the address space is built; a type found
    /// twice there is an error.
    /// </summary>
    private readonly ConcurrentDictionary<NodeId, TypeRegistration> m_types = [];
    /// <summary>
    /// An entry exists from the end of a successful registration until RemoveInvocationAsync sees
    /// the node gone from the address space.
    /// </summary>
    private readonly ConcurrentDictionary<NodeId, ProgramRuntime> m_invocations = [];
    /// <summary>
    /// Carries terminated auto-delete runtimes to the deletion loop. RequestStop completes the
    /// writer, and the loop ends once the queue is drained.
    /// </summary>
    private readonly Channel<ProgramRuntime> m_terminated;
    /// <summary>
    /// Background deletion task; StopInvocationsAsync awaits it before taking the semaphore itself.
    /// </summary>
    private readonly Task m_autoDeletion;
    private FolderState? m_root;
    /// <summary>
    /// Holds an exception thrown while cancelling m_lifetime, so StopInvocationsAsync can report it
    /// with the other shutdown failures.
    /// </summary>
    private Exception? m_stopError;
    /// <summary>
    /// Stays 0 until the first RequestStop; Interlocked.Exchange lets only that first call run the
    /// stop steps.
    /// </summary>
    private int m_stopRequested;
    /// <summary>
    /// Read inside RegisterInvocationAsync after it takes the semaphore, so a registration queued
    /// behind a stop fails with BadServerHalted.
    /// </summary>
    private volatile bool m_stopping;

    /// <summary>
    /// Null until CreateAddressSpaceAsync finds the instance folder. Registrations fail with
    /// BadServerHalted until then.
    /// </summary>
    public NodeId RootId => m_root?.NodeId ?? NodeId.Null;

    public override bool AllowNodeManagement => true;

    public bool TryGetRuntime(NodeId invocationId, out ProgramRuntime? runtime) =>
        m_invocations.TryGetValue(invocationId, out runtime);

    /// <summary>
    /// Converts the expanded id through the server namespace table and throws for unregistered
    /// types. Volatile.Read is used because the counter changes under the semaphore while this read
    /// does not take it.
    /// </summary>
    public uint GetInstanceCount(ExpandedNodeId typeId)
    {
        NodeId id = ExpandedNodeId.ToNodeId(typeId, Server.NamespaceUris);

        if (!m_types.TryGetValue(id, out TypeRegistration? registration))
        {
            throw new ArgumentException(
                "The concrete Program type is not registered.",
                nameof(typeId));
        }

        return Volatile.Read(ref registration.InstanceCount);
    }

    /// <summary>
    /// Server-side creation: byClient is false, so the Creatable flag and permission checks are
    /// skipped. The instance limit and the browse-name rules still apply, and the runtime is
    /// activated before it is returned.
    /// </summary>
    public ValueTask<ProgramRuntime> CreateInvocationAsync(
        ExpandedNodeId typeId,
        QualifiedName browseName,
        CancellationToken cancellationToken = default) =>
        RegisterInvocationAsync(
            SystemContext,
            ExpandedNodeId.ToNodeId(typeId, Server.NamespaceUris),
            RootId,
            browseName,
            null,
            NodeId.Null,
            false,
            cancellationToken);

    /// <summary>
    /// Registers a node the caller built itself, keeping its BrowseName and asking for its existing
    /// NodeId. The node must not already be indexed in this manager.
    /// </summary>
    public ValueTask<ProgramRuntime> AdoptInvocationAsync(
        ExpandedNodeId typeId,
        ProgramStateMachineState node,
        CancellationToken cancellationToken = default)
    {
        if (node == null)
        {
            throw new ArgumentNullException(nameof(node));
        }

        return RegisterInvocationAsync(
            SystemContext,
            ExpandedNodeId.ToNodeId(typeId, Server.NamespaceUris),
            RootId,
            node.BrowseName,
            node,
            node.NodeId,
            false,
            cancellationToken);
    }

    /// <summary>
    /// Keeps an id the node already has in this manager's default namespace; a null id or an id in
    /// any other namespace is allocated by the base class. For example, a node with a string id in
    /// NamespaceIndex keeps it unchanged.
    /// </summary>
    public override NodeId New(ISystemContext context, NodeState node)
    {
        if (node.NodeId.IsNull ||
            node.NodeId.NamespaceIndex != NamespaceIndex)
        {
            return base.New(context, node);
        }

        return node.NodeId;
    }

    public override async ValueTask CreateAddressSpaceAsync(
        IDictionary<NodeId, IList<IReference>> externalReferences,
        CancellationToken cancellationToken = default)
    {
        await LoadPredefinedNodesAsync(m_modelLoader, this, cancellationToken)
            .ConfigureAwait(false);

        lock (PredefinedNodes)
        {
            // Starts from every loaded node that is not an instance with a parent, which covers
            // types and parentless instances; their children are appended as the walk reaches
            // them.
            List<NodeState> nodes = [.. PredefinedNodes.Values.Where(node => node is not BaseInstanceState { Parent: not null })];

            // Breadth-first walk from the loaded top-level nodes. The list grows as children are
            // appended.
            for (int i = 0; i < nodes.Count; i++)
            {
                NodeState node = nodes[i];
                // Nodes outside this manager's namespaces are only walked through and are never
                // bound to a definition.
                if (!IsNodeIdInNamespace(node.NodeId))
                {
                    nodes.AddRange(node.GetPredefinedChildren(SystemContext));
                    continue;
                }

                // Each definition's expanded type id is converted through the server table, so the
                // match is by local NodeId and is independent of namespace index order.
                Opc.Ua.Server.Programs.ProgramDefinition? definition =
                    m_definitions.FirstOrDefault(item =>
                        ExpandedNodeId.ToNodeId(item!.TypeId, Server.NamespaceUris) == node.NodeId);

                if (definition == null)
                {
                    nodes.AddRange(node.GetPredefinedChildren(SystemContext));
                    continue;
                }

                // A definition that matches a node which is not an object type makes this cast
                // throw.
                var typeNode = (BaseObjectTypeState)node;
                TypeRegistration registration = ConfigureType(typeNode, definition);
                // The properties and the Create method added to the type get ids and are indexed.
                AddPredefinedNode(SystemContext, typeNode);
                // Its super type links down to it, so a walk of the subtypes of the Program types finds it.
                AddReferences(typeNode.SuperTypeId, Opc.Ua.ReferenceTypeIds.HasSubtype, false, typeNode.NodeId, externalReferences);
                // A second TryAdd for the same id means the walk reached the type node twice, and
                // that is treated as a configuration error.
                if (!m_types.TryAdd(node.NodeId, registration))
                {
                    throw new ArgumentException(
                        "A Program type was registered twice.",
                        nameof(externalReferences));
                }

                nodes.AddRange(node.GetPredefinedChildren(SystemContext));
            }
        }

        // If the folder is not in the loaded model, m_root stays null and every later registration
        // fails with BadServerHalted.
        var root = (FolderState?)FindPredefinedNode(
            ProgramInstanceFolderId,
            typeof(FolderState));
        m_root = root;

        // Records an Organizes reference from the standard Objects folder to the instance folder,
        // so browsing Objects reaches the invocations.
        AddReferences(
            Opc.Ua.ObjectIds.ObjectsFolder,
            Opc.Ua.ReferenceTypeIds.Organizes,
            false,
            ProgramInstanceFolderId,
            externalReferences);
    }

    public override async ValueTask DeleteAddressSpaceAsync(
        CancellationToken cancellationToken = default)
    {
        // Invocations are stopped and removed first, so no runtime outlives the nodes the base
        // class deletes next.
        await StopInvocationsAsync().ConfigureAwait(false);
        await base.DeleteAddressSpaceAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The synchronous path can only signal stop; runtimes are disposed and removed only by the
    /// asynchronous path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            RequestStop();
        }

        base.Dispose(disposing);
    }

    protected override async ValueTask DisposeAsyncCore()
    {
        try
        {
            await StopInvocationsAsync().ConfigureAwait(false);
            await base.DisposeAsyncCore().ConfigureAwait(false);
        }
        finally
        {
            // Disposed in finally so both sources are released even when stopping or the base
            // disposal throws.
            m_lifetime.Dispose();
            m_lifecycle.Dispose();
        }
    }

    /// <summary>
    /// Validates, builds, attaches and indexes one invocation while holding m_lifecycle. The flags
    /// below record how far it got, and the catch undoes exactly those steps in reverse. byClient
    /// turns on the Creatable and permission checks. activate is false only when a Create adapter
    /// must validate its outputs before the runtime starts.
    /// </summary>
    private async ValueTask<ProgramRuntime> RegisterInvocationAsync(
        ServerSystemContext context,
        NodeId typeId,
        NodeId parentId,
        QualifiedName browseName,
        ProgramStateMachineState? adoptedNode,
        NodeId requestedId,
        bool byClient,
        CancellationToken cancellationToken,
        ObjectAttributes? attributes = null,
        ArrayOf<Variant> creationArguments = default,
        bool activate = true)
    {
        using NodeManagerOperation operation = BeginNodeManagerOperation();
        // Links the caller's token to the manager lifetime, so a stop cancels a wait on the
        // semaphore or an attach in progress.
        using var linked = CancellationTokenSource.CreateLinkedTokenSource(
            cancellationToken,
            m_lifetime.Token);
        await m_lifecycle.WaitAsync(linked.Token).ConfigureAwait(false);
        ProgramRuntime? runtime = null;
        ProgramStateMachineState? node = null;
        // reserved means a reservation must be returned, staged means the node may be linked into
        // the address space, and counted means it is in m_invocations and in InstanceCount.
        bool reserved = false;
        bool counted = false;
        bool staged = false;
        TypeRegistration? registration = null;

        try
        {
            // Checked after the semaphore is held, so a registration queued behind
            // StopInvocationsAsync sees the stop flag.
            if (m_stopping || m_root == null)
            {
                throw new ServiceResultException(StatusCodes.BadServerHalted);
            }

            if (!m_types.TryGetValue(typeId, out registration))
            {
                throw new ServiceResultException(StatusCodes.BadTypeDefinitionInvalid);
            }

            // Invocations may only be placed directly under the instance folder; any other parent
            // gets BadParentNodeIdInvalid.
            if (parentId != m_root.NodeId)
            {
                throw new ServiceResultException(StatusCodes.BadParentNodeIdInvalid);
            }

            // The browse name must be non-empty and in this manager's default namespace; a
            // namespace-zero name is rejected.
            if (browseName.IsNull ||
                string.IsNullOrEmpty(browseName.Name) ||
                browseName.NamespaceIndex != NamespaceIndex)
            {
                throw new ServiceResultException(StatusCodes.BadBrowseNameInvalid);
            }

            // Creatable restricts only client-initiated creation; server calls skip this check and
            // the permission check below.
            if (byClient && !registration.Definition.Creatable)
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }

            if (byClient)
            {
                ServiceResult permission = await ValidateCreationPermissionAsync(
                    context,
                    linked.Token).ConfigureAwait(false);
                if (ServiceResult.IsBad(permission))
                {
                    throw new ServiceResultException(permission);
                }
            }

            // The sum is widened to ulong so it cannot wrap, and uint.MaxValue disables the limit.
            // Example: MaxInstanceCount 3, InstanceCount 2 and one reservation gives 3 >= 3, so
            // the request is rejected.
            if ((ulong)registration.InstanceCount +
                registration.Reservations >=
                registration.Definition.MaxInstanceCount &&
                registration.Definition.MaxInstanceCount != uint.MaxValue)
            {
                throw new ServiceResultException(StatusCodes.BadTooManyOperations);
            }

            // Browse names must be unique among the instance folder's children.
            if (m_root.FindChildWithQualifiedName(context, browseName) != null)
            {
                throw new ServiceResultException(StatusCodes.BadBrowseNameDuplicated);
            }

            // The reservation is taken before the factory runs, so the finally block returns it
            // however the rest ends.
            registration.Reservations++;
            reserved = true;
            // The factory receives the instance folder; a null node means a misconfigured
            // definition.
            node = adoptedNode ?? registration.Definition.NodeFactory(m_root) ??
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            // A node may arrive with no parent or already parented to the instance folder, but not
            // under any other node.
            if (node.Parent != null && node.Parent != m_root)
            {
                throw new ServiceResultException(StatusCodes.BadParentNodeIdInvalid);
            }

            RejectIndexedSubtree(node);

            // New nodes, and adopted nodes whose CurrentState has no id, are initialized here;
            // adopted nodes that already have state are kept as they are.
            if (adoptedNode == null ||
                node.CurrentState?.Id == null)
            {
                node.Create(
                    context,
                    requestedId,
                    browseName,
                    default,
                    true);
            }

            // Guards against a factory or adopted node whose type differs from the registered type
            // requested.
            if (node.TypeDefinitionId != typeId)
            {
                throw new ServiceResultException(StatusCodes.BadTypeDefinitionInvalid);
            }

            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.Organizes;
            // Attributes come only from AddNodes. Only DisplayName and Description are applied,
            // and only when their bits are set in SpecifiedAttributes.
            if (attributes != null)
            {
                if ((attributes.SpecifiedAttributes &
                        (uint)NodeAttributesMask.DisplayName) != 0)
                {
                    node.DisplayName = attributes.DisplayName;
                }

                if ((attributes.SpecifiedAttributes &
                        (uint)NodeAttributesMask.Description) != 0)
                {
                    node.Description = attributes.Description;
                }
            }
            // Validation runs here and again after attaching, so the ids of the subtree as it
            // stands after AttachAsync are checked as well.
            PrepareAuthoredNodeIdsForRegistration(node);
            ValidateInvocationNodeIds(node);

            // QueueAutoDeletion is passed as the termination callback, which is how AutoDelete
            // runtimes reach the deletion loop.
            runtime = await ProgramRuntime.AttachAsync(
                node,
                registration.Definition,
                context,
                m_timeProvider,
                QueueAutoDeletion,
                creationArguments,
                false,
                linked.Token).ConfigureAwait(false);
            runtime.RegisterDiagnosticReadAuthorization(this);

            PrepareAuthoredNodeIdsForRegistration(node);
            ValidateInvocationNodeIds(node);
            // From here a failure must detach the notifier and remove the node again.
            staged = true;

            // Linking the notifier in both directions makes the invocation an event source beneath
            // the instance folder.
            m_root.AddNotifier(
                context,
                Opc.Ua.ReferenceTypeIds.HasNotifier,
                false,
                node);
            node.AddReference(
                Opc.Ua.ReferenceTypeIds.HasNotifier,
                true,
                m_root.NodeId);
            await AddNodeAsync(context, parentId, node, linked.Token)
                .ConfigureAwait(false);

            // An id already present in m_invocations fails the registration, and the catch removes
            // the node added above.
            if (!m_invocations.TryAdd(node.NodeId, runtime))
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdExists);
            }

            // checked throws OverflowException at uint.MaxValue; the catch cleans up and rethrows
            // it.
            registration.InstanceCount = checked(registration.InstanceCount + 1);
            counted = true;
            UpdateInstanceCount(registration);
            // With activate false the caller starts the runtime later, after its own checks pass.
            if (activate)
            {
                await runtime.ActivateAsync(linked.Token).ConfigureAwait(false);
            }
            return runtime;
        }
        catch
        {
            // Cleanup runs in nested finally blocks, so unlinking, uncounting and runtime disposal
            // each happen even when an earlier step throws; the original exception is rethrown
            // afterwards.
            try
            {
                if (staged && node != null)
                {
                    m_root?.RemoveNotifier(SystemContext, node, true);
                    // If AddNodeAsync indexed the node, it is deleted normally. Otherwise the
                    // failure came before indexing, and unlinking the child from the folder is
                    // enough.
                    if (Find(node.NodeId) == node)
                    {
                        await DeleteNodeAsync(
                            SystemContext,
                            node.NodeId,
                            CancellationToken.None).ConfigureAwait(false);
                    }
                    else
                    {
                        m_root?.RemoveChild(node);
                    }
                }
            }
            finally
            {
                try
                {
                    // TryRemove guards the decrement, so the counter only drops for an entry this
                    // call actually added.
                    if (counted && node != null &&
                        m_invocations.TryRemove(node.NodeId, out _))
                    {
                        registration.InstanceCount--;
                        UpdateInstanceCount(registration);
                    }
                }
                finally
                {
                    if (runtime != null)
                    {
                        await runtime.DisposeAsync().ConfigureAwait(false);
                    }
                }
            }

            throw;
        }
        finally
        {
            // Released on success too: by then InstanceCount already includes the new invocation.
            if (reserved)
            {
                registration.Reservations--;
            }

            m_lifecycle.Release();
        }
    }

    /// <summary>
    /// Walks the subtree breadth-first and throws BadNodeIdExists for any null id, any id outside
    /// the default namespace, any id repeated inside the subtree, or any id that clashes with a
    /// predefined node.
    /// </summary>
    private void ValidateInvocationNodeIds(NodeState root)
    {
        var nodes = new List<NodeState> { root };
        var ids = new HashSet<NodeId>();

        for (int i = 0; i < nodes.Count; i++)
        {
            NodeState node = nodes[i];

            if (node.NodeId.IsNull ||
                node.NodeId.NamespaceIndex != NamespaceIndex ||
                !ids.Add(node.NodeId) ||
                PredefinedNodes.ContainsKey(node.NodeId))
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdExists);
            }

            var children = new List<BaseInstanceState>();
            node.GetChildren(SystemContext, children);
            nodes.AddRange(children);
        }
    }

    /// <summary>
    /// Rejects a subtree with any node whose id is already indexed to that very object, so a node
    /// already in the address space cannot be adopted a second time.
    /// </summary>
    private void RejectIndexedSubtree(NodeState root)
    {
        var nodes = new List<NodeState> { root };
        for (int i = 0; i < nodes.Count; i++)
        {
            NodeState node = nodes[i];

            if (!node.NodeId.IsNull &&
                Find(node.NodeId) == node)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdExists);
            }

            var children = new List<BaseInstanceState>();
            node.GetChildren(SystemContext, children);
            nodes.AddRange(children);
        }
    }

    /// <summary>
    /// Every caller in this class holds m_lifecycle. The ReferenceEquals test stops a stale runtime
    /// from removing a newer invocation that reuses its node id.
    /// </summary>
    private async ValueTask<ServiceResult> RemoveInvocationAsync(
        ProgramRuntime runtime,
        bool byClient,
        CancellationToken cancellationToken)
    {
        if (!m_invocations.TryGetValue(runtime.Node.NodeId, out ProgramRuntime? registered) ||
            !ReferenceEquals(registered, runtime))
        {
            return StatusCodes.BadNodeIdUnknown;
        }

        ServiceResult result = await runtime.PrepareDeleteAsync(
            byClient,
            cancellationToken).ConfigureAwait(false);
        // A client deletion that the runtime refuses leaves the invocation in place; internal
        // removals continue anyway.
        if (ServiceResult.IsBad(result) && byClient)
        {
            return result;
        }

        try
        {
            // CancellationToken.None keeps the deletion from being interrupted halfway.
            await DeleteNodeAsync(
                SystemContext,
                runtime.Node.NodeId,
                CancellationToken.None).ConfigureAwait(false);
            return ServiceResult.Good;
        }
        finally
        {
            // Bookkeeping happens only if the node has left the address space and this call
            // removed the entry. If the delete threw and the node remains, the invocation stays
            // registered.
            if (Find(runtime.Node.NodeId) == null &&
                m_invocations.TryRemove(
                    runtime.Node.NodeId,
                    out _))
            {
                m_root?.RemoveNotifier(
                    SystemContext,
                    runtime.Node,
                    true);
                // The node's type definition was checked against the registered type id when it
                // was registered, so it is used as the key here.
                TypeRegistration registration =
                    m_types[runtime.Node.TypeDefinitionId];
                registration.InstanceCount--;
                try
                {
                    UpdateInstanceCount(registration);
                }
                finally
                {
                    // The runtime is disposed even if publishing the new count throws.
                    await runtime.DisposeAsync().ConfigureAwait(false);
                }
            }
        }
    }

    /// <summary>
    /// Runs as the runtime's termination callback. After RequestStop completes the channel,
    /// TryWrite returns false and the entry is left for StopInvocationsAsync to remove.
    /// </summary>
    private void QueueAutoDeletion(ProgramRuntime runtime)
    {
        if (!runtime.Definition.AutoDelete)
        {
            return;
        }

        m_terminated.Writer.TryWrite(runtime);
    }

    private async Task ProcessAutoDeletionAsync()
    {
        // Deletions run one at a time under the semaphore. The loop ends when the channel is
        // completed and drained.
        await foreach (ProgramRuntime runtime in m_terminated.Reader
            .ReadAllAsync().ConfigureAwait(false))
        {
            await m_lifecycle.WaitAsync().ConfigureAwait(false);
            try
            {
                await RemoveInvocationAsync(
                    runtime,
                    false,
                    CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Failures are logged rather than thrown, so one bad deletion does not end the
                // loop.
                ProgramNodeManagerLog.AutoDeleteFailed(
                    m_programLogger,
                    ex,
                    runtime.Node.NodeId);
            }
            finally
            {
                m_lifecycle.Release();
            }
        }
    }

    private async ValueTask StopInvocationsAsync()
    {
        // Shutdown order: refuse new work, dispose all runtimes concurrently, let the deletion
        // loop drain, then remove the remaining invocations under the semaphore and report every
        // failure together.
        RequestStop();
        List<Exception>? failures = m_stopError == null ? null : [m_stopError];

        List<Task> disposals = [];
        foreach (ProgramRuntime runtime in m_invocations.Values)
        {
            disposals.Add(runtime.DisposeAsync().AsTask());
        }

        try
        {
            // Awaiting WhenAll rethrows only the first fault, so one disposal exception is
            // recorded here.
            await Task.WhenAll(disposals).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            (failures ??= []).Add(ex);
        }

        // The loop needs the semaphore for each item, so it is awaited before the semaphore is
        // taken; the reverse order would deadlock.
        await m_autoDeletion.ConfigureAwait(false);
        await m_lifecycle.WaitAsync().ConfigureAwait(false);

        try
        {
            // ConcurrentDictionary allows enumeration while RemoveInvocationAsync removes entries
            // from it.
            foreach (ProgramRuntime runtime in m_invocations.Values)
            {
                try
                {
                    await RemoveInvocationAsync(
                        runtime,
                        false,
                        CancellationToken.None).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    (failures ??= []).Add(ex);
                    try
                    {
                        // If removal failed, the runtime is still disposed directly so it does not
                        // keep running.
                        await runtime.DisposeAsync().ConfigureAwait(false);
                    }
                    catch (Exception adoptionEx)
                    {
                        failures.Add(adoptionEx);
                    }
                }
            }

            if (failures != null)
            {
                throw new AggregateException(failures);
            }
        }
        finally
        {
            m_lifecycle.Release();
        }
    }

    private void RequestStop()
    {
        // Only the first call gets past this; later calls, including the one from Dispose, return
        // at once.
        if (Interlocked.Exchange(ref m_stopRequested, 1) != 0)
        {
            return;
        }

        // The flag is set first so that queued registrations refuse, then the channel is completed
        // so the loop can end, and only then is the token cancelled.
        m_stopping = true;
        m_terminated.Writer.TryComplete();

        try
        {
            m_lifetime.Cancel();
        }
        catch (Exception ex)
        {
            // Cancel can throw when registered callbacks fail; the error is kept for
            // StopInvocationsAsync to report.
            m_stopError = ex;
        }
    }

    private void UpdateInstanceCount(TypeRegistration registration)
    {
        // Publishes the counter through the type's InstanceCount property with a fresh timestamp;
        // ClearChangeMasks notifies monitors of this property only, not of its children.
        registration.Count.WrappedValue = registration.InstanceCount;
        registration.Count.Timestamp = m_timeProvider.GetUtcNow().UtcDateTime;
        registration.Count.ClearChangeMasks(SystemContext, false);
    }

    /// <summary>
    /// Requires non-null definitions with unique type ids in server index 0, carrying a namespace
    /// URI other than the OPC UA base namespace. Every AddNodes type must equal one of these ids as
    /// an ExpandedNodeId, so it has to use the same URI form.
    /// </summary>
    internal static void ValidateDefinitions(
        ArrayOf<ProgramDefinition> definitions,
        ArrayOf<ExpandedNodeId> addNodesTypes)
    {
        var ids = new HashSet<ExpandedNodeId>();

        foreach (ProgramDefinition? definition in definitions)
        {
            if (definition == null || !ids.Add(definition.TypeId))
            {
                throw new ArgumentException(
                    "Program definitions must be non-null and unique.",
                    nameof(definitions));
            }

            if (definition.TypeId.ServerIndex != 0 ||
                string.IsNullOrEmpty(definition.TypeId.NamespaceUri) ||
                definition.TypeId.NamespaceUri ==
                    Opc.Ua.Namespaces.OpcUa)
            {
                throw new ArgumentException(
                    "Use namespace-qualified local Program type ids outside namespace zero.",
                    nameof(definitions));
            }
        }

        foreach (ExpandedNodeId typeId in addNodesTypes)
        {
            if (!ids.Contains(typeId))
            {
                throw new ArgumentException(
                    "AddNodes requires a registered Program type.",
                    nameof(addNodesTypes));
            }
        }
    }

    /// <summary>
    /// Orders the namespaces as instance URI, Programs URI, then each distinct type namespace in
    /// definition order. Example: type URIs A, B, A give [instance, Programs, A, B]. Null
    /// definitions are skipped here because ValidateDefinitions rejects them.
    /// </summary>
    internal static string[] GetNamespaceUris(
        ArrayOf<ProgramDefinition> definitions,
        string instanceNamespaceUri)
    {
        if (!Uri.TryCreate(
                instanceNamespaceUri,
                UriKind.Absolute,
                out _) ||
            instanceNamespaceUri == Opc.Ua.Namespaces.OpcUa ||
            instanceNamespaceUri == ProgramsNamespaceUri)
        {
            throw new ArgumentException(
                "Use a distinct absolute instance namespace URI.",
                nameof(instanceNamespaceUri));
        }

        List<string> namespaces =
        [
            instanceNamespaceUri,
            ProgramsNamespaceUri
        ];

        foreach (ProgramDefinition? definition in definitions)
        {
            if (definition == null)
            {
                continue;
            }

            if (!string.IsNullOrEmpty(definition.TypeId.NamespaceUri) &&
                !namespaces.Contains(definition.TypeId.NamespaceUri))
            {
                namespaces.Add(definition.TypeId.NamespaceUri);
            }
        }

        return [.. namespaces];
    }

    public override async ValueTask<(ServiceResult, NodeId)> AddNodeAsync(
        OperationContext context,
        AddNodesItem item,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // Only the types registered for AddNodes may be created through it.
            NodeId typeId = ExpandedNodeId.ToNodeId(item.TypeDefinition, Server.NamespaceUris);
            // Requested types are compared as local NodeIds after conversion through the server
            // namespace table.
            if (!m_addNodesTypes.Any(type =>
                    ExpandedNodeId.ToNodeId(type, Server.NamespaceUris) == typeId))
            {
                return (StatusCodes.BadTypeDefinitionInvalid, NodeId.Null);
            }

            // Body is used only when it is ObjectAttributes; any other body yields null, and then
            // no attributes are applied.
            ProgramRuntime runtime = await RegisterInvocationAsync(
                SystemContext,
                typeId,
                ExpandedNodeId.ToNodeId(item.ParentNodeId, Server.NamespaceUris),
                item.BrowseName!,
                null,
                NodeId.Null,
                true,
                cancellationToken,
                item.NodeAttributes.Body as ObjectAttributes).ConfigureAwait(false);
            return (ServiceResult.Good, runtime.Node.NodeId);
        }
        catch (ServiceResultException ex)
        {
            // Only ServiceResultExceptions become a status result; any other exception propagates
            // to the caller.
            return (new ServiceResult(ex), NodeId.Null);
        }
    }

    public override async ValueTask<ServiceResult> DeleteNodeAsync(
        OperationContext context,
        DeleteNodesItem item,
        CancellationToken cancellationToken = default)
    {
        if (context == null)
        {
            throw new ArgumentNullException(nameof(context));
        }

        if (item == null)
        {
            return StatusCodes.BadNothingToDo;
        }

        using NodeManagerOperation operation = BeginNodeManagerOperation();
        await m_lifecycle.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            if (!m_invocations.TryGetValue(item.NodeId, out ProgramRuntime? runtime))
            {
                // Nodes that exist but are not invocations, such as the types and the folder,
                // cannot be deleted here and get access denied.
                return Find(item.NodeId) == null
                    ? StatusCodes.BadNodeIdUnknown
                    : StatusCodes.BadUserAccessDenied;
            }

            (bool granted, ServiceResult result) =
                await TryValidatePermissionsAsync(
                    context,
                    new NodeHandle
                    {
                        NodeId = item.NodeId,
                        Node = runtime.Node,
                        Validated = true
                    },
                    PermissionType.DeleteNode,
                    null,
                    true,
                    m_programLogger,
                    true,
                    cancellationToken).ConfigureAwait(false);
            if (!granted ||
                ServiceResult.IsBad(result))
            {
                // A missing result after a refusal is reported as access denied.
                return result ?? StatusCodes.BadUserAccessDenied;
            }

            return await RemoveInvocationAsync(runtime, true, cancellationToken)
                .ConfigureAwait(false);
        }
        finally
        {
            m_lifecycle.Release();
        }
    }

    /// <summary>
    /// Reference changes are refused for every node this manager owns.
    /// </summary>
    public override ValueTask<ServiceResult> AddReferenceAsync(
        OperationContext context,
        AddReferencesItem item,
        CancellationToken cancellationToken = default) =>
        new(StatusCodes.BadUserAccessDenied);

    public override ValueTask<ServiceResult> DeleteReferenceAsync(
        OperationContext context,
        DeleteReferencesItem item,
        CancellationToken cancellationToken = default) =>
        new(StatusCodes.BadUserAccessDenied);

    /// <summary>
    /// Sets four read-only properties on the type and finds exactly one Create method. If none is
    /// declared, it synthesizes a standard one, unless an adapter is configured, since an adapter
    /// needs a declared method. Without an adapter the signature must be NodeId plus QualifiedName
    /// in and NodeId out. The handler captures the type's NodeId.
    /// </summary>
    private TypeRegistration ConfigureType(
        BaseObjectTypeState type,
        ProgramDefinition definition)
    {
        SetTypeProperty(type, "Creatable", definition.Creatable, Opc.Ua.DataTypeIds.Boolean);
        SetTypeProperty(type, "MaxInstanceCount", definition.MaxInstanceCount, Opc.Ua.DataTypeIds.UInt32);
        SetTypeProperty(type, "MaxRecycleCount", definition.MaxRecycleCount, Opc.Ua.DataTypeIds.UInt32);
        PropertyState count = SetTypeProperty(type, "InstanceCount", 0u, Opc.Ua.DataTypeIds.UInt32);

        var children = new List<BaseInstanceState>();
        type.GetChildren(SystemContext, children);
        MethodState? create = null;
        foreach (BaseInstanceState child in children)
        {
            // Methods are matched on the browse name text alone, in any namespace; two matches are
            // rejected as ambiguous.
            if (child.BrowseName.Name == "Create" &&
                child is MethodState method)
            {
                if (create != null)
                {
                    throw new ArgumentException(
                        "The concrete Program type has ambiguous Create methods.");
                }

                create = method;
            }
        }

        if (create == null)
        {
            if (definition.CreationAdapter != null)
            {
                throw new ArgumentException(
                    "An application Create adapter requires a declared Create method.");
            }

            // GetIndexOrAppend adds the Programs namespace to the server table if it is not
            // already there.
            create = new MethodState(type)
            {
                BrowseName = new QualifiedName(
                    "Create",
                    Server.NamespaceUris.GetIndexOrAppend(ProgramsNamespaceUri)),
                DisplayName = new LocalizedText("Create"),
                ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent,
                MethodDeclarationId = ExpandedNodeId.ToNodeId(
                    Opc.Ua.Programs.MethodIds.ManagedProgramType_Create,
                    Server.NamespaceUris)
            };
            create.InputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                create,
                [
                    new Argument
                    {
                        Name = "ParentId",
                        DataType = Opc.Ua.DataTypeIds.NodeId,
                        ValueRank = Opc.Ua.ValueRanks.Scalar
                    },
                    new Argument
                    {
                        Name = "BrowseName",
                        DataType = Opc.Ua.DataTypeIds.QualifiedName,
                        ValueRank = Opc.Ua.ValueRanks.Scalar
                    }
                ]);
            create.InputArguments.BrowseName =
                new QualifiedName(BrowseNames.InputArguments);
            create.OutputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                create,
                [
                    new Argument
                    {
                        Name = "InvocationId",
                        DataType = Opc.Ua.DataTypeIds.NodeId,
                        ValueRank = Opc.Ua.ValueRanks.Scalar
                    }
                ]);
            create.OutputArguments.BrowseName =
                new QualifiedName(BrowseNames.OutputArguments);
            create.Create(
                SystemContext,
                default,
                create.BrowseName,
                default,
                true);
            type.AddChild(create);
        }

        if (definition.CreationAdapter == null &&
            ((create.InputArguments?.Value is not { Count: 2 } input ||
                input[0].DataType != Opc.Ua.DataTypeIds.NodeId ||
                input[0].ValueRank != Opc.Ua.ValueRanks.Scalar ||
                input[1].DataType != Opc.Ua.DataTypeIds.QualifiedName ||
                input[1].ValueRank != Opc.Ua.ValueRanks.Scalar) ||
            (create.OutputArguments?.Value is not { Count: 1 } output ||
                output[0].DataType != Opc.Ua.DataTypeIds.NodeId ||
                output[0].ValueRank != Opc.Ua.ValueRanks.Scalar)))
        {
            throw new ArgumentException(
                "The Program Create method must declare ParentId, BrowseName and InvocationId.");
        }

        // A non-creatable type keeps its Create method but marks it not executable.
        create.Executable = definition.Creatable;
        create.UserExecutable = definition.Creatable;
        create.OnCallMethodWithResultAsync = (context, method, objectId, inputs, cancellationToken) =>
            CreateFromMethodAsync(
                context,
                type.NodeId,
                method,
                objectId,
                inputs,
                cancellationToken);

        return new TypeRegistration(definition, count);
    }

    /// <summary>
    /// Reuses a namespace-zero property with this name if the type already has one, otherwise adds
    /// it. Either way it becomes a read-only scalar holding the given value.
    /// </summary>
    private PropertyState SetTypeProperty(
        BaseObjectTypeState type,
        string name,
        Variant value,
        NodeId dataType)
    {
        var browseName = new QualifiedName(name);
        PropertyState? property =
            type.FindChildWithQualifiedName(SystemContext, browseName) as PropertyState;

        if (property == null)
        {
            property = new PropertyState(type);
            property.Create(
                SystemContext,
                default,
                browseName,
                default,
                true);
            type.AddChild(property);
        }

        property.DataType = dataType;
        property.ValueRank = Opc.Ua.ValueRanks.Scalar;
        property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        property.WrappedValue = value;
        return property;
    }

    private async ValueTask<MethodInvocationResult> CreateFromMethodAsync(
        ISystemContext context,
        NodeId typeId,
        MethodState method,
        NodeId objectId,
        ArrayOf<Variant> inputs,
        CancellationToken cancellationToken)
    {
        // Create must be called on the type node it belongs to; any other object id gets
        // BadMethodInvalid.
        if (objectId != typeId)
        {
            return new MethodInvocationResult(
                new ServiceResult(StatusCodes.BadMethodInvalid),
                default,
                default);
        }

        // Without an operation context the caller cannot be authorized, so the result is access
        // denied; with one, a missing registration gives BadNodeIdUnknown.
        if (context is not ServerSystemContext serverContext ||
            serverContext.OperationContext == null ||
            !m_types.TryGetValue(typeId, out TypeRegistration? registration))
        {
            return new MethodInvocationResult(
                context is ServerSystemContext { OperationContext: not null }
                    ? new ServiceResult(StatusCodes.BadNodeIdUnknown)
                    : new ServiceResult(StatusCodes.BadUserAccessDenied),
                default,
                default);
        }

        try
        {
            IProgramCreationAdapter? adapter = registration.Definition.CreationAdapter;
            ProgramCreationRequest request;
            if (adapter == null)
            {
                NodeId parentId = default;
                QualifiedName browseName = default;
                // Exactly two inputs are accepted, and they must convert to NodeId and
                // QualifiedName in that order.
                if (inputs is not { Count: 2 } ||
                    !inputs[0].TryGetValue(out parentId) ||
                    !inputs[1].TryGetValue(out browseName))
                {
                    return new MethodInvocationResult(
                        StatusCodes.BadInvalidArgument,
                        default,
                        default);
                }

                request = new ProgramCreationRequest(
                    parentId,
                    browseName,
                    default);
            }
            else
            {
                // The adapter parses the model-specific inputs; a null request is reported as
                // BadUnexpectedError.
                request =
                    await adapter.ParseAsync(
                        new ProgramCreationContext(context, typeId, RootId, NamespaceIndex),
                        inputs,
                        cancellationToken).ConfigureAwait(false) ??
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "The Program Create adapter returned no request.");
            }

            // With an adapter, activation waits until its outputs are validated below.
            ProgramRuntime runtime = await RegisterInvocationAsync(
                serverContext,
                typeId,
                request.ParentId,
                request.BrowseName,
                null,
                NodeId.Null,
                true,
                cancellationToken,
                null,
                request.ProviderArguments,
                adapter == null).ConfigureAwait(false);

            try
            {
                ArrayOf<Variant> outputs;
                if (adapter == null)
                {
                    var result = new Variant(runtime.Node.NodeId);
                    outputs = [result];
                }
                else
                {
                    outputs = await adapter.CompleteAsync(
                        runtime.Node.NodeId,
                        inputs,
                        cancellationToken).ConfigureAwait(false);
                }

                ArrayOf<Argument> declaredOutputs =
                    method.OutputArguments?.Value ?? default;
                // The outputs must match the method's declared OutputArguments in count and in
                // each element's data type and value rank.
                if (outputs.Count != declaredOutputs.Count)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "The Program Create adapter returned an incomplete output array.");
                }

                for (int i = 0; i < outputs.Count; i++)
                {
                    Argument declared = declaredOutputs[i];
                    TypeInfo outputType = TypeInfo.IsInstanceOfDataType(
                        outputs[i],
                        declared.DataType,
                        declared.ValueRank,
                        context.NamespaceUris,
                        context.TypeTable);
                    if (outputType.IsUnknown)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadTypeMismatch,
                            "A Program Create output does not match its declaration.");
                    }
                }

                if (adapter != null)
                {
                    await runtime.ActivateAsync(cancellationToken).ConfigureAwait(false);
                }
                return new MethodInvocationResult(
                    ServiceResult.Good,
                    outputs,
                    default);
            }
            catch
            {
                // Any failure after registration removes the invocation again under the semaphore.
                // BadNodeIdUnknown is tolerated because the invocation may already have been
                // removed, for example by auto-deletion.
                await m_lifecycle.WaitAsync(CancellationToken.None).ConfigureAwait(false);
                try
                {
                    ServiceResult cleanup = await RemoveInvocationAsync(
                        runtime,
                        false,
                        CancellationToken.None).ConfigureAwait(false);
                    if (ServiceResult.IsBad(cleanup) &&
                        cleanup.StatusCode != StatusCodes.BadNodeIdUnknown)
                    {
                        throw new ServiceResultException(cleanup);
                    }
                }
                finally
                {
                    m_lifecycle.Release();
                }
                throw;
            }
        }
        catch (ServiceResultException ex)
        {
            // ServiceResultExceptions become the method's status; other exceptions propagate.
            return new MethodInvocationResult(
                new ServiceResult(ex),
                default,
                default);
        }
    }

    /// <summary>
    /// Creation needs three passes: AddNode under the namespace's default role permissions, the
    /// namespace's default access restrictions, and AddReference permission on the instance folder
    /// itself. The first failure is returned.
    /// </summary>
    private async ValueTask<ServiceResult> ValidateCreationPermissionAsync(
        ServerSystemContext context,
        CancellationToken cancellationToken)
    {
        FolderState? root = m_root;
        if (context.OperationContext == null ||
            root == null)
        {
            return StatusCodes.BadUserAccessDenied;
        }
        NamespaceDefaultPermissions access =
            await NamespaceDefaultPermissionReader.ReadAsync(
                Server,
                context,
                NamespaceIndex,
                cancellationToken).ConfigureAwait(false);
        if (StatusCode.IsBad(access.Status))
        {
            return new ServiceResult(access.Status);
        }

        var metadata = new NodeMetadata(root, new NodeId(0, NamespaceIndex))
        {
            DefaultRolePermissions = access.DefaultRolePermissions,
            DefaultUserRolePermissions = access.DefaultUserRolePermissions,
            DefaultAccessRestrictions = access.DefaultAccessRestrictions
        };
        ServiceResult result = MasterNodeManager.ValidateRolePermissions(
            Server,
            context.OperationContext,
            metadata,
            PermissionType.AddNode,
            null);
        if (ServiceResult.IsBad(result))
        {
            return result;
        }

        result = MasterNodeManager.ValidateAccessRestrictions(
            context.OperationContext,
            metadata,
            PermissionType.AddNode);
        if (ServiceResult.IsBad(result))
        {
            return result;
        }

        (bool granted, result) = await TryValidatePermissionsAsync(
            context.OperationContext,
            new NodeHandle
            {
                NodeId = root.NodeId,
                Node = root,
                Validated = true
            },
            PermissionType.AddReference,
            null,
            true,
            m_programLogger,
            true,
            cancellationToken).ConfigureAwait(false);
        // A refusal without a result is reported as access denied.
        return granted ? result : StatusCodes.BadUserAccessDenied;
    }

    /// <summary>
    /// Pairs a definition with its published InstanceCount property. The counters are plain fields
    /// that are changed under m_lifecycle; Reservations counts registrations that have passed the
    /// limit check but are not yet counted.
    /// </summary>
    private sealed class TypeRegistration(
        ProgramDefinition definition,
        PropertyState count)
    {
        public ProgramDefinition Definition { get; } = definition;
        public PropertyState Count { get; } = count;
        public uint InstanceCount;
        public uint Reservations;
    }
}
