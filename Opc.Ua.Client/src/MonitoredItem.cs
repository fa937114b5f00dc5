using System;
using System.Threading;
using Opc.Ua.Client.Subscriptions;
using Opc.Ua.Client.Subscriptions.MonitoredItems;

namespace Opc.Ua.Client
{
    /// <summary>
    /// An item a subscription monitors: a node attribute whose changes, or a notifier whose
    /// events, the server reports.
    /// </summary>
    public class MonitoredItem : IMonitoredItem
    {
        private static uint s_clientHandle;
        private readonly Lock m_lock = new();
        private MonitoredItemOptions m_options;
        private MonitoredItemDataCache? m_dataCache;
        private MonitoredItemEventCache? m_eventCache;
        private uint m_cacheQueueSize = 1;

        /// <summary>
        /// Creates an item with the default settings.
        /// </summary>
        public MonitoredItem()
            : this(new MonitoredItemOptions())
        {
        }

        /// <summary>
        /// Creates an item with the settings of another.
        /// </summary>
        public MonitoredItem(MonitoredItem template)
            : this(template, false)
        {
        }

        /// <summary>
        /// Creates an item with the settings of another, and its handlers when asked to.
        /// </summary>
        public MonitoredItem(MonitoredItem template, bool copyEventHandlers)
            : this(template.m_options)
        {
            m_cacheQueueSize = template.m_cacheQueueSize;
            if (copyEventHandlers)
            {
                Notification = template.Notification;
            }
        }

        /// <summary>
        /// Creates an item with options.
        /// </summary>
        public MonitoredItem(MonitoredItemOptions options)
        {
            m_options = (options ?? throw new ArgumentNullException(nameof(options))).CopyOptions();
            ClientHandle = Interlocked.Increment(ref s_clientHandle);
        }

        /// <summary>
        /// Raised for each data change or event the item receives.
        /// </summary>
        public event MonitoredItemNotificationEventHandler? Notification;

        /// <summary>
        /// The settings of the item as an immutable revision; each change makes a new one.
        /// </summary>
        public MonitoredItemOptions OptionsRevision => m_options;

        /// <inheritdoc/>
        public string? DisplayName
        {
            get => m_options.DisplayName;
            set => Change(m_options with { DisplayName = value });
        }

        /// <inheritdoc/>
        public NodeId StartNodeId
        {
            get => m_options.StartNodeId;
            set => Change(m_options with { StartNodeId = value });
        }

        /// <summary>The attribute to monitor.</summary>
        public uint AttributeId
        {
            get => m_options.AttributeId;
            set => Change(m_options with { AttributeId = value });
        }

        /// <summary>The node class of the monitored node.</summary>
        public NodeClass NodeClass
        {
            get => m_options.NodeClass;
            set => Change(m_options with { NodeClass = value });
        }

        /// <summary>The index range of the value.</summary>
        public string? IndexRange
        {
            get => m_options.IndexRange;
            set => Change(m_options with { IndexRange = value });
        }

        /// <summary>The data encoding of the value.</summary>
        public QualifiedName Encoding
        {
            get => m_options.Encoding;
            set => Change(m_options with { Encoding = value });
        }

        /// <summary>The requested monitoring mode.</summary>
        public MonitoringMode MonitoringMode
        {
            get => m_options.MonitoringMode;
            set => Change(m_options with { MonitoringMode = value });
        }

        /// <summary>The requested sampling interval in milliseconds.</summary>
        public int SamplingInterval
        {
            get => m_options.SamplingInterval;
            set => Change(m_options with { SamplingInterval = value });
        }

        /// <summary>The data change or event filter.</summary>
        public MonitoringFilter? Filter
        {
            get => m_options.Filter;
            set => Change(m_options with { Filter = value });
        }

        /// <summary>The requested queue size on the server.</summary>
        public uint QueueSize
        {
            get => m_options.QueueSize;
            set => Change(m_options with { QueueSize = value });
        }

        /// <summary>Whether the oldest value is discarded on overflow.</summary>
        public bool DiscardOldest
        {
            get => m_options.DiscardOldest;
            set => Change(m_options with { DiscardOldest = value });
        }

        /// <summary>
        /// How many values or events the client caches for the item.
        /// </summary>
        public uint CacheQueueSize
        {
            get => m_cacheQueueSize;
            set
            {
                m_cacheQueueSize = value;
                m_dataCache?.SetQueueSize(value);
                m_eventCache?.SetQueueSize(value);
            }
        }

        /// <inheritdoc/>
        public uint ClientHandle { get; private set; }

        /// <inheritdoc/>
        public uint ServerId { get; private set; }

