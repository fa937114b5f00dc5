/*
 * Routes the items of Read, Write, TranslateBrowsePathsToNodeIds and monitored item requests to
 * the node managers of one routing snapshot, pinned on the request where possible. Each item's
 * Processed flag is the channel between dispatcher and managers: before a call, items that belong
 * elsewhere are flipped to processed so a manager sees only its own, and afterwards the flags are
 * restored so only the items a manager handled stay processed. Items of overridden nodes go first
 * to their override owners, then the rest to namespace or visible managers. Error arrays indexed
 * like the items, the response budget on the context and a shared translate budget carry results
 * and limits across managers. Helpers validate items beforehand, estimate response sizes and group
 * monitored items by owner.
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
    /// Dispatches the services of the server to the node managers of the routing revision each
    /// request pinned. This part holds the state of the dispatcher, the routing of items to the
    /// node managers that own them and the request validation the other parts share.
    /// </summary>
    internal sealed partial class NodeManagerServiceDispatcher
    {
        /// <summary>
        /// The work one TranslateBrowsePathsToNodeIds request may do over all of its paths.
        /// </summary>
        internal const int MaxTranslateBrowsePathsRequestWork = 100_000;

        /// <summary>
        /// One empty map shared by every dispatcher; its read-only type keeps callers from adding
        /// entries through this field.
        /// </summary>
        private static readonly IReadOnlyDictionary<NodeId, NodeManagerGenerationReference> s_noOverrideOwners =
            new Dictionary<NodeId, NodeManagerGenerationReference>();

        /// <summary>
        /// The master node manager; supplies the select clause limit, the current generation of a
        /// node manager and the generation reconciler used for all-events subscriptions.
        /// </summary>
        private readonly MasterNodeManager m_owner;
        /// <summary>
        /// Source of the current routing revision, used whenever the request has not pinned its
        /// own.
        /// </summary>
        private readonly NodeManagerRoutingTable m_nodeManagers;
        private readonly ILogger m_logger;
        private readonly MonitoredItemIdFactory m_monitoredItemIdFactory;
        private readonly ApplicationConfiguration m_configuration;

        /// <summary>
        /// Creates the dispatcher of a master node manager.
        /// </summary>
        internal NodeManagerServiceDispatcher(
            MasterNodeManager owner,
            NodeManagerRoutingTable nodeManagers,
            IServerInternal server,
            ApplicationConfiguration configuration,
            MonitoredItemIdFactory monitoredItemIdFactory,
            ILogger logger)
        {
            // Owner, routing table and server are required; configuration and logger may be null,
            // and a missing id factory is replaced by a new one.
            m_owner = owner ?? throw new ArgumentNullException(nameof(owner));
            m_nodeManagers = nodeManagers ?? throw new ArgumentNullException(nameof(nodeManagers));
            Server = server ?? throw new ArgumentNullException(nameof(server));
            m_configuration = configuration;
            m_monitoredItemIdFactory = monitoredItemIdFactory ?? new MonitoredItemIdFactory();
            m_logger = logger;
        }

        /// <summary>The server the dispatcher serves.</summary>
        internal IServerInternal Server { get; }

        /// <summary>
        /// The routing revision of the request: the pinned one, else the current one.
        /// </summary>
        internal NodeManagerRoutingTable.RoutingSnapshot GetRouting(OperationContext? context)
        {
            // A pinned snapshot wins, so every dispatch within one request sees the same node
            // managers even if the table gets a new revision meanwhile; without a context or a
            // pinned snapshot the current revision is used.
            return context?.RoutingSnapshot ?? m_nodeManagers.Revision;
        }

        /// <summary>
        /// Pins the current routing revision on the request for the duration of the scope,
        /// unless the request already pinned one.
        /// </summary>
        internal OperationContext.RoutingScope CaptureRouting(OperationContext? context)
        {
            // Without a context no revision can be pinned, so a default scope is returned for the
            // caller's using statement.
            return context == null
                ? default
                : context.PinRouting(m_nodeManagers.Revision);
        }

        /// <summary>
        /// Whether a request may be dispatched to the node manager: it must be routed by the
        /// revision and its generation must be live, or be the generation whose readiness
        /// initializer issued the request.
        /// </summary>
        internal static bool CanDispatchTo(
            NodeManagerRoutingTable.RoutingSnapshot routing,
            IAsyncNodeManager nodeManager,
            NodeManagerReadinessScope? readiness)
        {
            // A node manager that is null or has no generation in this revision is never
            // dispatched to, whatever its state elsewhere.
            if (nodeManager == null ||
                !routing.TryGetGeneration(nodeManager, out NodeManagerGeneration generation) ||
                generation == null)
            {
                return false;
            }

            // While a readiness scope is active it alone decides, so requests issued by a
            // generation's readiness initializer can reach that generation before it is Live.
            if (readiness != null && readiness.IsActive)
            {
                return readiness.Admits(generation);
            }

            // Outside readiness only Live generations receive requests.
            return generation.Gate.State == NodeManagerGenerationState.Live;
        }

        /// <summary>
        /// Returns the handle of a node and the node manager that owns it, looking at the
        /// overrides of the request's revision first.
        /// </summary>
        internal async ValueTask<(object Handle, IAsyncNodeManager Manager)> GetManagerHandleAsync(
            OperationContext context,
            NodeId nodeId,
            CancellationToken cancellationToken)
        {
            // A null node id has no owner, so no manager is asked.
            if (nodeId.IsNull)
            {
                return (null, null);
            }

            NodeManagerRoutingTable.RoutingSnapshot routing = GetRouting(context);
            NodeManagerReadinessScope? readiness = context?.Readiness;
            // An override in the revision takes precedence over namespace routing. If its owner
            // cannot be dispatched to, lookup ends here without falling back to other managers, so
            // an overridden node is never resolved by a manager that does not own it.
            if (routing.NodeOverrides.TryGetValue(nodeId, out IAsyncNodeManager owner))
            {
                if (!CanDispatchTo(routing, owner, readiness))
                {
                    return (null, null);
                }

                object handle = await owner.GetManagerHandleAsync(nodeId, cancellationToken)
                    .ConfigureAwait(false);
                // An owner that returns no handle leaves the node unresolved; again there is no
                // fallback to other managers.
                return handle == null ? (null, null) : (handle, owner);
            }

            // Candidates are the managers registered for the node's namespace index, else every
            // visible manager. For example, if namespace 3 maps to managers A and B, only A and B
            // are asked about a node in namespace 3; a node in an unregistered namespace 7 is
            // offered to all visible managers.
            IEnumerable<IAsyncNodeManager> candidates =
                routing.VisibleNamespaceManagers.TryGetValue(nodeId.NamespaceIndex, out IReadOnlyList<IAsyncNodeManager> managers)
                    ? managers
                    : routing.VisibleNodeManagers;
            // Candidates are asked in list order and the first non-null handle wins, so the order
            // of the lists decides ownership when two managers claim a node.
            foreach (IAsyncNodeManager nodeManager in candidates)
            {
                if (!CanDispatchTo(routing, nodeManager, readiness))
                {
                    continue;
                }

                object handle = await nodeManager.GetManagerHandleAsync(nodeId, cancellationToken)
                    .ConfigureAwait(false);
                if (handle != null)
                {
                    return (handle, nodeManager);
                }
            }

            // No dispatchable candidate returned a handle.
            return (null, null);
        }

        /// <summary>
        /// Dispatches the items of overridden nodes to their owners: each owner sees only the
        /// items of the nodes it overrides, all others look processed to it.
        /// </summary>
        internal static async ValueTask DispatchOverridesAsync<T>(
            NodeManagerRoutingTable.RoutingSnapshot routing,
            ArrayOf<T> items,
            Func<T, NodeId> getNodeId,
            Func<T, bool> getProcessed,
            Action<T, bool> setProcessed,
            Func<IAsyncNodeManager, ValueTask> dispatch,
            NodeManagerReadinessScope? readiness)
        {
            // Collects each distinct owner once, compared by reference, since many overridden
            // nodes can map to one owner; owners are visited in the order the map enumerates its
            // values.
            var owners = new List<IAsyncNodeManager>();
            foreach (IAsyncNodeManager owner in routing.NodeOverrides.Values)
            {
                if (!owners.Any(existing => ReferenceEquals(existing, owner)))
                {
                    owners.Add(owner);
                }
            }

            foreach (IAsyncNodeManager owner in owners)
            {
                // Items of an owner that cannot be dispatched to stay unprocessed here, and
                // DispatchWithoutOverridesAsync hides them from the other managers too, so such
                // items end up unprocessed.
                if (!CanDispatchTo(routing, owner, readiness))
                {
                    continue;
                }

                // For this owner, every unprocessed item it does not own is flipped to processed
                // and remembered in hidden. Null items and items already processed, for instance
                // by validation or an earlier owner, are left alone. With items n1 owned by A, n2
                // owned by B and n3 not overridden, the pass for A hides n2 and n3, so A sees only
                // n1.
                var hidden = new List<T>();
                bool any = false;
                for (int ii = 0; ii < items.Count; ii++)
                {
                    T item = items[ii];
                    if (item == null || getProcessed(item))
                    {
                        continue;
                    }

                    if (routing.NodeOverrides.TryGetValue(getNodeId(item), out IAsyncNodeManager itemOwner) &&
                        ReferenceEquals(itemOwner, owner))
                    {
                        any = true;
                        continue;
                    }

                    setProcessed(item, true);
                    hidden.Add(item);
                }

                try
                {
                    // An owner none of whose nodes are among the unprocessed items is not called
                    // at all.
                    if (any)
                    {
                        await dispatch(owner).ConfigureAwait(false);
                    }
                }
                finally
                {
                    // The finally restores only the hidden items, so the next owner and the later
                    // namespace pass see the true flags even if dispatch throws, while items the
                    // owner processed keep their processed flag.
                    foreach (T item in hidden)
                    {
                        setProcessed(item, false);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches to a node manager without the items of overridden nodes, which their
        /// owners handle.
        /// </summary>
        internal static async ValueTask DispatchWithoutOverridesAsync<T>(
            NodeManagerRoutingTable.RoutingSnapshot routing,
            ArrayOf<T> items,
            Func<T, NodeId> getNodeId,
            Func<T, bool> getProcessed,
            Action<T, bool> setProcessed,
            Func<ValueTask> dispatch)
        {
            // Without overrides there is nothing to hide and the call goes straight through.
            if (routing.NodeOverrides.Count == 0)
            {
                await dispatch().ConfigureAwait(false);
                return;
            }

            var hidden = new List<T>();
            for (int ii = 0; ii < items.Count; ii++)
            {
                T item = items[ii];
                // Hides every unprocessed item of an overridden node, so a namespace manager that
                // also knows the node never handles it. After the owner pass these are mostly
                // items whose owner was skipped or left them unprocessed.
                if (item != null &&
                    !getProcessed(item) &&
                    routing.NodeOverrides.ContainsKey(getNodeId(item)))
                {
                    setProcessed(item, true);
                    hidden.Add(item);
                }
            }

            try
            {
                await dispatch().ConfigureAwait(false);
            }
            finally
            {
                // Restored in a finally so the flags again reflect only what the manager
                // processed, even when dispatch throws.
                foreach (T item in hidden)
                {
                    setProcessed(item, false);
                }
            }
        }

        /// <summary>
        /// Reads through one node manager. With a response budget, each value the manager
        /// produced is charged; values beyond the budget fail with BadResponseTooLarge.
        /// </summary>
        private async ValueTask ReadWithBudgetAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            double maxAge,
            ArrayOf<ReadValueId> nodesToRead,
            DataValue[] values,
            IList<DataValue> valueList,
            IList<ServiceResult> errorList,
            bool[]? unread,
            CancellationToken cancellationToken)
        {
            // Records which items were still unprocessed before this manager runs; unread must be
            // at least as long as nodesToRead.
            if (unread != null)
            {
                for (int ii = 0; ii < nodesToRead.Count; ii++)
                {
                    unread[ii] = !nodesToRead[ii].Processed;
                }
            }

            // The charge below reads values, so values must hold what the manager wrote through
            // valueList for the same indices.
            await nodeManager.ReadAsync(
                context,
                maxAge,
                nodesToRead,
                valueList,
                errorList,
                cancellationToken).ConfigureAwait(false);

            // A null unread array means no response budget, so nothing is charged.
            if (unread == null)
            {
                return;
            }

            // Only items this call newly processed are charged, those unread on entry and
            // processed now. Since several managers share the same arrays, each value is charged
            // exactly once.
            for (int ii = 0; ii < nodesToRead.Count; ii++)
            {
                if (!unread[ii] || !nodesToRead[ii].Processed)
                {
                    continue;
                }

                // The charge is the estimated encoded size; for example a string value of 40
                // characters is estimated at 24 + 5 + 40 * 2 = 109 bytes.
                if (!context.TryChargeResponse(ResponseSizeEstimator.Estimate(values[ii])))
                {
                    // When the context refuses the charge, both value and error become
                    // BadResponseTooLarge; the item stays processed, so no other manager reads it
                    // again.
                    values[ii] = DataValue.FromStatusCode(StatusCodes.BadResponseTooLarge, DateTime.UtcNow);
                    errorList[ii] = StatusCodes.BadResponseTooLarge;
                }
            }
        }

        /// <summary>
        /// Reads the overridden nodes through their owners, then the others through the node
        /// managers of their namespaces.
        /// </summary>
        private async ValueTask ReadWithOverridesAsync(
            NodeManagerRoutingTable.RoutingSnapshot routing,
            IAsyncNodeManager[] dispatchOrder,
            NamespaceRoutes routes,
            OperationContext context,
            double maxAge,
            ArrayOf<ReadValueId> nodesToRead,
            DataValue[] values,
            IList<DataValue> valueList,
            IList<ServiceResult> errorList,
            bool[]? unread,
            CancellationToken cancellationToken)
        {
            // Override owners run first and process their own items, so the namespace pass below
            // finds those items already processed.
            await DispatchOverridesAsync(
                routing,
                nodesToRead,
                static item => item.NodeId,
                static item => item.Processed,
                static (item, value) => item.Processed = value,
                owner => ReadWithBudgetAsync(
                    owner,
                    context,
                    maxAge,
                    nodesToRead,
                    values,
                    valueList,
                    errorList,
                    unread,
                    cancellationToken),
                context.Readiness).ConfigureAwait(false);

            // Managers run in dispatchOrder, limited to those serving a namespace of some node in
            // the request and dispatchable in this revision, which avoids calling managers that
            // own none of the nodes.
            foreach (IAsyncNodeManager nodeManager in dispatchOrder)
            {
                if (!routes.Includes(nodeManager) ||
                    !CanDispatchTo(routing, nodeManager, context.Readiness))
                {
                    continue;
                }

                await DispatchWithoutOverridesAsync(
                    routing,
                    nodesToRead,
                    static item => item.NodeId,
                    static item => item.Processed,
                    static (item, value) => item.Processed = value,
                    () => ReadWithBudgetAsync(
                        nodeManager,
                        context,
                        maxAge,
                        nodesToRead,
                        values,
                        valueList,
                        errorList,
                        unread,
                        cancellationToken)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Checks one item of a Read request: a node id, a known attribute, a parsable index
        /// range and a data encoding only for values.
        /// </summary>
        private ValueTask<ServiceResult> ValidateReadRequestAsync(
            OperationContext context,
            ReadValueId item,
            Dictionary<NodeId, Variant[]>? attributesCache,
            bool singleNode,
            bool validateEncoding,
            CancellationToken cancellationToken)
        {
            // Checks run in order and the first failure is returned; the result is known
            // synchronously and merely wrapped in a ValueTask.
            if (item == null || item.NodeId.IsNull)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadNodeIdInvalid);
            }

            if (!Attributes.IsValid(item.AttributeId))
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadAttributeIdInvalid);
            }

            // The index range is checked for syntax only when one is given; any failure is
            // reported as BadIndexRangeInvalid.
            if (!string.IsNullOrEmpty(item.IndexRange))
            {
                ServiceResult rangeError = ValidateIndexRange(item.IndexRange);
                if (ServiceResult.IsBad(rangeError))
                {
                    return new ValueTask<ServiceResult>(StatusCodes.BadIndexRangeInvalid);
                }
            }

            // Encoding is checked only when the caller asks for it: only the Value attribute may
            // carry one, and it must be in namespace 0 with one of the three accepted names.
            if (validateEncoding && !item.DataEncoding.IsNull)
            {
                if (item.AttributeId != Attributes.Value)
                {
                    return new ValueTask<ServiceResult>(StatusCodes.BadDataEncodingInvalid);
                }

                if (item.DataEncoding.NamespaceIndex != 0 ||
                    (item.DataEncoding.Name != BrowseNames.DefaultBinary &&
                     item.DataEncoding.Name != "Default XML" &&
                     item.DataEncoding.Name != "Default JSON"))
                {
                    return new ValueTask<ServiceResult>(StatusCodes.BadDataEncodingUnsupported);
                }
            }

            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <summary>
        /// Checks the permission of the request's user on a node through the metadata its node
        /// manager returns.
        /// </summary>
        internal async ValueTask<ServiceResult> ValidatePermissionsAsync(
            OperationContext context,
            IAsyncNodeManager nodeManager,
            object handle,
            PermissionType requestedPermission,
            ArrayOf<RolePermissionType>? rolePermissions,
            bool isAdmin,
            CancellationToken cancellationToken)
        {
            // Without a session, a manager or a handle the check returns Good without consulting
            // any metadata.
            if (context?.Session == null || nodeManager == null || handle == null)
            {
                return ServiceResult.Good;
            }

            // Metadata the manager cannot produce for the handle makes the node count as unknown.
            NodeMetadata? metadata = await nodeManager.GetNodeMetadataAsync(
                context,
                handle,
                BrowseResultMask.NodeClass,
                cancellationToken).ConfigureAwait(false);
            if (metadata == null)
            {
                return StatusCodes.BadNodeIdUnknown;
            }

            // Role permissions given by the caller replace those on the returned metadata before
            // validation.
            if (rolePermissions != null)
            {
                metadata.RolePermissions = rolePermissions.Value;
            }

            // Role permissions are checked first; a bad result is returned without checking access
            // restrictions.
            ServiceResult result = MasterNodeManager.ValidateRolePermissions(
                Server,
                context,
                metadata,
                requestedPermission,
                null);
            if (ServiceResult.IsBad(result))
            {
                return result;
            }

            return MasterNodeManager.ValidateAccessRestrictions(context, metadata, requestedPermission);
        }

        /// <summary>
        /// Sets the diagnostics of the response; without any, the array stays null.
        /// </summary>
        private void UpdateDiagnostics(
            OperationContext context,
            bool diagnosticsExist,
            ref DiagnosticInfo[]? diagnosticInfos)
        {
            // The array is dropped when no item produced diagnostics, or when none was allocated.
            if (!diagnosticsExist || diagnosticInfos == null)
            {
                diagnosticInfos = null;
                return;
            }

            // Diagnostics are kept only if the client asked for at least one operation-level
            // diagnostic.
            if ((context.DiagnosticsMask & DiagnosticsMasks.OperationAll) == 0)
            {
                diagnosticInfos = null;
            }
        }

        /// <summary>
        /// Overload for diagnostics held in a list.
        /// </summary>
        private void UpdateDiagnostics(
            OperationContext context,
            bool diagnosticsExist,
            ref List<DiagnosticInfo>? diagnosticInfos)
        {
            // The list form is emptied rather than nulled, so callers holding the list see no
            // entries.
            if (!diagnosticsExist ||
                (context.DiagnosticsMask & DiagnosticsMasks.OperationAll) == 0)
            {
                diagnosticInfos?.Clear();
            }
        }

        /// <summary>
        /// Caps the references of one node so that a page fits the remaining response budget.
        /// </summary>
        /// <summary>
        /// Checks the syntax of an index range: dimensions separated by commas, each an index or
        /// two ascending indexes separated by a colon.
        /// </summary>
        internal static ServiceResult ValidateIndexRange(string? indexRange)
        {
            // A missing or empty range is valid.
            if (string.IsNullOrEmpty(indexRange))
            {
                return ServiceResult.Good;
            }
            // Each comma-separated dimension is an unsigned index or begin:end with end greater
            // than begin. For example "1:3,0" is valid, while "3:3", "2:1", "1:2:3", " 1" and "1,"
            // fail, since NumberStyles.None rejects signs and whitespace and an empty dimension
            // does not parse.
            foreach (string dimension in indexRange.Split(','))
            {
                string[] bounds = dimension.Split(':');
                if (bounds.Length > 2 ||
                    !uint.TryParse(bounds[0], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out uint begin))
                {
                    return new ServiceResult(StatusCodes.BadIndexRangeInvalid);
                }
                if (bounds.Length == 2 &&
                    (!uint.TryParse(bounds[1], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out uint end) || end <= begin))
                {
                    return new ServiceResult(StatusCodes.BadIndexRangeInvalid);
                }
            }
            return ServiceResult.Good;
        }

        /// <summary>
        /// A negative remaining budget means no budget, so the caller's limit is kept. Otherwise at
        /// least one reference fits; with 1000 bytes left, 1000 / 96 gives 10, so a limit of 0
        /// (none) becomes 10, 25 becomes 10 and 5 stays 5, while 50 bytes left still allow 1.
        /// </summary>
        private static uint LimitReferencesPerNode(uint maxReferencesPerNode, long responseBytesRemaining)
        {
            if (responseBytesRemaining < 0)
            {
                return maxReferencesPerNode;
            }

            long fitting = Math.Max(1, responseBytesRemaining / ResponseSizeEstimator.ReferenceDescriptionSize);
            uint limit = fitting > uint.MaxValue ? uint.MaxValue : (uint)fitting;
            return maxReferencesPerNode == 0 ? limit : Math.Min(maxReferencesPerNode, limit);
        }

        /// <summary>
        /// Releases the continuation points already assigned to the results, then returns the
        /// failure to throw.
        /// </summary>
        private static Exception ReleaseContinuationPoints(
            OperationContext context,
            IList<BrowseResult> results,
            Exception failure)
        {
            // Without a session there is nothing to release and the failure is returned unchanged.
            ISessionContinuationPoints? points = context.Session?.ContinuationPoints;
            if (points != null)
            {
                foreach (BrowseResult result in results)
                {
                    if (result != null && !result.ContinuationPoint.IsEmpty)
                    {
                        // The object RestoreBrowse returns for the point, if any, is disposed, and
                        // the result's point is cleared.
                        points.RestoreBrowse(result.ContinuationPoint)?.Dispose();
                        result.ContinuationPoint = default;
                    }
                }
            }

            // Returning the failure lets a caller write a throw statement around this call.
            return failure;
        }

        /// <summary>
        /// Fetches one page of references of a browse through the node manager that owns it.
        /// </summary>
        private ValueTask<(ServiceResult, ContinuationPoint, ArrayOf<ReferenceDescription>)> FetchReferencesAsync(
            OperationContext context,
            bool assignContinuationPoint,
            ContinuationPoint cp,
            ArrayOf<ReferenceDescription> references,
            CancellationToken cancellationToken)
        {
            // The continuation flag is passed last to the BrowseAsync overload.
            return BrowseAsync(context, cp, references, cancellationToken, assignContinuationPoint);
        }

        /// <summary>
        /// Whether the select clause of an event filter is longer than the server allows.
        /// </summary>
        private bool ExceedsSelectClauseLimit(EventFilter filter)
        {
            // A limit of 0 means no limit and a null filter never exceeds it; with a limit of 10,
            // a filter of 11 select clauses exceeds it.
            uint limit = m_owner.MaxSelectClauseParameters;
            return filter != null && limit > 0 && filter.SelectClauses.Count > limit;
        }

        /// <summary>
        /// Whether the client sent the continuation point of the result in this request.
        /// </summary>
        private static bool IsClientSupplied(HashSet<ByteString> clientTokens, HistoryReadResult result)
        {
            // A null token set means no point came from the client.
            return clientTokens != null && clientTokens.Contains(result.ContinuationPoint);
        }

        /// <summary>
        /// The failure of a history continuation point that no read of this request saved.
        /// </summary>
        private static InvalidOperationException CreateUnattributedHistoryContinuationFailure()
        {
            return new InvalidOperationException(
                "A history continuation point was returned that the history request did not save.");
        }

        /// <summary>
        /// Releases the continuation points of results that failed with an exception.
        /// </summary>
        private void ReportUnattributedHistoryResults(
            SessionContinuationPoints holder,
            IDisposable? historyRequest,
            HashSet<ByteString> clientTokens,
            List<HistoryReadResult> results,
            Exception exception)
        {
            // Results with no point, a point the client sent or a point this history request saved
            // are skipped; for each remaining one the unattributed-point failure is logged
            // together with the exception.
            foreach (HistoryReadResult result in results)
            {
                if (result == null ||
                    result.ContinuationPoint.IsEmpty ||
                    IsClientSupplied(clientTokens, result) ||
                    holder.IsSavedByHistoryRequest(historyRequest, result.ContinuationPoint))
                {
                    continue;
                }

                NodeManagerServiceDispatcherLog.HistoryContinuationReleaseFailed(
                    m_logger,
                    new AggregateException(CreateUnattributedHistoryContinuationFailure(), exception));
            }
        }

        /// <summary>
        /// Disposes the scope of a history read; a failure while disposing is logged.
        /// </summary>
        private void DisposeHistoryReadScope(
            SessionContinuationPoints.HistoryReadScope scope,
            Exception? releaseFailure)
        {
            try
            {
                // The scope completes successfully only when there was no release failure; a null
                // scope is skipped.
                scope?.Complete(releaseFailure == null);
            }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                // Failures while completing are logged, not thrown, so they do not replace the
                // caller's outcome; out-of-memory still propagates.
                NodeManagerServiceDispatcherLog.HistoryContinuationReleaseFailed(m_logger, e);
            }
        }

        /// <summary>
        /// Continues a history read from the continuation point the client sent.
        /// </summary>
        private ValueTask<(HistoryReadResult Result, ServiceResult Status)> ReadHistoryContinuationAsync(
            OperationContext context,
            SessionContinuationPoints holder,
            HistoryReadValueId node,
            HashSet<ByteString> clientTokens,
            IDisposable historyRequest,
            HistoryReadDetails details,
            TimestampsToReturn timestampsToReturn,
            bool release,
            int index,
            int nodeCount,
            CancellationToken cancellationToken)
        {
            // Forwards to HistoryReadRequestAsync with the arguments in that method's order.
            return HistoryReadRequestAsync(
                holder,
                historyRequest,
                context,
                details,
                timestampsToReturn,
                release,
                index,
                nodeCount,
                node,
                clientTokens,
                cancellationToken);
        }

        /// <summary>
        /// Enters the gate of the generation that owns a history continuation, or returns null.
        /// </summary>
        private static GenerationGate.Lease? TryEnterHistoryContinuation(NodeManagerGeneration? generation)
        {
            // A non-null lease means the gate admitted entry; a null generation or a refused gate
            // gives null.
            return generation != null && generation.Gate.TryEnter(out GenerationGate.Lease lease)
                ? lease
                : null;
        }

        /// <summary>
        /// Checks one item of a HistoryRead request.
        /// </summary>
        private ValueTask<ServiceResult> ValidateHistoryReadRequestAsync(
            OperationContext context,
            HistoryReadValueId item,
            CancellationToken cancellationToken)
        {
            // Only the node id, the index range syntax and the encoding's namespace are checked;
            // any encoding name in namespace 0 passes.
            if (item == null || item.NodeId.IsNull)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadNodeIdInvalid);
            }

            if (!string.IsNullOrEmpty(item.IndexRange) &&
                ServiceResult.IsBad(ValidateIndexRange(item.IndexRange)))
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadIndexRangeInvalid);
            }

            if (!item.DataEncoding.IsNull && item.DataEncoding.NamespaceIndex != 0)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadDataEncodingUnsupported);
            }

            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <summary>
        /// Checks one item of a HistoryUpdate request.
        /// </summary>
        private ValueTask<ServiceResult> ValidateHistoryUpdateRequestAsync(
            OperationContext context,
            HistoryUpdateDetails details,
            CancellationToken cancellationToken)
        {
            // Only the node id is checked.
            if (details == null || details.NodeId.IsNull)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadNodeIdInvalid);
            }

            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <summary>
        /// Keeps the arguments of the methods of one request, so several calls of one method
        /// read its argument definitions once.
        /// </summary>
        private static void PrepareValidationCache(
            ArrayOf<CallMethodRequest> methodsToCall,
            out Dictionary<NodeId, Variant[]>? validationCache)
        {
            // The cache is created only when the request calls more than one method, since a
            // single call has nothing to share; the collection expression creates an empty
            // dictionary.
            validationCache = methodsToCall.Count > 1 ? [] : null;
        }

        /// <summary>
        /// Checks one item of a Call request.
        /// </summary>
        private ValueTask<ServiceResult> ValidateCallRequestItemAsync(
            OperationContext context,
            CallMethodRequest item,
            Dictionary<NodeId, Variant[]>? validationCache,
            bool isConstrained,
            CancellationToken cancellationToken)
        {
            // Checks run in order: a missing item, then the object id, then the method id.
            if (item == null)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadStructureMissing);
            }

            if (item.ObjectId.IsNull)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadNodeIdInvalid);
            }

            if (item.MethodId.IsNull)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadMethodInvalid);
            }

            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <summary>
        /// Checks one item of a CreateMonitoredItems request.
        /// </summary>
        private ValueTask<ServiceResult> ValidateMonitoredItemCreateRequestAsync(
            OperationContext context,
            MonitoredItemCreateRequest item,
            CancellationToken cancellationToken)
        {
            // A missing item or item to monitor is a structural error, reported before any id
            // check.
            if (item == null || item.ItemToMonitor == null)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadStructureMissing);
            }

            ReadValueId attribute = item.ItemToMonitor;
            if (attribute.NodeId.IsNull)
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadNodeIdInvalid);
            }

            if (!Attributes.IsValid(attribute.AttributeId))
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadAttributeIdInvalid);
            }

            if (!string.IsNullOrEmpty(attribute.IndexRange) &&
                ServiceResult.IsBad(ValidateIndexRange(attribute.IndexRange)))
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadIndexRangeInvalid);
            }

            // Values outside the three defined modes, such as an integer cast to the enum, are
            // rejected.
            if (item.MonitoringMode is not (MonitoringMode.Disabled or MonitoringMode.Sampling or MonitoringMode.Reporting))
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadMonitoringModeInvalid);
            }

            // A filter on the Value attribute must decode as a MonitoringFilter; filters on other
            // attributes are not checked here.
            if (!item.RequestedParameters.Filter.IsNull && attribute.AttributeId == Attributes.Value &&
                !item.RequestedParameters.Filter.TryGetValue(out MonitoringFilter _))
            {
                return new ValueTask<ServiceResult>(StatusCodes.BadMonitoredItemFilterInvalid);
            }

            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <summary>
        /// The error an item gets when its node manager threw.
        /// </summary>
        private static ServiceResult GetMonitoredItemDispatchFailure(IAsyncNodeManager nodeManager, Exception e)
        {
            // A ServiceResultException keeps its own status; any other exception becomes
            // BadUnexpectedError naming the manager's type, or "(none)" without a manager.
            return e is ServiceResultException sre
                ? new ServiceResult(sre)
                : ServiceResult.Create(
                    e,
                    StatusCodes.BadUnexpectedError,
                    "The node manager {0} failed.",
                    nodeManager?.GetType().Name ?? "(none)");
        }

        /// <summary>
        /// Groups the data change items that pass the filter by the node manager that owns
        /// them; null when there is none.
        /// </summary>
        private static List<(IAsyncNodeManager NodeManager, List<int> Indices)>? GroupDataMonitoredItemsByOwner(
            IList<IMonitoredItem> monitoredItems,
            Func<int, bool> include)
        {
            // Groups are created lazily so the result stays null when no item qualifies, letting
            // callers return early.
            List<(IAsyncNodeManager NodeManager, List<int> Indices)>? groups = null;
            for (int ii = 0; ii < monitoredItems.Count; ii++)
            {
                IMonitoredItem item = monitoredItems[ii];
                // Only data change items with an owning manager that pass the include filter are
                // grouped.
                if (item == null ||
                    item.NodeManager == null ||
                    (item.MonitoredItemType & MonitoredItemTypeMask.DataChange) == 0 ||
                    !include(ii))
                {
                    continue;
                }

                groups ??= [];
                // Owners are matched by reference and groups keep the order of first appearance.
                // For items 0 owned by A (data), 1 by B (events), 2 by A (data) and 3 by B (data),
                // the groups are A with 0 and 2, then B with 3.
                int index = groups.FindIndex(group => ReferenceEquals(group.NodeManager, item.NodeManager));
                if (index < 0)
                {
                    groups.Add((item.NodeManager, [ii]));
                }
                else
                {
                    groups[index].Indices.Add(ii);
                }
            }

            return groups;
        }

        /// <summary>
        /// Hands the unprocessed data change items to their owners, each seeing only its own
        /// items. Items an owner processed are marked processed in the mask.
        /// </summary>
        private async ValueTask DispatchDataMonitoredItemsToOwningNodeManagersAsync(
            IList<IMonitoredItem> monitoredItems,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            Func<IAsyncNodeManager, IList<bool>, ValueTask> dispatch,
            bool populateIndexMap = false,
            CancellationToken cancellationToken = default,
            bool initiatingOnly = true)
        {
            List<(IAsyncNodeManager NodeManager, List<int> Indices)>? groups =
                GroupDataMonitoredItemsByOwner(monitoredItems, ii => !processedItems[ii]);
            if (groups == null)
            {
                return;
            }

            foreach ((IAsyncNodeManager nodeManager, List<int> indices) in groups)
            {
                // Cancellation is checked before each owner and, like out-of-memory, propagates
                // instead of becoming an item error.
                cancellationToken.ThrowIfCancellationRequested();
                // The mask hides every item except this owner's: true means processed for the
                // manager, false means its own item to handle. A separate array keeps the shared
                // processedItems untouched while the manager runs.
                var mask = new bool[monitoredItems.Count];
                Array.Fill(mask, true);
                foreach (int ii in indices)
                {
                    mask[ii] = false;
                }

                try
                {
                    await dispatch(nodeManager, mask).ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException and not OperationCanceledException)
                {
                    // When the owner throws, each of its items gets the failure and is marked
                    // processed, so no later step retries it.
                    foreach (int ii in indices)
                    {
                        errors[ii] = GetMonitoredItemDispatchFailure(nodeManager, e);
                        processedItems[ii] = true;
                    }

                    continue;
                }

                // Only the owner's items the manager flipped to true become processed; items it
                // left false remain unprocessed for later steps.
                foreach (int ii in indices)
                {
                    if (mask[ii])
                    {
                        processedItems[ii] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the operation of each owner on its items in turn; an owner that throws gets the
        /// failure as the error of its items.
        /// </summary>
        private static async ValueTask ExecuteAndCommitOwnedGroupsSequentiallyAsync(
            OperationContext context,
            IReadOnlyList<RoutingScopeHelper.OwnedItems> ownedItems,
            Func<IAsyncNodeManager, IList<bool>, ValueTask> execute,
            IList<ServiceResult> errorSink,
            CancellationToken cancellationToken)
        {
            foreach (RoutingScopeHelper.OwnedItems group in ownedItems)
            {
                // Cancellation is checked before each owner; a group's mask is handed to the
                // manager as is.
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    await execute(group.Owner, group.Processed).ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException and not OperationCanceledException)
                {
                    // A throwing owner fills the errors of its items, processed flags are not
                    // changed here, and the remaining groups still run.
                    foreach (int ii in group.Indices)
                    {
                        errorSink[ii] = GetMonitoredItemDispatchFailure(group.Owner, e);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the items one owner holds.
        /// </summary>
        private static ValueTask DeleteMonitoredItemsFromOwnerAsync(
            IAsyncNodeManager owner,
            OperationContext context,
            IList<IMonitoredItem> itemsToDelete,
            IList<bool> ownedIndicators,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken)
        {
            // Forwards to the owner, which sees only the items whose indicator is false.
            return owner.DeleteMonitoredItemsAsync(
                context,
                itemsToDelete,
                ownedIndicators,
                errors,
                cancellationToken);
        }

        /// <summary>
        /// Hands the modify requests of data change items to their owners.
        /// </summary>
        private async ValueTask DispatchModifyToOwningNodeManagersAsync(
            OperationContext context,
            TimestampsToReturn timestampsToReturn,
            IList<IMonitoredItem> monitoredItems,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            CancellationToken cancellationToken)
        {
            // Items whose modify request is already processed are not grouped.
            List<(IAsyncNodeManager NodeManager, List<int> Indices)>? groups =
                GroupDataMonitoredItemsByOwner(monitoredItems, ii => !itemsToModify[ii].Processed);
            if (groups == null)
            {
                return;
            }

            foreach ((IAsyncNodeManager nodeManager, List<int> indices) in groups)
            {
                // Because the manager receives the whole list, every unprocessed request outside
                // this owner's group is hidden, including those of event items.
                var hidden = new List<MonitoredItemModifyRequest>();
                for (int ii = 0; ii < itemsToModify.Count; ii++)
                {
                    if (!indices.Contains(ii) && !itemsToModify[ii].Processed)
                    {
                        itemsToModify[ii].Processed = true;
                        hidden.Add(itemsToModify[ii]);
                    }
                }

                try
                {
                    await nodeManager.ModifyMonitoredItemsAsync(
                        context,
                        timestampsToReturn,
                        monitoredItems,
                        itemsToModify,
                        errors,
                        filterResults,
                        cancellationToken).ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException and not OperationCanceledException)
                {
                    // When the owner throws, each of its requests gets the failure and is marked
                    // processed.
                    foreach (int ii in indices)
                    {
                        errors[ii] = GetMonitoredItemDispatchFailure(nodeManager, e);
                        itemsToModify[ii].Processed = true;
                    }
                }
                finally
                {
                    // Only hidden requests are restored, so the owner's requests keep whatever
                    // flag the manager set.
                    foreach (MonitoredItemModifyRequest request in hidden)
                    {
                        request.Processed = false;
                    }
                }
            }
        }

        /// <summary>
        /// Changes the monitoring mode of the event items; they are marked processed.
        /// </summary>
        private void SetMonitoringModeForEvents(
            OperationContext context,
            MonitoringMode monitoringMode,
            IList<IMonitoredItem> itemsToModify,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken)
        {
            // Only unprocessed event items are changed; the mode is set on the item itself without
            // a node manager, and the item gets Good and is marked processed.
            for (int ii = 0; ii < itemsToModify.Count; ii++)
            {
                IMonitoredItem item = itemsToModify[ii];
                if (processedItems[ii] ||
                    item == null ||
                    (item.MonitoredItemType & MonitoredItemTypeMask.Events) == 0)
                {
                    continue;
                }

                cancellationToken.ThrowIfCancellationRequested();
                item.SetMonitoringMode(monitoringMode);
                errors[ii] = ServiceResult.Good;
                processedItems[ii] = true;
            }
        }

        /// <summary>
        /// Deletes the event items of a subscription from the event manager and unsubscribes
        /// them from the node managers that report their events.
        /// </summary>
        private async ValueTask DeleteMonitoredItemsForEventsAsync(
            OperationContext context,
            uint subscriptionId,
            IList<IMonitoredItem> itemsToDelete,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken)
        {
            // Only unprocessed items that implement IEventMonitoredItem and are of the event type
            // are handled here.
            for (int ii = 0; ii < itemsToDelete.Count; ii++)
            {
                if (processedItems[ii] ||
                    itemsToDelete[ii] is not IEventMonitoredItem monitoredItem ||
                    (monitoredItem.MonitoredItemType & MonitoredItemTypeMask.Events) == 0)
                {
                    continue;
                }

                // The item is marked processed with Good before the node manager calls, so a
                // failure only replaces the error.
                processedItems[ii] = true;
                errors[ii] = ServiceResult.Good;
                try
                {
                    // An all-events item is passed to each visible manager of the request's
                    // revision in turn; a throw from one manager stops the loop for that item.
                    if (monitoredItem.MonitoringAllEvents)
                    {
                        foreach (IAsyncNodeManager nodeManager in GetRouting(context).VisibleNodeManagers)
                        {
                            await AllEventsSubscriptionDispatch.SubscribeToAllEventsAsync(
                                nodeManager,
                                context,
                                subscriptionId,
                                monitoredItem,
                                true,
                                null,
                                cancellationToken).ConfigureAwait(false);
                        }
                    }
                    else if (monitoredItem.NodeManager != null && monitoredItem.ManagerHandle != null)
                    {
                        await monitoredItem.NodeManager.SubscribeToEventsAsync(
                            context,
                            monitoredItem.ManagerHandle,
                            subscriptionId,
                            monitoredItem,
                            true,
                            cancellationToken).ConfigureAwait(false);
                    }
                }
                catch (Exception e) when (e is not OutOfMemoryException and not OperationCanceledException)
                {
                    errors[ii] = GetMonitoredItemDispatchFailure(monitoredItem.NodeManager, e);
                }
                finally
                {
                    // The event manager drops the item in a finally, so it is removed even when a
                    // node manager call fails.
                    Server.EventManager.DeleteMonitoredItem(monitoredItem.Id);
                }
            }
        }

        /// <summary>
        /// Subscribes an event item again through the given call. An all-events item is bound
        /// on the current generation of the node manager; revalidate first checks that the event
        /// manager still holds the item.
        /// </summary>
        private async ValueTask<ServiceResult> DispatchEventSubscriptionAsync(
            IAsyncNodeManager nodeManager,
            IEventMonitoredItem monitoredItem,
            Func<bool, AllEventsBinding, CancellationToken, ValueTask<ServiceResult>> subscribe,
            bool revalidate,
            bool refreshExisting,
            CancellationToken cancellationToken)
        {
            // An event item without a node manager cannot be subscribed.
            if (nodeManager == null)
            {
                return StatusCodes.BadNodeIdUnknown;
            }

            // With revalidate, an item the event manager no longer holds fails instead of being
            // subscribed.
            if (revalidate && !Server.EventManager.Contains(monitoredItem))
            {
                return StatusCodes.BadMonitoredItemIdInvalid;
            }

            // An all-events item whose manager has a current generation is changed through the
            // reconciler for that generation; otherwise subscribe is called directly with false
            // and no binding.
            if (monitoredItem.MonitoringAllEvents &&
                m_owner.TryGetCurrentGeneration(nodeManager, out NodeManagerGeneration? generation) &&
                generation != null)
            {
                return await m_owner.GenerationReconciler.ChangeAllEventsSubscriptionAsync(
                    generation,
                    monitoredItem,
                    subscribe,
                    unsubscribe: false,
                    cancellationToken,
                    refreshExisting).ConfigureAwait(false);
            }

            return await subscribe(false, null, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Prepares the take-over of the items of a transferred subscription.
        /// </summary>
        private ValueTask<IMonitoredItemTransferTransaction> PrepareMonitoredItemsTransferAsync(
            OperationContext context,
            bool sendInitialValues,
            IList<IMonitoredItem> monitoredItems,
            IList<ServiceResult> errors,
            MonitoredItemTransferOptions transferOptions,
            CancellationToken cancellationToken)
        {
            // The work runs in a local async function; the options default to a new instance when
            // null.
            return PrepareTransferAsync();

            async ValueTask<IMonitoredItemTransferTransaction> PrepareTransferAsync()
            {
                IMonitoredItemTransferTransaction? transaction = await OnTransferMonitoredItemsAsync(
                    context,
                    sendInitialValues,
                    monitoredItems,
                    errors,
                    transferOptions ?? new MonitoredItemTransferOptions(),
                    cancellationToken).ConfigureAwait(false);
                // When OnTransferMonitoredItemsAsync gives no transaction, a default one over the
                // same items and errors is returned.
                return transaction ?? new MonitoredItemTransferTransaction(sendInitialValues, monitoredItems, errors);
            }
        }

        /// <summary>
        /// Browses the nodes of a Browse request.
        /// </summary>
        internal ValueTask<(ArrayOf<BrowseResult> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> BrowseAsync(
            OperationContext context,
            ViewDescription view,
            uint maxReferencesPerNode,
            ArrayOf<BrowseDescription> nodesToBrowse,
            CancellationToken cancellationToken = default)
        {
            // Forwards to BrowseOverNodeManagersAsync.
            return BrowseOverNodeManagersAsync(
                context,
                view,
                maxReferencesPerNode,
                nodesToBrowse,
                cancellationToken);
        }

        /// <summary>
        /// Writes the items of a Write request through the node managers that own them.
        /// </summary>
        internal async ValueTask<(ArrayOf<StatusCode> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> WriteAsync(
            OperationContext context,
            ArrayOf<WriteValue> nodesToWrite,
            CancellationToken cancellationToken = default)
        {
            using OperationContext.RoutingScope routingScope = CaptureRouting(context);
            // Errors run parallel to the items; invalid items are marked processed so no manager
            // sees them, and validItems records whether any item needs dispatching.
            var errors = new ServiceResult[nodesToWrite.Count];
            bool validItems = false;
            for (int ii = 0; ii < nodesToWrite.Count; ii++)
            {
                WriteValue item = nodesToWrite[ii];
                errors[ii] = ValidateWriteRequest(item);
                item.Processed = ServiceResult.IsBad(errors[ii]);
                validItems |= !item.Processed;
            }

            if (validItems)
            {
                NodeManagerRoutingTable.RoutingSnapshot routing = GetRouting(context);
                // Override owners write their items before the managers below see the rest.
                if (routing.NodeOverrides.Count != 0)
                {
                    await DispatchOverridesAsync(
                        routing,
                        nodesToWrite,
                        static item => item.NodeId,
                        static item => item.Processed,
                        static (item, value) => item.Processed = value,
                        owner => WriteAsync(owner, context, nodesToWrite, errors, cancellationToken),
                        context.Readiness).ConfigureAwait(false);
                }

                // Every visible manager dispatchable in the revision is offered the remaining
                // items in revision order, with no narrowing by namespace.
                foreach (IAsyncNodeManager nodeManager in routing.VisibleNodeManagers)
                {
                    if (!CanDispatchTo(routing, nodeManager, context.Readiness))
                    {
                        continue;
                    }

                    await DispatchWithoutOverridesAsync(
                        routing,
                        nodesToWrite,
                        static item => item.NodeId,
                        static item => item.Processed,
                        static (item, value) => item.Processed = value,
                        () => WriteAsync(nodeManager, context, nodesToWrite, errors, cancellationToken)).ConfigureAwait(false);
                }
            }

            var results = new StatusCode[nodesToWrite.Count];
            DiagnosticInfo[]? diagnosticInfos = null;
            bool diagnosticsExist = false;
            for (int ii = 0; ii < nodesToWrite.Count; ii++)
            {
                // Items no manager claimed end as BadNodeIdUnknown.
                if (!nodesToWrite[ii].Processed)
                {
                    errors[ii] = StatusCodes.BadNodeIdUnknown;
                }

                // A null error stands for Good.
                results[ii] = errors[ii]?.StatusCode ?? StatusCodes.Good;
                if (ServiceResult.IsBad(errors[ii]) &&
                    (context.DiagnosticsMask & DiagnosticsMasks.OperationAll) != 0)
                {
                    // The diagnostics array is allocated on the first bad item and only when the
                    // client asked for operation diagnostics; with three items of which item 1
                    // failed, an array of three is created and only index 1 is filled.
                    diagnosticInfos ??= new DiagnosticInfo[nodesToWrite.Count];
                    diagnosticInfos[ii] = ServerUtils.CreateDiagnosticInfo(Server, context, errors[ii], m_logger);
                    diagnosticsExist = true;
                }
            }

            UpdateDiagnostics(context, diagnosticsExist, ref diagnosticInfos);
            return (results, diagnosticInfos);
        }

        /// <summary>
        /// Checks one item of a Write request.
        /// </summary>
        private static ServiceResult ValidateWriteRequest(WriteValue item)
        {
            // Checks run in order: node id, attribute, value, then index range syntax.
            if (item == null || item.NodeId.IsNull)
            {
                return StatusCodes.BadNodeIdInvalid;
            }

            if (!Attributes.IsValid(item.AttributeId))
            {
                return StatusCodes.BadAttributeIdInvalid;
            }

            // A null value is reported as a type mismatch.
            if (item.Value == null)
            {
                return StatusCodes.BadTypeMismatch;
            }

            if (!string.IsNullOrEmpty(item.IndexRange) &&
                ServiceResult.IsBad(ValidateIndexRange(item.IndexRange)))
            {
                return StatusCodes.BadIndexRangeInvalid;
            }

            return ServiceResult.Good;
        }

        /// <summary>
        /// Follows one browse path from its starting node through the node managers that own
        /// the nodes on the way, collecting the targets of the last element.
        /// </summary>
        private async ValueTask<ServiceResult> TranslateBrowsePathAsync(
            OperationContext context,
            BrowsePath browsePath,
            BrowsePathResult result,
            TranslateBrowsePathBudget budget,
            CancellationToken cancellationToken)
        {
            // A missing path or a null starting node is an invalid node id.
            if (browsePath == null || browsePath.StartingNode.IsNull)
            {
                return StatusCodes.BadNodeIdInvalid;
            }

            ArrayOf<RelativePathElement> elements = browsePath.RelativePath?.Elements ?? default;
            if (elements.Count == 0)
            {
                return StatusCodes.BadNothingToDo;
            }

            // All elements are checked before any node is visited, so a bad element anywhere fails
            // the path without doing any work; an unknown reference type gives BadNoMatch.
            foreach (RelativePathElement element in elements)
            {
                if (element == null || element.TargetName.IsNull)
                {
                    return StatusCodes.BadBrowseNameInvalid;
                }

                if (!element.ReferenceTypeId.IsNull && !Server.TypeTree.IsKnown(element.ReferenceTypeId))
                {
                    return StatusCodes.BadNoMatch;
                }
            }

            // The path is followed breadth first: sources holds the nodes reached at the current
            // level and next collects those for the following one.
            var sources = new List<NodeId> { browsePath.StartingNode };
            var targets = new List<BrowsePathTarget>();
            for (int level = 0; level < elements.Count; level++)
            {
                bool last = level == elements.Count - 1;
                var next = new List<NodeId>();
                foreach (NodeId source in sources)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Each source visited costs one unit of the request-wide budget; when it runs
                    // out the path fails with BadResponseTooLarge and the targets found so far are
                    // not stored in the result.
                    if (!budget.TryCharge())
                    {
                        return StatusCodes.BadResponseTooLarge;
                    }

                    (object handle, IAsyncNodeManager nodeManager) = await GetManagerHandleAsync(
                        context,
                        source,
                        cancellationToken).ConfigureAwait(false);
                    // An unknown starting node fails the path; an unresolvable node at a later
                    // level is skipped.
                    if (handle == null)
                    {
                        if (level == 0)
                        {
                            return StatusCodes.BadNodeIdUnknown;
                        }

                        continue;
                    }

                    var found = new List<ExpandedNodeId>();
                    var unresolved = new List<NodeId>();
                    await nodeManager.TranslateBrowsePathAsync(
                        context,
                        handle,
                        elements[level],
                        found,
                        unresolved,
                        cancellationToken).ConfigureAwait(false);

                    // On the last level every target is final, marked uint.MaxValue. Before it,
                    // local targets are followed, while an absolute target is reported with the
                    // index of the next element; on a path of three elements, an absolute target
                    // at level 1 gets RemainingPathIndex 2 and is not followed further.
                    foreach (ExpandedNodeId target in found)
                    {
                        if (last)
                        {
                            targets.Add(new BrowsePathTarget { TargetId = target, RemainingPathIndex = uint.MaxValue });
                        }
                        else if (!target.IsAbsolute)
                        {
                            next.Add((NodeId)target);
                        }
                        else
                        {
                            targets.Add(new BrowsePathTarget { TargetId = target, RemainingPathIndex = (uint)(level + 1) });
                        }
                    }

                    // A target of another node manager matches only by its own browse name.
                    foreach (NodeId target in unresolved)
                    {
                        (object targetHandle, IAsyncNodeManager targetManager) = await GetManagerHandleAsync(
                            context,
                            target,
                            cancellationToken).ConfigureAwait(false);
                        // The target is looked up through its own manager, and only its browse
                        // name is requested; a target no manager resolves is skipped.
                        NodeMetadata? metadata = targetHandle == null ? null : await targetManager.GetNodeMetadataAsync(
                            context,
                            targetHandle,
                            BrowseResultMask.BrowseName,
                            cancellationToken).ConfigureAwait(false);
                        // Only a target whose browse name equals the element's target name
                        // continues.
                        if (metadata == null || metadata.BrowseName != elements[level].TargetName)
                        {
                            continue;
                        }

                        if (last)
                        {
                            targets.Add(new BrowsePathTarget { TargetId = target, RemainingPathIndex = uint.MaxValue });
                        }
                        else
                        {
                            next.Add(target);
                        }
                    }
                }

                // Duplicates are not removed, so a node reached twice is expanded twice and
                // charged twice.
                sources = next;
                // When nothing is left to follow before the last element, the walk stops early;
                // the path still returns Good, possibly with no targets.
                if (sources.Count == 0 && !last)
                {
                    break;
                }
            }

            // Targets are stored only when the walk completes, including an empty array when none
            // were found.
            result.Targets = targets.ToArray();
            return ServiceResult.Good;
        }

        /// <summary>
        /// The node managers that serve the namespaces of the nodes of one request.
        /// </summary>
        internal struct NamespaceRoutes
        {
            /// <summary>
            /// The set stays null until a namespace with known managers is included; once m_all is
            /// set it is never cleared. Include changes the struct, so it must be called on the
            /// variable itself and not on a copy.
            /// </summary>
            private HashSet<IAsyncNodeManager>? m_managers;
            private bool m_all;

            /// <summary>
            /// Adds the node managers of the node's namespace; a namespace without a known node
            /// manager includes every node manager.
            /// </summary>
            public void Include(
                IReadOnlyDictionary<int, IReadOnlyList<IAsyncNodeManager>> namespaceManagers,
                NodeId nodeId)
            {
                // After a namespace without managers, every manager is already included and
                // further nodes need no lookup.
                if (m_all)
                {
                    return;
                }

                if (!namespaceManagers.TryGetValue(nodeId.NamespaceIndex, out IReadOnlyList<IAsyncNodeManager>? managers))
                {
                    m_all = true;
                    return;
                }

                // Managers are compared by reference, so distinct instances stay distinct whatever
                // their equality.
                m_managers ??= new HashSet<IAsyncNodeManager>(ReferenceEqualityComparer.Instance);
                foreach (IAsyncNodeManager manager in managers)
                {
                    m_managers.Add(manager);
                }
            }

            /// <summary>Whether the node manager serves a node of the request.</summary>
            public readonly bool Includes(IAsyncNodeManager nodeManager)
            {
                // A default value with nothing included includes no manager.
                return m_all || (m_managers != null && m_managers.Contains(nodeManager));
            }
        }

        /// <summary>
        /// The work one TranslateBrowsePathsToNodeIds request may still do.
        /// </summary>
        internal sealed class TranslateBrowsePathBudget
        {
            private long m_remaining;

            public TranslateBrowsePathBudget(long work)
            {
                m_remaining = work;
            }

            /// <summary>Charges work; false when the budget is used up.</summary>
            public bool TryCharge(long work = 1)
            {
                // Interlocked lets concurrently translated paths share one budget. With a budget
                // of 2, the first two charges leave 1 and 0 and succeed, the third leaves -1 and
                // fails; failed charges keep lowering the count, so the budget never recovers.
                return Interlocked.Add(ref m_remaining, -work) >= 0;
            }
        }
    }

    /// <summary>
    /// Estimates the encoded size of response parts for the response budget.
    /// </summary>
    internal static class ResponseSizeEstimator
    {
        /// <summary>The estimated size of one reference description.</summary>
        internal const int ReferenceDescriptionSize = 96;

        /// <summary>Estimates the encoded size of a data value.</summary>
        public static long Estimate(DataValue value)
        {
            // A fixed 24 plus the estimate of the wrapped value; for a null value that is 24 + 1 =
            // 25.
            return 24 + EstimateVariant(value.WrappedValue);
        }

        /// <summary>Estimates the encoded size of the references.</summary>
        public static long Estimate(ArrayOf<ReferenceDescription> references)
        {
            // A fixed 4 plus, per reference, 96, the browse name's length and twice the display
            // name's length; a reference named "Temp" shown as "Temperature" gives 4 + 96 + 4 + 22
            // = 126.
            long size = 4;
            foreach (ReferenceDescription reference in references)
            {
                size += ReferenceDescriptionSize +
                    (reference?.BrowseName.Name?.Length ?? 0) +
                    (reference?.DisplayName.Text?.Length ?? 0) * 2;
            }

            return size;
        }

        private static long EstimateVariant(Variant value)
        {
            // Case order matters: a byte[] is also an Array, so its case comes first; other arrays
            // count 8 per element whatever their element type, and any other value counts 16.
            object? content = value.Value;
            return content switch
            {
                null => 1,
                string text => 5 + text.Length * 2,
                byte[] bytes => 5 + bytes.Length,
                ByteString bytes => 5 + bytes.Length,
                Array array => 5 + array.Length * 8,
                _ => 16
            };
        }
    }

    /// <summary>
    /// Splits monitored items by the node manager that owns them.
    /// </summary>
    internal static class RoutingScopeHelper
    {
        /// <summary>
        /// The items of one owner: the indices it owns and a mask over all items in which only
        /// its unprocessed items are false.
        /// </summary>
        internal sealed record OwnedItems(IAsyncNodeManager Owner, List<int> Indices, bool[] Processed);

        /// <summary>
        /// Groups the data change items by owner.
        /// </summary>
        public static ValueTask<IReadOnlyList<OwnedItems>> PartitionOwnedItemsAsync(
            OperationContext context,
            IList<IMonitoredItem> items,
            CancellationToken cancellationToken)
        {
            // Cancellation is checked once before the synchronous grouping.
            cancellationToken.ThrowIfCancellationRequested();
            var groups = new List<OwnedItems>();
            for (int ii = 0; ii < items.Count; ii++)
            {
                IMonitoredItem item = items[ii];
                // Every item with a node manager is grouped, whatever its monitored item type;
                // only null items and items without a manager are left out.
                if (item?.NodeManager == null)
                {
                    continue;
                }

                OwnedItems? group = groups.Find(existing => ReferenceEquals(existing.Owner, item.NodeManager));
                if (group == null)
                {
                    // Each new group gets its own mask over all items, starting with every item
                    // hidden.
                    var mask = new bool[items.Count];
                    Array.Fill(mask, true);
                    group = new OwnedItems(item.NodeManager, [], mask);
                    groups.Add(group);
                }

                group.Indices.Add(ii);
                // The owner's item is recorded and unhidden in that owner's mask only.
                group.Processed[ii] = false;
            }

            return new ValueTask<IReadOnlyList<OwnedItems>>(groups);
        }
    }
}
