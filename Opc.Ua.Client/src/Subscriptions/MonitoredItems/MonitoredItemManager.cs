/*
 * Keeps one subscription's monitored items keyed by client handle and brings the server in line
 * with them in batches. Add and Remove change only local state under a lock, and Remove queues
 * items already created on the server for deletion. ApplyChangesAsync takes a snapshot of the
 * pending work under the lock and then, outside it, sends delete, create, modify and
 * set-monitoring-mode requests in that order. It updates each item from the results and returns a
 * mask of the kinds of change it sent. ResetServerState drops the queued deletions and resets each
 * item's server state and refreshed value.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.Subscriptions.MonitoredItems
{
    /// <summary>
    /// A monitored item as notifications name it.
    /// </summary>
    public interface IMonitoredItem
    {
        /// <summary>The display name of the item.</summary>
        string? DisplayName { get; }

        /// <summary>The node the item monitors.</summary>
        NodeId StartNodeId { get; }

        /// <summary>The handle the server reports the item's notifications under.</summary>
        uint ClientHandle { get; }

        /// <summary>The id the server gave the item.</summary>
        uint ServerId { get; }
    }

    /// <summary>
    /// The monitored items of one subscription: it creates, modifies and deletes them on the
    /// server as they change locally and finds them by client handle.
    /// </summary>
    internal sealed class MonitoredItemManager
    {
        /// <summary>
        /// The owning subscription. Its Id, TimestampsToReturn, DisableMonitoredItemCache and
        /// ValueRefresh feed the server calls and the handling of their results.
        /// </summary>
        private readonly Subscription m_subscription;
        /// <summary>
        /// Guards m_items and m_deleted. It is held only for local bookkeeping and never across the
        /// awaits in ApplyChangesAsync.
        /// </summary>
        private readonly Lock m_lock = new();
        /// <summary>
        /// Items keyed by client handle. A later Add with the same handle replaces the earlier
        /// entry.
        /// </summary>
        private readonly Dictionary<uint, MonitoredItem> m_items = [];
        /// <summary>
        /// Items removed locally that were already created on the server. They wait here to be
        /// deleted there at the next apply.
        /// </summary>
        private readonly List<MonitoredItem> m_deleted = [];

        /// <summary>
        /// Creates the manager of a subscription's items.
        /// </summary>
        public MonitoredItemManager(Subscription subscription)
        {
            m_subscription = subscription;
        }

        /// <summary>
        /// The items.
        /// </summary>
        public IReadOnlyList<MonitoredItem> Items
        {
            get
            {
                lock (m_lock)
                {
                    // Returns a copy, so callers can enumerate it while other threads add or
                    // remove items.
                    return [.. m_items.Values];
                }
            }
        }

        /// <summary>
        /// The number of items.
        /// </summary>
        public int Count
        {
            get
            {
                lock (m_lock)
                {
                    return m_items.Count;
                }
            }
        }

        /// <summary>
        /// Adds an item to create.
        /// </summary>
        public void Add(MonitoredItem item)
        {
            lock (m_lock)
            {
                // Indexer assignment rather than Dictionary.Add, so a duplicate handle overwrites
                // instead of throwing.
                m_items[item.ClientHandle] = item;
                // Re-adding an item that was removed but not yet deleted on the server cancels its
                // pending deletion.
                m_deleted.Remove(item);
            }
        }

        /// <summary>
        /// Adds an item restored with its server id.
        /// </summary>
        public void AddRestored(MonitoredItem item) => Add(item);

        /// <summary>
        /// Removes an item; one created on the server is deleted there at the next apply.
        /// </summary>
        public void Remove(MonitoredItem item)
        {
            lock (m_lock)
            {
                // The item is queued only if it was present and already created; removing an
                // unknown or never-created item sends nothing to the server.
                if (m_items.Remove(item.ClientHandle) && item.Created)
                {
                    m_deleted.Add(item);
                }
            }
        }

        /// <summary>
        /// Finds an item by its client handle.
        /// </summary>
        public MonitoredItem? Find(uint clientHandle)
        {
            lock (m_lock)
            {
                return m_items.TryGetValue(clientHandle, out MonitoredItem? item) ? item : null;
            }
        }

        /// <summary>
        /// Forgets the server's items, e.g. before the subscription is created again.
        /// </summary>
        public void ResetServerState()
        {
            lock (m_lock)
            {
                // Queued deletions refer to server ids that no longer matter once the server state
                // is forgotten.
                m_deleted.Clear();
                foreach (MonitoredItem item in m_items.Values)
                {
                    item.ResetServerState();
                    // Also resets the item's entry in the subscription's ValueRefresh.
                    m_subscription.ValueRefresh.ResetValue(item);
                }
            }
        }

        /// <summary>
        /// The states of the items to save.
        /// </summary>
        public ArrayOf<MonitoredItemState> SaveStates()
        {
            lock (m_lock)
            {
                var states = new List<MonitoredItemState>(m_items.Count);
                foreach (MonitoredItem item in m_items.Values)
                {
                    states.Add(item.SaveState());
                }
                // The order follows dictionary enumeration, not the order in which items were
                // added.
                return ArrayOf.Wrapped(states.ToArray());
            }
        }

        /// <summary>
        /// Deletes the removed items, creates the new ones and modifies the changed ones.
        /// </summary>
        public async ValueTask<SubscriptionChangeMask> ApplyChangesAsync(Session session, CancellationToken ct)
        {
            ILogger logger = session.Telemetry.CreateLogger<MonitoredItemManager>();
            List<MonitoredItem> deleted;
            var toCreate = new List<MonitoredItem>();
            var toModify = new List<MonitoredItem>();
            var toSetMode = new List<MonitoredItem>();
            // The deleted list is copied and cleared here, so items removed during the awaits
            // below are queued for the next apply instead.
            lock (m_lock)
            {
                deleted = [.. m_deleted];
                m_deleted.Clear();
                foreach (MonitoredItem item in m_items.Values)
                {
                    // Uncreated items go to create, and created items with modified attributes go
                    // to modify; no item lands in both lists.
                    if (!item.Created)
                    {
                        toCreate.Add(item);
                    }
                    else if (item.AttributesModified)
                    {
                        toModify.Add(item);
                    }
                    // A mode change is checked separately from modify. An item created in this
                    // same call is not included, because Created was still false when this
                    // snapshot was taken.
                    if (item.Created && item.MonitoringMode != item.CurrentMonitoringMode)
                    {
                        toSetMode.Add(item);
                    }
                }
            }
            SubscriptionChangeMask changes = SubscriptionChangeMask.None;
            if (deleted.Count > 0)
            {
                ArrayOf<uint> ids = ArrayOf.Wrapped(deleted.ConvertAll(item => item.ServerId).ToArray());
                // Any delete failure other than cancellation is logged and swallowed. The items
                // are still reset and reported as deleted, and the apply goes on to create and
                // modify.
                try
                {
                    await session.DeleteMonitoredItemsAsync(null, m_subscription.Id, ids, ct).ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    logger.FailedDeleteMonitoredItems(e);
                }
                foreach (MonitoredItem item in deleted)
                {
                    // Clears each deleted item's server state whether or not the delete call
                    // succeeded.
                    item.ResetServerState();
                    logger.ItemREMOVED(item);
                }
                changes |= SubscriptionChangeMask.ItemsDeleted;
            }
            if (toCreate.Count > 0)
            {
                ArrayOf<MonitoredItemCreateRequest> requests = ArrayOf.Wrapped(toCreate.ConvertAll(item =>
                {
                    MonitoredItemCreateRequest request = item.CreateRequest();
                    // Sets the request's client handle from the item, so the server reports
                    // notifications under the same key used in m_items.
                    request.RequestedParameters.ClientHandle = item.ClientHandle;
                    return request;
                }).ToArray());
                CreateMonitoredItemsResponse response = await session.CreateMonitoredItemsAsync(
                    null,
                    m_subscription.Id,
                    m_subscription.TimestampsToReturn,
                    requests,
                    ct).ConfigureAwait(false);
                // Results are matched to items by index below, so their count must match the
                // requests.
                ClientBase.ValidateResponse(response.Results, requests);
                for (int ii = 0; ii < toCreate.Count; ii++)
                {
                    MonitoredItem item = toCreate[ii];
                    // SetCreateResult decides whether item.Created becomes true. An item left
                    // uncreated lands in toCreate again at the next apply.
                    item.SetCreateResult(response.Results[ii], m_subscription.DisableMonitoredItemCache);
                    if (item.Created)
                    {
                        logger.ItemCREATED(item);
                        LogRevision(logger, item, "Create");
                        // Only items that were created get a ValueRefresh target, built from the
                        // ItemToMonitor that was requested.
                        m_subscription.ValueRefresh.SetTarget(item, requests[ii].ItemToMonitor);
                    }
                }
                // The flag is set even if every create failed.
                changes |= SubscriptionChangeMask.ItemsCreated;
            }
            if (toModify.Count > 0)
            {
                ArrayOf<MonitoredItemModifyRequest> requests = ArrayOf.Wrapped(toModify.ConvertAll(item =>
                {
                    MonitoredItemModifyRequest request = item.ModifyRequest();
                    request.RequestedParameters.ClientHandle = item.ClientHandle;
                    return request;
                }).ToArray());
                ModifyMonitoredItemsResponse response = await session.ModifyMonitoredItemsAsync(
                    null,
                    m_subscription.Id,
                    m_subscription.TimestampsToReturn,
                    requests,
                    ct).ConfigureAwait(false);
                ClientBase.ValidateResponse(response.Results, requests);
                for (int ii = 0; ii < toModify.Count; ii++)
                {
                    toModify[ii].SetModifyResult(response.Results[ii]);
                    LogRevision(logger, toModify[ii], "Modify");
                }
                changes |= SubscriptionChangeMask.ItemsModified;
            }
            // One SetMonitoringMode call per distinct mode, because the service applies a single
            // mode to all the ids in a call.
            foreach (ModeGroup group in Group(toSetMode))
            {
                SetMonitoringModeResponse response = await session.SetMonitoringModeAsync(
                    null,
                    m_subscription.Id,
                    group.Mode,
                    ArrayOf.Wrapped(group.Items.ConvertAll(item => item.ServerId).ToArray()),
                    ct).ConfigureAwait(false);
                // Both counts bound the loop instead of validating them, so a short result list
                // leaves the remaining items unchanged.
                for (int ii = 0; ii < group.Items.Count && ii < response.Results.Count; ii++)
                {
                    group.Items[ii].SetMonitoringModeResult(group.Mode, response.Results[ii]);
                }
                changes |= SubscriptionChangeMask.ItemsModified;
            }
            return changes;
        }

        /// <summary>
        /// Logs how the server revised the settings of an item.
        /// </summary>
        private static void LogRevision(ILogger logger, MonitoredItem item, string action)
        {
            // Both intervals are in milliseconds and become TimeSpans only for logging.
            TimeSpan requested = TimeSpan.FromMilliseconds(item.SamplingInterval);
            TimeSpan revised = TimeSpan.FromMilliseconds(item.CurrentSamplingInterval);
            // A negative requested interval never counts as revised, and a requested queue size of
            // 0 is likewise skipped. For example, requesting 100 ms and getting 250 ms counts as a
            // sampling revision.
            bool samplingRevised = item.SamplingInterval >= 0 && requested != revised;
            bool queueRevised = item.QueueSize != 0 && item.QueueSize != item.CurrentQueueSize;
            // Logs exactly one message: both revisions, one of them, or the plain
            // desired-configuration message.
            if (samplingRevised && queueRevised)
            {
                logger.ItemActionSamplingIntervalRevisedSamplingIntervalCurrentSamplingInterval(item, action, requested, revised, item.QueueSize, item.CurrentQueueSize);
            }
            else if (samplingRevised)
            {
                logger.ItemActionSamplingIntervalRevisedSamplingIntervalCurrentSamplingInterval2(item, action, requested, revised);
            }
            else if (queueRevised)
            {
                logger.ItemActionQueueSizeRevisedQueueSizeCurrentQueueSize(item, action, item.QueueSize, item.CurrentQueueSize);
            }
            else
            {
                logger.ItemActionDesiredConfiguration(item, action);
            }
        }

        /// <summary>
        /// Groups items by requested monitoring mode, keeping the order in which modes first appear
        /// and the order of items within each group. For example, Reporting, Sampling, Reporting
        /// gives Reporting with the first and third items, then Sampling with the second.
        /// </summary>
        private static List<ModeGroup> Group(List<MonitoredItem> items)
        {
            var groups = new List<ModeGroup>();
            foreach (MonitoredItem item in items)
            {
                ModeGroup? group = groups.Find(candidate => candidate.Mode == item.MonitoringMode);
                if (group == null)
                {
                    group = new ModeGroup(item.MonitoringMode, []);
                    groups.Add(group);
                }
                group.Items.Add(item);
            }
            return groups;
        }

        /// <summary>
        /// Items that go to one monitoring mode.
        /// </summary>
        private sealed record ModeGroup(MonitoringMode Mode, List<MonitoredItem> Items);
    }
}
