/*
 * Keeps each session's subscriptions and turns the monitored items of a subscription into
 * sequenced notification messages. Subscription guards its items, its unacknowledged messages, its
 * sequence number and its keep-alive counter with one lock. SubscriptionManager holds every
 * subscription in a concurrent table keyed by id, checks that the request's session owns a
 * subscription before acting on it, and passes monitored item work to the server's node manager
 * cast to MasterNodeManager. A client normally creates a subscription, adds items, then calls
 * PublishAsync repeatedly, acknowledging earlier messages in each call and using Republish for
 * messages it missed. Deleting a subscription, or closing its session, removes it from the table
 * and then deletes and disposes its items.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A subscription of a session: its monitored items and the notification messages it
    /// publishes from them.
    /// </summary>
    public class Subscription : ISubscription
    {
        /// <summary>
        /// Guards m_items, m_sent, m_sequenceNumber and m_keepAliveCounter; the settable properties
        /// below are assigned without it.
        /// </summary>
        private readonly Lock m_lock = new();
        /// <summary>
        /// Monitored items keyed by their own Id, so adding an item whose id is already present
        /// replaces the earlier one.
        /// </summary>
        private readonly Dictionary<uint, IMonitoredItem> m_items = [];
        /// <summary>
        /// Data messages kept by sequence number until Acknowledge removes them; Republish and
        /// AvailableSequenceNumbers read from here, and keep-alive messages are never stored.
        /// </summary>
        private readonly Dictionary<uint, NotificationMessage> m_sent = [];
        /// <summary>
        /// Sequence number of the last data message; it starts at 0, so the first data message gets
        /// 1.
        /// </summary>
        private uint m_sequenceNumber;
        /// <summary>
        /// Counts calls to Publish that had nothing to send since the last message; it is reset to
        /// 0 whenever a message of either kind is built.
        /// </summary>
        private uint m_keepAliveCounter;

        internal Subscription(
            uint id,
            ISession session,
            double publishingInterval,
            uint lifetimeCount,
            uint maxKeepAliveCount,
            uint maxNotificationsPerPublish,
            bool publishingEnabled,
            byte priority)
        {
            Id = id;
            Session = session;
            PublishingInterval = publishingInterval;
            LifetimeCount = lifetimeCount;
            MaxKeepAliveCount = maxKeepAliveCount;
            MaxNotificationsPerPublish = maxNotificationsPerPublish;
            PublishingEnabled = publishingEnabled;
            Priority = priority;
        }

        /// <inheritdoc/>
        public uint Id { get; }

        /// <inheritdoc/>
        public ISession? Session { get; internal set; }

        /// <inheritdoc/>
        public double PublishingInterval { get; internal set; }

        /// <summary>The number of intervals without a publish request before the subscription expires.</summary>
        public uint LifetimeCount { get; internal set; }

        /// <summary>The number of empty intervals before a keep-alive is sent.</summary>
        public uint MaxKeepAliveCount { get; internal set; }

        /// <summary>The maximum notifications of one message; 0 for no limit.</summary>
        public uint MaxNotificationsPerPublish { get; internal set; }

        /// <summary>Whether the subscription publishes.</summary>
        public bool PublishingEnabled { get; internal set; }

        /// <summary>The priority of the subscription.</summary>
        public byte Priority { get; internal set; }

        /// <inheritdoc/>
        public int MonitoredItemCount
        {
            get
            {
                // Read under the lock because AddItems and RemoveItem change the dictionary from
                // other threads.
                using (m_lock.EnterScope())
                {
                    return m_items.Count;
                }
            }
        }

        /// <summary>The monitored items of the subscription.</summary>
        public IList<IMonitoredItem> MonitoredItems
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    // Returns a new list, so callers may enumerate it or pass it on while items
                    // are added or removed.
                    return [.. m_items.Values];
                }
            }
        }

        internal void AddItems(IEnumerable<IMonitoredItem> items)
        {
            using (m_lock.EnterScope())
            {
                foreach (IMonitoredItem item in items)
                {
                    // Null entries are skipped, which lets CreateMonitoredItemsAsync pass its
                    // whole result array, where failed creations stay null.
                    if (item != null)
                    {
                        m_items[item.Id] = item;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown id; FindItems turns that null into
        /// BadMonitoredItemIdInvalid.
        /// </summary>
        internal IMonitoredItem? FindItem(uint monitoredItemId)
        {
            using (m_lock.EnterScope())
            {
                return m_items.TryGetValue(monitoredItemId, out IMonitoredItem? item) ? item : null;
            }
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        internal void RemoveItem(uint monitoredItemId)
        {
            using (m_lock.EnterScope())
            {
                m_items.Remove(monitoredItemId);
            }
        }

        /// <summary>Whether notifications are ready to be published.</summary>
        internal bool HasNotifications
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    // Asks each item in turn and stops at the first that is ready; with publishing
                    // disabled the answer is false without asking any item.
                    return PublishingEnabled && m_items.Values.Any(item => item.IsReadyToPublish);
                }
            }
        }

        /// <summary>
        /// Builds the next notification message, or a keep-alive when nothing is queued and the
        /// keep-alive count is reached; null when the subscription has nothing to send yet.
        /// </summary>
        internal NotificationMessage? Publish(bool force)
        {
            using (m_lock.EnterScope())
            {
                // Data changes and events are gathered separately because each list becomes its
                // own notification in the message.
                var dataChanges = new List<MonitoredItemNotification>();
                var events = new List<EventFieldList>();
                // When publishing is disabled no item is drained, so the call falls through to the
                // keep-alive path below.
                if (PublishingEnabled)
                {
                    foreach (IMonitoredItem item in m_items.Values)
                    {
                        // Only the concrete MonitoredItem class can be drained; other
                        // IMonitoredItem implementations add nothing here.
                        if (item is MonitoredItem monitoredItem)
                        {
                            // An item whose type carries the Events flag adds event field lists;
                            // every other item adds data change notifications.
                            if ((monitoredItem.MonitoredItemType & MonitoredItemTypeMask.Events) != 0)
                            {
                                monitoredItem.Publish(events);
                            }
                            else
                            {
                                monitoredItem.Publish(dataChanges);
                            }
                        }

                        // The limit is checked after each item has added all it had, so one item
                        // adding several notifications can take the total past the limit. With a
                        // limit of 10 and items adding 4, 4 and 4, the loop stops after the third
                        // with 12 notifications.
                        if (MaxNotificationsPerPublish > 0 && dataChanges.Count + events.Count >= MaxNotificationsPerPublish)
                        {
                            break;
                        }
                    }
                }

                // Nothing was gathered, so the call either waits for the next round or sends a
                // keep-alive.
                if (dataChanges.Count == 0 && events.Count == 0)
                {
                    // With MaxKeepAliveCount 3 and no data, the first two calls raise the counter
                    // to 1 and 2 and return null; the third raises it to 3, which is not below 3,
                    // so a keep-alive is sent. A forced call sends one at once.
                    if (!force && ++m_keepAliveCounter < MaxKeepAliveCount)
                    {
                        return null;
                    }

                    // The keep-alive carries the number the next data message will get without
                    // consuming it, and it is not put into m_sent, so it cannot be republished.
                    m_keepAliveCounter = 0;
                    return new NotificationMessage
                    {
                        SequenceNumber = m_sequenceNumber + 1,
                        PublishTime = DateTimeUtc.Now
                    };
                }

                // Any data message also restarts the keep-alive count.
                m_keepAliveCounter = 0;
                // The pre-increment both consumes the number and stamps it on the message, so
                // numbers run 1, 2, 3 across data messages.
                var message = new NotificationMessage
                {
                    SequenceNumber = ++m_sequenceNumber,
                    PublishTime = DateTimeUtc.Now,
                };
                // A message holds at most two notifications: one data change notification and one
                // event list, each only when it has entries.
                var notifications = new List<ExtensionObject>();
                if (dataChanges.Count > 0)
                {
                    notifications.Add(new ExtensionObject(new DataChangeNotification { MonitoredItems = dataChanges.ToArray() }));
                }
                if (events.Count > 0)
                {
                    notifications.Add(new ExtensionObject(new EventNotificationList { Events = events.ToArray() }));
                }
                message.NotificationData = notifications.ToArray();
                // Stored before returning so that a lost message can be republished until the
                // client acknowledges it.
                m_sent[message.SequenceNumber] = message;
                return message;
            }
        }

        /// <summary>
        /// Removes an acknowledged message from the retransmission queue.
        /// </summary>
        internal StatusCode Acknowledge(uint sequenceNumber)
        {
            using (m_lock.EnterScope())
            {
                // Acknowledging the same number twice gives Good the first time and
                // BadSequenceNumberUnknown the second.
                return m_sent.Remove(sequenceNumber) ? StatusCodes.Good : StatusCodes.BadSequenceNumberUnknown;
            }
        }

        /// <summary>
        /// The sequence numbers of the messages not acknowledged yet.
        /// </summary>
        internal ArrayOf<uint> AvailableSequenceNumbers
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    // Sorted ascending, so the client gets the oldest unacknowledged message
                    // first.
                    return m_sent.Keys.OrderBy(key => key).ToArray();
                }
            }
        }

        /// <summary>
        /// Returns a message that was not acknowledged yet.
        /// </summary>
        internal NotificationMessage? Republish(uint sequenceNumber)
        {
            using (m_lock.EnterScope())
            {
                // Returns null once the message was acknowledged or when the number was never
                // stored, such as a keep-alive's.
                return m_sent.TryGetValue(sequenceNumber, out NotificationMessage? message) ? message : null;
            }
        }
    }

    /// <summary>
    /// Creates, publishes and deletes the subscriptions of the server's sessions.
    /// </summary>
    public class SubscriptionManager : ISubscriptionManager, IDisposable
    {
        private readonly IServerInternal m_server;
        private readonly ApplicationConfiguration m_configuration;
        /// <summary>
        /// Shared by all sessions; ownership is checked by comparing each subscription's Session.Id
        /// with the request's session.
        /// </summary>
        private readonly ConcurrentDictionary<uint, Subscription> m_subscriptions = new();
        private readonly ILogger m_logger;
        /// <summary>
        /// Raised with Interlocked.Increment so concurrent creations get distinct ids; starting
        /// from 0, the first subscription gets id 1.
        /// </summary>
        private int m_lastSubscriptionId;

        /// <summary>
        /// Creates the subscription manager of a server.
        /// </summary>
        public SubscriptionManager(IServerInternal server, ApplicationConfiguration configuration)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            m_configuration = configuration;
            m_logger = server.Telemetry.CreateLogger<SubscriptionManager>();
        }

        /// <summary>
        /// Creates a subscription for the session of the request.
        /// </summary>
        public Subscription CreateSubscription(
            OperationContext context,
            double requestedPublishingInterval,
            uint requestedLifetimeCount,
            uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish,
            bool publishingEnabled,
            byte priority)
        {
            // A request without a session cannot own a subscription, so it fails before any limit
            // is checked.
            ISession session = context?.Session ?? throw new ServiceResultException(StatusCodes.BadSessionIdInvalid);
            ServerConfiguration? configuration = m_configuration?.ServerConfiguration;
            // A missing configuration or a limit of 0 or less means no limit on the number of
            // subscriptions.
            int maxSubscriptions = configuration?.MaxSubscriptionCount ?? 0;
            // The limit counts subscriptions of all sessions together, not per session.
            if (maxSubscriptions > 0 && m_subscriptions.Count >= maxSubscriptions)
            {
                throw new ServiceResultException(StatusCodes.BadTooManySubscriptions);
            }

            (double interval, uint lifetime, uint keepAlive) = Revise(requestedPublishingInterval, requestedLifetimeCount, requestedMaxKeepAliveCount);
            var subscription = new Subscription(
                (uint)Interlocked.Increment(ref m_lastSubscriptionId),
                session,
                interval,
                lifetime,
                keepAlive,
                maxNotificationsPerPublish,
                publishingEnabled,
                priority);
            // Added only after revision and construction succeed, so a failed creation leaves the
            // table unchanged.
            m_subscriptions[subscription.Id] = subscription;
            return subscription;
        }

        /// <summary>
        /// Revises a requested publishing interval to the server's limits, the keep-alive count
        /// to at least 1 and the lifetime count to at least three keep-alive counts.
        /// </summary>
        private (double PublishingInterval, uint LifetimeCount, uint MaxKeepAliveCount) Revise(
            double requestedPublishingInterval,
            uint requestedLifetimeCount,
            uint requestedMaxKeepAliveCount)
        {
            ServerConfiguration? configuration = m_configuration?.ServerConfiguration;
            // Defaults of 50 and 3600000 milliseconds apply when the configuration is missing or
            // gives 0 or less; Math.Clamp throws ArgumentException if the configured minimum
            // exceeds the maximum.
            double minInterval = configuration?.MinPublishingInterval > 0 ? configuration.MinPublishingInterval : 50;
            double maxInterval = configuration?.MaxPublishingInterval > 0 ? configuration.MaxPublishingInterval : 3600000;
            // A requested keep-alive count of 0 becomes 1, so at least one empty Publish round
            // passes between keep-alives.
            uint keepAlive = Math.Max(1, requestedMaxKeepAliveCount);
            // Requesting interval 10, lifetime 5 and keep-alive 0 gives 50, lifetime Max(5, 3) = 5
            // and keep-alive 1; requesting keep-alive 10 with lifetime 20 raises the lifetime to
            // 30.
            return (Math.Clamp(requestedPublishingInterval, minInterval, maxInterval), Math.Max(requestedLifetimeCount, keepAlive * 3), keepAlive);
        }

        /// <summary>
        /// Revises the intervals and counts of a subscription of the request's session.
        /// </summary>
        public Subscription ModifySubscription(
            OperationContext context,
            uint subscriptionId,
            double requestedPublishingInterval,
            uint requestedLifetimeCount,
            uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish,
            byte priority)
        {
            // Throws BadSubscriptionIdInvalid when the id is unknown or belongs to another
            // session.
            Subscription subscription = GetSubscription(context, subscriptionId);
            (subscription.PublishingInterval, subscription.LifetimeCount, subscription.MaxKeepAliveCount) =
                Revise(requestedPublishingInterval, requestedLifetimeCount, requestedMaxKeepAliveCount);
            // Not revised; 0 keeps meaning no limit in Subscription.Publish.
            subscription.MaxNotificationsPerPublish = maxNotificationsPerPublish;
            subscription.Priority = priority;
            return subscription;
        }

        /// <summary>
        /// Enables or disables publishing of subscriptions of the request's session.
        /// </summary>
        public ArrayOf<StatusCode> SetPublishingMode(OperationContext context, bool publishingEnabled, ArrayOf<uint> subscriptionIds)
        {
            // One result for each requested id, in the same order.
            var results = new StatusCode[subscriptionIds.Count];
            for (int ii = 0; ii < results.Length; ii++)
            {
                // An unknown id and an id owned by another session both give null here and so the
                // same BadSubscriptionIdInvalid result.
                Subscription? subscription = FindSubscription(context, subscriptionIds[ii]);
                if (subscription != null)
                {
                    subscription.PublishingEnabled = publishingEnabled;
                }

                results[ii] = subscription == null ? StatusCodes.BadSubscriptionIdInvalid : StatusCodes.Good;
            }

            return results;
        }

        /// <summary>
        /// Moves subscriptions of the same user to the request's session; each result carries
        /// the sequence numbers of the messages the subscription still keeps for republishing.
        /// </summary>
        public async ValueTask<ArrayOf<TransferResult>> TransferSubscriptionsAsync(
            OperationContext context,
            ArrayOf<uint> subscriptionIds,
            bool sendInitialValues,
            CancellationToken cancellationToken = default)
        {
            // The receiving session comes from the request; the subscriptions are looked up
            // without checking their current session.
            ISession session = context?.Session ?? throw new ServiceResultException(StatusCodes.BadSessionIdInvalid);
            var results = new TransferResult[subscriptionIds.Count];
            for (int ii = 0; ii < results.Length; ii++)
            {
                // Each failing id gets its own status and the loop goes on with the next id.
                if (!m_subscriptions.TryGetValue(subscriptionIds[ii], out Subscription? subscription))
                {
                    results[ii] = new TransferResult { StatusCode = StatusCodes.BadSubscriptionIdInvalid };
                    continue;
                }

                // The owner is compared by token type and display name only; when both identities
                // are null the comparison passes.
                IUserIdentity? owner = subscription.Session?.EffectiveIdentity;
                if (owner?.TokenType != session.EffectiveIdentity?.TokenType ||
                    owner?.DisplayName != session.EffectiveIdentity?.DisplayName)
                {
                    results[ii] = new TransferResult { StatusCode = StatusCodes.BadUserAccessDenied };
                    continue;
                }

                // Reassigned before the items are moved, so PublishAsync and FindSubscription
                // match the subscription to the new session from here on.
                subscription.Session = session;
                // A snapshot of the items, so the list handed to the dispatcher stays the same
                // while the subscription changes.
                IList<IMonitoredItem> items = subscription.MonitoredItems;
                foreach (MonitoredItem item in items.OfType<MonitoredItem>())
                {
                    item.Session = session;
                    item.EffectiveIdentity = session.EffectiveIdentity;
                }

                // Throws InvalidCastException if the server's node manager is not a
                // MasterNodeManager; the same cast is used by every item operation below.
                await ((MasterNodeManager)m_server.NodeManager).Dispatcher.TransferMonitoredItemsAsync(
                    context,
                    sendInitialValues,
                    items,
                    new ServiceResult[items.Count],
                    cancellationToken: cancellationToken).ConfigureAwait(false);
                // The client can pass these numbers to Republish to fetch messages sent before the
                // transfer.
                results[ii] = new TransferResult
                {
                    StatusCode = StatusCodes.Good,
                    AvailableSequenceNumbers = subscription.AvailableSequenceNumbers
                };
            }

            return results;
        }

        /// <summary>
        /// Returns a subscription of the request's session.
        /// </summary>
        public Subscription GetSubscription(OperationContext context, uint subscriptionId)
        {
            // Public entry point for the ownership check; callers get an exception instead of a
            // null.
            return FindSubscription(context, subscriptionId) ?? throw new ServiceResultException(StatusCodes.BadSubscriptionIdInvalid);
        }

        private Subscription? FindSubscription(OperationContext? context, uint subscriptionId)
        {
            // Needs a known id, a request with a session, and that session's id equal to the one
            // stored on the subscription.
            return m_subscriptions.TryGetValue(subscriptionId, out Subscription? subscription) &&
                context?.Session != null &&
                subscription.Session?.Id == context.Session.Id
                ? subscription
                : null;
        }

        /// <inheritdoc/>
        public IList<ISubscription> GetSubscriptions()
        {
            return m_subscriptions.Values.Cast<ISubscription>().ToList();
        }

        /// <inheritdoc/>
        public ISubscription? FindSubscription(uint subscriptionId)
        {
            // Looks up by id alone, with no session check.
            return m_subscriptions.TryGetValue(subscriptionId, out Subscription? subscription) ? subscription : null;
        }

        /// <summary>
        /// Creates monitored items in a subscription through the master node manager.
        /// </summary>
        public async ValueTask<(ArrayOf<MonitoredItemCreateResult> Results, ArrayOf<DiagnosticInfo> DiagnosticInfos)> CreateMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            CancellationToken cancellationToken = default)
        {
            Subscription subscription = GetSubscription(context, subscriptionId);
            int count = itemsToCreate.Count;
            // errors, filterResults and monitoredItems are parallel to itemsToCreate and are
            // filled by the master node manager at the same index.
            var errors = new ServiceResult[count];
            var filterResults = new MonitoringFilterResult[count];
            var monitoredItems = new IMonitoredItem[count];
            // The subscription's current publishing interval is passed so the node manager can
            // revise each item's sampling interval against it.
            await ((MasterNodeManager)m_server.NodeManager).CreateMonitoredItemsAsync(
                context,
                subscriptionId,
                subscription.PublishingInterval,
                timestampsToReturn,
                itemsToCreate,
                errors,
                filterResults,
                monitoredItems,
                false,
                cancellationToken).ConfigureAwait(false);
            // Items the node manager could not create stay null and are skipped by AddItems.
            subscription.AddItems(monitoredItems);

            var results = new MonitoredItemCreateResult[count];
            for (int ii = 0; ii < count; ii++)
            {
                IMonitoredItem item = monitoredItems[ii];
                // An error from the node manager wins; with no error, a missing item gives
                // BadNodeIdUnknown and a created item gives Good.
                ServiceResult error = errors[ii] ?? (item == null ? StatusCodes.BadNodeIdUnknown : ServiceResult.Good);
                results[ii] = new MonitoredItemCreateResult
                {
                    StatusCode = error.StatusCode,
                    MonitoredItemId = item?.Id ?? 0,
                    RevisedSamplingInterval = (item as MonitoredItem)?.SamplingInterval ?? 0,
                    RevisedQueueSize = (item as MonitoredItem)?.QueueSize ?? 0,
                    FilterResult = filterResults[ii] == null ? default : new ExtensionObject(filterResults[ii])
                };
            }

            // Diagnostic infos are never filled, so the second value is always empty.
            return (results, default);
        }

        /// <summary>
        /// Deletes monitored items of a subscription.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> DeleteMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            ArrayOf<uint> monitoredItemIds,
            CancellationToken cancellationToken = default)
        {
            Subscription subscription = GetSubscription(context, subscriptionId);
            (IMonitoredItem[] items, ServiceResult[] errors) = FindItems(subscription, monitoredItemIds);
            // Ids the subscription does not hold already carry BadMonitoredItemIdInvalid and a
            // null item when this runs.
            await ((MasterNodeManager)m_server.NodeManager).DeleteMonitoredItemsAsync(
                context,
                subscriptionId,
                items,
                errors,
                cancellationToken).ConfigureAwait(false);
            var results = new StatusCode[monitoredItemIds.Count];
            for (int ii = 0; ii < results.Length; ii++)
            {
                // A null error counts as Good.
                results[ii] = errors[ii]?.StatusCode ?? StatusCodes.Good;
                // Only items the node manager deleted without error leave the subscription and are
                // disposed; items that failed stay in it.
                if (StatusCode.IsGood(results[ii]) && items[ii] != null)
                {
                    subscription.RemoveItem(items[ii].Id);
                    (items[ii] as IDisposable)?.Dispose();
                }
            }

            return results;
        }

        /// <summary>
        /// Applies new parameters to monitored items of a subscription through the master node
        /// manager.
        /// </summary>
        public async ValueTask<ArrayOf<MonitoredItemModifyResult>> ModifyMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            CancellationToken cancellationToken = default)
        {
            (IMonitoredItem[] items, ServiceResult[] errors) = FindItems(
                GetSubscription(context, subscriptionId),
                itemsToModify.Select(item => item.MonitoredItemId));
            // Sized like items, which has one entry per modify request in request order.
            var filterResults = new MonitoringFilterResult[items.Length];
            await ((MasterNodeManager)m_server.NodeManager).ModifyMonitoredItemsAsync(
                context,
                timestampsToReturn,
                items,
                itemsToModify,
                errors,
                filterResults,
                cancellationToken).ConfigureAwait(false);
            // Results keep request order; an unknown id yields BadMonitoredItemIdInvalid with zero
            // revised values.
            return items.Select((item, ii) => new MonitoredItemModifyResult
            {
                StatusCode = errors[ii]?.StatusCode ?? StatusCodes.Good,
                RevisedSamplingInterval = (item as MonitoredItem)?.SamplingInterval ?? 0,
                RevisedQueueSize = (item as MonitoredItem)?.QueueSize ?? 0,
                FilterResult = filterResults[ii] == null ? default : new ExtensionObject(filterResults[ii])
            }).ToArray();
        }

        /// <summary>
        /// Changes the monitoring mode of monitored items of a subscription through the master
        /// node manager.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> SetMonitoringModeAsync(
            OperationContext context,
            uint subscriptionId,
            MonitoringMode monitoringMode,
            ArrayOf<uint> monitoredItemIds,
            CancellationToken cancellationToken = default)
        {
            (IMonitoredItem[] items, ServiceResult[] errors) = FindItems(GetSubscription(context, subscriptionId), monitoredItemIds);
            await ((MasterNodeManager)m_server.NodeManager).SetMonitoringModeAsync(
                context,
                monitoringMode,
                items,
                errors,
                cancellationToken).ConfigureAwait(false);
            // One status per requested id, Good where the node manager left no error.
            return errors.Select(error => error?.StatusCode ?? StatusCodes.Good).ToArray();
        }

        /// <summary>
        /// The items of a subscription with the given ids, and BadMonitoredItemIdInvalid for
        /// each id the subscription does not hold.
        /// </summary>
        private static (IMonitoredItem[] Items, ServiceResult[] Errors) FindItems(Subscription subscription, IEnumerable<uint> monitoredItemIds)
        {
            // The null-forgiving operator only silences the compiler: unknown ids still produce
            // null entries, which the errors mark.
            IMonitoredItem[] items = monitoredItemIds.Select(id => subscription.FindItem(id)!).ToArray();
            // Errors line up with items by index, so callers can pass both arrays to the node
            // manager together.
            return (items, items.Select(item => item == null ? (ServiceResult)StatusCodes.BadMonitoredItemIdInvalid : ServiceResult.Good).ToArray());
        }

        /// <summary>
        /// Waits until a subscription of the session has a message to send, acknowledging the
        /// given messages first.
        /// </summary>
        public async ValueTask<(uint SubscriptionId, NotificationMessage Message, ArrayOf<uint> AvailableSequenceNumbers, ArrayOf<StatusCode> Results)> PublishAsync(
            OperationContext context,
            ArrayOf<SubscriptionAcknowledgement> acknowledgements,
            CancellationToken cancellationToken = default)
        {
            // Checked before any acknowledgement, so a request without a session changes no
            // subscription.
            ISession session = context?.Session ?? throw new ServiceResultException(StatusCodes.BadSessionIdInvalid);
            var results = new StatusCode[acknowledgements.Count];
            for (int ii = 0; ii < acknowledgements.Count; ii++)
            {
                SubscriptionAcknowledgement acknowledgement = acknowledgements[ii];
                // Acknowledgements are applied before waiting, so messages acknowledged here no
                // longer show in the returned available sequence numbers.
                results[ii] = m_subscriptions.TryGetValue(acknowledgement.SubscriptionId, out Subscription? acknowledged) &&
                    acknowledged.Session?.Id == session.Id
                    ? acknowledged.Acknowledge(acknowledgement.SequenceNumber)
                    : StatusCodes.BadSubscriptionIdInvalid;
            }

            // Polls until a subscription has a message; the loop ends only by returning or by an
            // exception.
            while (true)
            {
                // Rebuilt each round, so subscriptions created, deleted or transferred during the
                // wait are seen; the highest Priority is asked first.
                Subscription[] subscriptions = m_subscriptions.Values
                    .Where(subscription => subscription.Session?.Id == session.Id)
                    .OrderByDescending(subscription => subscription.Priority)
                    .ToArray();
                // Also checked on later rounds, so deleting the session's last subscription while
                // waiting ends the call with BadNoSubscription.
                if (subscriptions.Length == 0)
                {
                    throw new ServiceResultException(StatusCodes.BadNoSubscription);
                }

                foreach (Subscription subscription in subscriptions)
                {
                    // Each call that returns null raises that subscription's keep-alive counter,
                    // so the rounds also count toward keep-alives; subscriptions after the one
                    // that returns a message are not asked that round.
                    NotificationMessage? message = subscription.Publish(false);
                    if (message != null)
                    {
                        return (subscription.Id, message, subscription.AvailableSequenceNumbers, results);
                    }
                }

                // Waits for the shortest interval among the session's subscriptions; with
                // intervals of 100 and 500 milliseconds each round waits 100.
                double interval = subscriptions.Min(subscription => subscription.PublishingInterval);
                // Cancelling the token makes Task.Delay throw, which ends the call without a
                // message.
                await Task.Delay(TimeSpan.FromMilliseconds(interval), cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns a message of a subscription that was not acknowledged yet.
        /// </summary>
        public NotificationMessage Republish(OperationContext context, uint subscriptionId, uint retransmitSequenceNumber)
        {
            // Unknown or foreign subscriptions throw BadSubscriptionIdInvalid; an acknowledged or
            // never stored number throws BadMessageNotAvailable.
            return GetSubscription(context, subscriptionId).Republish(retransmitSequenceNumber)
                ?? throw new ServiceResultException(StatusCodes.BadMessageNotAvailable);
        }

        /// <summary>
        /// Refreshes the conditions for the event items of a subscription.
        /// </summary>
        public void ConditionRefresh(OperationContext context, uint subscriptionId, uint monitoredItemId)
        {
            Subscription subscription = GetSubscription(context, subscriptionId);
            // An item id of 0 selects every event item of the subscription; any other id selects
            // at most that one item.
            IList<IEventMonitoredItem> items = subscription.MonitoredItems
                .OfType<IEventMonitoredItem>()
                .Where(item => monitoredItemId == 0 || item.Id == monitoredItemId)
                .ToList();
            // The returned task is discarded, so the method returns before the refresh completes.
            _ = ((MasterNodeManager)m_server.NodeManager).ConditionRefreshAsync(context, items);
        }

        /// <inheritdoc/>
        public async ValueTask<StatusCode> DeleteSubscriptionAsync(
            OperationContext? context,
            uint subscriptionId,
            CancellationToken cancellationToken = default)
        {
            // A null context, or one without a session, skips the ownership check;
            // SessionClosingAsync relies on this.
            if (!m_subscriptions.TryGetValue(subscriptionId, out Subscription? subscription) ||
                (context?.Session != null && subscription.Session?.Id != context.Session.Id))
            {
                return StatusCodes.BadSubscriptionIdInvalid;
            }

            // Removed first, so lookups and PublishAsync stop seeing the subscription while its
            // items are still being deleted.
            m_subscriptions.TryRemove(subscriptionId, out _);
            // Taken after removal from the table but still from the subscription itself, which
            // keeps its items.
            IList<IMonitoredItem> items = subscription.MonitoredItems;
            if (items.Count > 0)
            {
                var errors = new ServiceResult[items.Count];
                // Without a context, an operation context is built from the subscription's own
                // session.
                try
                {
                    await ((MasterNodeManager)m_server.NodeManager).DeleteMonitoredItemsAsync(
                        context ?? new OperationContext(subscription.Session, DiagnosticsMasks.None),
                        subscriptionId,
                        items,
                        errors,
                        cancellationToken).ConfigureAwait(false);
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    // The failure is logged and not rethrown; the items are still disposed and the
                    // call still returns Good.
                    m_logger.LogError(e, "Deleting the items of subscription {SubscriptionId} failed.", subscriptionId);
                }

                // Every item is disposed, whatever the node manager reported for it.
                foreach (IMonitoredItem item in items)
                {
                    (item as IDisposable)?.Dispose();
                }
            }

            // Good once the subscription is out of the table, even if deleting its items failed.
            return StatusCodes.Good;
        }

        /// <summary>
        /// Deletes the subscriptions of a closing session.
        /// </summary>
        public async ValueTask SessionClosingAsync(
            OperationContext context,
            NodeId sessionId,
            CancellationToken cancellationToken = default)
        {
            // A copy of the values, so deleting subscriptions inside the loop does not change what
            // is being enumerated.
            foreach (Subscription subscription in m_subscriptions.Values.ToArray())
            {
                if (subscription.Session?.Id == sessionId)
                {
                    // Passes a null context so the ownership check is skipped; each subscription's
                    // own session is used for deleting its items.
                    await DeleteSubscriptionAsync(null, subscription.Id, cancellationToken).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Deletes every subscription.
        /// </summary>
        public void Dispose()
        {
            // Empties the table only; later lookups find nothing, and the node manager is not
            // called for the items.
            m_subscriptions.Clear();
        }
    }
}
