/*
 * Implements three master-level service calls that route work to node managers through a routing
 * snapshot taken for the request. HistoryUpdate decodes and validates each details entry, then
 * dispatches all pending entries once per distinct details type: first to overriding node
 * managers, then to each visible node manager. ModifyMonitoredItems handles items whose data
 * source is unavailable locally and hands the rest to two dispatch helpers. TransferMonitoredItems
 * groups data items by owning node manager and calls each owner with a skip mask. All three work
 * on parallel lists indexed like the request, and node managers report progress through Processed
 * flags or by writing into those shared lists.
 */
namespace Opc.Ua.Server
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;
    using Opc.Ua;
    using Opc.Ua.Server.Historian;

    /// <summary>
    /// Encapsulates master-node-manager service-set dispatch: routing snapshots,
    /// owner-group dispatch helpers, and the large service methods that iterate
    /// or fan-out across node managers (HistoryUpdate, ModifyMonitoredItems,
    /// TransferMonitoredItems).
    /// </summary>
    internal sealed partial class NodeManagerServiceDispatcher
    {
        /// <summary>
        /// Executes HistoryUpdate service request.
        /// </summary>
        public async ValueTask<(ArrayOf<HistoryUpdateResult> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> HistoryUpdateAsync(
            OperationContext context,
            ArrayOf<ExtensionObject> historyUpdateDetails,
            CancellationToken cancellationToken)
        {
            // The disposable routing scope lives until the method returns, so every GetRouting
            // call below runs inside it.
            using var _ = CaptureRouting(context);
            // Distinct runtime types of the decoded details, in first-seen order; dispatch later
            // runs once per entry, so a request mixing two types makes two passes.
            List<Type> typesPresent = new List<Type>();

            var nodesToUpdate = new List<HistoryUpdateDetails>();
            var errors = new List<ServiceResult>();

            foreach (ExtensionObject extension in historyUpdateDetails)
            {
                // A null entry still gets a placeholder and an error, so nodesToUpdate, errors,
                // results and diagnosticInfos keep the same indices as the request.
                if (extension.IsNull)
                {
                    nodesToUpdate.Add(new UpdateDataDetails());
                    errors.Add(new ServiceResult(StatusCodes.BadStructureMissing));
                    continue;
                }

                if (!extension.TryGetValue(out HistoryUpdateDetails? details))
                {
                    nodesToUpdate.Add(new UpdateDataDetails());
                    errors.Add(new ServiceResult(StatusCodes.BadHistoryOperationInvalid));
                    continue;
                }

                Type detailsType = details!.GetType();
                if (!typesPresent.Contains(detailsType))
                {
                    typesPresent.Add(detailsType);
                }

                nodesToUpdate.Add(details);
                // Null here means the entry decoded and still needs validation.
                errors.Add(null!);
            }

            bool requiresDiagnostics = false;
            var results = new List<HistoryUpdateResult>(nodesToUpdate.Count);
            var diagnosticInfos = new List<DiagnosticInfo>(nodesToUpdate.Count);
            bool requireErrorProcessing = false;
            var processedErrors = new List<ServiceResult>(nodesToUpdate.Count);

            for (int ii = 0; ii < nodesToUpdate.Count; ii++)
            {
                // Pre-filled with nulls so node managers can write a status at any index; a null
                // left here counts as no error.
                processedErrors.Add(null!);
            }

            // Created lazily and only once, the first time an audit event is reported.
            ServerSystemContext? systemContext = null;

            for (int ii = 0; ii < nodesToUpdate.Count; ii++)
            {
                HistoryUpdateResult? result = null;
                DiagnosticInfo? diagnosticInfo = null;

                ServiceResult errorToValidate;
                // A decode error takes precedence, and validation is skipped for such entries.
                if (errors[ii] != null)
                {
                    errorToValidate = errors[ii];
                }
                else
                {
                    errorToValidate = await ValidateHistoryUpdateRequestAsync(
                        context,
                        nodesToUpdate[ii],
                        cancellationToken).ConfigureAwait(false);
                }

                if (ServiceResult.IsBad(errorToValidate))
                {
                    // Marking it processed makes the dispatch helpers treat the entry as already
                    // handled.
                    nodesToUpdate[ii].Processed = true;
                    result = new HistoryUpdateResult { StatusCode = errorToValidate.Code };

                    // Only validation failures are audited, not decode failures. The annotation
                    // flag is true only for UpdateStructureDataDetails whose node the historian
                    // dispatcher reports as an annotations property.
                    if (Server.Auditing && errors[ii] == null)
                    {
                        bool isAnnotationUpdate = nodesToUpdate[ii] is UpdateStructureDataDetails && Opc.Ua.Server.Historian.HistorianDispatcher.IsAnnotationsProperty(await FindNodeInAddressSpaceAsync(nodesToUpdate[ii].NodeId, cancellationToken).ConfigureAwait(false));
                        AuditEvents.ReportAuditHistoryUpdateRejectedEvent(
                            Server,
                            systemContext ??= Server.DefaultSystemContext.Copy(context),
                            nodesToUpdate[ii],
                            errorToValidate.Code,
                            m_logger,
                            isAnnotationUpdate);
                    }

                    // Any OperationAll bit in the mask is enough to build a diagnostic for this
                    // operation.
                    if ((context.DiagnosticsMask & (DiagnosticsMasks.OperationAll)) != 0)
                    {
                        diagnosticInfo = ServerUtils.CreateDiagnosticInfo(
                            Server,
                            context,
                            errorToValidate,
                            m_logger);
                        requiresDiagnostics = true;
                    }
                }
                else
                {
                    nodesToUpdate[ii].Processed = false;
                    // At least one entry needs a node manager, so the dispatch phase must run.
                    requireErrorProcessing = true;
                }

                // Pending entries add a null result for now; a node manager or the final pass
                // below fills it in.
                results.Add(result!);
                diagnosticInfos.Add(diagnosticInfo!);
            }

            if (requireErrorProcessing)
            {
                foreach (Type type in typesPresent)
                {
                    // The snapshot is fetched again on each type pass, inside the scope captured
                    // at the start.
                    NodeManagerRoutingTable.RoutingSnapshot snapshot = GetRouting(context);

                    // The bucket holds every entry, not only those of the current type; the
                    // helpers read NodeId and the Processed flag through the lambdas passed to
                    // them.
                    ArrayOf<HistoryUpdateDetails> bucket = ArrayOf.Create<HistoryUpdateDetails>(
                        new System.ReadOnlySpan<HistoryUpdateDetails>(
                            nodesToUpdate.ToArray()));

                    // Override dispatch runs only when the snapshot has node overrides, and always
                    // before the plain visible node managers.
                    if (snapshot.NodeOverrides.Count > 0)
                    {
                        await DispatchOverridesAsync(
                            snapshot,
                            bucket,
                            static item => item.NodeId!,
                            static item => item.Processed,
                            static (item, value) => item.Processed = value,
                            nm => nm.HistoryUpdateAsync(context, type, nodesToUpdate, results, processedErrors, cancellationToken),
                            context.Readiness).ConfigureAwait(false);
                    }

                    IAsyncNodeManager[] nodeManagers = snapshot.VisibleNodeManagers;
                    for (int jj = 0; jj < nodeManagers.Length; jj++)
                    {
                        IAsyncNodeManager nodeManager = nodeManagers[jj];
                        // Node managers that cannot take requests in the current readiness state
                        // are skipped.
                        if (!CanDispatchTo(snapshot, nodeManager, context.Readiness))
                        {
                            continue;
                        }

                        await DispatchWithoutOverridesAsync(
                            snapshot,
                            bucket,
                            static item => item.NodeId!,
                            static item => item.Processed,
                            static (item, value) => item.Processed = value,
                            () => nodeManager.HistoryUpdateAsync(context, type, nodesToUpdate, results, processedErrors, cancellationToken)).ConfigureAwait(false);
                    }
                }

                for (int ii = 0; ii < nodesToUpdate.Count; ii++)
                {
                    HistoryUpdateResult result = results[ii];

                    // An entry that no node manager marked as processed gets BadNodeIdUnknown.
                    // Example: for [null, valid UpdateDataDetails on a node nobody owns], entry 0
                    // keeps BadStructureMissing, and entry 1 reaches this branch.
                    if (!nodesToUpdate[ii].Processed)
                    {
                        nodesToUpdate[ii].Processed = true;
                        result = results[ii] = new HistoryUpdateResult();
                        result.StatusCode = StatusCodes.BadNodeIdUnknown;
                        // Copying the code into processedErrors lets the next block handle it like
                        // any node manager error, including diagnostics.
                        processedErrors[ii] = result.StatusCode;
                    }

                    if (processedErrors[ii] != null
                        && processedErrors[ii].Code != StatusCodes.Good)
                    {
                        // A node manager may set an error without storing a result, so one is
                        // created here.
                        if (result == null)
                        {
                            result = results[ii] = new HistoryUpdateResult();
                        }

                        result.StatusCode = processedErrors[ii].Code;

                        if ((context.DiagnosticsMask & (DiagnosticsMasks.OperationAll)) != 0)
                        {
                            diagnosticInfos[ii] = ServerUtils.CreateDiagnosticInfo(
                                Server,
                                context,
                                processedErrors[ii],
                                m_logger);
                            requiresDiagnostics = true;
                        }
                    }
                }
            }

            // Final diagnostics post-processing, called with whether any operation diagnostic was
            // built.
            UpdateDiagnostics(context, requiresDiagnostics, ref diagnosticInfos);

            return (results, diagnosticInfos);
        }

        /// <summary>
        /// Executes ModifyMonitoredItems service request.
        /// </summary>
        public async ValueTask ModifyMonitoredItemsAsync(
            OperationContext context,
            IList<IMonitoredItem> monitoredItems,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            CancellationToken cancellationToken)
        {
            using var _ = CaptureRouting(context);
            if (monitoredItems == null)
            {
                throw new ArgumentNullException(nameof(monitoredItems));
            }

            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            if (filterResults == null)
            {
                throw new ArgumentNullException(nameof(filterResults));
            }

            // An out-of-range value fails the whole request with an exception instead of per-item
            // errors.
            if (timestampsToReturn < TimestampsToReturn.Source
                || timestampsToReturn > TimestampsToReturn.Neither)
            {
                throw new ServiceResultException(StatusCodes.BadTimestampsToReturnInvalid);
            }

            bool hasEventModifyRequests = false;

            // errors and monitoredItems are indexed in step with itemsToModify, so each must hold
            // at least itemsToModify.Count entries.
            for (int ii = 0; ii < itemsToModify.Count; ii++)
            {
                // Items that already failed earlier or have no monitored item are left as they are
                // and marked processed so no dispatcher touches them.
                if (ServiceResult.IsBad(errors[ii]) || monitoredItems[ii] == null)
                {
                    itemsToModify[ii].Processed = true;
                    continue;
                }

                errors[ii] = MasterNodeManager.ValidateMonitoredItemModifyRequest(itemsToModify[ii]);

                if (ServiceResult.IsBad(errors[ii]))
                {
                    itemsToModify[ii].Processed = true;
                    continue;
                }

                // Data-change items whose source is unavailable are modified here and never
                // dispatched; a MonitoredItem gets its attributes updated directly, and any other
                // implementation gets BadNotSupported.
                if (monitoredItems[ii] is IMonitoredItemGenerationBinding { IsSourceUnavailable: true } binding
                    && (monitoredItems[ii].MonitoredItemType & MonitoredItemTypeMask.DataChange) != 0)
                {
                    itemsToModify[ii].Processed = true;

                    if (monitoredItems[ii] is MonitoredItem eventMonitoredItem)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        (ServiceResult error, MonitoringFilterResult filterResult) = eventMonitoredItem.ModifyUnresolvedAttributes(
                            context,
                            timestampsToReturn,
                            itemsToModify[ii],
                            m_configuration);
                        errors[ii] = error;
                        filterResults[ii] = filterResult;
                    }
                    else
                    {
                        errors[ii] = StatusCodes.BadNotSupported;
                    }
                }
                else
                {
                    // Set whenever any item is left for dispatch, whatever its monitored item
                    // type.
                    hasEventModifyRequests = true;
                    itemsToModify[ii].Processed = false;
                }
            }

            if (hasEventModifyRequests)
            {
                // The events helper runs before the owning node manager dispatch, and both receive
                // the same lists and Processed flags.
                await ModifyMonitoredItemsForEventsAsync(
                    context,
                    timestampsToReturn,
                    monitoredItems,
                    itemsToModify,
                    errors,
                    filterResults,
                    cancellationToken)
                    .ConfigureAwait(false);

                await DispatchModifyToOwningNodeManagersAsync(
                    context,
                    timestampsToReturn,
                    monitoredItems,
                    itemsToModify,
                    errors,
                    filterResults,
                    cancellationToken)
                    .ConfigureAwait(false);

                // Runs over errors.Count and indexes itemsToModify with it. Any item that neither
                // helper marked as processed gets BadMonitoredItemIdInvalid.
                for (int ii = 0; ii < errors.Count; ii++)
                {
                    if (!itemsToModify[ii].Processed)
                    {
                        errors[ii] = new ServiceResult(StatusCodes.BadMonitoredItemIdInvalid);
                    }
                }
            }
        }

        /// <summary>
        /// Executes TransferMonitoredItems service request.
        /// </summary>
        public async ValueTask<IMonitoredItemTransferTransaction?> OnTransferMonitoredItemsAsync(
            OperationContext destinationContext,
            bool sendInitialValues,
            IList<IMonitoredItem> monitoredItems,
            IList<ServiceResult> errors,
            MonitoredItemTransferOptions? transferOptions,
            CancellationToken cancellationToken)
        {
            using var _ = CaptureRouting(destinationContext);
            if (monitoredItems == null)
            {
                throw new ArgumentNullException(nameof(monitoredItems));
            }

            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            // True marks an item that no node manager should receive: a null item or one whose
            // source is unavailable.
            List<bool> processedItems = new(monitoredItems.Count);

            // Initial values are deferred when sendInitialValues is true or the caller asked for
            // deferral; with false and null options the result is false.
            MonitoredItemTransferOptions options = new MonitoredItemTransferOptions
            {
                DeferInitialValues = sendInitialValues || (transferOptions?.DeferInitialValues ?? false),
            };

            for (int ii = 0; ii < monitoredItems.Count; ii++)
            {
                IMonitoredItem monitoredItem = monitoredItems[ii];

                bool isSourceUnavailable = monitoredItem is IMonitoredItemGenerationBinding { IsSourceUnavailable: true };
                processedItems.Add(monitoredItem == null || isSourceUnavailable);

                // Items with an unavailable source count as transferred, so they get Good. Every
                // other item, null ones included, starts as BadMonitoredItemIdInvalid and keeps it
                // unless a node manager writes another result.
                errors[ii] = isSourceUnavailable ? ServiceResult.Good : new ServiceResult(StatusCodes.BadMonitoredItemIdInvalid);
            }

            // Only items not already marked as processed are grouped by owner; a null result means
            // there is nothing to dispatch.
            List<(IAsyncNodeManager NodeManager, List<int> Indices)>? groups = GroupDataMonitoredItemsByOwner(monitoredItems, i => !processedItems[i]);
            if (groups != null)
            {
                foreach ((IAsyncNodeManager NodeManager, List<int> indices) in groups)
                {
                    IAsyncNodeManager? nodeManager = NodeManager;
                    List<int> subset = indices;

                    // The mask uses true for skip, and only this group's indices are false.
                    // Example: with 4 items and subset [1, 3], items becomes [true, false, true,
                    // false].
                    bool[] items = new bool[monitoredItems.Count];
                    for (int ii = 0; ii < items.Length; ii++)
                    {
                        items[ii] = true;
                    }

                    foreach (int ii in subset)
                    {
                        items[ii] = false;
                    }

                    try
                    {
                        await nodeManager.TransferMonitoredItemsAsync(
                            destinationContext,
                            sendInitialValues,
                            monitoredItems,
                            items,
                            errors,
                            options,
                            cancellationToken).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // A failing node manager does not stop the others. Its items get
                        // BadUnexpectedError carrying the exception and are marked processed, then
                        // the next group runs.
                        MasterNodeManagerLog.MonitoredItemTransferFailedForNodeManager(
                            m_logger,
                            ex,
                            nodeManager.GetType().Name);

                        foreach (int ii in subset)
                        {
                            errors[ii] = ServiceResult.Create(
                                ex,
                                StatusCodes.BadUnexpectedError,
                                string.Empty);
                            items[ii] = true;
                            processedItems[ii] = true;
                        }

                        continue;
                    }

                    // A successful node manager reports what it handled by setting the mask entry
                    // back to true, and only those items are marked processed.
                    foreach (int ii in subset)
                    {
                        if (items[ii])
                        {
                            processedItems[ii] = true;
                        }
                    }
                }
            }

            // The transaction is returned even when no group was dispatched, and it carries the
            // same errors list the node managers wrote to.
            return new MonitoredItemTransferTransaction(sendInitialValues, monitoredItems, errors);
        }
    }
}
