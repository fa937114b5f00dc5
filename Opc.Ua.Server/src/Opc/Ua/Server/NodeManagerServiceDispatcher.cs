/*
 * Routes OPC UA Browse and Read requests to the node managers chosen by a routing snapshot, and
 * releases leftover history continuation points. Browse checks the start node, the reference type,
 * the direction and the Browse permission. It then builds a continuation point that records the
 * owning manager's generation and the override owners, and hands that point to the reference
 * fetch. Read validates each item and collects namespace routes. It dispatches either through the
 * override path or manager by manager, then fixes statuses, diagnostics, translations and
 * timestamps. Node lookup asks an override owner first and otherwise scans the visible managers in
 * order.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua.Server
{
    internal sealed partial class NodeManagerServiceDispatcher
    {
        /// <summary>
        /// Maps each overridden NodeId to the generation reference of the manager that owns it in
        /// this snapshot, so a continuation point keeps the ownership that was in force when the
        /// browse began.
        /// </summary>
        private static IReadOnlyDictionary<NodeId, NodeManagerGenerationReference> CaptureOverrideOwners(
            NodeManagerRoutingTable.RoutingSnapshot snapshot)
        {
            // With no overrides, the shared empty map is returned and nothing is allocated.
            if (snapshot.NodeOverrides.Count == 0)
            {
                return s_noOverrideOwners;
            }

            // Each entry's owning manager is looked up in the same snapshot, so all recorded
            // generations come from one consistent view.
            return snapshot.NodeOverrides.ToDictionary(
                entry => entry.Key,
                entry => snapshot.GetGeneration(entry.Value).Reference);
        }

        /// <summary>
        /// Rewrites, in place, every non-null DisplayName in the list for the caller's preferred
        /// locales. It does nothing when the server has no resource manager or the request names no
        /// locale.
        /// </summary>
        private void TranslateDisplayNames(
            OperationContext context,
            List<ReferenceDescription> references)
        {
            ResourceManager translationManager = this.Server.ResourceManager;
            ArrayOf<string> locales = context.PreferredLocales;
            if (translationManager is null || locales.Count == 0)
            {
                return;
            }

            foreach (ReferenceDescription reference in references)
            {
                if (!reference.DisplayName.IsNull)
                {
                    reference.DisplayName = translationManager.Translate(locales, reference.DisplayName);
                }
            }
        }


        /// <summary>
        /// Returns a lease on the gate of the generation the continuation point was created under.
        /// It returns null when the point is null, has no generation, that generation can no longer
        /// be resolved, or its gate refuses entry.
        /// </summary>
        private static GenerationGate.Lease TryEnterContinuation(ContinuationPoint point)
        {
            if (point?.Generation is not { } owner ||
                !owner.TryGetGeneration(out NodeManagerGeneration generation) ||
                generation is null ||
                !generation.Gate.TryEnter(out GenerationGate.Lease lease))
            {
                return null;
            }
            return lease;
        }

        /// <summary>
        /// Uses the request's routing view first. A hit that carries a null generation is an
        /// inconsistency and throws. A manager unknown to the view falls back to the global
        /// generation registry, which creates an entry if none exists.
        /// </summary>
        private NodeManagerGeneration GetGenerationReference(
            OperationContext context,
            IAsyncNodeManager nodeManager)
        {
            if (GetRouting(context).TryGetGeneration(nodeManager, out NodeManagerGeneration generation))
            {
                return generation ?? throw new InvalidOperationException(
                    "A routing view resolved a NodeManager without a generation.");
            }

            return m_nodeManagers.Generations.GetOrCreate(nodeManager);
        }

        /// <summary>
        /// Browses the specified node.
        /// </summary>
        internal async ValueTask<ServiceResult> BrowseAsync(
            OperationContext context,
            ViewDescription view,
            uint maxReferencesPerNode,
            bool assignContinuationPoint,
            BrowseDescription nodeToBrowse,
            BrowseResult result,
            CancellationToken cancellationToken = default)
        {
            (object handle, IAsyncNodeManager nodeManager) = await this.GetManagerHandleAsync(
                context,
                nodeToBrowse.NodeId,
                cancellationToken).ConfigureAwait(false);

            // A null handle means no visible manager claims the starting node.
            if (handle is null)
            {
                return StatusCodes.BadNodeIdUnknown;
            }

            // A null reference type means no filter. A given type must be known to the type tree
            // and must be References or one of its subtypes.
            if (!nodeToBrowse.ReferenceTypeId.IsNull &&
                (!this.Server.TypeTree.IsKnown(nodeToBrowse.ReferenceTypeId) ||
                 !this.Server.TypeTree.IsTypeOf(nodeToBrowse.ReferenceTypeId, ReferenceTypeIds.References)))
            {
                return StatusCodes.BadReferenceTypeIdInvalid;
            }

            // Only the three defined directions pass; an out-of-range numeric value cast to the
            // enum is rejected here.
            if (nodeToBrowse.BrowseDirection is not(
                BrowseDirection.Forward or
                BrowseDirection.Inverse or
                BrowseDirection.Both))
            {
                return StatusCodes.BadBrowseDirectionInvalid;
            }

            // The Browse permission is checked on the starting node before any continuation state
            // is built, so a denied request allocates nothing.
            ServiceResult error = await this.ValidatePermissionsAsync(
                context,
                nodeManager,
                handle,
                PermissionType.Browse,
                null,
                true,
                cancellationToken).ConfigureAwait(false);

            if (ServiceResult.IsBad(error))
            {
                return error;
            }

            using ContinuationPointOwner owner = new(new ContinuationPoint
            {
                Generation = this.GetGenerationReference(context, nodeManager).Reference,
                OverrideOwners = CaptureOverrideOwners(this.GetRouting(context)),
                View = view,
                NodeToBrowse = handle,
                RequestedNodeId = nodeToBrowse.NodeId,
                MaxResultsToReturn = maxReferencesPerNode,
                BrowseDirection = nodeToBrowse.BrowseDirection,
                ReferenceTypeId = nodeToBrowse.ReferenceTypeId,
                IncludeSubtypes = nodeToBrowse.IncludeSubtypes,
                NodeClassMask = nodeToBrowse.NodeClassMask,
                ResultMask = (BrowseResultMask)Enum.ToObject(typeof(BrowseResultMask), nodeToBrowse.ResultMask),
                Index = 0,
                Data = null
            });

            // initialize the list of references that will be returned.
            if (owner.Point.ReferenceTypeId.IsNull)
            {
                // An unspecified reference type becomes References with subtypes, which matches
                // every reference of the node.
                owner.Point.ReferenceTypeId = ReferenceTypeIds.References;
                owner.Point.IncludeSubtypes = true;
            }

            (ServiceResult serviceResult, ContinuationPoint cp, ArrayOf<ReferenceDescription> references) =
                await this.FetchReferencesAsync(
                context,
                assignContinuationPoint,
                owner.Detach(),
                result.References,
                cancellationToken).ConfigureAwait(false);

            // The list that came in on the result was handed to the fetch and is replaced by what
            // the fetch returned. Detach passed ownership of the point to the fetch, so the using
            // block no longer disposes it.
            result.References = references;

            // A continuation token is reported only for a good result. The bytes of the point's Id
            // become the opaque token the client sends back on a later call.
            if (cp != null && ServiceResult.IsGood(serviceResult))
            {
                result.StatusCode = StatusCodes.Good;
                result.ContinuationPoint = cp.Id.ToByteArray().ToByteString();
            }

            return serviceResult;
        }

        /// <summary>
        /// Returns the value unchanged unless a resource manager exists, at least one locale is
        /// preferred, and the wrapped value is translatable. Only then is the wrapped value swapped
        /// for its translation.
        /// </summary>
        private DataValue TranslateValue(OperationContext context, DataValue value)
        {
            ResourceManager translationManager = this.Server.ResourceManager;
            ArrayOf<string> locales = context.PreferredLocales;
            return translationManager is not null &&
                locales.Count != 0 &&
                ResourceManager.CanTranslateValue(value.WrappedValue)
                ? value.WithWrappedValue(
                    translationManager.TranslateValue(locales, value.WrappedValue))
                : value;
        }

        /// <summary>
        /// Tests whether a node meets the browse criteria and updates the reference being returned.
        /// </summary>
        private async ValueTask<bool> UpdateReferenceDescriptionAsync(
            OperationContext context,
            NodeId targetId,
            NodeClass nodeClassMask,
            BrowseResultMask resultMask,
            ReferenceDescription description,
            CancellationToken cancellationToken = default)
        {
            // A null target or description is a caller error and throws, unlike an unresolvable
            // target, which just filters the reference out.
            if (targetId.IsNull)
            {
                throw new ArgumentNullException(nameof(targetId));
            }

            if (description is null)
            {
                throw new ArgumentNullException(nameof(description));
            }

            try
            {
                (object targetHandle, IAsyncNodeManager targetManager) = await this.GetManagerHandleAsync(
                    context,
                    targetId,
                    cancellationToken).ConfigureAwait(false);

                // No manager owns the target, so the reference is dropped from the results.
                if (targetHandle is null)
                {
                    return false;
                }

                // Metadata comes from the target's own manager, which can differ from the manager
                // of the node being browsed.
                NodeMetadata targetMetadata = await targetManager.GetNodeMetadataAsync(
                    context,
                    targetHandle,
                    resultMask,
                    cancellationToken).ConfigureAwait(false);

                if (targetMetadata is null)
                {
                    return false;
                }

                // check the node class mask.
                if (nodeClassMask != 0 && (targetMetadata.NodeClass & nodeClassMask) == 0)
                {
                    // A zero mask accepts every class. For example, a mask of Object|Variable
                    // (1|2) rejects a Method target (4).
                    return false;
                }

                // The description takes the target's NodeId from its metadata, is filled with the
                // attributes the result mask selects, and is marked as having passed filtering.
                description.NodeId = targetMetadata.NodeId;
                description.SetTargetAttributes(
                    resultMask,
                    targetMetadata.NodeClass,
                    targetMetadata.BrowseName,
                    targetMetadata.DisplayName,
                    targetMetadata.TypeDefinition);
                description.Unfiltered = false;
                return true;
            }
            catch (ServiceResultException e)
            {
                // If the request was cancelled, cancellation propagates instead of quietly
                // dropping the reference; other service errors are logged and the reference is
                // skipped.
                cancellationToken.ThrowIfCancellationRequested();
                // ignore errors updating reference description for unresolved references
                NodeManagerServiceDispatcherLog.BrowseReferenceTargetFailed(m_logger, e, targetId);
                return false;
            }
        }

        /// <summary>
        /// Without a context, the lookup uses the server's current routing revision and no
        /// readiness scope.
        /// </summary>
        internal ValueTask<NodeState> FindNodeInAddressSpaceAsync(
            NodeId nodeId,
            CancellationToken cancellationToken = default) => this.FindNodeInAddressSpaceAsync(
                null,
                nodeId,
                cancellationToken);

        internal async ValueTask<NodeState> FindNodeInAddressSpaceAsync(
            OperationContext context,
            NodeId nodeId,
            CancellationToken cancellationToken)
        {
            if (nodeId.IsNull)
            {
                return null;
            }

            // The request's snapshot is preferred so that one request sees one stable routing.
            NodeManagerRoutingTable.RoutingSnapshot routing = context?.RoutingSnapshot
                ?? m_nodeManagers.Revision;
            NodeManagerReadinessScope readiness = context?.Readiness;

            // An override owner is authoritative. If it cannot be dispatched to or returns no
            // NodeHandle, the result is null and no other manager is asked.
            if (routing.NodeOverrides.TryGetValue(nodeId, out IAsyncNodeManager ownerNodeManager))
            {
                return CanDispatchTo(routing, ownerNodeManager, readiness)
                    && await ownerNodeManager.GetManagerHandleAsync(
                        nodeId,
                        cancellationToken).ConfigureAwait(false) is NodeHandle ownerHandle
                    ? ownerHandle.Node
                    : null;
            }

            // The first dispatchable visible manager that returns a NodeHandle wins; handles of
            // any other type are passed over.
            foreach (IAsyncNodeManager nodeManager in routing.VisibleNodeManagers)
            {
                if (!CanDispatchTo(routing, nodeManager, readiness))
                {
                    continue;
                }

                if (await nodeManager.GetManagerHandleAsync(
                    nodeId,
                    cancellationToken).ConfigureAwait(false) is NodeHandle handle)
                {
                    return handle.Node;
                }
            }

            return null;
        }

        /// <summary>
        /// Allocates fresh result arrays for each call.
        /// </summary>
        internal ValueTask<(ArrayOf<DataValue> results, ArrayOf<DiagnosticInfo> errors)> ReadAsync(
            OperationContext context,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            CancellationToken cancellationToken = default) => this.ReadCoreAsync(
                context,
                maxAge,
                timestampsToReturn,
                nodesToRead,
                null,
                cancellationToken);

        /// <summary>
        /// Writes results into the caller's buffer, which must hold exactly one entry per item to
        /// read.
        /// </summary>
        internal ValueTask<(ArrayOf<DataValue> results, ArrayOf<DiagnosticInfo> errors)> ReadPooledAsync(
            OperationContext context,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            ReadResultBuffer buffer,
            CancellationToken cancellationToken = default) => this.ReadCoreAsync(
                context,
                maxAge,
                timestampsToReturn,
                nodesToRead,
                buffer,
                cancellationToken);

        /// <summary>
        /// Validates every item, dispatches the valid ones to managers, then normalizes each
        /// result. With a pooled buffer, any exception returns the buffer before it is rethrown.
        /// </summary>
        private async ValueTask<(ArrayOf<DataValue> results, ArrayOf<DiagnosticInfo> errors)> ReadCoreAsync(
            OperationContext context,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            ReadResultBuffer buffer,
            CancellationToken cancellationToken)
        {
            try
            {
                using OperationContext.RoutingScope requestRouting = this.CaptureRouting(context);
                // The routing captured above stays in force for the whole request, and a negative
                // maxAge rejects the entire request rather than single items.
                if (maxAge < 0)
                {
                    throw new ServiceResultException(StatusCodes.BadMaxAgeInvalid);
                }

                // validate timestamps to return.
                if (timestampsToReturn is not(
                    TimestampsToReturn.Source or
                    TimestampsToReturn.Server or
                    TimestampsToReturn.Both or
                    TimestampsToReturn.Neither))
                {
                    throw new ServiceResultException(StatusCodes.BadTimestampsToReturnInvalid);
                }

                bool diagnosticsExist = false;
                DiagnosticInfo[] diagnosticInfos = null;
                DataValue[] values;
                IList<DataValue> valueList;
                ServiceResult[] errors;
                IList<ServiceResult> errorList;
                Dictionary<NodeId, Variant[]> uniqueNodesReadAttributes;

                // The per-node attribute cache is used only when more than one item is read.
                if (buffer is null)
                {
                    valueList = values = new DataValue[nodesToRead.Count];
                    errorList = errors = new ServiceResult[nodesToRead.Count];
                    uniqueNodesReadAttributes = nodesToRead.Count > 1
                        ? new Dictionary<NodeId, Variant[]>(1)
                        : null;
                }
                else
                {
                    // A size mismatch throws; the catch filter below then returns the buffer to
                    // its pool.
                    if (buffer.Count != nodesToRead.Count)
                    {
                        throw new ArgumentException(
                            "The buffer must have one entry per node to read.",
                            nameof(buffer));
                    }

                    values = buffer.Values;
                    valueList = buffer.ValueList;
                    errors = buffer.Errors;
                    errorList = buffer.ErrorList;
                    uniqueNodesReadAttributes = nodesToRead.Count > 1
                        ? buffer.AttributeCache
                        : null;
                }

                bool validItems = false;

                // pre-process the read request using the validators.
                MasterNodeManagerLog.MasterNodeManagerReadCountCount(
                    m_logger,
                    nodesToRead.Count);

                (IAsyncNodeManager[] dispatchOrder, IReadOnlyDictionary<int, IReadOnlyList<IAsyncNodeManager>> namespaceManagers) = m_nodeManagers.GetDispatchView(context.RoutingSnapshot);
                NamespaceRoutes routes = default;

                for (int ii = 0; ii < nodesToRead.Count; ii++)
                {
                    // The cache holds the attributes of one node at a time and is cleared when the
                    // node changes. For items A.Value, A.DataType, B.Value, the second read reuses
                    // A's cache and the third clears it.
                    if (uniqueNodesReadAttributes is not null &&
                        !uniqueNodesReadAttributes.ContainsKey(nodesToRead[ii].NodeId))
                    {
                        uniqueNodesReadAttributes.Clear();
                    }

                    errors[ii] = await this.ValidateReadRequestAsync(
                        context,
                        nodesToRead[ii],
                        uniqueNodesReadAttributes,
                        uniqueNodesReadAttributes is null,
                        true,
                        cancellationToken).ConfigureAwait(false);

                    // Invalid items are marked processed so that post-processing keeps their
                    // validation error rather than replacing it with BadNodeIdUnknown.
                    if (ServiceResult.IsBad(errors[ii]))
                    {
                        // mark invalid items as processed.
                        nodesToRead[ii].Processed = true;
                        continue;
                    }

                    // A valid item stays unprocessed until a manager handles it and marks it.
                    nodesToRead[ii].Processed = false;
                    validItems = true;
                    // Records which managers serve this node's namespace, so the dispatch below
                    // skips managers that cannot own any item.
                    routes.Include(namespaceManagers, nodesToRead[ii].NodeId);
                }

                if (validItems)
                {
                    NodeManagerRoutingTable.RoutingSnapshot routingSnapshot = this.GetRouting(context);
                    int nodeCount = nodesToRead.Count;
                    // The unread flags are rented only when a response byte budget is tracked. The
                    // rented array may be longer than the item count, and it is always returned in
                    // the finally block.
                    bool[] unread = context.ResponseBytesRemaining >= 0
                        ? ArrayPool<bool>.Shared.Rent(nodeCount)
                        : null;
                    try
                    {
                        // With overrides present, a separate path routes items by owner; otherwise
                        // managers are tried in dispatch order, filtered by namespace routes and
                        // readiness.
                        if (routingSnapshot.NodeOverrides.Count != 0)
                        {
                            await this.ReadWithOverridesAsync(
                                    routingSnapshot,
                                    dispatchOrder,
                                    routes,
                                    context,
                                    maxAge,
                                    nodesToRead,
                                    values,
                                    valueList,
                                    errorList,
                                    unread,
                                    cancellationToken)
                                .ConfigureAwait(false);
                        }
                        else
                        {
                            foreach (IAsyncNodeManager nodeManager in dispatchOrder)
                            {
                                if (!routes.Includes(nodeManager) ||
                                    !CanDispatchTo(routingSnapshot, nodeManager, context.Readiness))
                                {
                                    continue;
                                }

                                await this.ReadWithBudgetAsync(
                                    nodeManager,
                                    context,
                                    maxAge,
                                    nodesToRead,
                                    values,
                                    valueList,
                                    errorList,
                                    unread,
                                    cancellationToken)
                                    .ConfigureAwait(false);
                            }
                        }
                    }
                    finally
                    {
                        if (unread is not null)
                        {
                            ArrayPool<bool>.Shared.Return(unread);
                        }
                    }
                }

                // post-process the read request results using the validators.
                for (int ii = 0; ii < nodesToRead.Count; ii++)
                {
                    DataValue value = values[ii];

                    // check if the node id exists.
                    if (!nodesToRead[ii].Processed)
                    {
                        // No manager handled this item, so it gets BadNodeIdUnknown stamped with
                        // the current time.
                        value = values[ii] = DataValue.FromStatusCode(
                            StatusCodes.BadNodeIdUnknown,
                            DateTime.UtcNow);
                        errors[ii] = new ServiceResult(values[ii].StatusCode);
                    }

                    // update diagnostics if there is an error.
                    if (errors[ii] is not null &&
                        (StatusCode)errors[ii].Code != StatusCodes.Good)
                    {
                        // A non-Good error is written onto the value's status, and a null value
                        // becomes a status-only value. The diagnostics array is created lazily,
                        // only when operation diagnostics are requested.
                        if (value.IsNull)
                        {
                            value = values[ii] = DataValue.FromStatusCode(
                                (StatusCode)errors[ii].Code,
                                DateTime.UtcNow);
                        }
                        value = values[ii] = value.WithStatus((StatusCode)errors[ii].Code);

                        if ((context.DiagnosticsMask & DiagnosticsMasks.OperationAll) != 0)
                        {
                            diagnosticInfos ??= new DiagnosticInfo[nodesToRead.Count];
                            diagnosticInfos[ii] = ServerUtils.CreateDiagnosticInfo(
                                this.Server,
                                context,
                                errors[ii],
                                m_logger);
                            diagnosticsExist = true;
                        }
                    }

                    // Translation runs after the status fix so that status-only values pass
                    // through unchanged.
                    value = values[ii] = this.TranslateValue(context, value);

                    // clear server timestamp if it is invalid.
                    if (timestampsToReturn is not(
                        TimestampsToReturn.Server or
                        TimestampsToReturn.Both))
                    {
                        // Server timestamps survive only for Server or Both, and source timestamps
                        // only for Source or Both. Neither clears both; Source clears only the
                        // server timestamp.
                        value = values[ii] = value.WithServerTimestamp(DateTimeUtc.MinValue);
                    }

                    // clear source timestamp if it is invalid.
                    if (timestampsToReturn is not(
                        TimestampsToReturn.Source or
                        TimestampsToReturn.Both))
                    {
                        values[ii] = value.WithSourceTimestamp(DateTimeUtc.MinValue);
                        continue;
                    }
                }

                // set the diagnostics results.
                this.UpdateDiagnostics(
                    context,
                    diagnosticsExist,
                    ref diagnosticInfos);

                // When no diagnostics were created, the default empty array is returned.
                ArrayOf<DiagnosticInfo> diagnostics = default;
                if (diagnosticInfos is not null)
                {
                    diagnostics = diagnosticInfos;
                }

                if (buffer is null)
                {
                    // The non-pooled path returns the values array it filled.
                    return (values, diagnostics);
                }

                // Recursive responses have been encoded by this point. Return capacity
                // for outstanding async sub-reads before awaiting serialization.
                buffer.ReleaseDispatchState();
                // The pooled path returns the buffer's results once its dispatch state is
                // released.
                return (buffer.Results, diagnostics);
            }
            catch when (buffer is not null)
            {
                // Any failure returns the pooled buffer before the exception is rethrown.
                buffer.Return();
                throw;
            }
        }

        /// <summary>
        /// Collects release failures instead of throwing and returns null when there are none. This
        /// lets every leftover point get a release attempt even if some fail.
        /// </summary>
        private List<Exception> ReleaseUnreturnedHistoryContinuationPoints(
            OperationContext context,
            SessionContinuationPoints sessionContinuationPoints,
            IDisposable historyRequest,
            HashSet<ByteString> clientTokens,
            List<HistoryReadResult> results)
        {
            var errors = new List<Exception>();

            if (sessionContinuationPoints != null && historyRequest != null)
            {
                try
                {
                    // Points saved under this history request are released as a group first.
                    sessionContinuationPoints.ReleaseSavedHistory(historyRequest);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    NodeManagerServiceDispatcherLog.HistoryContinuationReleaseFailed(m_logger, e);
                    errors.Add(e);
                }
            }

            // Without a session continuation point store, nothing further can be released.
            if (context.Session?.ContinuationPoints is not ISessionContinuationPoints savedPoints)
            {
                return errors.Count == 0 ? null : errors;
            }

            // Results are skipped when they are null, carry no token, hold a token the client
            // supplied, or hold a token already saved by this request.
            for (int ii = 0; ii < results.Count; ii++)
            {
                var result = results[ii];
                if (result == null)
                {
                    continue;
                }

                if (result.ContinuationPoint.IsEmpty)
                {
                    continue;
                }

                if (IsClientSupplied(clientTokens, result))
                {
                    continue;
                }

                if (sessionContinuationPoints?.IsSavedByHistoryRequest(
                    historyRequest,
                    result.ContinuationPoint) == true)
                {
                    continue;
                }

                // In the session's own store, a token this request cannot account for is not
                // released but recorded as a failure; other store implementations are asked to
                // release it directly.
                if (savedPoints is SessionContinuationPoints)
                {
                    InvalidOperationException error = CreateUnattributedHistoryContinuationFailure();
                    NodeManagerServiceDispatcherLog.HistoryContinuationReleaseFailed(m_logger, error);
                    errors.Add(error);
                    continue;
                }

                try
                {
                    savedPoints.ReleaseHistory(result.ContinuationPoint);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    NodeManagerServiceDispatcherLog.HistoryContinuationReleaseFailed(m_logger, e);
                    errors.Add(e);
                }
            }

            return errors.Count == 0 ? null : errors;
        }
    }
}
