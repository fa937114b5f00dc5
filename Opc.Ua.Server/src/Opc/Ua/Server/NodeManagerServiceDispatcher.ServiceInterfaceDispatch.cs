using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Holds dispatch methods for service interfaces.
    /// </summary>
    internal sealed partial class NodeManagerServiceDispatcher
    {
#if !USE_UWP
        /// <summary>
        /// Handles the history read details.
        /// </summary>
        /// <param name="nodeManager">The nodeManager.</param>
        /// <param name="context">The context.</param>
        /// <param name="historyRequest">The pending history request.</param>
        /// <param name="details">The details.</param>
        /// <param name="timestampsToReturn">The timestamps to return.</param>
        /// <param name="releaseContinuationPoints">if set to <c>true</c> [release continuation points].</param>
        /// <param name="nodesToRead">The nodes to read.</param>
        /// <param name="results">The results.</param>
        /// <param name="errors">The errors.</param>
        /// <param name="cancellationToken">The Cancellation Token to cancel authorization operation</param>
        public async ValueTask HistoryReadDetailsAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            IDisposable historyRequest,
            HistoryReadDetails details,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            ArrayOf<HistoryReadValueId> nodesToRead,
            List<HistoryReadResult> results,
            List<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            var processed = new bool[nodesToRead.Count];
            for (int ii = 0; ii < processed.Length; ii++)
            {
                processed[ii] = !nodesToRead[ii].Processed;
            }

            var continuationPoints = releaseContinuationPoints
                ? null
                : context.Session?.ContinuationPoints as SessionContinuationPoints;
            IDisposable request = continuationPoints != null
                ? historyRequest
                    ?? throw new InvalidOperationException("The history request is unavailable.")
                : null;
            var routing = continuationPoints != null && request != null
                ? GetRouting(context).GetGeneration(nodeManager)
                : null;
            IDisposable dispatch = continuationPoints != null && request != null && routing != null
                ? continuationPoints.BeginHistoryDispatch(request, routing)
                : null;

            try
            {
                using (var historyContext = new OperationContext(context, context.HistoryFlow.WithDispatch(dispatch)))
                {
                    await nodeManager.HistoryReadAsync(
                        historyContext,
                        details,
                        timestampsToReturn,
                        releaseContinuationPoints,
                        nodesToRead,
                        results,
                        errors,
                        cancellationToken).ConfigureAwait(false);
                }

                if (continuationPoints != null
                    && request != null
                    && routing != null
                    && dispatch != null)
                {
                    for (int ii = 0; ii < processed.Length; ii++)
                    {
                        if (!processed[ii] || !nodesToRead[ii].Processed)
                        {
                            continue;
                        }

                        HistoryReadResult result = results[ii];
                        if (result is not null
                            && !result.ContinuationPoint.IsEmpty
                            && !continuationPoints.TryBindHistoryResult(
                                request,
                                dispatch,
                                result.ContinuationPoint,
                                routing))
                        {
                            results[ii] = new HistoryReadResult { StatusCode = StatusCodes.BadContinuationPointInvalid };
                            errors[ii] = StatusCodes.BadContinuationPointInvalid;
                        }
                    }
                }
            }
            finally
            {
                dispatch?.Dispose();
            }
        }