        /// <summary>
        /// The subscription the item belongs to.
        /// </summary>
        public Subscription? Subscription { get; internal set; }

        /// <summary>
        /// Whether the item exists on the server.
        /// </summary>
        public bool Created => ServerId != 0;

        /// <summary>
        /// Whether the settings changed since the item was created on the server.
        /// </summary>
        public bool AttributesModified { get; private set; } = true;

        /// <summary>
        /// The node the item monitors on the server.
        /// </summary>
        public NodeId ResolvedNodeId { get; internal set; }

        /// <summary>
        /// The monitoring mode in force on the server.
        /// </summary>
        public MonitoringMode CurrentMonitoringMode { get; private set; }

        /// <summary>
        /// The sampling interval the server revised, in milliseconds.
        /// </summary>
        public double CurrentSamplingInterval { get; private set; }

        /// <summary>
        /// The queue size the server revised.
        /// </summary>
        public uint CurrentQueueSize { get; private set; }

        /// <summary>
        /// The result of the last service on the item.
        /// </summary>
        public ServiceResult Error { get; private set; } = ServiceResult.Good;

        /// <summary>
        /// Whether the item reports events rather than data changes.
        /// </summary>
        public bool IsEventItem => m_options.AttributeId == Attributes.EventNotifier;

        /// <summary>
        /// The last value received, or null.
        /// </summary>
        public DataValue? LastValue => m_dataCache?.LastValue;

        /// <summary>
        /// The last event received, or null.
        /// </summary>
        public EventFieldList? LastEvent => m_eventCache?.LastEvent;

        /// <summary>
        /// Returns the cached values and empties the cache.
        /// </summary>
        public System.Collections.Generic.IList<DataValue> DequeueValues() => m_dataCache?.Publish() ?? [];

        /// <summary>
        /// Returns the cached events and empties the cache.
        /// </summary>
        public System.Collections.Generic.IList<EventFieldList> DequeueEvents() => m_eventCache?.Publish() ?? [];

        /// <summary>
        /// The request that creates the item on the server.
        /// </summary>
        internal MonitoredItemCreateRequest CreateRequest()
        {
            MonitoredItemOptions options = m_options;
            return new MonitoredItemCreateRequest
            {
                ItemToMonitor = new ReadValueId
                {
                    NodeId = ResolvedNodeId.IsNull ? options.StartNodeId : ResolvedNodeId,
                    AttributeId = options.AttributeId,
                    IndexRange = options.IndexRange,
                    DataEncoding = options.Encoding
                },
                MonitoringMode = options.MonitoringMode,
                RequestedParameters = Parameters(options)
            };
        }

        /// <summary>
        /// The request that modifies the item on the server.
        /// </summary>
        internal MonitoredItemModifyRequest ModifyRequest()
        {
            return new MonitoredItemModifyRequest
            {
                MonitoredItemId = ServerId,
                RequestedParameters = Parameters(m_options)
            };
        }

        /// <summary>
        /// Takes the server's answer to the creation of the item.
        /// </summary>
        internal void SetCreateResult(MonitoredItemCreateResult result, bool disableCache)
        {
            lock (m_lock)
            {
                Error = new ServiceResult(result.StatusCode);
                if (StatusCode.IsBad(result.StatusCode))
                {
                    return;
                }
                ServerId = result.MonitoredItemId;
                CurrentSamplingInterval = result.RevisedSamplingInterval;
                CurrentQueueSize = result.RevisedQueueSize;
                CurrentMonitoringMode = m_options.MonitoringMode;
                if (ResolvedNodeId.IsNull)
                {
                    ResolvedNodeId = m_options.StartNodeId;
                }
                AttributesModified = false;
                if (!disableCache)
                {
                    EnsureCache();
                }
            }
        }

        /// <summary>
        /// Takes the server's answer to the modification of the item.
        /// </summary>
        internal void SetModifyResult(MonitoredItemModifyResult result)
        {
            lock (m_lock)
            {
                Error = new ServiceResult(result.StatusCode);
                if (StatusCode.IsGood(result.StatusCode))
                {
                    CurrentSamplingInterval = result.RevisedSamplingInterval;
                    CurrentQueueSize = result.RevisedQueueSize;
                    AttributesModified = false;
                }
            }
        }

        /// <summary>
        /// Takes the monitoring mode the server set.
        /// </summary>
        internal void SetMonitoringModeResult(MonitoringMode mode, StatusCode result)
        {
            Error = new ServiceResult(result);
            if (StatusCode.IsGood(result))
            {
                CurrentMonitoringMode = mode;
            }
        }

