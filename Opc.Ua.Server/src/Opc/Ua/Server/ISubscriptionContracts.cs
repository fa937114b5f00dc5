using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The kinds of monitored items.
    /// </summary>
    [Flags]
    public enum MonitoredItemTypeMask
    {
        /// <summary>An item that reports data changes.</summary>
        DataChange = 1,

        /// <summary>An item that reports events.</summary>
        Events = 2,

        /// <summary>An item that reports every event of the server.</summary>
        AllEvents = 4
    }

    /// <summary>
    /// A monitored item of a subscription.
    /// </summary>
    public interface IMonitoredItem
    {
        /// <summary>The id of the item, unique in the server.</summary>
        uint Id { get; }

        /// <summary>The id of the subscription the item belongs to.</summary>
        uint SubscriptionId { get; }

        /// <summary>The session of the subscription, or null.</summary>
        ISession? Session { get; }

        /// <summary>The identity the item samples with.</summary>
        IUserIdentity? EffectiveIdentity { get; }

        /// <summary>The node manager that owns the monitored node.</summary>
        IAsyncNodeManager? NodeManager { get; }

        /// <summary>The node manager's handle of the monitored node.</summary>
        object? ManagerHandle { get; }

        /// <summary>The kind of the item.</summary>
        MonitoredItemTypeMask MonitoredItemType { get; }

        /// <summary>The monitoring mode.</summary>
        MonitoringMode MonitoringMode { get; }

        /// <summary>Changes the monitoring mode and returns the previous one.</summary>
        MonitoringMode SetMonitoringMode(MonitoringMode monitoringMode);

        /// <summary>Whether notifications are ready to be published.</summary>
        bool IsReadyToPublish { get; }
    }

    /// <summary>
    /// A monitored item that reports events.
    /// </summary>
    public interface IEventMonitoredItem : IMonitoredItem, IDisposable
    {
        /// <summary>Whether the item monitors every event of the server.</summary>
        bool MonitoringAllEvents { get; }

        /// <summary>The event filter of the item.</summary>
        EventFilter EventFilter { get; }

        /// <summary>Queues an event that passed the filter.</summary>
        void QueueEvent(IFilterTarget e);
    }

    /// <summary>
    /// A monitored item that reports data changes.
    /// </summary>
    public interface IDataChangeMonitoredItem : IMonitoredItem
    {
        /// <summary>The attribute the item monitors.</summary>
        uint AttributeId { get; }

        /// <summary>The sampling interval in milliseconds.</summary>
        double SamplingInterval { get; }

        /// <summary>Queues a new value.</summary>
        void QueueValue(DataValue value, ServiceResult? error);
    }

    /// <summary>
    /// The generation binding of a monitored item whose node manager may be replaced.
    /// </summary>
    internal interface IMonitoredItemGenerationBinding
    {
        /// <summary>Whether the owning generation no longer serves the item.</summary>
        bool IsSourceUnavailable { get; }

        /// <summary>Whether the item was removed.</summary>
        bool IsRemoved { get; }

        /// <summary>Marks the item as lost by its source.</summary>
        void Invalidate(bool generationChanged);

        /// <summary>Queues the notification that tells the client its node was lost.</summary>
        void EnsureLostNodeNotification();

        /// <summary>Keeps the item alive until the deferred disposal completes.</summary>
        void DeferDisposal();

        /// <summary>Completes a deferred disposal.</summary>
        void CompleteDeferredDisposal();
    }

    /// <summary>
    /// A monitored item restored from a durable subscription store.
    /// </summary>
    public interface IStoredMonitoredItem
    {
        /// <summary>The id of the item.</summary>
        uint Id { get; }

        /// <summary>The monitored node.</summary>
        NodeId NodeId { get; }

        /// <summary>The kind of the item.</summary>
        MonitoredItemTypeMask TypeMask { get; }

        /// <summary>The filter the client asked for.</summary>
        MonitoringFilter? OriginalFilter { get; }

        /// <summary>The queue size.</summary>
        uint QueueSize { get; }

        /// <summary>Whether the item belongs to a durable subscription.</summary>
        bool IsDurable { get; }

        /// <summary>Whether a node manager has restored the item.</summary>
        bool IsRestored { get; set; }

        /// <summary>The restored data change queue, or null.</summary>
        IDataChangeMonitoredItemQueue? RestoredDataChangeQueue { get; set; }

        /// <summary>The restored event queue, or null.</summary>
        IEventMonitoredItemQueue? RestoredEventQueue { get; set; }
    }

    /// <summary>
    /// A stored monitored item that can no longer be restored.
    /// </summary>
    public interface IStoredMonitoredItemInvalidation
    {
        /// <summary>Whether the item can never be restored.</summary>
        bool IsTerminal { get; }
    }

    /// <summary>
    /// The queue of data change notifications of one monitored item.
    /// </summary>
    public interface IDataChangeMonitoredItemQueue : IDisposable
    {
        /// <summary>The id of the item.</summary>
        uint MonitoredItemId { get; }

        /// <summary>The number of queued values.</summary>
        int ItemsInQueue { get; }

        /// <summary>Queues a value.</summary>
        void Enqueue(DataValue value, ServiceResult? error);

        /// <summary>Takes the oldest value.</summary>
        bool Dequeue(out DataValue value, out ServiceResult? error);
    }

    /// <summary>
    /// The queue of event notifications of one monitored item.
    /// </summary>
    public interface IEventMonitoredItemQueue : IDisposable
    {
        /// <summary>The id of the item.</summary>
        uint MonitoredItemId { get; }

        /// <summary>The number of queued events.</summary>
        int ItemsInQueue { get; }

        /// <summary>Queues an event.</summary>
        void Enqueue(EventFieldList value);

        /// <summary>Takes the oldest event.</summary>
        bool Dequeue(out EventFieldList? value);
    }

    /// <summary>
    /// Creates the notification queues of monitored items.
    /// </summary>
    public interface IMonitoredItemQueueFactory : IDisposable
    {
        /// <summary>Whether the factory creates durable queues.</summary>
        bool SupportsDurableQueues { get; }

        /// <summary>Creates a data change queue.</summary>
        IDataChangeMonitoredItemQueue CreateDataChangeQueue(bool isDurable, uint monitoredItemId);

        /// <summary>Creates an event queue.</summary>
        IEventMonitoredItemQueue CreateEventQueue(bool isDurable, uint monitoredItemId);
    }

    /// <summary>
    /// Stores durable subscriptions across restarts.
    /// </summary>
    public interface ISubscriptionStore
    {
        /// <summary>Restores the data change queue of a durable item, or null.</summary>
        ValueTask<IDataChangeMonitoredItemQueue?> RestoreDataChangeMonitoredItemQueueAsync(
            uint monitoredItemId,
            CancellationToken cancellationToken = default);

        /// <summary>Restores the event queue of a durable item, or null.</summary>
        ValueTask<IEventMonitoredItemQueue?> RestoreEventMonitoredItemQueueAsync(
            uint monitoredItemId,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A subscription of a session.
    /// </summary>
    public interface ISubscription
    {
        /// <summary>The id of the subscription.</summary>
        uint Id { get; }

        /// <summary>The session that owns the subscription.</summary>
        ISession? Session { get; }

        /// <summary>The publishing interval in milliseconds.</summary>
        double PublishingInterval { get; }

        /// <summary>The number of monitored items.</summary>
        int MonitoredItemCount { get; }
    }

    /// <summary>
    /// Creates, publishes and deletes the subscriptions of the server.
    /// </summary>
    public interface ISubscriptionManager
    {
        /// <summary>Returns the subscriptions of all sessions.</summary>
        IList<ISubscription> GetSubscriptions();

        /// <summary>Returns the subscription with the id, of any session, or null.</summary>
        ISubscription? FindSubscription(uint subscriptionId);

        /// <summary>Deletes a subscription.</summary>
        ValueTask<StatusCode> DeleteSubscriptionAsync(
            OperationContext? context,
            uint subscriptionId,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Hands out the ids of monitored items.
    /// </summary>
    public sealed class MonitoredItemIdFactory
    {
        private long m_lastId;

        /// <summary>Returns a new id; ids are never 0.</summary>
        public uint GetNextId()
        {
            uint id;
            do
            {
                id = unchecked((uint)Interlocked.Increment(ref m_lastId));
            }
            while (id == 0);
            return id;
        }

        /// <summary>
        /// Makes later ids follow the given restored id.
        /// </summary>
        public void SetStartValue(uint id)
        {
            long current;
            do
            {
                current = Interlocked.Read(ref m_lastId);
                if (id <= (uint)current)
                {
                    return;
                }
            }
            while (Interlocked.CompareExchange(ref m_lastId, id, current) != current);
        }
    }

    /// <summary>
    /// Monitored items taken over by a transferred subscription, with their per-item results.
    /// </summary>
    public interface IMonitoredItemTransferTransaction
    {
        /// <summary>Whether the initial values are sent after the transfer.</summary>
        bool SendInitialValues { get; }

        /// <summary>The items taken over.</summary>
        IList<IMonitoredItem> MonitoredItems { get; }

        /// <summary>The result of each item.</summary>
        IList<ServiceResult> Errors { get; }

        /// <summary>
        /// Completes the transfer: the initial values that were deferred while the items moved
        /// are queued now.
        /// </summary>
        void Commit();
    }

    /// <summary>
    /// The result of taking over the monitored items of a transferred subscription.
    /// </summary>
    internal sealed class MonitoredItemTransferTransaction : IMonitoredItemTransferTransaction
    {
        public MonitoredItemTransferTransaction(
            bool sendInitialValues,
            IList<IMonitoredItem> monitoredItems,
            IList<ServiceResult> errors)
        {
            SendInitialValues = sendInitialValues;
            MonitoredItems = monitoredItems;
            Errors = errors;
        }

        public bool SendInitialValues { get; }

        public IList<IMonitoredItem> MonitoredItems { get; }

        public IList<ServiceResult> Errors { get; }

        private int m_committed;

        /// <summary>Queues the deferred initial values of the items taken over, once.</summary>
        public void Commit()
        {
            if (Interlocked.Exchange(ref m_committed, 1) != 0 || !SendInitialValues)
            {
                return;
            }

            for (int ii = 0; ii < MonitoredItems.Count; ii++)
            {
                if (MonitoredItems[ii] is MonitoredItem item && ServiceResult.IsGood(Errors[ii]))
                {
                    item.QueueLastValue();
                }
            }
        }
    }
}
