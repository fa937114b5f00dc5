using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client.Subscriptions;
using Opc.Ua.Client.Subscriptions.MonitoredItems;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A subscription of a session: its settings, its monitored items and the notification
    /// messages the server publishes for it.
    /// </summary>
    public class Subscription : IAsyncDisposable
    {
        private readonly Lock m_lock = new();
        private readonly MonitoredItemManager m_items;
        private SubscriptionOptions m_options;
        private AcknowledgementScope? m_scope;
        private uint m_lastSequenceNumber;
        private ILogger m_logger = TelemetryContext.Null.CreateLogger<Subscription>();

        /// <summary>
        /// Creates a subscription with the default settings.
        /// </summary>
        public Subscription()
            : this(new SubscriptionOptions
            {
                PublishingInterval = 1000,
                KeepAliveCount = 10,
                LifetimeCount = 1000,
                PublishingEnabled = true
            })
        {
        }

        /// <summary>
        /// Creates a subscription with options.
        /// </summary>
        public Subscription(SubscriptionOptions options)
        {
            m_options = (options ?? throw new ArgumentNullException(nameof(options))) with { };
            m_items = new MonitoredItemManager(this);
            ValueRefresh = new SubscriptionValueRefresh(new SubscriptionValueSnapshotRegistration());
        }

        /// <summary>
        /// Creates a subscription with the settings and items of another.
        /// </summary>
        public Subscription(Subscription template, bool copyEventHandlers)
            : this(template.m_options)
        {
            if (copyEventHandlers)
            {
                StateChanged = template.StateChanged;
            }
            foreach (MonitoredItem item in template.MonitoredItems)
            {
                AddItem(ObjectFactory.NewMonitoredItem2(item, copyEventHandlers));
            }
        }

        /// <summary>
        /// Raised when the subscription or its items changed on the server.
        /// </summary>
        public event SubscriptionStateChangedEventHandler? StateChanged;

        /// <summary>
        /// The session the subscription belongs to.
        /// </summary>
        public Session? Session { get; internal set; }

        /// <summary>The display name.</summary>
        public string? DisplayName { get => m_options.DisplayName; set => m_options = m_options with { DisplayName = value }; }

        /// <summary>The requested publishing interval in milliseconds.</summary>
        public int PublishingInterval { get => m_options.PublishingInterval; set => m_options = m_options with { PublishingInterval = value }; }

        /// <summary>The requested keep alive count.</summary>
        public uint KeepAliveCount { get => m_options.KeepAliveCount; set => m_options = m_options with { KeepAliveCount = value }; }

        /// <summary>The requested lifetime count.</summary>
        public uint LifetimeCount { get => m_options.LifetimeCount; set => m_options = m_options with { LifetimeCount = value }; }

        /// <summary>The most notifications per publish response; 0 means no limit.</summary>
        public uint MaxNotificationsPerPublish { get => m_options.MaxNotificationsPerPublish; set => m_options = m_options with { MaxNotificationsPerPublish = value }; }

        /// <summary>Whether publishing is requested.</summary>
        public bool PublishingEnabled { get => m_options.PublishingEnabled; set => m_options = m_options with { PublishingEnabled = value }; }

        /// <summary>The priority.</summary>
        public byte Priority { get => m_options.Priority; set => m_options = m_options with { Priority = value }; }

        /// <summary>The timestamps the items return.</summary>
        public TimestampsToReturn TimestampsToReturn { get => m_options.TimestampsToReturn; set => m_options = m_options with { TimestampsToReturn = value }; }

        /// <summary>The shortest lifetime in milliseconds.</summary>
        public uint MinLifetimeInterval { get => m_options.MinLifetimeInterval; set => m_options = m_options with { MinLifetimeInterval = value }; }

        /// <summary>Whether the items keep no value cache.</summary>
        public bool DisableMonitoredItemCache { get => m_options.DisableMonitoredItemCache; set => m_options = m_options with { DisableMonitoredItemCache = value }; }

        /// <summary>Whether messages are processed in sequence number order, missing ones republished first.</summary>
        public bool SequentialPublishing { get => m_options.SequentialPublishing; set => m_options = m_options with { SequentialPublishing = value }; }

        /// <summary>
        /// The id the server gave the subscription.
        /// </summary>
        public uint Id { get; private set; }

        /// <summary>
        /// Whether the subscription exists on the server.
        /// </summary>
        public bool Created => Id != 0;

        /// <summary>The publishing interval the server revised.</summary>
        public double CurrentPublishingInterval { get; private set; }

        /// <summary>The keep alive count the server revised.</summary>
        public uint CurrentKeepAliveCount { get; private set; }

        /// <summary>The lifetime count the server revised.</summary>
        public uint CurrentLifetimeCount { get; private set; }

        /// <summary>Whether publishing is enabled on the server.</summary>
        public bool CurrentPublishingEnabled { get; private set; }

        /// <summary>When the last message (data or keep alive) arrived.</summary>
        public DateTime LastNotificationTime { get; private set; }

        /// <summary>The monitored items.</summary>
        public IEnumerable<MonitoredItem> MonitoredItems => m_items.Items;

        /// <summary>The number of monitored items.</summary>
        public int MonitoredItemCount => m_items.Count;

        /// <summary>
        /// The refresh targets of the items, read again after a recovery.
        /// </summary>
        internal SubscriptionValueRefresh ValueRefresh { get; }

        /// <summary>
        /// Adds an item; it is created on the server by <see cref="ApplyChangesAsync"/>.
        /// </summary>
        public void AddItem(MonitoredItem item)
        {
            item.Subscription = this;
            m_items.Add(item);
        }

        /// <summary>
        /// Removes an item; it is deleted on the server by <see cref="ApplyChangesAsync"/>.
        /// </summary>
        public void RemoveItem(MonitoredItem item)
        {
            m_items.Remove(item);
            ValueRefresh.Remove(item);
        }

        /// <summary>
        /// Finds an item by its client handle.
        /// </summary>
        public MonitoredItem? FindItemByClientHandle(uint clientHandle) => m_items.Find(clientHandle);

        /// <summary>
        /// Creates the subscription and its items on the server.
        /// </summary>
        public async ValueTask CreateAsync(CancellationToken ct = default)
        {
            Session session = RequireSession();
            if (Created)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState, "The subscription is already created.");
            }
            (uint keepAliveCount, uint lifetimeCount) = AdjustCounts(session);
            CreateSubscriptionResponse response = await session.CreateSubscriptionAsync(
                null,
                PublishingInterval,
                lifetimeCount,
                keepAliveCount,
                MaxNotificationsPerPublish,
                PublishingEnabled,
                Priority,
                ct).ConfigureAwait(false);
            lock (m_lock)
            {
                Id = response.SubscriptionId;
                m_lastSequenceNumber = 0;
                CurrentPublishingInterval = response.RevisedPublishingInterval;
                CurrentKeepAliveCount = response.RevisedMaxKeepAliveCount;
                CurrentLifetimeCount = response.RevisedLifetimeCount;
                CurrentPublishingEnabled = PublishingEnabled;
            }
            LogRevisions(session, keepAliveCount, lifetimeCount);
            session.SubscriptionManager.OnCreated(this);
            RaiseStateChanged(SubscriptionChangeMask.Created);
            await ApplyChangesAsync(ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the changed settings of the subscription to the server.
        /// </summary>
        public async ValueTask ModifyAsync(CancellationToken ct = default)
        {
            Session session = RequireSession();
            RequireCreated();
            (uint keepAliveCount, uint lifetimeCount) = AdjustCounts(session);
            ModifySubscriptionResponse response = await session.ModifySubscriptionAsync(
                null,
                Id,
                PublishingInterval,
                lifetimeCount,
                keepAliveCount,
                MaxNotificationsPerPublish,
                Priority,
                ct).ConfigureAwait(false);
            CurrentPublishingInterval = response.RevisedPublishingInterval;
            CurrentKeepAliveCount = response.RevisedMaxKeepAliveCount;
            CurrentLifetimeCount = response.RevisedLifetimeCount;
            LogRevisions(session, keepAliveCount, lifetimeCount);
            RaiseStateChanged(SubscriptionChangeMask.Modified);
        }

        /// <summary>
        /// Enables or disables publishing on the server.
        /// </summary>
        public async ValueTask SetPublishingModeAsync(bool enabled, CancellationToken ct = default)
        {
            Session session = RequireSession();
            RequireCreated();
            SetPublishingModeResponse response = await session.SetPublishingModeAsync(null, enabled, [Id], ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, ArrayOf.Create(Id));
            if (StatusCode.IsBad(response.Results[0]))
            {
                throw new ServiceResultException(response.Results[0]);
            }
            PublishingEnabled = enabled;
            CurrentPublishingEnabled = enabled;
            RaiseStateChanged(SubscriptionChangeMask.Modified);
        }

        /// <summary>
        /// Creates, modifies and deletes the items on the server as they changed locally.
        /// </summary>
        public async ValueTask ApplyChangesAsync(CancellationToken ct = default)
        {
            RequireCreated();
            SubscriptionChangeMask changes = await m_items.ApplyChangesAsync(RequireSession(), ct).ConfigureAwait(false);
            if (changes != SubscriptionChangeMask.None)
            {
                RaiseStateChanged(changes);
            }
        }

        /// <summary>
        /// Deletes the subscription on the server; when silent, failures are only logged.
        /// </summary>
        public async ValueTask DeleteAsync(bool silent, CancellationToken ct = default)
        {
            if (!Created || Session == null)
            {
                return;
            }
            uint id = Id;
            try
            {
                Session.Logger.DeletingServerSubscriptionSubscriptionIdSubscriptionId(id, Session.SessionId);
                DeleteSubscriptionsResponse response = await Session.DeleteSubscriptionsAsync(null, [id], ct).ConfigureAwait(false);
                if (response.Results.Count == 1 && StatusCode.IsBad(response.Results[0]) &&
                    response.Results[0] != StatusCodes.BadSubscriptionIdInvalid)
                {
                    throw new ServiceResultException(response.Results[0]);
                }
            }
            catch (Exception e) when (silent)
            {
                Session.Logger.SessionUnexpectedErrorWhileDeletingSubscription(e, id, Session.SessionId);
            }
            finally
            {
                Session.SubscriptionManager.OnDeleted(this);
                Id = 0;
                m_items.ResetServerState();
                RaiseStateChanged(SubscriptionChangeMask.Deleted);
            }
        }

        /// <summary>
        /// Creates the subscription and its items again after the server lost them.
        /// </summary>
        internal async ValueTask RecreateAsync(CancellationToken ct)
        {
            if (Session != null && Created)
            {
                Session.SubscriptionManager.OnDeleted(this);
            }
            Id = 0;
            m_items.ResetServerState();
            await CreateAsync(ct).ConfigureAwait(false);
            await RefreshValuesAsync(ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Asks the server to send the current values of the items again; reads them when the
        /// server cannot.
        /// </summary>
        internal async ValueTask ResendDataAsync(CancellationToken ct)
        {
            Session session = RequireSession();
            RequireCreated();
            try
            {
                CallResponse response = await session.CallAsync(
                    null,
                    [
                        new CallMethodRequest
                        {
                            ObjectId = ObjectIds.Server,
                            MethodId = OpcUaClientNodeIds.Server_ResendData,
                            InputArguments = [Variant.From(Id)]
                        }
                    ],
                    ct).ConfigureAwait(false);
                if (response.Results.Count != 1 || StatusCode.IsBad(response.Results[0].StatusCode))
                {
                    throw new ServiceResultException(response.Results.Count == 1
                        ? response.Results[0].StatusCode
                        : StatusCodes.BadUnexpectedError);
                }
            }
            catch (ServiceResultException e) when (e.StatusCode != StatusCodes.BadSubscriptionIdInvalid)
            {
                m_logger.SubscriptionRecoveryResendRejected(Id, e.StatusCode);
                await RefreshValuesAsync(ct).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reads the current values of the reporting value items and delivers those not
        /// superseded by a newer notification.
        /// </summary>
        internal async ValueTask RefreshValuesAsync(CancellationToken ct)
        {
            Session session = RequireSession();
            long epoch = ValueRefresh.Registration.NextEpoch();
            var request = new SubscriptionValueRefresh.Request(session, Id, epoch, epoch, () => Created);
            if (!ValueRefresh.Enqueue(request))
            {
                return;
            }
            while (ValueRefresh.TryTake(out SubscriptionValueRefresh.Request next))
            {
                if (!next.IsCurrent())
                {
                    continue;
                }
                ValueRefresh.Capture(out ArrayOf<ReadValueId> nodes, out List<SubscriptionValueRefresh.Candidate> candidates);
                if (nodes.Count == 0)
                {
                    continue;
                }
                try
                {
                    ReadResponse response = await next.Session.ReadAsync(null, 0, TimestampsToReturn, nodes, ct).ConfigureAwait(false);
                    ClientBase.ValidateResponse(response.Results, nodes);
                    for (int ii = 0; ii < candidates.Count; ii++)
                    {
                        DataValue value = response.Results[ii];
                        if (StatusCode.IsBad(value.StatusCode))
                        {
                            m_logger.SubscriptionRecoveryReadRejected(Id, candidates[ii].ServerId, value.StatusCode);
                            continue;
                        }
                        if (ValueRefresh.TryAccept(next.Epoch, candidates[ii], value))
                        {
                            candidates[ii].Item.OnDataChange(
                                new MonitoredItemNotification { ClientHandle = candidates[ii].ClientHandle, Value = value },
                                default);
                        }
                    }
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    m_logger.SubscriptionRecoveryReadFailed(e, Id);
                }
            }
        }

        /// <summary>
        /// The state of the subscription and its items to save.
        /// </summary>
        public SubscriptionState SaveState()
        {
            SubscriptionOptions options = m_options;
            return new SubscriptionState
            {
                DisplayName = options.DisplayName,
                PublishingInterval = options.PublishingInterval,
                KeepAliveCount = options.KeepAliveCount,
                LifetimeCount = options.LifetimeCount,
                MaxNotificationsPerPublish = options.MaxNotificationsPerPublish,
                PublishingEnabled = options.PublishingEnabled,
                Priority = options.Priority,
                TimestampsToReturn = options.TimestampsToReturn,
                MaxMessageCount = options.MaxMessageCount,
                MinLifetimeInterval = options.MinLifetimeInterval,
                DisableMonitoredItemCache = options.DisableMonitoredItemCache,
                SequentialPublishing = options.SequentialPublishing,
                RepublishAfterTransfer = options.RepublishAfterTransfer,
                TransferId = Id,
                MonitoredItems = m_items.SaveStates(),
                CurrentPublishingInterval = CurrentPublishingInterval,
                CurrentKeepAliveCount = CurrentKeepAliveCount,
                CurrentLifetimeCount = CurrentLifetimeCount,
                Timestamp = DateTimeUtc.Now
            };
        }

        /// <summary>
        /// Takes the settings, server id and items of a saved state.
        /// </summary>
        public void RestoreState(SubscriptionState state)
        {
            ArgumentNullException.ThrowIfNull(state);
            m_options = state with { MonitoredItems = default };
            Id = state.TransferId;
            CurrentPublishingInterval = state.CurrentPublishingInterval;
            CurrentKeepAliveCount = state.CurrentKeepAliveCount;
            CurrentLifetimeCount = state.CurrentLifetimeCount;
            CurrentPublishingEnabled = state.PublishingEnabled;
            foreach (MonitoredItemState itemState in state.MonitoredItems)
            {
                var item = ObjectFactory.NewMonitoredItem0();
                item.Subscription = this;
                item.RestoreState(itemState);
                m_items.AddRestored(item);
            }
        }

        /// <summary>
        /// Processes a message the server published for the subscription and queues its
        /// acknowledgement.
        /// </summary>
        internal async ValueTask OnPublishResponseAsync(
            NotificationMessage message,
            ArrayOf<uint> availableSequenceNumbers,
            ArrayOf<string> stringTable,
            long generation,
            CancellationToken ct)
        {
            Session session = RequireSession();
            LastNotificationTime = DateTime.UtcNow;
            if (message.NotificationData.IsEmpty)
            {
                // A keep alive carries the next sequence number and is not acknowledged.
                return;
            }
            if (SequentialPublishing && m_lastSequenceNumber != 0 && message.SequenceNumber > m_lastSequenceNumber + 1)
            {
                await RepublishMissingAsync(session, message.SequenceNumber, availableSequenceNumbers, stringTable, generation, ct).ConfigureAwait(false);
            }
            Process(session, message, stringTable, generation);
        }

        /// <summary>
        /// Fetches the messages before a sequence number the server still keeps.
        /// </summary>
        private async ValueTask RepublishMissingAsync(
            Session session,
            uint sequenceNumber,
            ArrayOf<uint> availableSequenceNumbers,
            ArrayOf<string> stringTable,
            long generation,
            CancellationToken ct)
        {
            for (uint missing = m_lastSequenceNumber + 1; missing < sequenceNumber; missing++)
            {
                if (!availableSequenceNumbers.Contains(missing))
                {
                    m_logger.SubscriptionIdSubscriptionIdSkippingPublishResponseSequenceNumber(Id, missing, session.SessionId);
                    continue;
                }
                session.Logger.RequestingRepublishAsyncSubscriptionIdSequenceNumber(Id, missing, session.SessionId);
                try
                {
                    RepublishResponse response = await session.RepublishAsync(null, Id, missing, ct).ConfigureAwait(false);
                    session.Logger.ReceivedRepublishAsyncSubscriptionIdSequenceNumberServiceResult(Id, missing, response.ResponseHeader.ServiceResult, session.SessionId);
                    Process(session, response.NotificationMessage, stringTable, generation);
                }
                catch (ServiceResultException e) when (e.StatusCode == StatusCodes.BadMessageNotAvailable)
                {
                    m_logger.SkippedReceiveRepublishAsyncSubscriptionSubscriptionIdSequenceNumber(Id, missing, session.SessionId);
                }
            }
        }

        /// <summary>
        /// Delivers the notifications of a message to the items and the session.
        /// </summary>
        private void Process(Session session, NotificationMessage message, ArrayOf<string> stringTable, long generation)
        {
            AcknowledgementHandle handle = new(
                AcknowledgementScope.GetOrCreate(ref m_scope, session.SubscriptionManager, generation, Id),
                message.SequenceNumber);
            try
            {
                int count = 0;
                foreach (ExtensionObject data in message.NotificationData)
                {
                    if (data.TryGetEncodeable(out DataChangeNotification dataChanges))
                    {
                        foreach (MonitoredItemNotification notification in dataChanges.MonitoredItems)
                        {
                            count++;
                            m_items.Find(notification.ClientHandle)?.OnDataChange(notification, handle);
                        }
                    }
                    else if (data.TryGetEncodeable(out EventNotificationList events))
                    {
                        foreach (EventFieldList fields in events.Events)
                        {
                            count++;
                            m_items.Find(fields.ClientHandle)?.OnEvent(fields, handle);
                        }
                    }
                    else if (data.TryGetEncodeable(out StatusChangeNotification statusChange))
                    {
                        m_logger.StatusChangeNotificationReceived(statusChange.Status.ToString(), Id, session.SessionId);
                        if (statusChange.Status == StatusCodes.BadTimeout)
                        {
                            RaiseStateChanged(SubscriptionChangeMask.Deleted);
                        }
                    }
                }
                if (MaxNotificationsPerPublish != 0 && count > MaxNotificationsPerPublish)
                {
                    m_logger.SubscriptionSubscriptionIdMoreNotificationsWereReceived(Id, count, MaxNotificationsPerPublish, session.SessionId);
                }
                session.OnNotification(this, message, stringTable);
            }
            catch (Exception e)
            {
                m_logger.ErrorWhileProcessingIncomingMessageSequenceNumber(e, message.SequenceNumber, Id, session.SessionId);
            }
            if (message.SequenceNumber > m_lastSequenceNumber)
            {
                m_lastSequenceNumber = message.SequenceNumber;
            }
            session.SubscriptionManager.QueueAcknowledgement(handle);
        }

        /// <summary>
        /// The keep alive and lifetime counts to request, adjusted to the rules of the service.
        /// </summary>
        private (uint KeepAliveCount, uint LifetimeCount) AdjustCounts(Session session)
        {
            m_logger = session.Telemetry.CreateLogger<Subscription>();
            uint keepAliveCount = KeepAliveCount;
            if (keepAliveCount == 0)
            {
                keepAliveCount = 10;
                m_logger.AdjustedKeepAliveCountValuePreviousValueNew(KeepAliveCount, keepAliveCount, Id);
            }
            uint lifetimeCount = LifetimeCount;
            if (MinLifetimeInterval > 0 && PublishingInterval > 0)
            {
                if (MinLifetimeInterval < session.SessionTimeout)
                {
                    m_logger.SmallerMinLifetimeIntervalLifetimeIntervalMsThanSession(MinLifetimeInterval, session.SessionTimeout, Id);
                }
                uint minimum = (uint)Math.Ceiling(MinLifetimeInterval / (double)PublishingInterval);
                if (lifetimeCount < minimum)
                {
                    lifetimeCount = minimum;
                    m_logger.AdjustedLifetimeCountValueNewSubscriptionSubscriptionId(lifetimeCount, Id);
                }
            }
            if (lifetimeCount < 3 * keepAliveCount)
            {
                m_logger.AdjustedLifetimeCountValuePreviousValueNew(lifetimeCount, 3 * keepAliveCount, Id);
                lifetimeCount = 3 * keepAliveCount;
            }
            if (lifetimeCount * (double)PublishingInterval < session.SessionTimeout)
            {
                m_logger.LifetimeLifetimeCountMsConfiguredSubscriptionSubscriptionId(lifetimeCount * (double)PublishingInterval, Id, session.SessionTimeout);
            }
            return (keepAliveCount, lifetimeCount);
        }

        private void LogRevisions(Session session, uint keepAliveCount, uint lifetimeCount)
        {
            if (CurrentKeepAliveCount != keepAliveCount)
            {
                m_logger.SubscriptionSubscriptionIdKeepAliveCountRevised(Id, keepAliveCount, CurrentKeepAliveCount, session.SessionId);
            }
            if (CurrentLifetimeCount != lifetimeCount)
            {
                m_logger.SubscriptionSubscriptionIdLifetimeCountRevisedPrevious(Id, lifetimeCount, CurrentLifetimeCount, session.SessionId);
            }
            if (CurrentPublishingInterval != PublishingInterval)
            {
                m_logger.SubscriptionSubscriptionIdPublishingIntervalRevisedPrevious(Id, PublishingInterval, CurrentPublishingInterval, session.SessionId);
            }
            if (CurrentLifetimeCount < 3 * CurrentKeepAliveCount)
            {
                m_logger.SubscriptionSubscriptionIdRevisedLifetimeCounterValue(Id, CurrentLifetimeCount, CurrentKeepAliveCount, session.SessionId);
            }
        }

        /// <summary>
        /// Tells the handlers what changed.
        /// </summary>
        internal void RaiseStateChanged(SubscriptionChangeMask changeMask)
        {
            try
            {
                StateChanged?.Invoke(this, new SubscriptionStateChangedEventArgs(changeMask));
            }
            catch (Exception e)
            {
                m_logger.SubscriptionStateChangeCallbackExceptionChange(e, changeMask, Id, Session?.SessionId);
            }
        }

        private Session RequireSession()
        {
            return Session ?? throw new ServiceResultException(StatusCodes.BadInvalidState, "The subscription is not added to a session.");
        }

        private void RequireCreated()
        {
            if (!Created)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState, "The subscription is not created.");
            }
        }

        /// <summary>
        /// Deletes the subscription on the server, logging failures.
        /// </summary>
        public ValueTask DisposeAsync() => DeleteAsync(true);

        /// <inheritdoc/>
        public override string ToString() => $"Subscription {Id} ({DisplayName})";
    }

    /// <summary>
    /// What changed in a subscription.
    /// </summary>
    [Flags]
    public enum SubscriptionChangeMask
    {
        /// <summary>Nothing.</summary>
        None = 0x00,

        /// <summary>The subscription was created on the server.</summary>
        Created = 0x01,

        /// <summary>The subscription was deleted on the server.</summary>
        Deleted = 0x02,

        /// <summary>The settings changed.</summary>
        Modified = 0x04,

        /// <summary>Items were created on the server.</summary>
        ItemsCreated = 0x08,

        /// <summary>Items were deleted on the server.</summary>
        ItemsDeleted = 0x10,

        /// <summary>Items were modified on the server.</summary>
        ItemsModified = 0x20,

        /// <summary>The subscription moved to another session.</summary>
        Transferred = 0x40
    }

    /// <summary>
    /// Handles the changes of a subscription.
    /// </summary>
    public delegate void SubscriptionStateChangedEventHandler(Subscription subscription, SubscriptionStateChangedEventArgs e);

    /// <summary>
    /// What changed in a subscription.
    /// </summary>
    public class SubscriptionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments.
        /// </summary>
        public SubscriptionStateChangedEventArgs(SubscriptionChangeMask status)
        {
            Status = status;
        }

        /// <summary>
        /// The changes.
        /// </summary>
        public SubscriptionChangeMask Status { get; }
    }

    /// <summary>
    /// Handles the notification messages of a session.
    /// </summary>
    public delegate void NotificationEventHandler(ISession session, NotificationEventArgs e);

    /// <summary>
    /// A notification message a subscription received.
    /// </summary>
    public class NotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments.
        /// </summary>
        public NotificationEventArgs(Subscription subscription, NotificationMessage notificationMessage, ArrayOf<string> stringTable)
        {
            Subscription = subscription;
            NotificationMessage = notificationMessage;
            StringTable = stringTable;
        }

        /// <summary>The subscription.</summary>
        public Subscription Subscription { get; }

        /// <summary>The message.</summary>
        public NotificationMessage NotificationMessage { get; }

        /// <summary>The string table of the response.</summary>
        public ArrayOf<string> StringTable { get; }
    }
}
