/*
 * Creates, restores and modifies monitored items by handing them to node managers, with each
 * request's Processed or IsRestored flag recording whether some pass has already dealt with it.
 * Creation validates every request, gives the batch to the event path first, then to routed
 * override managers, then to each visible manager; requests nobody claimed end with
 * BadNodeIdUnknown. Event subscriptions are made one manager after another, and if one fails, the
 * managers already contacted are unsubscribed in reverse order. Restore is allowed only before the
 * server runs: it fills stored queues, builds terminal invalid items, restores event items, lets
 * every node manager restore, and turns leftover data change items into invalidated placeholders.
 * Modification revalidates event filters and subscribes the events again before the event manager
 * applies the change.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Serialized service entry point for one master-node-manager route snapshot.
    /// </summary>
    internal sealed partial class NodeManagerServiceDispatcher
    {
        /// <summary>
        /// Results are written by index into errors, filterResults and monitoredItems, so slot i of
        /// each list belongs to itemsToCreate[i]. Each request's Processed flag is shared by the
        /// event pass and every node manager dispatch and marks that a request has been claimed.
        /// </summary>
        private async ValueTask CreateMonitoredItemsCoreAsync(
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
            // The output lists are assigned through their indexers and never appended to, so they
            // must already hold at least itemsToCreate.Count entries.
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }
            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }
            if (filterResults == null)
            {
                throw new ArgumentNullException(nameof(filterResults));
            }
            if (monitoredItems == null)
            {
                throw new ArgumentNullException(nameof(monitoredItems));
            }
            // Zero is accepted; only a negative interval is rejected, and that rejection fails the
            // whole call.
            if (publishingInterval < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(publishingInterval));
            }
            // Any value outside the Source..Neither range fails the whole service call with
            // BadTimestampsToReturnInvalid instead of producing per-item errors.
            if (timestampsToReturn < TimestampsToReturn.Source || timestampsToReturn > TimestampsToReturn.Neither)
            {
                throw new ServiceResultException(StatusCodes.BadTimestampsToReturnInvalid);
            }

            // Stays false when every request fails validation; in that case no node manager is
            // called and errors hold only the validation results.
            bool validItems = false;

            for (int i = 0; i < itemsToCreate.Count; i++)
            {
                errors[i] = await ValidateMonitoredItemCreateRequestAsync(
                    context,
                    itemsToCreate[i],
                    cancellationToken).ConfigureAwait(false);

                // Invalid requests are marked processed so no later pass touches them or
                // overwrites their error. Valid requests are reset to false, which clears any flag
                // left over from an earlier use of the same request object.
                if (ServiceResult.IsBad(errors[i]))
                {
                    itemsToCreate[i].Processed = true;
                }
                else
                {
                    validItems = true;
                    itemsToCreate[i].Processed = false;
                }
            }

            if (validItems)
            {
                try
                {
                    // The event path sees the batch before any node manager does. It uses the same
                    // output lists and the same id factory as the manager passes below.
                    await CreateMonitoredItemsForEventsAsync(
                        context,
                        subscriptionId,
                        publishingInterval,
                        timestampsToReturn,
                        itemsToCreate,
                        errors,
                        filterResults,
                        monitoredItems,
                        m_monitoredItemIdFactory,
                        createDurable,
                        cancellationToken).ConfigureAwait(false);

                    // Cancellation noticed between the event pass and node manager dispatch is
                    // turned into per-item errors by the catch block below.
                    cancellationToken.ThrowIfCancellationRequested();

                    // The routing snapshot is read once, so the override pass and the fallback
                    // pass use the same set of managers.
                    NodeManagerRoutingTable.RoutingSnapshot snapshot = GetRouting(context);
                    if (snapshot.NodeOverrides.Count != 0)
                    {
                        // Override managers receive accessors for each request's NodeId and
                        // Processed flag. These let the dispatcher tell which requests belong to
                        // which manager and which are already claimed.
                        await DispatchOverridesAsync(
                            snapshot,
                            itemsToCreate,
                            item => item.ItemToMonitor.NodeId,
                            item => item.Processed,
                            (item, value) => item.Processed = value,
                            manager => CreateMonitoredItemsAsync(
                                manager,
                                context,
                                subscriptionId,
                                publishingInterval,
                                timestampsToReturn,
                                itemsToCreate,
                                errors,
                                filterResults,
                                monitoredItems,
                                createDurable,
                                cancellationToken),
                            context.Readiness).ConfigureAwait(false);
                    }

                    // Every visible manager then gets the whole batch in order. The Processed
                    // getter and setter passed along keep a manager from handling a request that
                    // an earlier manager or the event pass has already claimed.
                    IAsyncNodeManager[] fallbackManagers = snapshot.VisibleNodeManagers;
                    for (int i = 0; i < fallbackManagers.Length; ++i)
                    {
                        IAsyncNodeManager nodeManager = fallbackManagers[i];
                        // Managers that CanDispatchTo rejects for the current readiness are
                        // skipped entirely.
                        if (!CanDispatchTo(snapshot, nodeManager, context.Readiness))
                        {
                            continue;
                        }

                        await DispatchWithoutOverridesAsync(
                            snapshot,
                            itemsToCreate,
                            item => item.ItemToMonitor.NodeId,
                            item => item.Processed,
                            (item, value) => item.Processed = value,
                            () => nodeManager.CreateMonitoredItemsAsync(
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
                                cancellationToken)).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                {
                    // Only cancellation of this call's own token is handled here; an
                    // OperationCanceledException from another token propagates. A request that has
                    // no monitored item and still shows a good status is marked
                    // BadRequestCancelledByClient and processed, so the loop below does not report
                    // it as BadNodeIdUnknown. Requests that already carry a bad status keep it.
                    for (int i = 0; i < itemsToCreate.Count; i++)
                    {
                        if (monitoredItems[i] == null && ServiceResult.IsGood(errors[i]))
                        {
                            errors[i] = StatusCodes.BadRequestCancelledByClient;
                            itemsToCreate[i].Processed = true;
                        }
                    }
                }

                // process any unprocessed items.
                for (int ii = 0; ii < itemsToCreate.Count; ii++)
                {
                    // A request still unprocessed here was not claimed by any pass. Example: with
                    // three requests, where request 0 failed validation and request 1 was claimed,
                    // only request 2 gets BadNodeIdUnknown.
                    if (!itemsToCreate[ii].Processed)
                    {
                        errors[ii] = new ServiceResult(StatusCodes.BadNodeIdUnknown);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to an event on one or more managers.
        /// </summary>
        private async ValueTask<ServiceResult> SubscribeCreatedEventMonitoredItemAsync(
            OperationContext context,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            ArrayOf<IAsyncNodeManager> eventManagers,
            CancellationToken cancellationToken)
        {
            // Managers are tried in list order and the loop stops at the first bad result, so
            // subscriptionResult ends up holding either the last good result or the first failure.
            ServiceResult subscriptionResult = ServiceResult.Good;
            // Records the index of the manager currently being called, so compensation covers the
            // manager that failed or threw as well as those before it. It stays -1 when
            // eventManagers is empty, and the method then returns Good.
            int lastAttempted = -1;
            try
            {
                for (int i = 0; i < eventManagers.Count; i++)
                {
                    lastAttempted = i;
                    ServiceResult result = await SetEventSubscriptionAsync(
                            eventManagers[i],
                            context,
                            subscriptionId,
                            monitoredItem,
                            unsubscribe: false,
                            cancellationToken,
                            refreshExisting: false)
                        .ConfigureAwait(false);
                    // A null result from a manager is treated as Good.
                    subscriptionResult = result ?? ServiceResult.Good;

                    // NotSupported is expected from source-only event sources during
                    // AllEvents dispatch because they carry no pre-configured subscription.
                    if (monitoredItem.MonitoringAllEvents &&
                        subscriptionResult.StatusCode == StatusCodes.BadNotSupported)
                    {
                        subscriptionResult = ServiceResult.Good;
                    }

                    // Managers after the failing one are never contacted, so they need no
                    // compensation unless the AllEvents widening below adds them.
                    if (ServiceResult.IsBad(subscriptionResult))
                    {
                        break;
                    }
                }
            }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                // Names the manager that was being called when the exception surfaced.
                if (lastAttempted >= 0)
                {
                    MasterNodeManagerLog.NodeManagerThrewAnExceptionSubscribingToAll(
                        m_logger,
                        e,
                        eventManagers[lastAttempted].GetType().Name);
                }

                // A ServiceResultException keeps its own status. Cancellation becomes
                // BadRequestCancelledByClient, and any other exception becomes BadUnexpectedError.
                subscriptionResult = e is ServiceResultException sre
                    ? new ServiceResult(sre)
                    : ServiceResult.Create(
                        e,
                        e is OperationCanceledException
                            ? StatusCodes.BadRequestCancelledByClient
                            : StatusCodes.BadUnexpectedError,
                        "Event source startup failed.");
            }

            // On success nothing is undone and the monitored item stays alive.
            if (!ServiceResult.IsBad(subscriptionResult))
            {
                return subscriptionResult;
            }

            // Every manager up to and including the one that failed is unsubscribed, because the
            // failing call may have registered part of the subscription before it failed.
            var compensationManagers = new List<IAsyncNodeManager>();
            for (int i = 0; i <= lastAttempted; i++)
            {
                compensationManagers.Add(eventManagers[i]);
            }
            // AllEvents items also unsubscribe from every known manager that is not in
            // eventManagers. Example: with eventManagers [A, B], m_nodeManagers [A, B, C] and a
            // failure at B, the list becomes [A, B, C], and unsubscribing runs C, B, A.
            if (monitoredItem.MonitoringAllEvents)
            {
                foreach (IAsyncNodeManager manager in m_nodeManagers)
                {
                    bool fanOutTarget = false;
                    for (int i = 0; i < eventManagers.Count; i++)
                    {
                        // Managers are matched by reference, not by Equals.
                        fanOutTarget |= (ReferenceEquals(manager, eventManagers[i]));
                    }
                    if (!fanOutTarget)
                    {
                        compensationManagers.Add(manager);
                    }
                }
            }

            // Clean up before compensation so post-unsubscribe callbacks cannot
            // enqueue notifications onto a monitored item that is about to be disposed.
            Server.EventManager.DeleteMonitoredItem(monitoredItem.Id);
            // Cleanup failures are collected, not thrown, so every manager gets its unsubscribe
            // call even after one of them fails.
            var compensationFailures = new List<Exception>();
            try
            {
                // Unsubscribing runs in reverse order, undoing the subscriptions in the opposite
                // order from the one in which they were made.
                for (int i = compensationManagers.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        // CancellationToken.None lets cleanup finish even when the caller's token
                        // is the reason the subscription failed.
                        ServiceResult cleanupResult = await SetEventSubscriptionAsync(
                                compensationManagers[i],
                                context,
                                subscriptionId,
                                monitoredItem,
                                unsubscribe: true,
                                CancellationToken.None,
                                refreshExisting: true)
                            .ConfigureAwait(false);
                        // BadNodeIdUnknown and BadMonitoredItemIdInvalid mean there was nothing
                        // left to remove, so they are not counted as cleanup failures.
                        if (ServiceResult.IsBad(cleanupResult) &&
                            cleanupResult.StatusCode != StatusCodes.BadNodeIdUnknown &&
                            cleanupResult.StatusCode != StatusCodes.BadMonitoredItemIdInvalid)
                        {
                            // AllEvents fan-out to sources without a pre-configured
                            // subscription returns BadNotSupported on removal.
                            if (!monitoredItem.MonitoringAllEvents ||
                                cleanupResult.StatusCode != StatusCodes.BadNotSupported)
                            {
                                compensationFailures.Add(new ServiceResultException(cleanupResult));
                            }
                        }
                    }
                    catch (Exception cleanupException) when (cleanupException is not OutOfMemoryException)
                    {
                        compensationFailures.Add(cleanupException);
                    }
                }
            }
            finally
            {
                // The item is disposed even when an exception escapes the loop, for example an
                // OutOfMemoryException that the catch filter lets through.
                monitoredItem.Dispose();
            }

            // When cleanup also failed, the original failure is put first in the aggregate and the
            // caller receives BadUnexpectedError.
            if (compensationFailures.Count > 0)
            {
                compensationFailures.Insert(0, new ServiceResultException(subscriptionResult));
                return ServiceResult.Create(
                    new AggregateException(compensationFailures),
                    StatusCodes.BadUnexpectedError,
                    "Event subscription creation and compensation both failed.");
            }

            // A cancellation failure becomes an OperationCanceledException only if this call's
            // token is actually cancelled. Otherwise, for example when a manager itself threw the
            // cancellation, the BadRequestCancelledByClient status is returned.
            if (subscriptionResult.StatusCode == StatusCodes.BadRequestCancelledByClient)
            {
                cancellationToken.ThrowIfCancellationRequested();
            }

            return subscriptionResult;
        }

        /// <summary>
        /// Restores an AllEvents subscription on a single manager with an operation context built
        /// from the item itself. refreshExisting is true, the returned status is ignored, and the
        /// context is disposed after the call.
        /// </summary>
        private async ValueTask RestoreAllEventsSubscriptionAsync(
            IAsyncNodeManager manager,
            IEventMonitoredItem monitoredItem,
            CancellationToken cancellationToken)
        {
            using var eventContext = new OperationContext(monitoredItem);
            await SetEventSubscriptionAsync(
                    manager,
                    eventContext,
                    monitoredItem.SubscriptionId,
                    monitoredItem,
                    unsubscribe: false,
                    cancellationToken,
                    refreshExisting: true)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Items that do not monitor all events go straight to the given manager with the item's
        /// ManagerHandle. A null handle counts as already unsubscribed (Good), while subscribing
        /// with a null handle yields BadNodeIdUnknown.
        /// </summary>
        private ValueTask<ServiceResult> SetEventSubscriptionAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            CancellationToken cancellationToken,
            bool refreshExisting = true)
        {
            if (!monitoredItem.MonitoringAllEvents)
            {
                object handle = monitoredItem.ManagerHandle;
                return handle == null
                    ? new ValueTask<ServiceResult>(
                        unsubscribe ? ServiceResult.Good : (ServiceResult)StatusCodes.BadNodeIdUnknown)
                    : nodeManager.SubscribeToEventsAsync(
                        context,
                        handle,
                        subscriptionId,
                        monitoredItem,
                        unsubscribe,
                        cancellationToken);
            }

            // AllEvents work needs the manager's current generation. Unsubscribing may also fall
            // back to any generation still registered for the manager. If no generation is found,
            // the call returns Good without doing anything.
            if (!m_owner.TryGetCurrentGeneration(nodeManager, out NodeManagerGeneration? generation) &&
                (!unsubscribe || !m_nodeManagers.Generations.TryGet(nodeManager, out generation)))
            {
                return new ValueTask<ServiceResult>(ServiceResult.Good);
            }
            // Unsubscribing an item with no event binding in that generation is a no-op that
            // returns Good.
            if (unsubscribe && !generation.EventBindings.ContainsKey(monitoredItem))
            {
                return new ValueTask<ServiceResult>(ServiceResult.Good);
            }

            // Unsubscribing goes straight to the reconciler without entering the generation gate,
            // so removal is not blocked when the gate refuses entry.
            if (unsubscribe)
            {
                return m_owner.GenerationReconciler.ChangeAllEventsSubscriptionAsync(
                    generation,
                    monitoredItem,
                    (remove, binding, ct) => AllEventsSubscriptionDispatch.SubscribeToAllEventsAsync(
                        nodeManager,
                        context,
                        subscriptionId,
                        monitoredItem,
                        remove,
                        binding,
                        ct),
                    unsubscribe: true,
                    cancellationToken,
                    refreshExisting: true);
            }

            // Subscribing first needs admission through the generation gate. When entry is
            // refused, the subscription is skipped and Good is returned. The stripe that is
            // returned must be handed back to Exit.
            if (!generation.Gate.TryEnter(out int stripe))
            {
                return new ValueTask<ServiceResult>(ServiceResult.Good);
            }

            return SubscribeAllEventsWithAdmissionAsync(
                generation,
                stripe,
                context,
                subscriptionId,
                monitoredItem,
                refreshExisting,
                cancellationToken);
        }

        /// <summary>
        /// Holds the gate stripe for the whole reconciler call and releases it in finally, so the
        /// stripe is returned even when the call throws or is cancelled. The subscription is made
        /// on generation.NodeManager, the manager that owns the generation the gate was entered on.
        /// </summary>
        private async ValueTask<ServiceResult> SubscribeAllEventsWithAdmissionAsync(
            NodeManagerGeneration generation,
            int stripe,
            OperationContext context,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool refreshExisting,
            CancellationToken cancellationToken)
        {
            try
            {
                return await m_owner.GenerationReconciler.ChangeAllEventsSubscriptionAsync(
                        generation,
                        monitoredItem,
                        (remove, binding, ct) => AllEventsSubscriptionDispatch.SubscribeToAllEventsAsync(
                            generation.NodeManager,
                            context,
                            subscriptionId,
                            monitoredItem,
                            remove,
                            binding,
                            ct),
                        unsubscribe: false,
                        cancellationToken,
                        refreshExisting)
                    .ConfigureAwait(false);
            }
            finally
            {
                generation.Gate.Exit(stripe);
            }
        }

        /// <summary>
        /// Restores monitored items that were persisted by a subscription store.
        /// </summary>
        internal async ValueTask RestoreMonitoredItemsAsync(
            IList<IStoredMonitoredItem> itemsToRestore,
            IList<IMonitoredItem> monitoredItems,
            IUserIdentity savedOwnerIdentity,
            CancellationToken cancellationToken = default)
        {
            // Both lists are indexed in parallel: monitoredItems[i] receives the item restored
            // from itemsToRestore[i].
            if (itemsToRestore == null)
            {
                throw new ArgumentNullException(nameof(itemsToRestore));
            }

            if (monitoredItems == null)
            {
                throw new ArgumentNullException(nameof(monitoredItems));
            }

            // restore can only occur during startup.
            if (Server.IsRunning)
            {
                // Fails once the server is running, so restore cannot run alongside live service
                // calls.
                throw new InvalidOperationException("Subscription restore can only occur on startup");
            }

            // Hydrate latest values and event buffers in a single pass before the
            // node managers restore the monitored items.
            await PreHydrateMonitoredItemQueuesAsync(itemsToRestore, cancellationToken).ConfigureAwait(false);

            // Terminal invalidations become invalidated MonitoredItem instances with
            // generationChanged set to true. Setting IsRestored keeps the later event and data
            // change passes from building a second item for the same slot.
            for (int i = 0; i < itemsToRestore.Count; i++)
            {
                IStoredMonitoredItem storedItem = itemsToRestore[i];

                // check for invalid items.
                if (storedItem is IStoredMonitoredItemInvalidation
                    {
                        IsTerminal: true
                    })
                {
                    // create invalid monitored item.
                    var monitoredItem = new MonitoredItem(Server, storedItem);
                    ((IMonitoredItemGenerationBinding)monitoredItem).Invalidate(generationChanged: true);
                    monitoredItems[i] = monitoredItem;
                    storedItem.IsRestored = true;
                    continue;
                }
            }

            // create event monitored items.
            await RestoreMonitoredItemsForEventsAsync(itemsToRestore, monitoredItems, cancellationToken).ConfigureAwait(false);

            // restore during startup - send to all managers
            foreach (IAsyncNodeManager nodeManager in m_nodeManagers)
            {
                // Each node manager receives the full list, including entries already restored,
                // together with the original owner identity.
                await nodeManager
                    .RestoreMonitoredItemsAsync(
                    itemsToRestore,
                    monitoredItems,
                    savedOwnerIdentity, // all node managers need to know the original owner
                    cancellationToken).ConfigureAwait(false);
            }

            // create unrestored data change items.
            for (int i = 0; i < itemsToRestore.Count; i++)
            {
                IStoredMonitoredItem storedItem = itemsToRestore[i];

                // check for data change items.
                if (!storedItem.IsRestored && (storedItem.TypeMask & MonitoredItemTypeMask.DataChange) != 0)
                {
                    var monitoredItem = new MonitoredItem(Server, storedItem);
                    ((IMonitoredItemGenerationBinding)monitoredItem).Invalidate(generationChanged: false);
                    storedItem.IsRestored = true;
                    monitoredItems[i] = monitoredItem;
                    continue;
                }
            }

            // restore last id.
            if (itemsToRestore.Count > 0)
            {
                // The id factory is seeded with the largest restored Id; for example, ids 5, 9 and
                // 7 give 9. An empty list is skipped because Max throws on an empty sequence.
                m_monitoredItemIdFactory.SetStartValue(itemsToRestore.Max(i => i.Id));
            }
        }

        internal async ValueTask PreHydrateMonitoredItemQueuesAsync(
            IList<IStoredMonitoredItem> itemsToRestore,
            CancellationToken cancellationToken)
        {
            // Without a subscription store no queues are loaded, and items keep whatever restored
            // queues they already have.
            ISubscriptionStore subscriptionStore = Server.SubscriptionStore;
            if (subscriptionStore == null)
            {
                return;
            }

            foreach (IStoredMonitoredItem item in itemsToRestore)
            {
                try
                {
                    // Only data change items with a queue size above one, or durable items, load a
                    // stored queue; other data change items are skipped.
                    if ((item.TypeMask & MonitoredItemTypeMask.DataChange) != 0)
                    {
                        if (item.QueueSize <= 1 && !item.IsDurable)
                        {
                            continue;
                        }

                        item.RestoredDataChangeQueue = await subscriptionStore
                            .RestoreDataChangeMonitoredItemQueueAsync(item.Id, cancellationToken).ConfigureAwait(false);
                    }
                    else if ((item.TypeMask & MonitoredItemTypeMask.Events) != 0)
                    {
                        item.RestoredEventQueue = await subscriptionStore
                            .RestoreEventMonitoredItemQueueAsync(item.Id, cancellationToken).ConfigureAwait(false);
                    }
                }
                catch (Exception e)
                {
                    // Every exception, cancellation included, is logged for that item and the loop
                    // moves on; the failed item's restored queue is left unset.
                    MasterNodeManagerLog.FailedToPreHydrateQueueForMonitored(m_logger, e, item.Id);
                }
            }
        }

        /// <summary>
        /// Creates the event monitored items that have not already been handled by a node manager.
        /// </summary>
        private async ValueTask RestoreMonitoredItemsForEventsAsync(
            IList<IStoredMonitoredItem> itemsToRestore,
            IList<IMonitoredItem> monitoredItems,
            CancellationToken cancellationToken = default)
        {
            // look for unrestored event items.
            for (int i = 0; i < itemsToRestore.Count; i++)
            {
                // Only items no earlier pass restored and whose original filter is an EventFilter
                // are handled here.
                IStoredMonitoredItem storedItem = itemsToRestore[i];

                // check for event items.
                if (!storedItem.IsRestored && storedItem.OriginalFilter is EventFilter)
                {
                    // The item is flagged as restored before its node is resolved, so it counts as
                    // handled even when no handle is found and its slot stays unset.
                    storedItem.IsRestored = true;

                    (object? handle, IAsyncNodeManager? ownerNodeManager) =
                        await m_owner.GetManagerHandleAsync(storedItem.NodeId, cancellationToken).ConfigureAwait(false);

                    // A null handle means no manager resolved the node, so no event monitored item
                    // is created.
                    if (handle != null)
                    {
                        IEventMonitoredItem monitoredItem = Server.EventManager.RestoreMonitoredItem(
                            ownerNodeManager,
                            handle,
                            storedItem);

                        monitoredItems[i] = monitoredItem;

                        // Items on the Server object receive all events, so every node manager is
                        // asked to restore the subscription. A failure is logged per manager and
                        // the remaining managers are still called; the item is kept in either
                        // case.
                        if (storedItem.NodeId == Objects.Server)
                        {
                            // inform node managers of all event subscription.
                            foreach (IAsyncNodeManager nodeManager in m_nodeManagers)
                            {
                                try
                                {
                                    await RestoreAllEventsSubscriptionAsync(nodeManager, monitoredItem, cancellationToken)
                                        .ConfigureAwait(false);
                                }
                                catch (Exception e)
                                {
                                    MasterNodeManagerLog.NodeManagerThrewAnExceptionSubscribingToAll(
                                        m_logger,
                                        e,
                                        nodeManager.GetType().Name);
                                }
                            }
                        }
                        else
                        {
                            // restore on owning node - create system context with just enough info to
                            // get the results into the monitored item.
                            using var eventContext = new OperationContext(monitoredItem);

                            // Other event items subscribe only with the manager that owns their
                            // node.
                            ServiceResult result = await ownerNodeManager
                                .SubscribeToEventsAsync(
                                    eventContext,
                                    handle,
                                    monitoredItem.SubscriptionId,
                                    monitoredItem,
                                    unsubscribe: false,
                                    cancellationToken).ConfigureAwait(false);

                            // check for error.
                            if (ServiceResult.IsBad(result))
                            {
                                // A failed subscription clears the slot, removes the item from the
                                // event manager and disposes it, leaving that entry unrestored.
                                monitoredItems[i] = null;
                                Server.EventManager.DeleteMonitoredItem(monitoredItem.Id);
                                monitoredItem.Dispose();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Modifies the event monitored items.
        /// </summary>
        private async ValueTask ModifyMonitoredItemsForEventsAsync(
            OperationContext context,
            TimestampsToReturn timestampsToReturn,
            IList<IMonitoredItem> monitoredItems,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            CancellationToken cancellationToken = default)
        {
            // modify monitored items.
            for (int ii = 0; ii < itemsToModify.Count; ii++)
            {
                // skip items that have already been processed.
                if (itemsToModify[ii].Processed)
                {
                    // Requests that an earlier pass already handled are left untouched.
                    continue;
                }

                // skip non-event managers.
                if (monitoredItems[ii] is not IEventMonitoredItem monitoredItem ||
                    (monitoredItem.MonitoredItemType & MonitoredItemTypeMask.Events) == 0)
                {
                    // Anything that is not an event monitored item stays unprocessed so another
                    // pass can modify it.
                    continue;
                }

                MonitoredItemModifyRequest itemToModify = itemsToModify[ii];
                // The request is claimed before any check, so its error below is final and no
                // other pass overwrites it.
                itemToModify.Processed = true;

                // check the filter.
                ExtensionObject filterToUse = itemToModify.RequestedParameters.Filter;

                // An event item cannot be modified without a filter; a null filter is rejected.
                if (filterToUse.IsNull)
                {
                    errors[ii] = StatusCodes.BadEventFilterInvalid;
                    continue;
                }

                EventFilter? filter;
                // validate the event filter against the server's capabilities.
                if (!filterToUse.TryGetValue(out filter))
                {
                    errors[ii] = StatusCodes.BadEventFilterInvalid;
                    continue;
                }

                // Filters with too many select clauses are rejected before they are validated.
                if (ExceedsSelectClauseLimit(filter))
                {
                    errors[ii] = StatusCodes.BadEventFilterInvalid;
                    continue;
                }

                // The filter is checked against the server's namespaces and type tree using the
                // caller's context.
                EventFilter.Result result = filter.Validate(new FilterContext(
                    Server.NamespaceUris,
                    Server.TypeTree,
                    context,
                    Server.Telemetry));

                // A bad validation status rejects the modification, and the detailed filter result
                // is returned alongside the error.
                if (ServiceResult.IsBad(result.Status))
                {
                    errors[ii] = result.Status;
                    filterResults[ii] = result.ToEventFilterResult(context.DiagnosticsMask, context.StringTable, m_logger);
                    continue;
                }

                // Select clause errors alone do not reject the modification; they are only
                // reported in the filter result.
                if (result.HasSelectClauseErrors)
                {
                    filterResults[ii] = result.ToEventFilterResult(context.DiagnosticsMask, context.StringTable, m_logger);
                }

                // create a subscription for events.
                ServiceResult subscriptionResult = ServiceResult.Good;

                // AllEvents items subscribe again on every source that has an all-events dispatch
                // lease. The leases are always disposed in finally, even when one subscription
                // throws.
                if ((monitoredItem.MonitoredItemType & MonitoredItemTypeMask.AllEvents) != 0)
                {
                    // Query sources without holding the router lock across fan-out dispatch.
                    IAsyncNodeManager[] sources = GetRouting(context).VisibleNodeManagers.ToArray();
                    MasterNodeManager.NotificationDispatchLease[] dispatches = m_owner.GetAllEventNotificationDispatches(sources);
                    try
                    {
                        foreach (MasterNodeManager.NotificationDispatchLease dispatch in dispatches)
                        {
                            ServiceResult combined = await DispatchEventSubscriptionAsync(
                                    dispatch.NodeManager,
                                    monitoredItem,
                                    (unsubscribe, binding, ct) =>
                                        AllEventsSubscriptionDispatch.SubscribeToAllEventsAsync(
                                            dispatch.NodeManager,
                                            context,
                                            monitoredItem.SubscriptionId,
                                            monitoredItem,
                                            unsubscribe,
                                            binding,
                                            ct),
                                    revalidate: true,
                                    refreshExisting: false,
                                    cancellationToken)
                                .ConfigureAwait(false);
                            // Every lease is still tried, but only the first bad result is kept;
                            // later failures are dropped.
                            if (ServiceResult.IsBad(combined) && ServiceResult.IsGood(subscriptionResult))
                            {
                                subscriptionResult = combined;
                            }
                        }
                    }
                    finally
                    {
                        MasterNodeManager.DisposeNotificationDispatches(dispatches);
                    }
                }
                else
                {
                    // When the item's source is marked unavailable, no subscription is attempted;
                    // subscriptionResult stays Good and the modification still goes ahead.
                    if (monitoredItem is not IMonitoredItemGenerationBinding { IsSourceUnavailable: true })
                    {
                        IAsyncNodeManager ownerNodeManager = monitoredItem.NodeManager;
                        if (ownerNodeManager != null)
                        {
                            object handle = monitoredItem.ManagerHandle;
                            if (handle != null)
                            {
                                subscriptionResult = await DispatchEventSubscriptionAsync(
                                        ownerNodeManager,
                                        monitoredItem,
                                        (unsubscribe, _, ct) => ownerNodeManager.SubscribeToEventsAsync(
                                            context,
                                            handle,
                                            monitoredItem.SubscriptionId,
                                            monitoredItem,
                                            unsubscribe,
                                            ct),
                                        revalidate: false,
                                        refreshExisting: false,
                                        cancellationToken)
                                    .ConfigureAwait(false);
                            }
                            else
                            {
                                // The owning manager is known but there is no handle to subscribe
                                // with.
                                subscriptionResult = StatusCodes.BadNodeIdUnknown;
                            }
                        }
                        else
                        {
                            subscriptionResult = StatusCodes.BadNodeIdUnknown;
                        }
                    }
                }

                // A failed subscription leaves the item unmodified and clears any filter result
                // set above.
                if (ServiceResult.IsBad(subscriptionResult))
                {
                    errors[ii] = subscriptionResult;
                    filterResults[ii] = null;
                    continue;
                }

                // Cancellation is checked only after the subscription step and before the event
                // manager changes the item.
                cancellationToken.ThrowIfCancellationRequested();

                // modify the item.
                try
                {
                    // The event manager keeps the filter instance it is given inside the monitored
                    // item.
                    Server.EventManager.ModifyMonitoredItem(
                        context,
                        monitoredItem,
                        timestampsToReturn,
                        itemToModify,
                        filter);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    // A failure while modifying is turned into an error status by
                    // GetMonitoredItemDispatchFailure, based on the item's manager and the
                    // exception.
                    errors[ii] = GetMonitoredItemDispatchFailure(monitoredItem.NodeManager, e);
                    filterResults[ii] = null;
                    continue;
                }
                // Reaching this point means the subscription result is good, so this reports
                // success for the item.
                errors[ii] = subscriptionResult;

                // cannot reuse the filter instance here because the event manager retains
                // the assigned filter instance in the monitored item.
                filter = null;
            }
        }
    }
}
