using Opc.Ua.Server.Internal;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;
using System.Buffers;

namespace Opc.Ua.Server;

internal sealed partial class NodeManagerServiceDispatcher
{
    /// <summary>
    /// Continues node browsing for a collection of continuation points asynchronously.
    /// </summary>
    /// <remarks>This method executes as part of an asynchronous operation and supports cooperative
    /// cancellation via the provided cancellation token. It validates permissions and updates diagnostic information as
    /// required before returning the results of the browse operations.</remarks>
    /// <param name="context">The operation context for the browse request, including session and diagnostics information.</param>
    /// <param name="continuationPoints">A collection of continuation points representing the state of ongoing browse operations to resume.</param>
    /// <param name="releaseContinuationPoints">A value indicating whether all continuation points should be released rather than resumed.</param>
    /// <param name="cancellationToken">A token to monitor for cancellation requests. The operation will be aborted if cancellation is requested.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains a tuple with the browse results and
    /// diagnostic information for each continuation point processed.</returns>
    /// <exception cref="ServiceResultException">Thrown if the operation status is bad or if the references exceed the response size limit.</exception>
    public async ValueTask<(ArrayOf<BrowseResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos)> BrowseNextAsync(
        OperationContext context,
        ArrayOf<ByteString> continuationPoints,
        bool releaseContinuationPoints,
        CancellationToken cancellationToken)
    {
        using var routingScope = CaptureRouting(context);

        bool diagnosticsExist = false;
        var results = new List<BrowseResult>(continuationPoints.Count);
        var diagnosticInfos = new List<DiagnosticInfo>(continuationPoints.Count);
        uint processedResults = 0;

        // the response budget is only charged when the context limits the response size
        bool chargeResponseBudget = context.ResponseBytesRemaining >= 0;

        try
        {
            for (int i = 0; i < continuationPoints.Count; i++)
            {
                if (StatusCode.IsBad(context.OperationStatus))
                {
                    throw new ServiceResultException(context.OperationStatus);
                }

                // Null when there is no session or the id does not restore to a browse point.
                ContinuationPoint? cp
                    = context.Session?.ContinuationPoints.RestoreBrowse(continuationPoints[i]);

                var result = new BrowseResult
                {
                    StatusCode = StatusCodes.Good,
                    ContinuationPoint = default
                };

                // The result is added before any work on this item, so the outer catch sees every
                // entry, including one whose continuation point was stamped just before a later
                // failure.
                results.Add(result);
                ServiceResult error = ServiceResult.Good;

                try
                {
                    using GenerationGate.Lease? continuationLease = TryEnterContinuation(cp);

                    // When releasing, a missing or unenterable point is not an error. A point that
                    // is present falls through to the finally block and is disposed there, which
                    // is what releases it.
                    if (!releaseContinuationPoints && (cp is null || continuationLease is null))
                    {
                        error = StatusCodes.BadContinuationPointInvalid;
                    }

                    if (cp is not null && continuationLease is not null)
                    {
                        error = await ValidatePermissionsAsync(
                            context,
                            cp.Manager,
                            cp.NodeToBrowse,
                            PermissionType.Browse,
                            null,
                            true,
                            cancellationToken).ConfigureAwait(false);
                    }

                    // attempt to continue browsing.
                    // this may return the original continuation points if there are still more references to return.
                    if (ServiceResult.IsGood(error) && !releaseContinuationPoints && cp is not null)
                    {
                        // The page size is capped by the bytes left in the response, so a single
                        // node cannot overrun the budget on its own.
                        cp.MaxResultsToReturn = LimitReferencesPerNode(
                            cp.MaxResultsToReturn, context.ResponseBytesRemaining);
                        // True while no per-call limit is set (zero) or fewer points than the
                        // limit have been handed back. With a limit of 2, the first two resumed
                        // points get true and every later one gets false.
                        bool enforceNodeBudget = m_owner.MaxContinuationPointsPerBrowse == 0 ||
                            processedResults < m_owner.MaxContinuationPointsPerBrowse;
                        // The point is moved to a local and cp cleared before the fetch, so the
                        // finally block disposes only a point the fetch hands back and never the
                        // one passed in. If the fetch throws, cp stays null and nothing is
                        // disposed here.
                        ContinuationPoint continuationPoint = cp;
                        cp = null;
                        try
                        {
                            (error, cp, result.References)
                                = await FetchReferencesAsync(
                                    context,
                                    enforceNodeBudget,
                                    continuationPoint,
                                    result.References,
                                    cancellationToken).ConfigureAwait(false);
                        }
                        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                        {
                            // Cancellation is not turned into a per-item status. It propagates so
                            // the outer catch can release the points already stamped.
                            throw;
                        }
                        catch (Exception e)
                        {
                            // Any other failure affects only this item, which reports
                            // BadUnexpectedError while the batch goes on.
                            error = ServiceResult.Create(
                                e,
                                StatusCodes.BadUnexpectedError,
                                "Unexpected error browsing node.");
                        }

                        // A point returned together with a bad status is not stamped and is
                        // disposed in the finally block.
                        if (cp is not null && ServiceResult.IsGood(error))
                        {
                            result.ContinuationPoint = cp.Id.ToByteArray().ToByteString();
                            processedResults++;
                            // This point now belongs to the client. Clearing cp keeps the finally
                            // block from disposing it, and processedResults counts only points
                            // handed back.
                            cp = null;
                        }
                    }
                }
                finally
                {
                    // a continuation point that is not handed back to the client is released
                    cp?.Dispose();
                }

                // refuse the call when the references exceed the remaining response budget
                if (chargeResponseBudget
                    && !context.TryChargeResponse(ResponseSizeEstimator.Estimate(result.References)))
                {
                    // Throwing here reaches the outer catch, which also releases the continuation
                    // point just stamped on this result, so the client never holds an id for a
                    // discarded response.
                    throw new ServiceResultException(
                        StatusCodes.BadResponseTooLarge,
                        "The references of the BrowseNext exceed the response size limit.");
                }

                // The status is set only after the size check, since a failed check abandons the
                // whole response.
                result.StatusCode = error.StatusCode;

                if ((context.DiagnosticsMask & DiagnosticsMasks.OperationAll) != 0)
                {
                    DiagnosticInfo? diagnosticInfo = null;

                    if ((StatusCode)error.Code != StatusCodes.Good)
                    {
                        diagnosticInfo = ServerUtils.CreateDiagnosticInfo(
                                        Server,
                                        context,
                                        error,
                                        m_logger);
                        diagnosticsExist = true;
                    }
                    // A null entry for a good item keeps diagnosticInfos index-aligned with
                    // results.
                    diagnosticInfos.Add(diagnosticInfo!);
                }
            }
        }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            // release the continuation points stamped before the failed (or cancelled) call
            List<Exception>? cleanupFailures = null;
            foreach (BrowseResult result in results)
            {
                ByteString cpId = result.ContinuationPoint;
                if (!cpId.IsEmpty)
                {
                    try
                    {
                        // Restoring the stamped id from the session and disposing it releases the
                        // point, since the client will never receive it.
                        context.Session?.ContinuationPoints.RestoreBrowse(result.ContinuationPoint)?.Dispose();
                    }
                    catch (Exception cleanupEx) when (cleanupEx is not OutOfMemoryException)
                    {
                        // The original failure is kept first, ahead of every cleanup failure.
                        cleanupFailures ??= new List<Exception>(1) { ex };
                        cleanupFailures.Add(cleanupEx);
                    }
                }
            }

            if (cleanupFailures is not null)
            {
                throw new AggregateException(
                    "BrowseNext and continuation cleanup failed.",
                    cleanupFailures);
            }
            // Rethrown unchanged when all cleanup succeeded, so callers see the original
            // exception.
            throw;
        }