#endif

        /// <summary>
        /// Handles the write.
        /// </summary>
        /// <param name="nodeManager"></param>
        /// <param name="context"></param>
        /// <param name="nodesToWrite"></param>
        /// <param name="errors"></param>
        /// <param name="cancellationToken"></param>
        public async ValueTask WriteAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            ArrayOf<WriteValue> nodesToWrite,
            ServiceResult[] errors,
            CancellationToken cancellationToken = default)
        {
            await nodeManager.WriteAsync(
                context,
                nodesToWrite,
                errors,
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Handles the history update details.
        /// </summary>
        /// <param name="nodeManager"></param>
        /// <param name="context"></param>
        /// <param name="detailsType"></param>
        /// <param name="nodesToUpdate"></param>
        /// <param name="results"></param>
        /// <param name="errors"></param>
        /// <param name="cancellationToken"></param>
        public async ValueTask HistoryUpdateDetailsAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            Type detailsType,
            List<HistoryUpdateDetails> nodesToUpdate,
            List<HistoryUpdateResult> results,
            List<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            await nodeManager.HistoryUpdateAsync(
                context,
                detailsType,
                (ArrayOf<HistoryUpdateDetails>)nodesToUpdate,
                results,
                errors,
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Handles the call.
        /// </summary>
        /// <param name="nodeManager"></param>
        /// <param name="context"></param>
        /// <param name="methodsToCall"></param>
        /// <param name="results"></param>
        /// <param name="errors"></param>
        /// <param name="cancellationToken"></param>
        public async ValueTask CallAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            ArrayOf<CallMethodRequest> methodsToCall,
            List<CallMethodResult> results,
            List<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            if (!context.ResponseBudgetExceeded)
            {
                await nodeManager.CallAsync(
                    context,
                    methodsToCall,
                    results,
                    errors,
                    cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Creates the monitored items.
        /// </summary>
        /// <param name="nodeManager">The node manager.</param>
        /// <param name="context">The context.</param>
        /// <param name="subscriptionId">The subscription identifier.</param>
        /// <param name="publishingInterval">The publishing interval.</param>
        /// <param name="timestampsToReturn">The timestamps to return.</param>
        /// <param name="itemsToCreate">The items to create.</param>
        /// <param name="errors">The errors.</param>
        /// <param name="filterResults">The filter results.</param>
        /// <param name="monitoredItems">The monitored items.</param>
        /// <param name="createDurable">if set to <c>true</c> [create durable].</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async ValueTask CreateMonitoredItemsAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            uint subscriptionId,
            double publishingInterval,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            IList<IMonitoredItem> monitoredItems,
            bool createDurable,
            CancellationToken cancellationToken)
        {
            await nodeManager.CreateMonitoredItemsAsync(
                context,
                subscriptionId,
                publishingInterval,
                timestampsToReturn,
                itemsToCreate,
                errors,
                filterResults,
                monitoredItems,
                createDurable,
                m_monitoredItemIdFactory,
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the monitored items.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="itemsToDelete">The items to delete.</param>
        /// <param name="errors">The errors.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async ValueTask DeleteMonitoredItemsAsync(
            OperationContext context,
            IList<IMonitoredItem> itemsToDelete,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(context);
            ArgumentNullException.ThrowIfNull(itemsToDelete);

            var ownedItems = await RoutingScopeHelper
                .PartitionOwnedItemsAsync(context, itemsToDelete, cancellationToken)
                .ConfigureAwait(false);

            await ExecuteAndCommitOwnedGroupsSequentiallyAsync(
                    context,
                    ownedItems,
                    (owner, ownedIndicators) => DeleteMonitoredItemsFromOwnerAsync(
                        owner,
                        context,
                        itemsToDelete,
                        ownedIndicators,
                        errors,
                        cancellationToken),
                    errorSink: errors,
                    cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Sets the monitoring mode.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="monitoringMode">The monitoring mode.</param>
        /// <param name="itemsToModify">The items to modify.</param>
        /// <param name="errors">The errors.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async ValueTask SetMonitoringModeAsync(
            OperationContext context,
            MonitoringMode monitoringMode,
            IList<IMonitoredItem> itemsToModify,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(context);
            ArgumentNullException.ThrowIfNull(itemsToModify);

            var ownedItems = await RoutingScopeHelper
                .PartitionOwnedItemsAsync(context, itemsToModify, cancellationToken)
                .ConfigureAwait(false);

            await ExecuteAndCommitOwnedGroupsSequentiallyAsync(
                    context,
                    ownedItems,
                    (owner, ownedIndicators) => owner
                        .SetMonitoringModeAsync(
                            context,
                            monitoringMode,
                            itemsToModify,
                            ownedIndicators,
                            errors,
                            cancellationToken),
                    errorSink: errors,
                    cancellationToken)
                .ConfigureAwait(false);
        }

        private async ValueTask<(ArrayOf<BrowseResult> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> BrowseOverNodeManagersAsync(
            OperationContext context,
            ViewDescription view,
            uint maxReferencesPerNode,
            ArrayOf<BrowseDescription> nodesToBrowse,
            CancellationToken cancellationToken = default)
        {
            // Pin the routing snapshot so that lifecycle transitions do not
            // split the lifecycle gate halves of one browse call.
            using var scope = CaptureRouting(context);

            // verify that the view exists if specified.
            ViewDescriptionValidator.ValidateParameters(view);
            if (view != null && !view.ViewId.IsNull)
            {
                (object viewHandle, IAsyncNodeManager viewManager) = await GetManagerHandleAsync(
                    context,
                    view.ViewId,
                    cancellationToken).ConfigureAwait(false);

                if (viewHandle == null || viewManager == null)
                {
                    throw new ServiceResultException(StatusCodes.BadViewIdUnknown);
                }

                NodeMetadata viewMetadata = await viewManager.GetNodeMetadataAsync(
                    context,
                    viewHandle,
                    BrowseResultMask.NodeClass,
                    cancellationToken).ConfigureAwait(false);

                if (viewMetadata == null || viewMetadata.NodeClass != NodeClass.View)
                {
                    throw new ServiceResultException(StatusCodes.BadViewIdUnknown);
                }

                ServiceResult result = await ValidatePermissionsAsync(
                    context,
                    viewManager,
                    viewHandle,
                    PermissionType.Browse,
                    rolePermissions: null,
                    isAdmin: true,
                    cancellationToken).ConfigureAwait(false);

                if (ServiceResult.IsBad(result))
                {
                    throw new ServiceResultException(result);
                }

                view.Handle = viewHandle;
            }

            // initialize the response.
            bool diagnosticsExist = false;
            var results = new List<BrowseResult>(nodesToBrowse.Count);
            var diagnosticInfos = new List<DiagnosticInfo>(nodesToBrowse.Count);

            // limit the number of outstanding continuation points.
            uint totalContinuationPoints = 0;

            // the response budget is owned by the service dispatcher; browse
            // itself stays service-agnostic.
            bool chargeResponse = context.ResponseBytesRemaining >= 0;

            // process each node to browse.
            for (int ii = 0; ii < nodesToBrowse.Count; ii++)
            {
                // stop once the operation budget has been abandoned.
                if (StatusCode.IsBad(context.OperationStatus))
                {
                    throw ReleaseContinuationPoints(context, results, new ServiceResultException(context.OperationStatus));
                }

                BrowseDescription nodeToBrowse = nodesToBrowse[ii];

                // create the result.
                var result = new BrowseResult { StatusCode = StatusCodes.Good, ContinuationPoint = default };

                results.Add(result);

                ServiceResult error;
                try
                {
                    error = await BrowseAsync(
                        context,
                        view,
                        LimitReferencesPerNode(maxReferencesPerNode, context.ResponseBytesRemaining),
                        m_owner.MaxContinuationPointsPerBrowse == 0 ||
                        totalContinuationPoints < m_owner.MaxContinuationPointsPerBrowse,
                        nodeToBrowse,
                        result,
                        cancellationToken).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    // catch unexpected exceptions
                    error = ServiceResult.Create(e, StatusCodes.BadUnexpectedError, "Unexpected error browsing node.");
                }

                // track the number of continuation points used.
                if (!result.ContinuationPoint.IsEmpty)
                {
                    totalContinuationPoints++;
                }

                // charge only the references that will be returned - nodes
                // beyond the budget were dropped.
                if (chargeResponse && !context.TryChargeResponse(ResponseSizeEstimator.Estimate(result.References)))
                {
                    throw ReleaseContinuationPoints(context, results, new ServiceResultException(
                        StatusCodes.BadResponseTooLarge,
                        "The references of the Browse exceed the response size limit."));
                }

                // update the result.
                result.StatusCode = error.StatusCode;

                // add the diagnostics.
                if ((context.DiagnosticsMask & (DiagnosticsMasks.OperationAll | DiagnosticsMasks.OperationSymbolicId)) != 0)
                {
                    DiagnosticInfo diagnosticInfo = null;

                    if (error != null && error.StatusCode != StatusCodes.Good)
                    {
                        diagnosticInfo = ServerUtils.CreateDiagnosticInfo(Server, context, error, m_logger);
                        diagnosticsExist = true;
                    }

                    diagnosticInfos.Add(diagnosticInfo);
                }
            }

            UpdateDiagnostics(context, diagnosticsExist, ref diagnosticInfos);

            return ((ArrayOf<BrowseResult>)results, (ArrayOf<DiagnosticInfo>)diagnosticInfos);
        }
    }
}
