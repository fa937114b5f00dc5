/*
 * Discovers, creates, deletes and inspects OPC UA Program invocations through the supplied
 * session. Discovery runs breadth-first walks over Browse results, using visited sets so each node
 * is handled once, and EnsureWalkBudget caps how many nodes one call follows. IsTypeOfAsync walks
 * HasSubtype references upward to confirm a type derives from an expected one. The read methods
 * browse a node's aggregated children, use FindChild to pick children with standard BrowseNames,
 * read them through ReadAttributeAsync or ReadAsync, and check value types before returning. Every
 * response passes ValidateService and the ClientBase count checks before Results[0] is indexed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Programs;

/// <summary>
/// Helpers for Program type definitions and invocations.
/// </summary>
public sealed class ProgramClient
{
    /// <summary>
    /// Limit on distinct nodes one discovery walk or one shared type-ancestry counter may track;
    /// EnsureWalkBudget throws BadEncodingLimitsExceeded beyond it.
    /// </summary>
    internal const int MaxDiscoveryNodes = 100_000;
    /// <summary>
    /// Limit on distinct nodes in one FinalResultData walk, with the FinalResultData root counted
    /// in the visited set.
    /// </summary>
    internal const int MaxFinalResultNodes = 10_000;
    /// <summary>
    /// Longest parent path a FinalResultData child may have; with 32 parent names, a child would
    /// get a 33-name path, so the walk throws instead.
    /// </summary>
    internal const int MaxFinalResultDepth = 32;
    /// <summary>
    /// Creates a client for an established session.
    /// </summary>
    public ProgramClient(ISessionClient session, ITelemetryContext telemetry)
    {
        // Both dependencies are checked here, so a null argument fails at construction rather than
        // at the first service call.
        Session = session ?? throw new ArgumentNullException(nameof(session));
        Telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
    }

    /// <summary>
    /// The session used for OPC UA service calls.
    /// </summary>
    public ISessionClient Session { get; }

    /// <summary>
    /// The telemetry context supplied by the application.
    /// </summary>
    public ITelemetryContext Telemetry { get; }

    /// <summary>
    /// Gets the standard state machine client for an invocation.
    /// </summary>
    public ProgramStateMachineTypeClient GetProgram(NodeId invocationId)
    {
        // Only a null check is made; the node is not confirmed to be a Program, so the returned
        // client addresses whatever node is passed.
        ValidateNodeId(invocationId, nameof(invocationId));
        return new ProgramStateMachineTypeClient(Session, invocationId, Telemetry);
    }

    /// <summary>
    /// Convenience helper for calling a method and returning the
    /// complete CallMethodResult.
    /// </summary>
    public ValueTask<CallMethodResult> CallWithResultAsync(
        NodeId objectId,
        ExpandedNodeId methodId,
        ArrayOf<Variant> arguments,
        CancellationToken ct = default)
    {
        // GetProgram validates objectId, so a null id throws ArgumentException before any request
        // is sent.
        return GetProgram(objectId).CallWithResultAsync(methodId, arguments, ct);
    }

    /// <summary>
    /// Deletes a Program invocation.
    /// </summary>
    public async ValueTask DeleteAsync(
        NodeId invocationId,
        CancellationToken ct = default)
    {
        // One DeleteNodes item; DeleteTargetReferences set to true also removes references in
        // other nodes that point at the invocation.
        ValidateNodeId(invocationId, nameof(invocationId));
        var nodesToDelete = ArrayOf.Create(
            new DeleteNodesItem
            {
                NodeId = invocationId,
                DeleteTargetReferences = true
            });
        // The cast selects the raw NodeManagement service call; the request header is left null.
        var response = await ((INodeManagementServiceSetClientMethods)Session).DeleteNodesAsync(
            null,
            nodesToDelete,
            ct).ConfigureAwait(false);
        // Order matters: first the service-level status, then the result and diagnostic counts
        // against the single request, and only after that is Results[0] indexed.
        ValidateService(response.ResponseHeader);
        ClientBase.ValidateResponse(response.Results, nodesToDelete);
        ClientBase.ValidateDiagnosticInfos(
            response.DiagnosticInfos,
            nodesToDelete);
        // A bad per-item status becomes an exception carrying index 0 and the response string
        // table, so its diagnostic text can be resolved.
        if (StatusCode.IsBad(response.Results[0]))
        {
            throw ServiceResultException.Create(
                response.Results[0],
                0,
                response.DiagnosticInfos,
                response.ResponseHeader.StringTable);
        }
    }

    /// <summary>
    /// Uses the standard ManagedProgramType create method.
    /// </summary>
    public ValueTask<NodeId> CreateAsync(
        NodeId typeId,
        NodeId parentId,
        QualifiedName browseName,
        CancellationToken ct = default)
    {
        // Both ids and the BrowseName are checked before any request; a null BrowseName throws
        // ArgumentException.
        ValidateNodeId(typeId, nameof(typeId));
        ValidateNodeId(parentId, nameof(parentId));
        if (browseName.IsNull)
        {
            throw new ArgumentException(
                "An invocation BrowseName is required.",
                nameof(browseName));
        }
        // Creation goes through a ManagedProgramTypeClient bound to typeId, and this method
        // returns whatever NodeId that client's CreateAsync yields.
        return new Opc.Ua.Programs.ManagedProgramTypeClient(
            Session,
            typeId,
            Telemetry).CreateAsync(parentId, browseName, ct);
    }

    /// <summary>
    /// Checks only the service-level result; callers check each operation's status themselves.
    /// </summary>
    private static void ValidateService(ResponseHeader header)
    {
        if (StatusCode.IsBad(header.ServiceResult))
        {
            throw new ServiceResultException(header.ServiceResult);
        }
    }

    private static void ValidateNodeId(NodeId nodeId, string parameter)
    {
        if (nodeId.IsNull)
        {
            throw new ArgumentException(
                "A non-null NodeId is required.",
                parameter);
        }
    }

    /// <summary>
    /// Throws only when the count is strictly greater than the limit, so exactly
    /// MaxFinalResultNodes (10,000) nodes pass and the 10,001st throws.
    /// </summary>
    private static void EnsureWalkBudget(int visited, int limit)
    {
        if (visited > limit)
        {
            throw new ServiceResultException(
                StatusCodes.BadEncodingLimitsExceeded,
                "The server returned more nodes than the Program client follows in one operation.");
        }
    }

    /// <summary>
    /// Resolves a browse target against the session's namespace table; a target on another server
    /// (ServerIndex not 0) or one that converts to a null NodeId throws BadNotSupported, so every
    /// walk fails rather than silently skipping such targets.
    /// </summary>
    private NodeId LocalNodeId(ExpandedNodeId id)
    {
        var nodeId = ExpandedNodeId.ToNodeId(
            id,
            Session.MessageContext.NamespaceUris,
            false);
        if (id.ServerIndex != 0 || nodeId.IsNull)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "The browse target is not addressable in the current session.");
        }
        return nodeId;
    }

    /// <summary>
    /// Gathers every reference from one Browse plus all BrowseNext pages, including subtypes of
    /// referenceType; NodeClass.Unspecified gives a mask of 0, which returns all node classes, and
    /// ResultMask All fills BrowseName and NodeClass for the callers.
    /// </summary>
    private async ValueTask<ArrayOf<ReferenceDescription>> BrowseAllAsync(
        NodeId nodeId,
        NodeId referenceType,
        BrowseDirection direction,
        NodeClass nodeClass,
        CancellationToken ct)
    {
        var nodesToBrowse = ArrayOf.Create(
            new BrowseDescription
            {
                NodeId = nodeId,
                ReferenceTypeId = referenceType,
                BrowseDirection = direction,
                IncludeSubtypes = true,
                NodeClassMask = (uint)nodeClass,
                ResultMask = (uint)BrowseResultMask.All
            });
        // Held outside the try so the finally block can release whatever continuation point is
        // still outstanding.
        var continuationPoint = default(ByteString);
        var all = new List<ReferenceDescription>();
        // BrowsePageCounter records each page against the default paging limits and reports a
        // failure object once a limit is crossed.
        var paging = BrowsePagingLimits.StartDefault(null);
        var pageCounter = default(BrowsePageCounter);
        // Set only on the error path, so the finally block knows an exception is already in
        // flight.
        bool failed = false;

        try
        {
            // No view, and 0 for maximum references per node, which leaves page size to the
            // server.
            var response = await ((IViewServiceSetClientMethods)Session).BrowseAsync(
                null,
                null,
                0,
                nodesToBrowse,
                ct).ConfigureAwait(false);
            ValidateService(response.ResponseHeader);
            ClientBase.ValidateResponse(response.Results, nodesToBrowse);
            ClientBase.ValidateDiagnosticInfos(
                response.DiagnosticInfos,
                nodesToBrowse);
            var result = response.Results[0];
            continuationPoint = result.ContinuationPoint;
            while (true)
            {
                // A bad status on the first or any later page aborts the whole browse.
                if (StatusCode.IsBad(result.StatusCode))
                {
                    throw new ServiceResultException(result.StatusCode);
                }
                foreach (var reference in result.References)
                {
                    all.Add(reference);
                }
                // An empty continuation point is treated like a null one, meaning no further
                // pages.
                bool hasContinuationPoint = !continuationPoint.IsNull &&
                    continuationPoint.Length > 0;
                var limitFailure = pageCounter.Record(
                    in paging,
                    result.References.Count,
                    hasContinuationPoint);
                // Completion is checked before the limit result, so a limit reported on the last
                // page does not fail the call, since nothing more would be fetched.
                if (!hasContinuationPoint)
                {
                    return ArrayOf.Wrapped(all.ToArray());
                }
                if (limitFailure is not null)
                {
                    throw new ServiceResultException(limitFailure);
                }
                // The next page is requested with releaseContinuationPoints false, so the server
                // keeps browsing.
                var continuation = ArrayOf.Create(
                    new ByteString[] { continuationPoint });
                var response2 = await ((IViewServiceSetClientMethods)Session).BrowseNextAsync(
                    null,
                    false,
                    continuation,
                    ct).ConfigureAwait(false);
                ValidateService(response2.ResponseHeader);
                ClientBase.ValidateResponse(
                    response2.Results,
                    continuation);
                ClientBase.ValidateDiagnosticInfos(
                    response2.DiagnosticInfos,
                    continuation);
                // The continuation point is replaced on every page, so the finally block only ever
                // releases the latest one.
                result = response2.Results[0];
                continuationPoint = result.ContinuationPoint;
            }
        }
        catch
        {
            failed = true;
            throw;
        }
        finally
        {
            // Reached with a continuation point only when the loop was left by an exception,
            // including a limit failure; the point is released with BrowseNext(true) and
            // CancellationToken.None so the release is still sent after cancellation.
            if (!continuationPoint.IsNull && continuationPoint.Length > 0)
            {
                // Errors from the release are swallowed when an exception is already in flight, so
                // the original exception is the one that surfaces.
                try
                {
                    var rootContinuation = ArrayOf.Create(
                        new ByteString[] { continuationPoint });
                    await ((IViewServiceSetClientMethods)Session).BrowseNextAsync(
                        null,
                        true,
                        rootContinuation,
                        CancellationToken.None).ConfigureAwait(false);
                }
                catch when (failed)
                {
                }
            }
        }
    }

    /// <summary>
    /// Discovers reachable subtype definitions from a Program root.
    /// </summary>
    public async ValueTask<ArrayOf<ReferenceDescription>> DiscoverTypesAsync(
        NodeId rootTypeId = default,
        CancellationToken ct = default)
    {
        // A null root defaults to ProgramStateMachineType itself.
        if (rootTypeId.IsNull)
        {
            rootTypeId = ObjectTypeIds.ProgramStateMachineType;
        }
        // The root must be ProgramStateMachineType or one of its subtypes; a fresh counter gives
        // this check its own budget.
        if (!await IsTypeOfAsync(
            rootTypeId,
            ObjectTypeIds.ProgramStateMachineType,
            new StrongBox<int>(),
            ct).ConfigureAwait(false))
        {
            throw new ServiceResultException(
                StatusCodes.BadTypeMismatch,
                "The root is not a Program type.");
        }
        // Breadth-first walk down forward HasSubtype references; seeding visited with the root
        // keeps the root out of the results and stops cycles from re-queueing nodes.
        var pending = new Queue<NodeId>();
        var visited = new HashSet<NodeId> { rootTypeId };
        var found = new List<ReferenceDescription>();
        pending.Enqueue(rootTypeId);

        while (pending.Count > 0)
        {
            ct.ThrowIfCancellationRequested();
            var current = pending.Dequeue();
            var subtypes = await BrowseAllAsync(
                current,
                ReferenceTypeIds.HasSubtype,
                BrowseDirection.Forward,
                NodeClass.ObjectType,
                ct).ConfigureAwait(false);
            foreach (var subtype in subtypes)
            {
                var id = LocalNodeId(subtype.NodeId);
                if (visited.Add(id))
                {
                    // The count includes the root, so at most 99,999 subtypes are returned before
                    // the walk throws.
                    EnsureWalkBudget(visited.Count, MaxDiscoveryNodes);
                    // Results keep breadth-first order and the ReferenceDescription from the first
                    // browse that reached each type.
                    found.Add(subtype);
                    pending.Enqueue(id);
                }
            }
        }
        return ArrayOf.Wrapped(found.ToArray());
    }

    /// <summary>
    /// Discovers invocation roots below a scope.
    /// </summary>
    public async ValueTask<ArrayOf<NodeId>> DiscoverInvocationsAsync(
        NodeId scopeId,
        NodeId typeId = default,
        bool includeSubtypes = true,
        CancellationToken ct = default)
    {
        // The scope node is itself tested, so a scope that is an invocation is returned too.
        ValidateNodeId(scopeId, nameof(scopeId));
        if (typeId.IsNull)
        {
            typeId = ObjectTypeIds.ProgramStateMachineType;
        }
        // One counter is shared by the requested-type check and every per-instance ancestry check,
        // so all supertype lookups in one call together stay within MaxDiscoveryNodes.
        var typeAncestryFollowed = new StrongBox<int>();
        if (!await IsTypeOfAsync(
            typeId,
            ObjectTypeIds.ProgramStateMachineType,
            typeAncestryFollowed,
            ct).ConfigureAwait(false))
        {
            throw new ServiceResultException(
                StatusCodes.BadTypeMismatch,
                "The requested type is not a Program.");
        }
        var pending = new Queue<NodeId>();
        var visited = new HashSet<NodeId> { scopeId };
        // Caches the match result for each actual type definition, so each distinct type is
        // checked for ancestry at most once per call.
        var typeMatches = new Dictionary<NodeId, bool>();
        var found = new List<NodeId>();
        pending.Enqueue(scopeId);

        while (pending.Count > 0)
        {
            ct.ThrowIfCancellationRequested();
            var id = pending.Dequeue();
            var types = await BrowseAllAsync(
                id,
                ReferenceTypeIds.HasTypeDefinition,
                BrowseDirection.Forward,
                NodeClass.ObjectType,
                ct).ConfigureAwait(false);
            foreach (var type in types)
            {
                var actualType = LocalNodeId(type.NodeId);
                if (!typeMatches.TryGetValue(actualType, out bool matches))
                {
                    // An exact match is tried first; with includeSubtypes false only exact matches
                    // count, otherwise IsTypeOfAsync walks up from the actual type looking for
                    // typeId.
                    matches = actualType == typeId ||
                        (includeSubtypes && await IsTypeOfAsync(
                            actualType,
                            typeId,
                            typeAncestryFollowed,
                            ct).ConfigureAwait(false));
                    typeMatches.Add(actualType, matches);
                    // Distinct type definitions are counted separately from visited objects, each
                    // against its own limit.
                    EnsureWalkBudget(typeMatches.Count, MaxDiscoveryNodes);
                }
                if (matches)
                {
                    found.Add(id);
                    // Stops after the first matching type definition so a node with several
                    // definitions is added only once.
                    break;
                }
            }

            // Children are walked whether or not the node matched, so invocations nested inside
            // another invocation are also found; the Object mask excludes variables and methods.
            var children = await BrowseAllAsync(
                id,
                ReferenceTypeIds.HierarchicalReferences,
                BrowseDirection.Forward,
                NodeClass.Object,
                ct).ConfigureAwait(false);
            foreach (var child in children)
            {
                var childId = LocalNodeId(child.NodeId);
                // The visited set keeps nodes reachable by several paths, or by cycles, from being
                // queued twice.
                if (visited.Add(childId))
                {
                    EnsureWalkBudget(visited.Count, MaxDiscoveryNodes);
                    pending.Enqueue(childId);
                }
            }
        }
        return ArrayOf.Wrapped(found.ToArray());
    }

    /// <summary>
    /// Breadth-first walk up inverse HasSubtype references; returns true as soon as expected is
    /// dequeued, so typeId equal to expected needs no browse. Example: for T with supertype P whose
    /// supertype is ProgramStateMachineType, the shared counter rises by 3 (T, P,
    /// ProgramStateMachineType) with two browses.
    /// </summary>
    private async ValueTask<bool> IsTypeOfAsync(
        NodeId typeId,
        NodeId expected,
        StrongBox<int> followed,
        CancellationToken ct)
    {
        var pending = new Queue<NodeId>();
        var visited = new HashSet<NodeId> { typeId };
        EnsureWalkBudget(++followed.Value, MaxDiscoveryNodes);
        pending.Enqueue(typeId);
        while (pending.Count > 0)
        {
            var current = pending.Dequeue();
            if (current == expected)
            {
                return true;
            }
            var subtypes = await BrowseAllAsync(
                current,
                ReferenceTypeIds.HasSubtype,
                BrowseDirection.Inverse,
                NodeClass.ObjectType,
                ct).ConfigureAwait(false);
            foreach (var supertype in subtypes)
            {
                var id = LocalNodeId(supertype.NodeId);
                if (visited.Add(id))
                {
                    EnsureWalkBudget(++followed.Value, MaxDiscoveryNodes);
                    pending.Enqueue(id);
                }
            }
        }
        // Reached when every supertype has been visited without meeting expected.
        return false;
    }

    /// <summary>
    /// Reads read-only Program type constraints.
    /// </summary>
    public async ValueTask<ProgramTypeCapabilities> ReadTypeCapabilitiesAsync(
        NodeId typeId,
        CancellationToken ct = default)
    {
        // The four type properties are optional: an absent one comes back with a BadNotFound value
        // instead of throwing.
        ValidateNodeId(typeId, nameof(typeId));
        var children = await BrowseChildrenAsync(typeId, ct).ConfigureAwait(false);
        var creatable = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.Creatable,
            ct).ConfigureAwait(false);
        var instanceCount = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.InstanceCount,
            ct).ConfigureAwait(false);
        var maxInstanceCount = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.MaxInstanceCount,
            ct).ConfigureAwait(false);
        var maxRecycleCount = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.MaxRecycleCount,
            ct).ConfigureAwait(false);
        // Values that are present and good must be Boolean for Creatable and UInt32 for the
        // counts; otherwise BadTypeMismatch is thrown.
        ValidateValueType(creatable, BuiltInType.Boolean);
        ValidateValueType(instanceCount, BuiltInType.UInt32);
        ValidateValueType(maxInstanceCount, BuiltInType.UInt32);
        ValidateValueType(maxRecycleCount, BuiltInType.UInt32);
        return new ProgramTypeCapabilities(
            creatable,
            instanceCount,
            maxInstanceCount,
            maxRecycleCount);
    }

    /// <summary>
    /// Reads invocation-specific capabilities and methods.
    /// </summary>
    public async ValueTask<ProgramCapabilities> ReadCapabilitiesAsync(
        NodeId invocationId,
        CancellationToken ct = default)
    {
        // Deletable, AutoDelete and RecycleCount are read as required, so any one absent throws
        // BadNotFound; RecycleCount is checked as Int32, unlike the UInt32 MaxRecycleCount on the
        // type.
        ValidateNodeId(invocationId, nameof(invocationId));
        var children = await BrowseChildrenAsync(invocationId, ct).ConfigureAwait(false);
        var deletable = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.Deletable,
            ct,
            true).ConfigureAwait(false);
        var autoDelete = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.AutoDelete,
            ct,
            true).ConfigureAwait(false);
        var recycleCount = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.RecycleCount,
            ct,
            true).ConfigureAwait(false);
        ValidateValueType(deletable, BuiltInType.Boolean);
        ValidateValueType(autoDelete, BuiltInType.Boolean);
        ValidateValueType(recycleCount, BuiltInType.Int32);

        // For each Method child, the method's own children are browsed for argument properties and
        // Executable and UserExecutable are read as two separate Read calls; the argument
        // properties are optional.
        var methods = new List<ProgramMethod>();
        foreach (var child in children)
        {
            if (child.NodeClass != NodeClass.Method)
            {
                continue;
            }
            var methodId = LocalNodeId(child.NodeId);
            var methodChildren = await BrowseChildrenAsync(
                methodId,
                ct).ConfigureAwait(false);
            var executable = await ReadAttributeAsync(
                methodId,
                Attributes.Executable,
                ct).ConfigureAwait(false);
            var userExecutable = await ReadAttributeAsync(
                methodId,
                Attributes.UserExecutable,
                ct).ConfigureAwait(false);
            var input = await ReadChildAsync(
                methodChildren,
                Opc.Ua.BrowseNames.InputArguments,
                ct).ConfigureAwait(false);
            var output = await ReadChildAsync(
                methodChildren,
                Opc.Ua.BrowseNames.OutputArguments,
                ct).ConfigureAwait(false);
            // The attribute values are wrapped with the method id so the same ValidateValueType
            // skip and mismatch rules apply.
            var methodExecutable = new ProgramValue(methodId, executable);
            var methodUserExecutable = new ProgramValue(
                methodId,
                userExecutable);
            ValidateValueType(methodExecutable, BuiltInType.Boolean);
            ValidateValueType(methodUserExecutable, BuiltInType.Boolean);
            // Argument properties that are present and good must decode as Argument arrays in the
            // session's message context.
            ValidateArguments(input);
            ValidateArguments(output);
            methods.Add(new ProgramMethod(
                methodId,
                child.BrowseName,
                methodExecutable,
                methodUserExecutable,
                input,
                output));
        }
        // ProgramDiagnostic and FinalResultData are only located, not read; an absent one yields a
        // null NodeId, while a wrong NodeClass or a duplicate throws.
        return new ProgramCapabilities(
            deletable,
            autoDelete,
            recycleCount,
            FindChild(
                children,
                Opc.Ua.BrowseNames.ProgramDiagnostic,
                NodeClass.Variable),
            FindChild(
                children,
                Opc.Ua.BrowseNames.FinalResultData,
                NodeClass.Object),
            ArrayOf.Wrapped(methods.ToArray()));
    }

    /// <summary>
    /// Reads the ProgramDiagnostic value of an invocation.
    /// </summary>
    public async ValueTask<ProgramDiagnosticResult> ReadDiagnosticsAsync(
        NodeId invocationId,
        CancellationToken ct = default)
    {
        // An absent or bad ProgramDiagnostic returns a result with a null structure instead of
        // throwing; a good value that does not decode as ProgramDiagnostic2DataType throws
        // BadTypeMismatch.
        ValidateNodeId(invocationId, nameof(invocationId));
        var children = await BrowseChildrenAsync(invocationId, ct).ConfigureAwait(false);
        var value = await ReadChildAsync(
            children,
            Opc.Ua.BrowseNames.ProgramDiagnostic,
            ct).ConfigureAwait(false);
        if (!value.IsAvailable || StatusCode.IsBad(value.DataValue.StatusCode))
        {
            return new ProgramDiagnosticResult(value, null);
        }
        if (!value.DataValue.WrappedValue.TryGetStructure(
            Session.MessageContext,
            out ProgramDiagnostic2DataType diagnostic))
        {
            throw new ServiceResultException(
                StatusCodes.BadTypeMismatch,
                "ProgramDiagnostic is not a readable ProgramDiagnostic2DataType.");
        }
        return new ProgramDiagnosticResult(value, diagnostic);
    }

    /// <summary>
    /// Reads FinalResultData variables and structured substructure values.
    /// </summary>
    public async ValueTask<ProgramFinalResults> ReadFinalResultsAsync(
        NodeId invocationId,
        CancellationToken ct = default)
    {
        ValidateNodeId(invocationId, nameof(invocationId));
        var children = await BrowseChildrenAsync(
            invocationId,
            ct).ConfigureAwait(false);
        var directRoot = FindChild(
            children,
            Opc.Ua.BrowseNames.FinalResultData,
            NodeClass.Object);
        // Without a FinalResultData child the result holds a null root and an empty value list.
        if (directRoot.IsNull)
        {
            return new ProgramFinalResults(
                directRoot,
                ArrayOf.Create(
                    ReadOnlySpan<ProgramResultValue>.Empty));
        }
        // Each queued node carries its BrowseName path from the FinalResultData root, which starts
        // with an empty path.
        var pending = new Queue<(NodeId Id, ArrayOf<QualifiedName> Path)>();
        var visited = new HashSet<NodeId> { directRoot };
        var values = new List<ProgramResultValue>();
        pending.Enqueue((directRoot, ArrayOf.Create(
            ReadOnlySpan<QualifiedName>.Empty)));

        while (pending.Count > 0)
        {
            var (id, path) = pending.Dequeue();
            var results = await BrowseChildrenAsync(id, ct).ConfigureAwait(false);
            // Only Variables and Objects are followed; Variables are read, and both kinds are
            // queued so that substructure variables below a variable are also collected.
            foreach (var result in results)
            {
                if (result.NodeClass != NodeClass.Variable &&
                    result.NodeClass != NodeClass.Object)
                {
                    continue;
                }
                var resultId = LocalNodeId(result.NodeId);
                // Already-visited nodes are skipped before the budget check, so repeated
                // references do not count against the limit.
                if (!visited.Add(resultId))
                {
                    continue;
                }
                EnsureWalkBudget(visited.Count, MaxFinalResultNodes);
                if (path.Count >= MaxFinalResultDepth)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadEncodingLimitsExceeded,
                        "The FinalResultData hierarchy is nested deeper than the Program client follows.");
                }
                // Builds a new array holding the parent path plus this child's BrowseName, so
                // siblings never share storage; a parent path [A] and child B give [A, B].
                int pathIndex = 0;
                var resultPathValues = new QualifiedName[1 + path.Count];
                foreach (var name in path)
                {
                    resultPathValues[pathIndex] = name;
                    pathIndex++;
                }
                resultPathValues[pathIndex] = result.BrowseName;
                var resultPath = ArrayOf.Create(resultPathValues);
                if (result.NodeClass == NodeClass.Variable)
                {
                    // One Read fetches Value, DataType and ValueRank; results come back in request
                    // order and are passed by index, with bad per-attribute statuses kept rather
                    // than thrown.
                    var reads = ArrayOf.Create<ReadValueId>(
                        [
                            new ReadValueId
                            {
                                NodeId = resultId,
                                AttributeId = Attributes.Value
                            },
                            new ReadValueId
                            {
                                NodeId = resultId,
                                AttributeId = Attributes.DataType
                            },
                            new ReadValueId
                            {
                                NodeId = resultId,
                                AttributeId = Attributes.ValueRank
                            }
                        ]);
                    var response = await ReadAsync(reads, ct).ConfigureAwait(false);
                    values.Add(new ProgramResultValue(
                        resultId,
                        resultPath,
                        response.Results[0],
                        response.Results[1],
                        response.Results[2]));
                }
                // Objects and Variables alike are queued for their own children.
                pending.Enqueue((resultId, resultPath));
            }
        }
        return new ProgramFinalResults(
            directRoot,
            ArrayOf.Wrapped(values.ToArray()));
    }

    /// <summary>
    /// Aggregates with subtypes covers both component and property children, and every node class
    /// is returned.
    /// </summary>
    private ValueTask<ArrayOf<ReferenceDescription>> BrowseChildrenAsync(
        NodeId id,
        CancellationToken ct)
    {
        return BrowseAllAsync(
            id,
            ReferenceTypeIds.Aggregates,
            BrowseDirection.Forward,
            NodeClass.Unspecified,
            ct);
    }

    /// <summary>
    /// Matches on a namespace-0 BrowseName only; the NodeClass check comes before the duplicate
    /// check, the same node listed twice is accepted, and two different nodes with the name throw
    /// BadBrowseNameDuplicated.
    /// </summary>
    private NodeId FindChild(
        ArrayOf<ReferenceDescription> children,
        string name,
        NodeClass expectedClass,
        bool required = false)
    {
        NodeId result = default;
        foreach (var child in children)
        {
            if (child.BrowseName != new QualifiedName(name, 0))
            {
                continue;
            }
            var childId = LocalNodeId(child.NodeId);
            if (child.NodeClass != expectedClass)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNodeClassInvalid,
                    "The published " + name + " node has the wrong NodeClass.");
            }
            if (!result.IsNull && result != childId)
            {
                throw new ServiceResultException(
                    StatusCodes.BadBrowseNameDuplicated,
                    "Multiple children have the standard BrowseName " + name + ".");
            }
            result = childId;
        }
        // An absent child throws only when required is set; otherwise a null NodeId is returned.
        if (required && result.IsNull)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotFound,
                "Required Program child " + name + " is absent.");
        }
        return result;
    }

    private async ValueTask<ProgramValue> ReadChildAsync(
        ArrayOf<ReferenceDescription> children,
        string name,
        CancellationToken ct,
        bool required = false)
    {
        var id = FindChild(
            children,
            name,
            NodeClass.Variable,
            required);
        // An absent optional child gets a BadNotFound DataValue made locally, and no Read is sent.
        if (id.IsNull)
        {
            return new ProgramValue(
                id,
                DataValue.FromStatusCode(StatusCodes.BadNotFound));
        }
        return new ProgramValue(
            id,
            await ReadAttributeAsync(
                id,
                Attributes.Value,
                ct).ConfigureAwait(false));
    }

    /// <summary>
    /// Reads one attribute and returns its DataValue as is, so a bad status there is passed back
    /// rather than thrown.
    /// </summary>
    private async ValueTask<DataValue> ReadAttributeAsync(
        NodeId id,
        uint attribute,
        CancellationToken ct)
    {
        var requestId = new ReadValueId
        {
            NodeId = id,
            AttributeId = attribute
        };
        var response = await ReadAsync(ArrayOf.Create(requestId), ct)
            .ConfigureAwait(false);
        return response.Results[0];
    }

    /// <summary>
    /// maxAge 0 asks the server for a current value rather than a cached one, and both timestamps
    /// are requested.
    /// </summary>
    private async ValueTask<ReadResponse> ReadAsync(
        ArrayOf<ReadValueId> requests,
        CancellationToken ct)
    {
        var response = await ((IAttributeServiceSetClientMethods)Session).ReadAsync(
            null,
            0,
            TimestampsToReturn.Both,
            requests,
            ct).ConfigureAwait(false);
        ValidateService(response.ResponseHeader);
        ClientBase.ValidateResponse(response.Results, requests);
        ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, requests);
        return response;
    }

    /// <summary>
    /// Values that are unavailable or bad are skipped; the switch only handles Boolean, Int32 and
    /// UInt32, and any other expected type throws BadTypeMismatch.
    /// </summary>
    private static void ValidateValueType(
        ProgramValue value,
        BuiltInType expected)
    {
        if (!value.IsAvailable || StatusCode.IsBad(value.DataValue.StatusCode))
        {
            return;
        }
        var variant = value.DataValue.WrappedValue;
        bool matches = expected switch
        {
            BuiltInType.Boolean => variant.TryGetValue(out bool _),
            BuiltInType.Int32 => variant.TryGetValue(out int _),
            BuiltInType.UInt32 => variant.TryGetValue(out uint _),
            _ => false
        };
        if (!matches)
        {
            throw new ServiceResultException(
                StatusCodes.BadTypeMismatch,
                "A Program capability is malformed.");
        }
    }

    /// <summary>
    /// Uses the same skip rule as ValidateValueType, so only a present, good value that fails to
    /// decode as Argument array throws.
    /// </summary>
    private void ValidateArguments(ProgramValue value)
    {
        if (value.IsAvailable &&
            !StatusCode.IsBad(value.DataValue.StatusCode) &&
            !value.DataValue.WrappedValue.TryGetStructure(
                Session.MessageContext,
                out ArrayOf<Argument> _))
        {
            throw new ServiceResultException(
                StatusCodes.BadTypeMismatch,
                "Program method arguments are malformed.");
        }
    }
}
