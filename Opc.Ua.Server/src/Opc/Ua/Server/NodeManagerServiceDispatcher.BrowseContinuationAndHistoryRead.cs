/*
 * Serves two request paths: a browse that continues from a continuation point, and a history read.
 * BrowseAsync keeps calling the node manager stored in the continuation point, filters the
 * references it adds, and either saves the next continuation point in the session or returns the
 * final page. It disposes every continuation point it does not hand to the session.
 * HistoryReadAsync first handles entries that carry a continuation point and validates the rest.
 * It then sends the remaining entries to override owners and then to the visible node managers.
 * The per-entry Processed flags, the errors list and the results list are shared by index with
 * those managers.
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
    /// Provides one service dispatch implementation for synchronous and asynchronous node managers.
    /// </summary>
    internal sealed partial class NodeManagerServiceDispatcher
    {
        /// <summary>
        /// Returns a status, the continuation point saved in the session or null, and the
        /// references gathered; the status is BadNoContinuationPoints when more remain but none can
        /// be stored.
        /// </summary>
        public async ValueTask<(ServiceResult, ContinuationPoint, ArrayOf<ReferenceDescription>)> BrowseAsync(
            OperationContext context,
            ContinuationPoint cp,
            ArrayOf<ReferenceDescription> references,
            CancellationToken cancellationToken,
            bool assignContinuationPoint)
        {
            // The original point's generation is copied onto every successor point, so each later
            // page carries the same generation as the first.
            NodeManagerGenerationReference rootGenerationReference =
                cp.Generation;
            ContinuationPoint rootCp = cp;
            // Set only after the session takes ownership of rootCp; the finally block uses it to
            // skip disposing both points.
            bool continuationAssigned = false;
            try
            {
                NodeManagerRoutingTable.RoutingSnapshot routing = GetRouting(context);
                // The ??= captures the override owners only when the point has none, so later
                // pages reuse the first snapshot instead of the routing current at that time.
                IReadOnlyDictionary<NodeId, NodeManagerGenerationReference> overrideOwners =
                    cp.OverrideOwners ??= CaptureOverrideOwners(routing);
                cp.ValidateOverrideOwners(routing);
                cp.ValidateOverrideTargets(routing);

                // The manager is read once and called on every pass, so all pages of one browse go
                // to the same manager.
                IAsyncNodeManager previousManager = cp.Manager;
                var nodeClassMask = (NodeClass)cp.NodeClassMask;
                BrowseResultMask resultMask = cp.ResultMask;
                List<ReferenceDescription> browsableReferences =
                    references.ToList();

                while (rootCp != null)
                {
                    ContinuationPoint previousCp = rootCp;
                    // The manager gets the current point and the reference list, and returns the
                    // point to continue from, or null when the browse is complete.
                    rootCp = await previousManager.BrowseAsync(
                        context,
                        rootCp,
                        browsableReferences,
                        cancellationToken).ConfigureAwait(false);

                    // The old point is disposed only when the manager returned a different object;
                    // disposing the returned object would destroy the point still in use.
                    if (!ReferenceEquals(previousCp, rootCp))
                    {
                        previousCp.Dispose();
                    }
                    if (rootCp != null)
                    {
                        // Successor points inherit the owners, dependencies and generation of the
                        // original, so validation on later passes and pages sees the same state.
                        rootCp.Generation = rootGenerationReference;
                        rootCp.OverrideOwners = overrideOwners;
                        rootCp.ShareOverrideDependencies(cp);
                    }

                    var filteredReferences = new List<ReferenceDescription>(
                        browsableReferences.Count);

                    for (int jj = 0; jj < browsableReferences.Count; jj++)
                    {
                        ReferenceDescription reference = browsableReferences[jj];
                        // Each target is checked against the current routing before it can be
                        // kept.
                        cp.ValidateOverrideTarget(
                            GetRouting(context),
                            reference.NodeId);
                        // True for references not marked Unfiltered whose target is absolute or
                        // has no override entry; these are kept unchanged. Otherwise an absolute
                        // target is dropped, and a local one is kept only if
                        // UpdateReferenceDescriptionAsync returns true. For example, an Unfiltered
                        // reference to an absolute id is always dropped.
                        bool customManagerNode =
                            !reference.Unfiltered &&
                            (reference.NodeId.IsAbsolute ||
                            !GetRouting(context)
                                .NodeOverrides
                                .ContainsKey((
                                    NodeId)reference.NodeId));
                        if (!customManagerNode &&
                            (reference.NodeId.IsAbsolute ||
                            !await UpdateReferenceDescriptionAsync(
                                context,
                                (NodeId)reference.NodeId,
                                nodeClassMask,
                                resultMask,
                                reference,
                                cancellationToken).ConfigureAwait(false)))
                        {
                            continue;
                        }

                        filteredReferences.Add(reference);
                    }

                    // The filtered list replaces the working list and is passed to the manager
                    // again on the next pass.
                    browsableReferences = filteredReferences;

                    // Paging stops only when a point remains and the kept references reach its
                    // MaxResultsToReturn. When the manager returns null, the loop ends instead.
                    if (rootCp != null &&
                        browsableReferences.Count >=
                        rootCp.MaxResultsToReturn)
                    {
                        ISession session = context.Session;

                        // Without a session, or when the caller forbids assigning points, the
                        // references gathered so far are returned with BadNoContinuationPoints.
                        // The finally block then disposes the remaining point.
                        if (!assignContinuationPoint || session == null)
                        {
                            TranslateDisplayNames(context, browsableReferences);

                            ServiceResult status =
                                StatusCodes.BadNoContinuationPoints;
                            return (
                                status,
                                null,
                                (ArrayOf<ReferenceDescription>)
                                    browsableReferences);
                        }

                        TranslateDisplayNames(context, browsableReferences);

                        // A fresh Guid identifies the saved point. After SaveBrowse, the session
                        // owns it, so the flag stops the finally block from disposing it.
                        rootCp.Id = Guid.NewGuid();
                        session.ContinuationPoints.SaveBrowse(rootCp);
                        continuationAssigned = true;
                        return (ServiceResult.Good, rootCp,
                            (ArrayOf<ReferenceDescription>)
                                browsableReferences);
                    }
                }

                // Reached when the manager returned null, so no continuation point is returned.
                TranslateDisplayNames(context, browsableReferences);

                return (ServiceResult.Good, null,
                    (ArrayOf<ReferenceDescription>)browsableReferences);
            }
            finally
            {
                // The nested try/finally disposes cp even if disposing rootCp throws.
                if (!continuationAssigned)
                {
                    try
                    {
                        rootCp?.Dispose();
                    }
                    finally
                    {
                        cp.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the history of the requested nodes.
        /// </summary>
        public async ValueTask<(ArrayOf<HistoryReadResult> Results, ArrayOf<DiagnosticInfo> Diagnostics)> HistoryReadAsync(
            OperationContext context,
            ExtensionObject historyReadDetails,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            ArrayOf<HistoryReadValueId> nodesToRead,
            System.Collections.Generic.List<HistoryReadResult> results,
            HashSet<ByteString> clientTokens,
            System.IDisposable historyRequest,
            CancellationToken cancellationToken)
        {
            using OperationContext.RoutingScope routingScope = CaptureRouting(
                context);
            // A missing or undecodable details object fails the whole call with an exception
            // rather than producing per-entry errors.
            if (historyReadDetails.IsNull)
            {
                throw new ServiceResultException(
                    StatusCodes.BadHistoryOperationInvalid);
            }

            if (!historyReadDetails.TryGetValue(
                    out HistoryReadDetails details,
                    context: null))
            {
                throw new ServiceResultException(
                    StatusCodes.BadHistoryOperationInvalid);
            }

            // Records whether any diagnostic entry was created, for UpdateDiagnostics at the end.
            bool diagnosticsExist = false;
            var diagnostics = new List<DiagnosticInfo>(nodesToRead.Count);
            bool anyHistoryReadToProcess = false;

            // Check whether the event filter exceeds the select clause limit.
            bool exceedsSelectClauseLimit =
                details is ReadEventDetails eventDetails &&
                eventDetails.Filter is { } filter &&
                ExceedsSelectClauseLimit(filter);

            // One null slot per entry lets node managers write errors by index; null means no
            // error has been recorded.
            var errors = new List<ServiceResult>(nodesToRead.Count);

            for (int ii = 0; ii < nodesToRead.Count; ii++)
            {
                errors.Add(null);
            }

            // Every pass adds exactly one result and one diagnostic, so both lists stay aligned
            // with nodesToRead. Later code indexes results[ii], which assumes the list was empty
            // on entry.
            for (int ii = 0; ii < nodesToRead.Count; ii++)
            {
                (HistoryReadResult Result, DiagnosticInfo Diagnostic)
                    historyRead = default;

                // Obtain the continuation point (if any)
                if (!nodesToRead[ii].ContinuationPoint.IsEmpty &&
                    context.Session?.ContinuationPoints
                        is SessionContinuationPoints sessionContinuationPoints)
                {
                    // If the event filter is over the limit, the stored point is released and the
                    // entry fails with BadEventFilterInvalid. When the request only releases
                    // points, the normal continuation path runs instead.
                    if (exceedsSelectClauseLimit && !releaseContinuationPoints)
                    {
                        sessionContinuationPoints.ReleaseHistory(nodesToRead[ii].ContinuationPoint);
                        historyRead.Result = new HistoryReadResult();
                        errors[ii] = (ServiceResult)StatusCodes.BadEventFilterInvalid;
                    }
                    else
                    {
                        (historyRead.Result, errors[ii]) = await ReadHistoryContinuationAsync(
                            context,
                            sessionContinuationPoints,
                            nodesToRead[ii],
                            clientTokens,
                            historyRequest,
                            details,
                            timestampsToReturn,
                            releaseContinuationPoints,
                            ii,
                            nodesToRead.Count,
                            cancellationToken).ConfigureAwait(false);
                    }

                    // Entries read from a continuation point are marked Processed, so no node
                    // manager is asked to handle them again.
                    nodesToRead[ii].Processed = true;
                    if (ServiceResult.IsBad(errors[ii]))
                    {
                        historyRead.Result.StatusCode = errors[ii].StatusCode;
                        if ((context.DiagnosticsMask &
                            DiagnosticsMasks.OperationAll) != 0)
                        {
                            historyRead.Diagnostic = ServerUtils.CreateDiagnosticInfo(
                                Server,
                                context,
                                errors[ii],
                                m_logger);
                            diagnosticsExist = true;
                        }
                    }

                    results.Add(historyRead.Result);
                    diagnostics.Add(historyRead.Diagnostic);
                    continue;
                }

                // Entries without a continuation point, or whose session has no continuation-point
                // store, are validated as new reads.
                errors[ii] = await ValidateHistoryReadRequestAsync(
                    context,
                    nodesToRead[ii],
                    cancellationToken).ConfigureAwait(false);

                // An over-limit event filter turns an otherwise valid entry into
                // BadEventFilterInvalid.
                if (exceedsSelectClauseLimit && !ServiceResult.IsBad(errors[ii]))
                {
                    errors[ii] = (ServiceResult)StatusCodes.BadEventFilterInvalid;
                }

                if (ServiceResult.IsBad(errors[ii]))
                {
                    nodesToRead[ii].Processed = true;
                    historyRead.Result = new HistoryReadResult();
                    historyRead.Result.StatusCode = (StatusCode)errors[ii].Code;
                    if ((context.DiagnosticsMask &
                        DiagnosticsMasks.OperationAll) != 0)
                    {
                        historyRead.Diagnostic = ServerUtils.CreateDiagnosticInfo(
                            Server,
                            context,
                            errors[ii],
                            m_logger);
                        diagnosticsExist = true;
                    }
                }
                else
                {
                    // A valid entry stays unprocessed, and its result slot holds null until a node
                    // manager fills it.
                    nodesToRead[ii].Processed = false;
                    anyHistoryReadToProcess = true;
                }

                results.Add(historyRead.Result);
                diagnostics.Add(historyRead.Diagnostic);
            }

            // Determine which node managers need to perform history read.
            if (anyHistoryReadToProcess)
            {
                // Dispatch overrides
                NodeManagerRoutingTable.RoutingSnapshot routing = GetRouting(context);
                // Override owners are dispatched first, then the visible managers. The delegates
                // let the dispatch helpers read NodeId and Processed and set Processed on each
                // entry.
                if (routing.NodeOverrides.Count > 0)
                {
                    await DispatchOverridesAsync(
                        routing,
                        nodesToRead,
                        item => item.NodeId,
                        item => item.Processed,
                        static (
                            item,
                            value) =>
                        {
                            item.Processed = value;
                        },
                        nodeManager => nodeManager.HistoryReadAsync(
                            context,
                            details,
                            timestampsToReturn,
                            releaseContinuationPoints,
                            nodesToRead,
                            results,
                            errors,
                            cancellationToken),
                        context.Readiness).ConfigureAwait(false);
                }

                // Publish history read to all node managers.
                IAsyncNodeManager[] managers = routing.VisibleNodeManagers;
                // Managers rejected by CanDispatchTo for the current readiness are skipped.
                for (int ii = 0; ii < managers.Length; ii++)
                {
                    IAsyncNodeManager nodeManager = managers[ii];

                    if (!CanDispatchTo(
                            routing,
                            nodeManager,
                            context.Readiness))
                    {
                        continue;
                    }

                    await DispatchWithoutOverridesAsync(
                        routing,
                        nodesToRead,
                        item => item.NodeId,
                        item => item.Processed,
                        static (
                            item,
                            value) =>
                        {
                            item.Processed = value;
                        },
                        () => nodeManager.HistoryReadAsync(
                            context,
                            details,
                            timestampsToReturn,
                            releaseContinuationPoints,
                            nodesToRead,
                            results,
                            errors,
                            cancellationToken)).ConfigureAwait(false);
                }

                // Ensure unprocessed operations have an appropriate status code.
                for (int ii = 0; ii < nodesToRead.Count; ii++)
                {
                    // The final pass fills in status for entries that no manager handled or that
                    // finished with a non-Good error.
                    HistoryReadResult result = results[ii];

                    if (!nodesToRead[ii].Processed)
                    {
                        // No node manager handled the node, so report it as unknown.
                        nodesToRead[ii].Processed = true;
                        // No manager claimed the entry, so it gets BadNodeIdUnknown. That code is
                        // also copied into errors so the next block adds a diagnostic.
                        result = results[ii] = new HistoryReadResult();
                        result.StatusCode = StatusCodes.BadNodeIdUnknown;
                        errors[ii] = results[ii].StatusCode;
                    }

                    if (errors[ii] != null &&
                        (StatusCode)errors[ii].Code != StatusCodes.Good)
                    {
                        // A manager can record an error without creating a result, so one is
                        // created here before the status is set.
                        result ??= results[ii] = new HistoryReadResult();
                        result.StatusCode = (StatusCode)errors[ii].Code;

                        if ((context.DiagnosticsMask &
                            DiagnosticsMasks.OperationAll) != 0)
                        {
                            // The diagnostic replaces any entry created for this index during the
                            // first pass.
                            diagnostics[ii] = ServerUtils.CreateDiagnosticInfo(
                                Server,
                                context,
                                errors[ii],
                                m_logger);
                            diagnosticsExist = true;
                        }
                    }
                }
            }

            // The list is passed by ref, so UpdateDiagnostics can replace it depending on whether
            // any diagnostic was created.
            UpdateDiagnostics(context, diagnosticsExist, ref diagnostics);

            // The returned results are the caller's list, with one entry appended for each
            // requested node.
            return (
                (ArrayOf<HistoryReadResult>)results,
                (ArrayOf<DiagnosticInfo>)diagnostics);
        }
    }
}