        UpdateDiagnostics(context, diagnosticsExist, ref diagnosticInfos);
        return (results, diagnosticInfos);
    }

    /// <summary>
    /// Executes a batch of method calls, routing and dispatching each call to the appropriate node manager for processing.
    /// </summary>
    /// <remarks>This method processes multiple method calls as part of a batch operation, supporting
    /// cancellation and diagnostics. Each method call is routed to the correct node manager based on the operation
    /// context and node targets. The method returns both the results and diagnostic information for each call,
    /// allowing for detailed error handling and troubleshooting.</remarks>
    /// <param name="context">The context containing session, diagnostics, and operation state.</param>
    /// <param name="methodsToCall">A list of method call requests, each specifying the object and method to invoke along with input arguments as
    /// needed for method dispatch.</param>
    /// <param name="cancellationToken">A token to monitor for cancellation requests while processing the method calls.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains a tuple with a list of call
    /// results corresponding to each requested method and a list of diagnostic information for each call.</returns>
    /// <exception cref="ServiceResultException">Thrown if the results exceed the response size limit.</exception>
    public async ValueTask<(ArrayOf<CallMethodResult> results, ArrayOf<DiagnosticInfo> diagnosticInfos)> CallAsync(
        OperationContext context,
        ArrayOf<CallMethodRequest> methodsToCall,
        CancellationToken cancellationToken)
    {
        using var routingScope = CaptureRouting(context);

        bool diagnosticsExist = false;
        var results = new List<CallMethodResult>(methodsToCall.Count);
        var diagnosticInfos = new List<DiagnosticInfo>(methodsToCall.Count);
        var errors = new List<ServiceResult>(methodsToCall.Count);

        PrepareValidationCache(methodsToCall!, out Dictionary<NodeId, Variant[]>? validationCache);

        // validate input.
        bool dispatchConstrainedMethods = false;
        ServerSystemContext? systemContext = null;
        for (int i = 0; i < methodsToCall.Count; i++)
        {
            // Placeholders keep results, errors and diagnosticInfos index-aligned with
            // methodsToCall. diagnosticInfos is filled only when operation diagnostics are
            // requested.
            results.Add(null!);
            errors.Add(null!);
            if ((context.DiagnosticsMask & DiagnosticsMasks.OperationAll) != 0)
            {
                diagnosticInfos.Add(null!);
            }

            // Validate method call (argument types, array length, etc.)
            errors[i] = await ValidateCallRequestItemAsync(context, methodsToCall[i], validationCache!, false, cancellationToken).ConfigureAwait(false);

            // an unknown node is reported as busy when a manager of its namespace cannot be dispatched to.

            if (errors[i].StatusCode == StatusCodes.BadNodeIdUnknown)
            {
                // An unknown node in a namespace whose manager cannot currently be dispatched to
                // is reported as BadServerTooBusy rather than BadNodeIdUnknown.
                NodeManagerRoutingTable.RoutingSnapshot callRouting = GetRouting(context);
                if (callRouting.VisibleNamespaceManagers.TryGetValue(methodsToCall[i].ObjectId.NamespaceIndex, out IReadOnlyList<IAsyncNodeManager>? callManagers))
                {
                    foreach (IAsyncNodeManager nodeManager in callManagers)
                    {
                        if (!CanDispatchTo(callRouting, nodeManager, context.Readiness))
                        {
                            errors[i] = StatusCodes.BadServerTooBusy;
                            break;
                        }
                    }
                }
            }

            // check for error.
            if (ServiceResult.IsBad(errors[i]))
            {
                // Marking a failed item processed keeps node managers from taking it and keeps the
                // final loop from replacing its error with BadNodeIdUnknown.
                methodsToCall[i].Processed = true;

                if (Server.Auditing)
                {
                    // The system context is copied at most once per call and only when a failing
                    // item is audited.
                    systemContext ??= Server.DefaultSystemContext.Copy(context);
                    AuditEvents.ReportAuditUpdateMethodEvent(
                        Server,
                        systemContext,
                        methodsToCall[i].ObjectId,
                        methodsToCall[i].MethodId,
                        default,
                        "Method/Call",
                        errors[i].StatusCode,
                        m_logger);
                }

                if ((context.DiagnosticsMask & DiagnosticsMasks.OperationAll) != 0)
                {
                    diagnosticInfos[i] = ServerUtils.CreateDiagnosticInfo(
                        Server,
                        context,
                        errors[i],
                        m_logger);
                    diagnosticsExist = true;
                }

                continue;
            }

            dispatchConstrainedMethods = true;
            // Valid items start unprocessed. Any item no node manager claims keeps false and ends
            // as BadNodeIdUnknown below.
            methodsToCall[i].Processed = false;
        }

        if (dispatchConstrainedMethods)
        {
            NodeManagerRoutingTable.RoutingSnapshot callRouting = GetRouting(context);

            // call the node managers.
            if (callRouting.NodeOverrides.Count > 0)
            {
                // Override targets are dispatched first. The loop below then reaches the visible
                // node managers, through the override-aware path when overrides exist.
                await DispatchOverridesAsync(
                    callRouting,
                    methodsToCall,
                    static item => item.ObjectId,
                    static item => item.Processed,
                    static (item, processed) => item.Processed = processed,
                    nodeManager => nodeManager.CallAsync(
                        context,
                        methodsToCall,
                        results,
                        errors,
                        cancellationToken),
                    context.Readiness).ConfigureAwait(false);
            }

            IAsyncNodeManager[] callTargets = callRouting.VisibleNodeManagers;
            // Dispatch stops at the first manager after the response budget is exceeded, and the
            // whole call then fails below.
            for (int i = 0; i < callTargets.Length && !context.ResponseBudgetExceeded; i++)
            {
                if (callRouting.NodeOverrides.Count > 0)
                {
                    // fallback for items not dispatched by overrides
                    await DispatchWithoutOverridesAsync(
                        callRouting,
                        methodsToCall,
                        static item => item.ObjectId,
                        static item => item.Processed,
                        static (item, processed) => item.Processed = processed,
                        () => callTargets[i].CallAsync(
                            context,
                            methodsToCall,
                            results,
                            errors,
                            cancellationToken)).ConfigureAwait(false);
                }
                else
                {
                    await callTargets[i].CallAsync(
                        context,
                        methodsToCall,
                        results,
                        errors,
                        cancellationToken).ConfigureAwait(false);
                }
            }
        }

        if (context.ResponseBudgetExceeded)
        {
            throw new ServiceResultException(
                StatusCodes.BadResponseTooLarge,
                "The results of the Call exceed the response size limit.");
        }

        for (int i = 0; i < methodsToCall.Count; i++)
        {
            // ensure status bits are set for unprocessed requests
            if (!methodsToCall[i].Processed)
            {
                results[i] = new CallMethodResult();
                errors[i] = StatusCodes.BadNodeIdUnknown;
            }

            // update results with error code.
            if (errors[i] != null && errors[i].Code != StatusCodes.Good)
            {
                // A manager may record an error without filling the result, so the placeholder can
                // still be null here.
                results[i] ??= new CallMethodResult();
                results[i].StatusCode = (StatusCode)errors[i].Code;
            }

            // capture diagnostic info
            if (MethodCallResultBuilder.HasDiagnosticDetails(errors[i])
                && (context.DiagnosticsMask & DiagnosticsMasks.OperationAll) != 0)
            {
                // Items that failed validation may get their diagnostic info created again here
                // from the same error.
                diagnosticInfos[i] = ServerUtils.CreateDiagnosticInfo(
                    Server,
                    context,
                    errors[i],
                    m_logger);
                diagnosticsExist = true;
            }
        }

        UpdateDiagnostics(context, diagnosticsExist, ref diagnosticInfos);
        return (results, diagnosticInfos);
    }

    /// <summary>
    /// Binds a history continuation state to the generation of the node manager that owns its node.
    /// </summary>
    /// <param name="context">The operation context.</param>
    /// <param name="state">The continuation state whose ownership generation is set.</param>
    /// <param name="cancellationToken">A token to monitor for cancellation requests.</param>
    /// <param name="validateSource">Whether the source node must be confirmed by its node manager first.</param>
    /// <returns>A task that completes with good when the state is bound; bad on failure.</returns>
    public async ValueTask<ServiceResult> SetHistoryContinuationPointAsync(
        OperationContext context,
        Opc.Ua.Server.Historian.HistorianContinuationState state,
        CancellationToken cancellationToken,
        bool validateSource = false)
    {
        // a state that is already bound to a generation needs no lookup
        if (state.Ownership.Generation is not null)
        {
            // An already bound state is returned as is, even when validateSource is set, and no
            // routing scope is captured for it.
            return ServiceResult.Good;
        }

        // The owning manager is looked up by OriginNodeId when it is set and by NodeId otherwise.
        using var routingScope = CaptureRouting(context);

        (object? handle, IAsyncNodeManager? account) = await GetManagerHandleAsync(
            context,
            state.OriginNodeId.IsNull ? state.NodeId : state.OriginNodeId,
            cancellationToken).ConfigureAwait(false);

        if (handle is null || account is null)
        {
            return StatusCodes.BadNodeIdUnknown;
        }

        NodeManagerGeneration generation = GetGenerationReference(context, account);

        // stamps arriving on the wire are treated as hostile input, so their source node
        // id must be confirmed against the manager before the reference is trusted
        if (validateSource)
        {
            using GenerationGate.Lease? continuationLease = TryEnterHistoryContinuation(generation);
            // A generation that cannot be entered can no longer serve this continuation.
            if (continuationLease is null)
            {
                return StatusCodes.BadContinuationPointInvalid;
            }

            // The lease is held across this lookup. Only the existence of the node matters, so no
            // browse fields are requested.
            NodeMetadata? metadata = await account.GetNodeMetadataAsync(
                context,
                handle,
                BrowseResultMask.None,
                cancellationToken).ConfigureAwait(false);

            if (metadata is null)
            {
                return StatusCodes.BadNodeIdUnknown;
            }

            // The generation is stamped only after the manager confirms the node.
            state.Ownership.Generation = generation.Reference;
            return ServiceResult.Good;
        }

        state.Ownership.Generation = generation.Reference;
        return ServiceResult.Good;
    }
}
