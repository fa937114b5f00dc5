/*
 * Wraps an OPC UA session with helpers that find, read, watch and edit objects of a network
 * node-set model: interfaces, TSN streams, priority-mapping tables and LLDP data. Discovery walks
 * the object hierarchy breadth-first from a known folder or caller-given node. It keeps nodes
 * whose type definition, a supertype of it, or a declared interface matches what is asked for.
 * Reads first browse an object's Variable children, then fetch all their values in one Read, after
 * which named parameters are picked out by browse name. Every browse goes through one paging
 * helper that follows continuation points, caps pages and references, and releases any point still
 * held when it stops. Between calls the class keeps only the session and telemetry given to its
 * constructor.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Network;

/// <summary>
/// High-level discovery and access helpers for the IEEE 802 / P802.1 node-set model.
/// </summary>
public sealed class NetworkModelClient
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NetworkModelClient"/> class.
    /// </summary>
    /// <param name="session">The active session.</param>
    /// <param name="telemetry">The telemetry context.</param>
    public NetworkModelClient(ISessionClient session, ITelemetryContext telemetry)
    {
        // Both dependencies are required, because every server call below goes through Session and
        // the release-failure logger comes from Telemetry. Nulls are therefore rejected here
        // rather than at first use.
        Session = session ?? throw new ArgumentNullException(nameof(session));
        Telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
    }

    /// <summary>
    /// Gets the active session.
    /// </summary>
    public ISessionClient Session { get; }

    /// <summary>
    /// Gets the telemetry context.
    /// </summary>
    public ITelemetryContext Telemetry { get; }

    /// <summary>
    /// Creates a generated client for an interface object.
    /// </summary>
    public IetfBaseNetworkInterfaceTypeClient GetInterface(NodeId id)
    {
        // Only a null id is rejected. This method itself sends no request and does not check that
        // the node exists or has this type.
        ValidateNodeId(id);

        return new IetfBaseNetworkInterfaceTypeClient(Session, id, Telemetry);
    }

    /// <summary>
    /// Creates a generated client for a priority-mapping table object.
    /// </summary>
    public PriorityMappingTableTypeClient GetMappingTable(NodeId id)
    {
        // The add and delete entry calls also come through here, so they get the same null-id
        // check on the table id.
        ValidateNodeId(id);

        return new PriorityMappingTableTypeClient(Session, id, Telemetry);
    }

    /// <summary>
    /// Creates a generated client for an LLDP object.
    /// </summary>
    public LldpInformationTypeClient GetLldp(NodeId id)
    {
        // Same contract as GetInterface: the id must be non-null, nothing more is checked here.
        ValidateNodeId(id);

        return new LldpInformationTypeClient(Session, id, Telemetry);
    }

    /// <summary>
    /// Observes data changes on a node belonging to the network model's node set.
    /// </summary>
    /// <param name="variableId">The variable to observe.</param>
    /// <param name="subscription">The streaming subscription to use.</param>
    /// <param name="options">The monitoring options.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public IAsyncEnumerable<Subscriptions.DataValueChange> ObserveAsync(
        NodeId variableId,
        Subscriptions.Streaming.IStreamingSubscription subscription,
        MonitoredItemOptions? options = null,
        CancellationToken cancellationToken = default)
    {
        // Arguments are checked when this method is called, not on first enumeration. The method
        // is not itself an iterator and hands back the subscription's sequence directly.
        ValidateNodeId(variableId);
        if (subscription is null)
        {
            throw new ArgumentNullException(nameof(subscription));
        }

        return subscription.SubscribeDataChangesAsync(variableId, options, cancellationToken);
    }

    /// <summary>
    /// Reads all basic interface parameters with two services.
    /// </summary>
    public async ValueTask<NetworkInterfaceValues> ReadInterfaceAsync(
        NodeId id,
        CancellationToken cancellationToken = default)
    {
        // Missing children do not throw. FindParameter returns a placeholder carrying BadNotFound
        // for the three mandatory names and BadNotSupported for PhysAddress, so callers must
        // inspect each value's status.
        ArrayOf<NetworkParameterValue> values = await ReadParametersAsync(id, cancellationToken)
            .ConfigureAwait(false);

        return new NetworkInterfaceValues(
            id,
            FindParameter(values, "AdminStatus", mandatory: true),
            FindParameter(values, "OperStatus", mandatory: true),
            FindParameter(values, "Speed", mandatory: true),
            FindParameter(values, "PhysAddress", mandatory: false));
    }

    /// <summary>
    /// Reads all basic IEEE TSN stream parameters with two services.
    /// </summary>
    public async ValueTask<NetworkStreamValues> ReadStreamAsync(
        NodeId id,
        CancellationToken cancellationToken = default)
    {
        // StreamId, StreamName and State fall back to a BadNotFound placeholder when absent;
        // AccumulatedLatency and SrClassId fall back to BadNotSupported.
        ArrayOf<NetworkParameterValue> values = await ReadParametersAsync(id, cancellationToken)
            .ConfigureAwait(false);

        return new NetworkStreamValues(
            id,
            FindParameter(values, "StreamId", mandatory: true),
            FindParameter(values, "StreamName", mandatory: true),
            FindParameter(values, "State", mandatory: true),
            FindParameter(values, "AccumulatedLatency", mandatory: false),
            FindParameter(values, "SrClassId", mandatory: false));
    }

    /// <summary>
    /// Reads a mapping table together with its entries with two services.
    /// </summary>
    public async ValueTask<NetworkMappingValues> ReadMappingTableAsync(
        NodeId id,
        CancellationToken cancellationToken = default)
    {
        ArrayOf<NetworkParameterValue> values = await ReadParametersAsync(id, cancellationToken)
            .ConfigureAwait(false);
        // The lookup uses the browse name spelled exactly as written here. A missing child yields
        // a BadNotFound placeholder rather than an exception.
        NetworkParameterValue entries = FindParameter(values, "PriorityMapppingEntries", mandatory: true);
        ArrayOf<PriorityMappingEntryType> typedEntries = default;
        // A bad status, including the placeholder's, skips the type check and leaves typedEntries
        // at its default, so the result carries the status instead of throwing. Only a good or
        // uncertain value that is not an array of PriorityMappingEntryType structures raises
        // BadTypeMismatch.
        if (!StatusCode.IsBad(entries.DataValue.StatusCode) &&
            !entries.DataValue.WrappedValue.TryGetStructure(out typedEntries))
        {
            throw new ServiceResultException(
                StatusCodes.BadTypeMismatch,
                "PriorityMapppingEntries is not an array of PriorityMappingEntryType.");
        }

        return new NetworkMappingValues(entries, typedEntries);
    }

    /// <summary>
    /// Calls AddPriorityMappingEntry with the method from the owning mapping table.
    /// </summary>
    public ValueTask<CallMethodResult> AddPriorityMappingEntryAsync(
        NodeId tableId,
        string mappingUri,
        string priorityLabel,
        byte pcp = 255,
        uint dscp = 0xffffffff,
        CancellationToken cancellationToken = default)
    {
        // The string arguments are checked before the table id, so a null string is reported even
        // when tableId is also null.
        if (mappingUri is null)
        {
            throw new ArgumentNullException(nameof(mappingUri));
        }

        if (priorityLabel is null)
        {
            throw new ArgumentNullException(nameof(priorityLabel));
        }

        // Validates tableId. The method is then called on that table object with input arguments
        // in the order mapping URI, priority label, PCP, DSCP.
        PriorityMappingTableTypeClient table = GetMappingTable(tableId);
        ExpandedNodeId methodId = MethodIds.PriorityMappingTableType_AddPriorityMappingEntry;
        // pcp and dscp are always sent, as a byte and a uint Variant, and their default values are
        // passed through unchanged. The server therefore sees four input arguments whether or not
        // the caller set them.
        return table.CallWithResultAsync(
            methodId,
            [
                new Variant(mappingUri),
                new Variant(priorityLabel),
                new Variant(pcp),
                new Variant(dscp)
            ],
            cancellationToken);
    }

    /// <summary>
    /// Calls DeletePriorityMappingEntry with the method from the owning mapping table.
    /// </summary>
    public ValueTask<CallMethodResult> DeletePriorityMappingEntryAsync(
        NodeId tableId,
        string mappingUri,
        string priorityLabel,
        CancellationToken cancellationToken = default)
    {
        if (mappingUri is null)
        {
            throw new ArgumentNullException(nameof(mappingUri));
        }

        if (priorityLabel is null)
        {
            throw new ArgumentNullException(nameof(priorityLabel));
        }

        // Same checks and call path as the add method, but only the mapping URI and priority label
        // are sent as input arguments.
        PriorityMappingTableTypeClient table = GetMappingTable(tableId);
        ExpandedNodeId methodId = MethodIds.PriorityMappingTableType_DeletePriorityMappingEntry;
        return table.CallWithResultAsync(
            methodId,
            [new Variant(mappingUri), new Variant(priorityLabel)],
            cancellationToken);
    }

    /// <summary>
    /// Returns the first entry whose whole browse name equals new QualifiedName(name). The scan is
    /// linear, so a duplicate name later in the list is never seen.
    /// </summary>
    private static NetworkParameterValue FindParameter(
        ArrayOf<NetworkParameterValue> values,
        string name,
        bool mandatory)
    {
        foreach (NetworkParameterValue value in values)
        {
            if (value.BrowseName == new QualifiedName(name))
            {
                return value;
            }
        }

        // When nothing matches, the placeholder has a null NodeId, the requested name and a
        // status-only DataValue: BadNotFound if mandatory, BadNotSupported otherwise. For example,
        // a missing PhysAddress yields BadNotSupported, while a missing Speed yields BadNotFound.
        return new NetworkParameterValue(
            NodeId.Null,
            new QualifiedName(name),
            DataValue.FromStatusCode(mandatory ? StatusCodes.BadNotFound : StatusCodes.BadNotSupported));
    }

    /// <summary>
    /// Shared guard for caller-supplied ids. Only the null NodeId is rejected; any other id is
    /// accepted without contacting the server.
    /// </summary>
    private static void ValidateNodeId(NodeId id)
    {
        if (id.IsNull)
        {
            throw new ArgumentException("A non-null NodeId is required.", nameof(id));
        }
    }

    /// <summary>
    /// Discovers network interface objects below the network interfaces folder.
    /// </summary>
    public ValueTask<ArrayOf<NodeId>> DiscoverInterfacesAsync(
        CancellationToken cancellationToken = default)
    {
        // An interface matches by a type definition derived from IetfBaseNetworkInterfaceType. It
        // also matches by declaring IIetfBaseNetworkInterfaceType, either on its type chain or on
        // the object itself.
        return DiscoverAsync(
            ObjectIds.NetworkInterfaces,
            ObjectTypeIds.IetfBaseNetworkInterfaceType,
            ObjectTypeIds.IIetfBaseNetworkInterfaceType,
            cancellationToken);
    }

    /// <summary>
    /// Discovers priority mapping table objects.
    /// </summary>
    public ValueTask<ArrayOf<NodeId>> DiscoverMappingTablesAsync(
        CancellationToken cancellationToken = default)
    {
        // Mapping tables match by type only. Passing NodeId.Null as the interface turns off every
        // interface check in DiscoverAsync and MatchesTypeAsync.
        return DiscoverAsync(
            ObjectIds.MappingTables,
            ObjectTypeIds.PriorityMappingTableType,
            NodeId.Null,
            cancellationToken);
    }

    /// <summary>
    /// Discovers stream objects under the talker or listener stream folder.
    /// </summary>
    public ValueTask<ArrayOf<NodeId>> DiscoverStreamsAsync(
        bool talkers,
        CancellationToken cancellationToken = default)
    {
        // Streams match only through the interface, because expectedType is NodeId.Null. That
        // never equals a type id, since LocalNodeId rejects null ids. A stream is found only if
        // its type chain or the object itself declares IIeeeBaseTsnStreamType, or a subtype of it,
        // through HasInterface.
        return DiscoverAsync(
            talkers ? ObjectIds.TalkerStreams : ObjectIds.ListenerStreams,
            NodeId.Null,
            ObjectTypeIds.IIeeeBaseTsnStreamType,
            cancellationToken);
    }

    /// <summary>
    /// Discovers local LLDP port information objects.
    /// </summary>
    public ValueTask<ArrayOf<NodeId>> DiscoverLldpPortsAsync(
        CancellationToken cancellationToken = default)
    {
        // Port objects are searched below the LLDP object, including that object itself, by type
        // only.
        return DiscoverAsync(
            ObjectIds.LLDP,
            ObjectTypeIds.LldpPortInformationType,
            NodeId.Null,
            cancellationToken);
    }

    /// <summary>
    /// Discovers the remote systems beneath an LLDP port or manager object.
    /// </summary>
    public ValueTask<ArrayOf<NodeId>> DiscoverNeighborsAsync(
        NodeId portId,
        CancellationToken cancellationToken = default)
    {
        // Unlike the other discovery calls, the root comes from the caller, so it is validated
        // here. An unknown port id surfaces as BadNodeIdUnknown, because that status is only
        // swallowed for non-root nodes.
        ValidateNodeId(portId);
        return DiscoverAsync(
            portId,
            ObjectTypeIds.LldpRemoteSystemType,
            NodeId.Null,
            cancellationToken);
    }

    /// <summary>
    /// Resolves an interface's directly referenced mapping table or the tables
    /// of its lower-layer interfaces. The graph is traversed iteratively,
    /// duplicate references to the same table are collapsed, and cycles are
    /// rejected.
    /// </summary>
    public async ValueTask<ArrayOf<NodeId>> GetEffectiveMappingTablesAsync(
        NodeId interfaceId,
        CancellationToken cancellationToken = default)
    {
        // Post-order depth-first walk. An interface is first popped unexpanded, then pushed again
        // as expanded with its lower-layer children, so it is combined only after each child is
        // finished. active holds interfaces on the current path, and resolved maps each finished
        // interface to its table set. Example: A has lower layers B and C, B uses table T1, and C
        // has lower layer B. B resolves to {T1}, C reuses B's set, and A unions {T1} with {T1},
        // returning a single T1.
        ValidateNodeId(interfaceId);
        var pending = new Stack<(NodeId Id, ArrayOf<NodeId> Children, bool Expanded)>();
        pending.Push((interfaceId, ArrayOf<NodeId>.Empty, false));
        var active = new HashSet<NodeId>();
        var resolved = new Dictionary<NodeId, HashSet<NodeId>>();

        while (pending.Count > 0)
        {
            cancellationToken.ThrowIfCancellationRequested();
            (NodeId current, ArrayOf<NodeId> children, bool expanded) = pending.Pop();
            // This is the second pop of a node. Every child is already in resolved, since its
            // entries sat above this one on the stack. A leaf with no table and no lower layers
            // contributes an empty set.
            if (expanded)
            {
                var combined = new HashSet<NodeId>();
                for (int index = 0; index < children.Count; index++)
                {
                    combined.UnionWith(resolved[children[index]]);
                }

                resolved[current] = combined;
                active.Remove(current);
                continue;
            }

            // The node was reached again through another path after it was finished, as with
            // shared lower layers, so its set is reused rather than browsed again.
            if (resolved.ContainsKey(current))
            {
                continue;
            }

            // Adding fails only if the node is still on the current path, meaning a lower-layer
            // reference leads back to an ancestor.
            if (!active.Add(current))
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "The lower-layer interface graph contains a cycle.");
            }

            // Bounds the number of distinct interfaces held, counting the one just added, to 4096.
            if (resolved.Count + active.Count > 4096)
            {
                throw new ServiceResultException(
                    StatusCodes.BadTooManyOperations,
                    "The lower-layer interface graph exceeds the client traversal limit.");
            }

            ArrayOf<ReferenceDescription> mappingReferences = await BrowseAsync(
                current,
                ReferenceTypeIds.UsesPriorityMappingTable,
                BrowseDirection.Forward,
                NodeClass.Object,
                cancellationToken).ConfigureAwait(false);
            // At most one direct table is allowed. Zero means the effective tables come from lower
            // layers instead.
            if (mappingReferences.Count > 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "An interface references more than one priority table.");
            }

            // A direct table wins: lower-layer interfaces of this node are not browsed at all.
            if (mappingReferences.Count == 1)
            {
                NodeId table = LocalNodeId(mappingReferences[0].NodeId);
                ArrayOf<ReferenceDescription> typeReferences = await BrowseAsync(
                    table,
                    ReferenceTypeIds.HasTypeDefinition,
                    BrowseDirection.Forward,
                    NodeClass.ObjectType,
                    cancellationToken).ConfigureAwait(false);
                // The table must have exactly one HasTypeDefinition target. That type must be
                // PriorityMappingTableType or derive from it, which is checked by walking
                // supertypes.
                if (typeReferences.Count != 1 ||
                    !await MatchesTypeAsync(
                        LocalNodeId(typeReferences[0].NodeId),
                        ObjectTypeIds.PriorityMappingTableType,
                        NodeId.Null,
                        cancellationToken).ConfigureAwait(false))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadTypeDefinitionInvalid,
                        "A referenced mapping table must have one type definition derived from PriorityMappingTableType.");
                }

                resolved[current] = [table];
                active.Remove(current);
                continue;
            }

            ArrayOf<ReferenceDescription> lowerReferences = await BrowseAsync(
                current,
                ReferenceTypeIds.HasLowerLayerInterface,
                BrowseDirection.Forward,
                NodeClass.Object,
                cancellationToken).ConfigureAwait(false);
            var nextChildren = new NodeId[lowerReferences.Count];
            for (int index = 0; index < nextChildren.Length; index++)
            {
                nextChildren[index] = LocalNodeId(lowerReferences[index].NodeId);
            }

            // The expanded marker is pushed below the children, and the children are pushed in
            // reverse. This makes them pop first and in browse order.
            pending.Push((current, ArrayOf.Wrapped(nextChildren), true));
            for (int index = nextChildren.Length - 1; index >= 0; index--)
            {
                pending.Push((nextChildren[index], ArrayOf<NodeId>.Empty, false));
            }
        }

        // When the loop ends normally the start node is resolved, because its own entry is the
        // last popped. The order of the returned ids follows the HashSet and is not defined.
        HashSet<NodeId> results = resolved[interfaceId];
        var output = new NodeId[results.Count];
        results.CopyTo(output);
        return ArrayOf.Wrapped(output);
    }

    /// <summary>
    /// Reads every Variable child of an object with one Read request.
    /// </summary>
    public async ValueTask<ArrayOf<NetworkParameterValue>> ReadParametersAsync(
        NodeId objectId,
        CancellationToken cancellationToken = default)
    {
        // The HasChild browse also returns subtypes such as HasComponent and HasProperty, since
        // BrowseAsync sets IncludeSubtypes. It keeps only Variable targets.
        ValidateNodeId(objectId);

        ArrayOf<ReferenceDescription> variables = await BrowseAsync(
            objectId,
            ReferenceTypeIds.HasChild,
            BrowseDirection.Forward,
            NodeClass.Variable,
            cancellationToken).ConfigureAwait(false);

        // No Read is sent for an object without Variable children.
        if (variables.Count == 0)
        {
            return ArrayOf<NetworkParameterValue>.Empty;
        }

        var requests = new ReadValueId[variables.Count];
        for (int index = 0; index < requests.Length; index++)
        {
            requests[index] = new ReadValueId
            {
                NodeId = LocalNodeId(variables[index].NodeId),
                AttributeId = Attributes.Value
            };
        }

        ArrayOf<ReadValueId> readRequests = ArrayOf.Wrapped(requests);
        // maxAge 0 asks the server for a current value rather than a cached one. Both timestamps
        // are returned in each DataValue.
        ReadResponse response = await Session.ReadAsync(
            requestHeader: null,
            maxAge: 0,
            timestampsToReturn: TimestampsToReturn.Both,
            nodesToRead: readRequests,
            ct: cancellationToken).ConfigureAwait(false);
        // The service result is checked first. The library checks then match the result and
        // diagnostic counts to the request list, which the index-aligned pairing below relies on.
        ValidateService(response.ResponseHeader);
        ClientBase.ValidateResponse(response.Results, readRequests);
        ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, readRequests);

        // Result i belongs to request i, which came from browse reference i, so NodeId, browse
        // name and value line up by position. A per-node bad status stays in its DataValue and is
        // not thrown.
        var values = new NetworkParameterValue[requests.Length];
        for (int index = 0; index < values.Length; index++)
        {
            values[index] = new NetworkParameterValue(
                requests[index].NodeId,
                variables[index].BrowseName,
                response.Results[index]);
        }

        return ArrayOf.Wrapped(values);
    }

    /// <summary>
    /// Browses the Object children below a network model object.
    /// </summary>
    public ValueTask<ArrayOf<ReferenceDescription>> BrowseObjectsAsync(
        NodeId objectId,
        CancellationToken cancellationToken = default)
    {
        ValidateNodeId(objectId);
        // HierarchicalReferences with subtypes covers Organizes, HasComponent and the other
        // hierarchy references, restricted to Object targets. DiscoverAsync uses this to step down
        // one level.
        return BrowseAsync(
            objectId,
            ReferenceTypeIds.HierarchicalReferences,
            BrowseDirection.Forward,
            NodeClass.Object,
            cancellationToken);
    }

    /// <summary>
    /// Breadth-first search from root. Each node is tested, then its Object children are queued
    /// once each through visited. A node matches if any type definition passes MatchesTypeAsync, or
    /// else if the node itself declares the expected interface. The root is tested like any other
    /// node and can appear in the result.
    /// </summary>
    private async ValueTask<ArrayOf<NodeId>> DiscoverAsync(
        NodeId root,
        NodeId expectedType,
        NodeId expectedInterface,
        CancellationToken cancellationToken)
    {
        var pending = new Queue<NodeId>();
        var visited = new HashSet<NodeId> { root };
        var found = new List<NodeId>();
        pending.Enqueue(root);

        while (pending.Count > 0)
        {
            cancellationToken.ThrowIfCancellationRequested();
            NodeId current = pending.Dequeue();

            bool matches = false;
            ArrayOf<ReferenceDescription> objects;
            try
            {
                // Type definitions are tried in order, and the loop stops at the first match so no
                // further type chains are walked.
                ArrayOf<ReferenceDescription> types = await BrowseAsync(
                    current,
                    ReferenceTypeIds.HasTypeDefinition,
                    BrowseDirection.Forward,
                    NodeClass.ObjectType,
                    cancellationToken).ConfigureAwait(false);

                int index = 0;
                while (index < types.Count && !matches)
                {
                    NodeId type = LocalNodeId(types[index].NodeId);
                    matches = await MatchesTypeAsync(
                        type,
                        expectedType,
                        expectedInterface,
                        cancellationToken).ConfigureAwait(false);
                    index++;
                }

                // An interface can also be declared on the object itself rather than on its type,
                // so that is checked once the type chains fail.
                if (!matches && !expectedInterface.IsNull)
                {
                    matches = await ImplementsAsync(
                        current,
                        expectedInterface,
                        cancellationToken).ConfigureAwait(false);
                }

                objects = await BrowseObjectsAsync(current, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (ServiceResultException exception) when (
                exception.StatusCode == StatusCodes.BadNodeIdUnknown && current != root)
            {
                // A non-root node reported as unknown is dropped, even if it had matched, and
                // nothing below it is queued. The same error on the root propagates to the caller.
                continue;
            }

            if (matches)
            {
                found.Add(current);
            }

            for (int index = 0; index < objects.Count; index++)
            {
                NodeId child = LocalNodeId(objects[index].NodeId);
                // visited holds the root and every queued child. A node reachable by several paths
                // is therefore examined once, and cycles cannot loop.
                if (visited.Add(child))
                {
                    // The cap counts the root plus every distinct child queued. The 4097th
                    // distinct node aborts the whole discovery rather than returning a partial
                    // list.
                    if (visited.Count > 4096)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadTooManyOperations,
                            "The network hierarchy exceeds the client traversal limit.");
                    }

                    pending.Enqueue(child);
                }
            }
        }

        // Results keep breadth-first order, with nodes nearer the root first.
        return ArrayOf.Wrapped(found.ToArray());
    }

    /// <summary>
    /// Walks from type up through its supertypes (inverse HasSubtype) breadth-first. It returns
    /// true at the first node equal to expected, or, when expectedInterface is set, at the first
    /// type declaring that interface. Example: for a type T derived from PriorityMappingTableType,
    /// T is tested and misses, its supertype is queued, and the next pass returns true.
    /// </summary>
    private async ValueTask<bool> MatchesTypeAsync(
        NodeId type,
        NodeId expected,
        NodeId expectedInterface,
        CancellationToken cancellationToken)
    {
        var pending = new Queue<NodeId>();
        var visited = new HashSet<NodeId>();
        pending.Enqueue(type);

        while (pending.Count > 0)
        {
            NodeId current = pending.Dequeue();
            if (current == expected)
            {
                return true;
            }

            // A type queued twice is processed once, so a cyclic hierarchy cannot loop.
            if (!visited.Add(current))
            {
                continue;
            }

            // At most 256 distinct types are examined per call before BadTooManyOperations is
            // thrown.
            if (visited.Count > 256)
            {
                throw new ServiceResultException(
                    StatusCodes.BadTooManyOperations,
                    "The type ancestry exceeds the client traversal limit.");
            }

            // ImplementsAsync calls back into this method with NodeId.Null as the interface, so
            // the mutual recursion stops after one level.
            if (!expectedInterface.IsNull &&
                await ImplementsAsync(current, expectedInterface, cancellationToken)
                    .ConfigureAwait(false))
            {
                return true;
            }

            ArrayOf<ReferenceDescription> subtypes = await BrowseAsync(
                current,
                ReferenceTypeIds.HasSubtype,
                BrowseDirection.Inverse,
                NodeClass.ObjectType,
                cancellationToken).ConfigureAwait(false);
            for (int index = 0; index < subtypes.Count; index++)
            {
                pending.Enqueue(LocalNodeId(subtypes[index].NodeId));
            }
        }

        return false;
    }

    /// <summary>
    /// Returns true if any HasInterface target of id is expectedInterface or a subtype of it. Each
    /// target is walked up its supertypes by MatchesTypeAsync with interface checks turned off.
    /// </summary>
    private async ValueTask<bool> ImplementsAsync(
        NodeId id,
        NodeId expectedInterface,
        CancellationToken cancellationToken)
    {
        ArrayOf<ReferenceDescription> interfaces = await BrowseAsync(
            id,
            ReferenceTypeIds.HasInterface,
            BrowseDirection.Forward,
            NodeClass.ObjectType,
            cancellationToken).ConfigureAwait(false);
        for (int index = 0; index < interfaces.Count; index++)
        {
            if (await MatchesTypeAsync(
                    LocalNodeId(interfaces[index].NodeId),
                    expectedInterface,
                    NodeId.Null,
                    cancellationToken).ConfigureAwait(false))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Converts a reference target to a session-local NodeId using the session's namespace table.
    /// Targets on another server (ServerIndex not 0), or that convert to a null NodeId, are
    /// rejected with BadNotSupported. That aborts the walk that asked for them rather than skipping
    /// the one target.
    /// </summary>
    private NodeId LocalNodeId(ExpandedNodeId id)
    {
        NodeId result = ExpandedNodeId.ToNodeId(
            id,
            Session.MessageContext.NamespaceUris,
            false);
        if (id.ServerIndex != 0 || result.IsNull)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "The reference target is not addressable in the current session.");
        }

        return result;
    }

    /// <summary>
    /// Only a bad service result throws. Good and uncertain results pass, leaving per-operation
    /// statuses to the caller.
    /// </summary>
    private static void ValidateService(ResponseHeader header)
    {
        if (StatusCode.IsBad(header.ServiceResult))
        {
            throw new ServiceResultException(header.ServiceResult);
        }
    }

    /// <summary>
    /// Browses one node, including subtypes of referenceType, filtered by node class and with all
    /// result fields requested. It then follows continuation points until the server returns none.
    /// continuationPoints lists the points the server still holds for this call, so the finally
    /// block can release them whenever the loop exits by exception.
    /// </summary>
    private async ValueTask<ArrayOf<ReferenceDescription>> BrowseAsync(
        NodeId id,
        NodeId referenceType,
        BrowseDirection direction,
        NodeClass nodeClass,
        CancellationToken cancellationToken)
    {
        var description = new BrowseDescription
        {
            NodeId = id,
            ReferenceTypeId = referenceType,
            BrowseDirection = direction,
            IncludeSubtypes = true,
            NodeClassMask = (uint)nodeClass,
            ResultMask = (uint)BrowseResultMask.All
        };
        ArrayOf<BrowseDescription> descriptions = [description];
        var references = new List<ReferenceDescription>();
        var continuationPoints = new List<ByteString>();

        try
        {
            // requestedMaxReferencesPerNode 0 leaves the page size to the server, so a node with
            // many references can come back over several pages.
            BrowseResponse response = await Session.BrowseAsync(
                requestHeader: null,
                view: null,
                requestedMaxReferencesPerNode: 0,
                nodesToBrowse: descriptions,
                ct: cancellationToken).ConfigureAwait(false);

            // Points are recorded before any validation. If a check below throws, a point the
            // server has already created is still released in the finally block.
            RetainContinuationPoints(response.Results, continuationPoints);
            ValidateService(response.ResponseHeader);
            ClientBase.ValidateResponse(response.Results, descriptions);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, descriptions);

            ArrayOf<BrowseResult> results = response.Results;
            BrowseResult result = results[0];
            int pageCount = 0;
            while (true)
            {
                // The counter includes the first page, so at most 4096 pages are read before
                // BadTooManyOperations ends the browse.
                if (++pageCount > 4096)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadTooManyOperations,
                        "A network browse exceeds the client page limit.");
                }

                // A bad per-node status aborts the browse, and the finally block then releases any
                // point still listed.
                if (StatusCode.IsBad(result.StatusCode))
                {
                    throw new ServiceResultException(result.StatusCode);
                }

                // This is checked before copying, so the total never exceeds 16384 references. A
                // page that would cross the limit throws instead of being partly added.
                if (references.Count + result.References.Count > 16384)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadTooManyOperations,
                        "A network browse exceeds the client reference limit.");
                }

                for (int index = 0; index < result.References.Count; index++)
                {
                    references.Add(result.References[index]);
                }

                ByteString continuationPoint = result.ContinuationPoint;
                // An empty or null point ends paging. The list of held points is empty here, so
                // the finally block sends no release.
                if (continuationPoint.IsNull || continuationPoint.Length == 0)
                {
                    return ArrayOf.Wrapped(references.ToArray());
                }

                ByteString browseNextPoint = continuationPoint;
                ArrayOf<ByteString> browseNextPoints = [browseNextPoint];
                // releaseContinuationPoints false asks for the next page. The server frees the
                // point it consumed and may hand back a new one.
                BrowseNextResponse next = await Session.BrowseNextAsync(
                    requestHeader: null,
                    releaseContinuationPoints: false,
                    continuationPoints: browseNextPoints,
                    ct: cancellationToken).ConfigureAwait(false);

                // The consumed point is dropped only after the new response's points are recorded
                // and its service result passes. If ValidateService throws, both old and new
                // points stay listed, and the finally block tries to release them all.
                int sourcePoints = continuationPoints.Count;
                RetainContinuationPoints(next.Results, continuationPoints);
                ValidateService(next.ResponseHeader);
                continuationPoints.RemoveRange(0, sourcePoints);
                ClientBase.ValidateResponse(next.Results, browseNextPoints);
                ClientBase.ValidateDiagnosticInfos(next.DiagnosticInfos, browseNextPoints);
                results = next.Results;
                result = results[0];
            }
        }
        finally
        {
            // This runs only when points are outstanding, which happens when paging stops through
            // an exception or cancellation.
            if (continuationPoints.Count > 0)
            {
                await ReleaseBrowseContinuationPointsAsync(continuationPoints).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Releases the given points in one BrowseNext with releaseContinuationPoints true. It runs
    /// from a finally block, so it must not replace the exception already in flight. Any failure
    /// except OutOfMemoryException, including a bad status on one point, is logged and swallowed.
    /// </summary>
    private async ValueTask ReleaseBrowseContinuationPointsAsync(
        List<ByteString> continuationPoints)
    {
        ArrayOf<ByteString> points = ArrayOf.Wrapped(continuationPoints.ToArray());
        try
        {
            // CancellationToken.None lets the release go out even when the caller's token is the
            // one that ended the browse.
            BrowseNextResponse response = await Session.BrowseNextAsync(
                requestHeader: null,
                releaseContinuationPoints: true,
                continuationPoints: points,
                ct: CancellationToken.None).ConfigureAwait(false);
            ValidateService(response.ResponseHeader);
            ClientBase.ValidateResponse(response.Results, points);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, points);
            // The first bad per-point status is thrown only to be caught below, so it ends up in
            // the log like any other release failure.
            for (int index = 0; index < response.Results.Count; index++)
            {
                if (StatusCode.IsBad(response.Results[index].StatusCode))
                {
                    throw new ServiceResultException(response.Results[index].StatusCode);
                }
            }
        }
        catch (Exception exception) when (exception is not OutOfMemoryException)
        {
            NetworkModelClientLog.ContinuationReleaseFailed(
                Telemetry.CreateLogger<NetworkModelClient>(),
                exception);
        }
    }

    /// <summary>
    /// Appends each non-null, non-empty continuation point from the results. A null result is
    /// treated like one without a point.
    /// </summary>
    private static void RetainContinuationPoints(
        ArrayOf<BrowseResult> results,
        List<ByteString> continuationPoints)
    {
        for (int index = 0; index < results.Count; index++)
        {
            BrowseResult? result = results[index];
            ByteString continuationPoint = result?.ContinuationPoint ?? ByteString.Empty;
            if (!continuationPoint.IsNull && continuationPoint.Length > 0)
            {
                continuationPoints.Add(continuationPoint);
            }
        }
    }
}
