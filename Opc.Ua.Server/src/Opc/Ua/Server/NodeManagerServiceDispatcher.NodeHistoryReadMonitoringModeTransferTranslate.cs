/*
 * Routes per-node history reads, monitoring-mode changes, monitored-item transfers and browse-path
 * translation to the node managers that own them. A history read restores the node's continuation
 * point and resolves a node-manager generation. It then validates the request, dispatches a
 * one-node call under a scoped context and binds any new continuation point back to the session
 * holder. Monitoring-mode changes settle source-unavailable items locally, then hand event items
 * and data items to their owners. Any item left unclaimed becomes an invalid item id. Translation
 * runs every path of the request against one shared work budget and builds a per-path status with
 * optional diagnostics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    internal sealed partial class NodeManagerServiceDispatcher
    {
        /// <summary>
        /// Reads history for the single node at position index of a nodeCount-node request and
        /// returns its result and status rather than writing into shared lists; a release request
        /// only frees the node's continuation point.
        /// </summary>
        private async ValueTask<(HistoryReadResult Result, ServiceResult Status)>
            HistoryReadRequestAsync(
                SessionContinuationPoints holder,
                IDisposable? historyRequest,
                OperationContext context,
                HistoryReadDetails details,
                TimestampsToReturn timestampsToReturn,
                bool release,
                int index,
                int nodeCount,
                HistoryReadValueId node,
                HashSet<ByteString> clientTokens,
                CancellationToken cancellationToken)
        {
            // The aggregate list must hold exactly one entry per node, and this node gets a clone
            // carrying only its own aggregate so the caller's details stay unchanged. Example:
            // with 3 nodes and index 1, AggregateType becomes [aggregateTypes[1]]; with 2
            // aggregates for 3 nodes, the exception fails the whole request rather than this node.
            if (!release && details is ReadProcessedDetails readProcessed)
            {
                ArrayOf<NodeId> aggregateTypes = readProcessed.AggregateType;
                if (aggregateTypes.Count != nodeCount)
                {
                    throw new ServiceResultException(StatusCodes.BadAggregateListMismatch);
                }

                var cloned = (ReadProcessedDetails)readProcessed.Clone();
                cloned.AggregateType = [aggregateTypes[index]];
                details = cloned;
            }

            // An unknown continuation point yields BadContinuationPointInvalid with an empty
            // result; nothing is dispatched to a node manager.
            if (release)
            {
                return (new HistoryReadResult(), holder.ReleaseHistory(node.ContinuationPoint)
                    ? ServiceResult.Good
                    : StatusCodes.BadContinuationPointInvalid);
            }

            // The same flow is extended below with the read scope and dispatch reservation for the
            // scoped context.
            SessionContinuationPoints.HistoryFlow flow = context.HistoryFlow;
            using SessionContinuationPoints.HistoryReadScope scope =
                await holder.RestoreHistoryReadAsync(node.ContinuationPoint, flow, cancellationToken)
                    .ConfigureAwait(false);
            var result = new HistoryReadResult();
            // A restored point is rejected when it is missing or belongs to another node; the
            // origin node id is compared when set, otherwise the state's own NodeId.
            if (scope.Point == null
                || (scope.Point is Opc.Ua.Server.Historian.HistorianContinuationState p
                    && (p.OriginNodeId.IsNull ? p.NodeId : p.OriginNodeId) != node.NodeId))
            {
                return (result, StatusCodes.BadContinuationPointInvalid);
            }
            Opc.Ua.Server.Historian.HistorianContinuationState? state =
                scope.Point as Opc.Ua.Server.Historian.HistorianContinuationState;
            NodeManagerGeneration? generation = scope.Generation;
            // With no generation in the scope, one is taken from the state's ownership or from the
            // holder and must be admitted by the scope; any miss reports the point as invalid.
            if (generation is null)
            {
                NodeManagerGenerationReference? reference = state?.Ownership.Generation
                    ?? holder.GetHistoryGeneration(scope.Point);
                if (reference is null
                    || !reference.TryGetGeneration(out generation)
                    || generation is null
                    || !scope.TryAdmitGeneration(generation))
                {
                    return (result, StatusCodes.BadContinuationPointInvalid);
                }
            }

            // Records an exception escaping the read so that disposing the scope in finally knows
            // whether the request failed.
            Exception? releaseFailure = null;
            try
            {
                ServiceResult validation = await ValidateHistoryReadRequestAsync(
                    context, node, cancellationToken).ConfigureAwait(false);
                if (ServiceResult.IsBad(validation))
                {
                    return (result, validation);
                }

                // Cleared so the node manager's handling can be detected afterwards; if it stays
                // false, the node is reported as BadNodeIdUnknown.
                node.Processed = false;
                // One-element lists fit the list-based node manager call; index 0 always refers to
                // this node.
                var results = new List<HistoryReadResult> { result };
                var errors = new List<ServiceResult> { ServiceResult.Good };
                try
                {
                    // The reservation ties this dispatch to the call and the generation and stays
                    // open until after any continuation point is bound.
                    IDisposable call = historyRequest
                        ?? throw new InvalidOperationException("The history request is unavailable.");
                    using IDisposable reservation = holder.BeginHistoryDispatch(call, generation);
                    using (var scopedContext = new OperationContext(
                        context,
                        flow
                            .WithRead(scope)
                            .WithDispatch(reservation)))
                    {
                        // Only this one node is passed, with release forwarded as given.
                        await generation.NodeManager.HistoryReadAsync(
                            scopedContext,
                            details,
                            timestampsToReturn,
                            release,
                            [node],
                            results,
                            errors,
                            cancellationToken).ConfigureAwait(false);
                    }
                    if (node.Processed)
                    {
                        HistoryReadResult? publicResult = results[0];
                        // A non-empty continuation point must bind to the holder under the same
                        // call, reservation and generation; if binding fails, the result is
                        // dropped and the point reported invalid.
                        if (publicResult?.ContinuationPoint is { IsEmpty: false }
                            && !holder.TryBindHistoryResult(call, reservation,
                                publicResult.ContinuationPoint!, generation))
                        {
                            return (new HistoryReadResult(), StatusCodes.BadContinuationPointInvalid);
                        }
                    }
                    return (results[0] ?? result, node.Processed ? errors[0] : StatusCodes.BadNodeIdUnknown);
                }
                catch (Exception exception) when (exception is not OutOfMemoryException)
                {
                    // Results the node manager may have filled before failing are handed on for
                    // reporting, then the exception propagates unchanged.
                    ReportUnattributedHistoryResults(
                        holder, historyRequest, clientTokens, results, exception);
                    throw;
                }
            }
            catch (Exception exception) when (exception is not OutOfMemoryException)
            {
                // Out-of-memory is not recorded here; every other failure is passed to the scope
                // disposal and rethrown.
                releaseFailure = exception;
                throw;
            }
            finally
            {
                DisposeHistoryReadScope(scope, releaseFailure);
            }
        }

        /// <summary>
        /// Sets the monitoring mode on each item, writing per-item status into errors, which must
        /// line up index by index with itemsToModify.
        /// </summary>
        public async ValueTask ModifyDataItemsPublishingAsync(
            OperationContext context,
            MonitoringMode monitoringMode,
            IList<IMonitoredItem> itemsToModify,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            using OperationContext.RoutingScope callerRoute = CaptureRouting(context);
            if (itemsToModify == null)
            {
                throw new ArgumentNullException(nameof(itemsToModify));
            }

            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            // processed[ii] is true when the item needs no further dispatch, because its status is
            // already bad, it is null, or its source is unavailable.
            var processed = new List<bool>(itemsToModify.Count);
            for (int ii = 0; ii < itemsToModify.Count; ii++)
            {
                // Source-unavailable items are handled here and skipped in
                // the grouped dispatch.
                IMonitoredItem? item = itemsToModify[ii];
                var sourceItem = item as IMonitoredItemGenerationBinding;
                bool sourceUnavailable = sourceItem?.IsSourceUnavailable == true;
                processed.Add(ServiceResult.IsBad(errors[ii]) || item == null || sourceUnavailable);
                // Source-unavailable items with good status get the mode set directly; a switch
                // into Reporting from another mode also requests the lost-node notification.
                if (sourceUnavailable && item != null && ServiceResult.IsGood(errors[ii]))
                {
                    MonitoringMode previous = item.SetMonitoringMode(monitoringMode);
                    if (monitoringMode == MonitoringMode.Reporting && previous != MonitoringMode.Reporting)
                    {
                        sourceItem!.EnsureLostNodeNotification();
                    }

                    errors[ii] = ServiceResult.Good;
                }
            }

            // Event items are handled first, then data items go to their owning node managers;
            // both read and update the same processed flags.
            SetMonitoringModeForEvents(
                context,
                monitoringMode,
                itemsToModify,
                processed,
                errors,
                cancellationToken);

            await DispatchDataMonitoredItemsToOwningNodeManagersAsync(
                itemsToModify,
                processed,
                errors,
                (nodeManager, processedItems) => nodeManager.SetMonitoringModeAsync(
                    context,
                    monitoringMode,
                    itemsToModify,
                    processedItems,
                    errors,
                    cancellationToken),
                initiatingOnly: false,
                cancellationToken: cancellationToken).ConfigureAwait(false);

            // Any item that no handler claimed is reported as BadMonitoredItemIdInvalid,
            // overwriting whatever status it held.
            for (int ii = 0; ii < errors.Count; ii++)
            {
                if (!processed[ii])
                {
                    errors[ii] = StatusCodes.BadMonitoredItemIdInvalid;
                }
            }
        }

        /// <summary>
        /// Prepares and commits a transfer.
        /// </summary>
        public async ValueTask TransferMonitoredItemsAsync(
            OperationContext context,
            bool sendInitialValues,
            IList<IMonitoredItem> monitoredItems,
            IList<ServiceResult> errors,
            MonitoredItemTransferOptions transferOptions = default,
            CancellationToken cancellationToken = default)
        {
            using OperationContext.RoutingScope callerRoute = CaptureRouting(context);
            // Null lists are rejected before anything is prepared; preparation returns an object
            // whose Commit applies the transfer.
            if (monitoredItems == null)
            {
                throw new ArgumentNullException(nameof(monitoredItems));
            }

            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            (await PrepareMonitoredItemsTransferAsync(
                context, sendInitialValues, monitoredItems, errors,
                transferOptions,
                cancellationToken).ConfigureAwait(false)).Commit();
        }

        /// <summary>
        /// Translates each browse path into targets, returning one result per path and diagnostics
        /// aligned to those results.
        /// </summary>
        public async ValueTask<(ArrayOf<BrowsePathResult> Results, ArrayOf<DiagnosticInfo> Diagnostics)>
        ServiceTranslateBrowsePathsAsync(
            OperationContext context,
            ArrayOf<BrowsePath> browsePaths,
            CancellationToken cancellationToken = default)
        {
            using OperationContext.RoutingScope callerRoute = CaptureRouting(context);
            var results = new List<BrowsePathResult>(browsePaths.Count);
            var diagnostics = new List<DiagnosticInfo>(browsePaths.Count);
            bool diagnosticsExist = false;
            // One budget is shared by all browse paths of the request.
            var budget = new TranslateBrowsePathBudget(
                MaxTranslateBrowsePathsRequestWork);
            for (int ii = 0; ii < browsePaths.Count; ii++)
            {
                // A bad operation status, checked before and after each path, aborts the whole
                // request with that code instead of failing one path.
                if (StatusCode.IsBad(context.OperationStatus))
                {
                    throw new ServiceResultException(context.OperationStatus);
                }

                BrowsePath browsePath = browsePaths[ii];
                var result = new BrowsePathResult { StatusCode = StatusCodes.Good };

                results.Add(result);

                ServiceResult error;
                // Cancellation is rethrown only when the caller's token asked for it. An invalid
                // continuation point becomes this path's status with its targets cleared. Any
                // other exception becomes BadUnexpectedError for this path alone.
                try
                {
                    error = await TranslateBrowsePathAsync(
                        context,
                        browsePath,
                        result,
                        budget,
                        cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                    when (cancellationToken.IsCancellationRequested)
                {
                    throw;
                }
                catch (ServiceResultException serviceException)
                    when (serviceException.StatusCode == StatusCodes.BadContinuationPointInvalid)
                {
                    error = serviceException.StatusCode;
                    result.Targets = [];
                }
                catch (Exception ex)
                {
                    error = ServiceResult.Create(
                        ex, StatusCodes.BadUnexpectedError,
                        "Unexpected error translating browse path.");
                }

                if (StatusCode.IsBad(context.OperationStatus))
                {
                    throw new ServiceResultException(context.OperationStatus);
                }

                // A successful translation that found no targets is reported as BadNoMatch.
                if (ServiceResult.IsGood(error))
                {
                    if (result.Targets.Count == 0)
                    {
                        error = StatusCodes.BadNoMatch;
                    }
                    else
                    {
                        if ((context.DiagnosticsMask
                            & (DiagnosticsMasks.OperationAll)) != 0)
                        {
                            // A null entry keeps diagnostics aligned with results when diagnostics
                            // are requested and this path succeeded.
                            diagnostics.Add(null!);
                        }
                    }
                }

                // The error null check guards the Code access; good paths get no entry here,
                // having received their placeholder above.
                if (error != null && error.Code != StatusCodes.Good)
                {
                    result.StatusCode = error.StatusCode;

                    if ((context.DiagnosticsMask
                        & (DiagnosticsMasks.OperationAll)) != 0)
                    {
                        DiagnosticInfo diagnosticInfo = ServerUtils.CreateDiagnosticInfo(
                            Server, context, error, m_logger);
                        diagnostics.Add(diagnosticInfo);
                        diagnosticsExist = true;
                    }
                }
            }

            // Told whether any real diagnostic was added, so the list can be adjusted before it is
            // returned.
            UpdateDiagnostics(context, diagnosticsExist, ref diagnostics);

            return (results, diagnostics);
        }
    }
}
