/*
 * Routes monitored-item service calls to node managers: condition refresh, item creation, event
 * item creation and item deletion. ConditionRefreshAsync, CreateMonitoredItemsAsync and
 * DeleteMonitoredItemsAsync first capture the routing for the operation context and keep it for
 * the whole call. CreateMonitoredItemsForEventsAsync does not capture routing; it reads the
 * visible managers from m_nodeManagers.Revision instead. Event item creation works by index on the
 * shared itemsToCreate, errors, filterResults and monitoredItems lists, and claims only requests
 * that carry an EventFilter. Deletion builds a per-item skip mask, runs the event delete pass
 * before the data pass to owning managers, then settles each item's final status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    internal sealed partial class NodeManagerServiceDispatcher
    {
        /// <inheritdoc/>
        public async ValueTask ConditionRefreshAsync(
            OperationContext context,
            IList<IEventMonitoredItem> monitoredItems,
            CancellationToken cancellationToken)
        {
            // The using declaration disposes the routing scope only when the method returns, so
            // the routing captured for this context stays in effect for the refresh below.
            using var _ = CaptureRouting(context);
            // The visible managers are copied into an array, which gives
            // GetConditionRefreshDispatches a fixed set to build its dispatches from.
            IAsyncNodeManager[] visibleManagers = GetRouting(context).VisibleNodeManagers.ToArray();
            MasterNodeManager.NotificationDispatchLease[] conditionRefreshDispatches =
                m_owner.GetConditionRefreshDispatches(visibleManagers, monitoredItems);
            try
            {
                // Managers are refreshed one at a time, in the order the dispatches were returned.
                foreach (MasterNodeManager.NotificationDispatchLease dispatch in conditionRefreshDispatches)
                {
                    try
                    {
                        try
                        {
                            await dispatch.NodeManager
                                .ConditionRefreshAsync(
                                    context,
                                    dispatch.CreateRefreshTargets(context),
                                    cancellationToken)
                                .ConfigureAwait(false);
                        }
                        catch (Exception e)
                        {
                            // A failure in one manager is logged and swallowed so the remaining
                            // dispatches still run; since Exception is caught, the caller sees no
                            // exception from any manager, cancellation included.
                            MasterNodeManagerLog.ErrorCallingConditionRefreshAsyncOnAsyncNodeManager(m_logger, e);
                        }
                    }
                    finally
                    {
                        // Each lease is released as soon as its own refresh ends, whether or not
                        // that refresh threw.
                        dispatch.Dispose();
                    }
                }
            }
            finally
            {
                // The whole dispatch set is released here, which also covers leases the loop never
                // reached if it exits early.
                MasterNodeManager.DisposeNotificationDispatches(conditionRefreshDispatches);
            }
        }

        /// <inheritdoc/>
        public async ValueTask CreateMonitoredItemsAsync(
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
            using var _ = CaptureRouting(context);
            // The routing scope is held while the core method does all the work.
            await CreateMonitoredItemsCoreAsync(
                context,
                subscriptionId,
                publishingInterval,
                timestampsToReturn,
                itemsToCreate,
                errors,
                filterResults,
                monitoredItems,
                createDurable,
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async ValueTask CreateMonitoredItemsForEventsAsync(
            OperationContext context,
            uint subscriptionId,
            double publishingInterval,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            IList<IMonitoredItem> monitoredItems,
            MonitoredItemIdFactory monitoredItemIdFactory,
            bool createDurable,
            CancellationToken cancellationToken)
        {
            // Index ii ties each request to the same slot in errors, filterResults and
            // monitoredItems, so those lists must be at least as long as itemsToCreate.
            for (int ii = 0; ii < itemsToCreate.Count; ii++)
            {
                MonitoredItemCreateRequest request = itemsToCreate[ii];

                // skip items that have already been processed.
                if (request.Processed)
                {
                    continue;
                }

                ExtensionObject extensionFilter = request.RequestedParameters.Filter;

                // Only requests whose filter holds an EventFilter are handled here; all others
                // keep Processed false and their result slots are left untouched.
                if (extensionFilter.TryGetValue(out EventFilter? filter))
                {
                    // The request is marked processed before any check, so even a rejected request
                    // is skipped by anything that tests Processed, as this loop's first check
                    // does.
                    request.Processed = true;

                    // Event filters are allowed only on the EventNotifier attribute; an index
                    // range or a data encoding is rejected in the same way, each with its own
                    // status code.
                    if (request.ItemToMonitor.AttributeId != Attributes.EventNotifier)
                    {
                        errors[ii] = StatusCodes.BadFilterNotAllowed;
                        continue;
                    }

                    if (!string.IsNullOrEmpty(request.ItemToMonitor.IndexRange))
                    {
                        errors[ii] = StatusCodes.BadIndexRangeInvalid;
                        continue;
                    }

                    if (!request.ItemToMonitor.DataEncoding.IsNull)
                    {
                        errors[ii] = StatusCodes.BadDataEncodingInvalid;
                        continue;
                    }

                    // This check runs before Validate, so an oversized select list is refused
                    // without validating each clause.
                    if (ExceedsSelectClauseLimit(filter))
                    {
                        errors[ii] = StatusCodes.BadEventFilterInvalid;
                        continue;
                    }

                    // check for valid filter.
                    EventFilter.Result result = filter.Validate(new FilterContext(
                        Server.NamespaceUris,
                        Server.TypeTree,
                        context,
                        Server.Telemetry));

                    // A bad overall status rejects the item and also returns the per-clause
                    // diagnostics, encoded with the context's diagnostics mask and string table.
                    if (ServiceResult.IsBad(result.Status))
                    {
                        errors[ii] = result.Status;
                        filterResults[ii] = result
                            .ToEventFilterResult(
                                context.DiagnosticsMask,
                                context.StringTable,
                                m_logger);
                        continue;
                    }

                    // Select clause errors alone do not stop creation: the item is still created
                    // and its diagnostics are returned alongside a good status.
                    if (result.HasSelectClauseErrors)
                    {
                        filterResults[ii] = result
                            .ToEventFilterResult(
                                context.DiagnosticsMask,
                                context.StringTable,
                                m_logger);
                    }

                    // get manager and handle.
                    (object? managerHandle, IAsyncNodeManager? nodeManager) = await GetManagerHandleAsync(
                        context,
                        request.ItemToMonitor.NodeId,
                        cancellationToken).ConfigureAwait(false);

                    // check if the node exists.
                    if (managerHandle == null)
                    {
                        // A null handle means no manager resolved the node id.
                        errors[ii] = StatusCodes.BadNodeIdUnknown;
                        continue;
                    }

                    // check if the node supports events.
                    NodeMetadata? metadata;
                    // Only a ServiceResultException becomes a per-item error; any other exception
                    // leaves the loop and ends the whole call.
                    try
                    {
                        metadata =
                            await nodeManager!.GetNodeMetadataAsync(
                                context,
                                managerHandle,
                                BrowseResultMask.All,
                                cancellationToken).ConfigureAwait(false);
                    }
                    catch (ServiceResultException e)
                    {
                        errors[ii] = new ServiceResult(e);
                        continue;
                    }

                    if (metadata == null)
                    {
                        errors[ii] = StatusCodes.BadNodeIdUnknown;
                        continue;
                    }

                    // The node must grant ReceiveEvents. The result is written to errors straight
                    // away and is replaced with Good only after the subscription succeeds.
                    errors[ii] = MasterNodeManager.ValidateRolePermissions(
                        Server,
                        context,
                        metadata,
                        PermissionType.ReceiveEvents,
                        m_logger);

                    if (ServiceResult.IsBad(errors[ii]))
                    {
                        continue;
                    }

                    // The event manager creates the item from the validated filter and the
                    // original request before any node manager is subscribed to it.
                    IEventMonitoredItem monitoredItem = Server.EventManager.CreateMonitoredItem(
                        context,
                        nodeManager!,
                        managerHandle,
                        subscriptionId,
                        monitoredItemIdFactory,
                        timestampsToReturn,
                        publishingInterval,
                        request,
                        filter,
                        createDurable);

                    // subscribe to events produced by subscribed node manager.
                    ArrayOf<IAsyncNodeManager> managers = monitoredItem.MonitoringAllEvents
                        ? [.. m_nodeManagers.Revision.VisibleNodeManagers]
                        : [nodeManager!];

                    // An item monitoring all events is subscribed with every visible manager,
                    // otherwise only with the manager that owns the node. On failure the error is
                    // recorded and monitoredItems[ii] stays unset.
                    ServiceResult createResult = await SubscribeCreatedEventMonitoredItemAsync(
                        context,
                        subscriptionId,
                        monitoredItem,
                        managers,
                        cancellationToken).ConfigureAwait(false);

                    if (ServiceResult.IsBad(createResult))
                    {
                        errors[ii] = createResult;
                        continue;
                    }

                    // Only a fully subscribed item is stored in its slot and reported Good.
                    monitoredItems[ii] = monitoredItem;
                    errors[ii] = StatusCodes.Good;
                }
            }
        }


        /// <inheritdoc/>
        public async ValueTask DeleteMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            IList<IMonitoredItem> itemsToDelete,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken)
        {
            using var _ = CaptureRouting(context);
            // Both lists are read in step by index below, so errors needs one entry per item.
            if (itemsToDelete == null)
            {
                throw new ArgumentNullException(nameof(itemsToDelete));
            }
            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            // A true entry marks an item that is already settled before the passes run: it has
            // already failed, its slot is null, or its source is unavailable. For example, an item
            // with a Good status whose source is unavailable gets true here and ends up Good.
            var removeSkipMask = new List<bool>(itemsToDelete.Count);
            for (int ii = 0; ii < itemsToDelete.Count; ii++)
            {
                IMonitoredItem? item = itemsToDelete[ii];
                bool sourceUnavailable =
                    item is IMonitoredItemGenerationBinding { IsSourceUnavailable: true };
                removeSkipMask.Add(
                    ServiceResult.IsBad(errors[ii]) ||
                    item == null ||
                    sourceUnavailable);

                // Event monitored items have no data-change node manager subscription
                // in the owning node manager's Subscription, so invalidate-before-dispose
                // and rebind-don't-delete must be driven from the event dispatcher.
                if (sourceUnavailable && item != null &&
                    ServiceResult.IsGood(errors[ii]))
                {
                    // An item whose source is unavailable and which has no error is reported Good
                    // without its owning manager being asked.
                    errors[ii] = ServiceResult.Good;
                    // Event monitored items stay on the EventManager delete path so the
                    // subscription event dictionary is cleaned up.
                    if ((item.MonitoredItemType & MonitoredItemTypeMask.Events) != 0)
                    {
                        // Event items are removed from the EventManager by id here, since their
                        // mask entry is already true before the event pass runs.
                        Server.EventManager.DeleteMonitoredItem(item.Id);
                    }
                }
            }

            // The event pass runs before the data pass, and both work on the same mask and errors
            // lists.
            await DeleteMonitoredItemsForEventsAsync(
                context,
                subscriptionId,
                itemsToDelete,
                removeSkipMask,
                errors,
                cancellationToken).ConfigureAwait(false);

            await DispatchDataMonitoredItemsToOwningNodeManagersAsync(
                itemsToDelete,
                removeSkipMask,
                errors,
                (manager, processedItems) => manager.DeleteMonitoredItemsAsync(
                    context,
                    itemsToDelete,
                    processedItems,
                    errors,
                    cancellationToken),
                populateIndexMap: true,
                cancellationToken).ConfigureAwait(false);

            // errors is walked by index into itemsToDelete and the mask as well, so all three
            // lists must line up.
            for (int ii = 0; ii < errors.Count; ii++)
            {
                // Items owned by an absent/removed node manager whose source appearance
                // fence has already completed are accepted as removed even if the
                // defensive manager delete step was skipped or returned an error.
                if (itemsToDelete[ii] is IMonitoredItemGenerationBinding binding &&
                    binding.IsRemoved &&
                    binding.IsSourceUnavailable &&
                    (itemsToDelete[ii].MonitoredItemType & MonitoredItemTypeMask.Events) == 0 &&
                    (ServiceResult.IsGood(errors[ii]) ||
                        errors[ii].StatusCode == StatusCodes.BadMonitoredItemIdInvalid))
                {
                    errors[ii] = ServiceResult.Good;
                    continue;
                }

                // Any item whose mask entry is still false after both passes is reported
                // BadMonitoredItemIdInvalid, overwriting whatever status the passes left.
                if (!removeSkipMask[ii])
                {
                    errors[ii] = StatusCodes.BadMonitoredItemIdInvalid;
                }
            }
        }
    }
}