        /// <summary>
        /// Forgets the server's item, e.g. when it was deleted or the subscription is recreated.
        /// </summary>
        internal void ResetServerState()
        {
            ServerId = 0;
            AttributesModified = true;
            CurrentMonitoringMode = MonitoringMode.Disabled;
        }

        /// <summary>
        /// Takes the ids and settings saved for the item.
        /// </summary>
        internal void RestoreState(MonitoredItemState state)
        {
            m_options = state.CopyOptions();
            ClientHandle = state.ClientId;
            ServerId = state.ServerId;
            ResolvedNodeId = state.ResolvedNodeId;
            m_cacheQueueSize = state.CacheQueueSize;
            CurrentMonitoringMode = state.MonitoringMode;
            AttributesModified = false;
            EnsureCache();
        }

        /// <summary>
        /// The state of the item to save.
        /// </summary>
        internal MonitoredItemState SaveState()
        {
            MonitoredItemOptions options = m_options;
            return new MonitoredItemState
            {
                DisplayName = options.DisplayName,
                StartNodeId = options.StartNodeId,
                RelativePath = options.RelativePath,
                NodeClass = options.NodeClass,
                AttributeId = options.AttributeId,
                IndexRange = options.IndexRange,
                Encoding = options.Encoding,
                MonitoringMode = options.MonitoringMode,
                SamplingInterval = options.SamplingInterval,
                Filter = options.Filter,
                QueueSize = options.QueueSize,
                DiscardOldest = options.DiscardOldest,
                ServerId = ServerId,
                ClientId = ClientHandle,
                Timestamp = DateTimeUtc.Now,
                CacheQueueSize = m_cacheQueueSize,
                ResolvedNodeId = ResolvedNodeId
            };
        }

        /// <summary>
        /// Delivers a data change to the cache and the handlers.
        /// </summary>
        internal void OnDataChange(MonitoredItemNotification notification, AcknowledgementHandle acknowledgement)
        {
            m_dataCache?.OnNotification(notification);
            Notification?.Invoke(this, new MonitoredItemNotificationEventArgs(
                new DataValueChange(this, notification.Value, null!)
                {
                    ClientHandle = ClientHandle,
                    PartitionServerId = ServerId,
                    Acknowledgement = acknowledgement
                },
                null));
        }

        /// <summary>
        /// Delivers an event to the cache and the handlers.
        /// </summary>
        internal void OnEvent(EventFieldList fields, AcknowledgementHandle acknowledgement)
        {
            m_eventCache?.OnNotification(fields);
            Notification?.Invoke(this, new MonitoredItemNotificationEventArgs(
                null,
                new EventNotification(this, fields.EventFields)
                {
                    ClientHandle = ClientHandle,
                    PartitionServerId = ServerId,
                    Acknowledgement = acknowledgement
                }));
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return $"MonitoredItem {ClientHandle} ({DisplayName ?? StartNodeId.ToString()})";
        }

        private void Change(MonitoredItemOptions options)
        {
            lock (m_lock)
            {
                m_options = options;
                AttributesModified = true;
            }
        }

        private void EnsureCache()
        {
            if (IsEventItem)
            {
                m_eventCache ??= new MonitoredItemEventCache(m_cacheQueueSize);
            }
            else
            {
                m_dataCache ??= new MonitoredItemDataCache(
                    Subscription?.Session?.Telemetry ?? TelemetryContext.Null,
                    m_cacheQueueSize);
            }
        }

        private static MonitoringParameters Parameters(MonitoredItemOptions options)
        {
            return new MonitoringParameters
            {
                ClientHandle = 0,
                SamplingInterval = options.SamplingInterval,
                Filter = options.Filter == null ? ExtensionObject.Null : new ExtensionObject(options.Filter),
                QueueSize = options.QueueSize,
                DiscardOldest = options.DiscardOldest
            };
        }
    }

    /// <summary>
    /// Handles the notifications of a monitored item.
    /// </summary>
    public delegate void MonitoredItemNotificationEventHandler(MonitoredItem monitoredItem, MonitoredItemNotificationEventArgs e);

    /// <summary>
    /// A data change or an event of a monitored item.
    /// </summary>
    public class MonitoredItemNotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments of a data change or an event.
        /// </summary>
        public MonitoredItemNotificationEventArgs(DataValueChange? dataChange, EventNotification? eventNotification)
        {
            DataChange = dataChange;
            Event = eventNotification;
        }

        /// <summary>
        /// The data change, or null for an event.
        /// </summary>
        public DataValueChange? DataChange { get; }

        /// <summary>
        /// The event, or null for a data change.
        /// </summary>
        public EventNotification? Event { get; }
    }
}
