using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A monitored item of a subscription: it keeps the notifications its node manager or the
    /// event manager queued until the subscription publishes them.
    /// </summary>
    public class MonitoredItem :
        IDataChangeMonitoredItem,
        IEventMonitoredItem,
        IMonitoredItemGenerationBinding
    {
        private readonly Lock m_lock = new();
        private readonly Queue<MonitoredItemNotification> m_values = new();
        private readonly Queue<IFilterTarget> m_events = new();
        private readonly IServerInternal m_server;
        private MonitoringMode m_monitoringMode;
        private DataValue? m_lastValue;
        private bool m_sourceUnavailable;
        private bool m_removed;
        private int m_deferredDisposal;
        private int m_disposed;
        private Func<CancellationToken, ValueTask>? m_sample;
        private Timer? m_samplingTimer;
        private int m_sampling;

        /// <summary>
        /// Creates a monitored item for a node of a node manager.
        /// </summary>
        public MonitoredItem(
            IServerInternal server,
            IAsyncNodeManager nodeManager,
            object managerHandle,
            uint id,
            uint subscriptionId,
            ISession? session,
            MonitoredItemCreateRequest request,
            TimestampsToReturn timestampsToReturn,
            double publishingInterval)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            NodeManager = nodeManager;
            ManagerHandle = managerHandle;
            Id = id;
            SubscriptionId = subscriptionId;
            Session = session;
            EffectiveIdentity = session?.EffectiveIdentity;
            NodeId = request.ItemToMonitor.NodeId;
            AttributeId = request.ItemToMonitor.AttributeId;
            IndexRange = request.ItemToMonitor.IndexRange;
            m_monitoringMode = request.MonitoringMode;
            TimestampsToReturn = timestampsToReturn;
            ApplyParameters(request.RequestedParameters, publishingInterval);
            MonitoredItemType = Filter is EventFilter ? MonitoredItemTypeMask.Events : MonitoredItemTypeMask.DataChange;
        }

        /// <summary>
        /// Creates the placeholder of a stored item that could not be restored; it reports that
        /// its node was lost.
        /// </summary>
        public MonitoredItem(IServerInternal server, IStoredMonitoredItem storedItem)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            ArgumentNullException.ThrowIfNull(storedItem);
            Id = storedItem.Id;
            NodeId = storedItem.NodeId;
            MonitoredItemType = storedItem.TypeMask;
            Filter = storedItem.OriginalFilter;
            QueueSize = Math.Max(1, storedItem.QueueSize);
            AttributeId = Attributes.Value;
            m_monitoringMode = MonitoringMode.Reporting;
        }

        /// <inheritdoc/>
        public uint Id { get; }

        /// <inheritdoc/>
        public uint SubscriptionId { get; internal set; }

        /// <inheritdoc/>
        public ISession? Session { get; internal set; }

        /// <inheritdoc/>
        public IUserIdentity? EffectiveIdentity { get; internal set; }

        /// <inheritdoc/>
        public IAsyncNodeManager? NodeManager { get; }

        /// <inheritdoc/>
        public object? ManagerHandle { get; }

        /// <summary>The monitored node.</summary>
        public NodeId NodeId { get; }

        /// <inheritdoc/>
        public uint AttributeId { get; }

        /// <summary>The index range of the monitored value.</summary>
        public string? IndexRange { get; }

        /// <inheritdoc/>
        public MonitoredItemTypeMask MonitoredItemType { get; internal set; }

        /// <inheritdoc/>
        public MonitoringMode MonitoringMode => m_monitoringMode;

        /// <summary>The handle the client gave the item.</summary>
        public uint ClientHandle { get; private set; }

        /// <inheritdoc/>
        public double SamplingInterval { get; private set; }

        /// <summary>The number of notifications the item keeps.</summary>
        public uint QueueSize { get; private set; } = 1;

        /// <summary>Whether the oldest notification is dropped when the queue is full.</summary>
        public bool DiscardOldest { get; private set; } = true;

        /// <summary>The timestamps the notifications carry.</summary>
        public TimestampsToReturn TimestampsToReturn { get; private set; }

        /// <summary>The filter of the item.</summary>
        public MonitoringFilter? Filter { get; private set; }

        /// <inheritdoc/>
        public EventFilter EventFilter => Filter as EventFilter;

        /// <inheritdoc/>
        public bool MonitoringAllEvents =>
            (MonitoredItemType & MonitoredItemTypeMask.Events) != 0 && NodeId == ObjectIds.Server;

        /// <inheritdoc/>
        public bool IsReadyToPublish
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return m_monitoringMode == MonitoringMode.Reporting &&
                        (m_values.Count > 0 || m_events.Count > 0);
                }
            }
        }

        /// <inheritdoc/>
        public bool IsSourceUnavailable => Volatile.Read(ref m_sourceUnavailable);

        /// <inheritdoc/>
        public bool IsRemoved => Volatile.Read(ref m_removed);

        /// <inheritdoc/>
        public MonitoringMode SetMonitoringMode(MonitoringMode monitoringMode)
        {
            using (m_lock.EnterScope())
            {
                MonitoringMode previous = m_monitoringMode;
                m_monitoringMode = monitoringMode;
                if (monitoringMode == MonitoringMode.Disabled)
                {
                    m_values.Clear();
                    m_events.Clear();
                }

                return previous;
            }
        }

        /// <summary>
        /// Applies new parameters to the item.
        /// </summary>
        public ServiceResult Modify(TimestampsToReturn timestampsToReturn, MonitoringParameters parameters)
        {
            if (parameters == null)
            {
                return StatusCodes.BadStructureMissing;
            }

            using (m_lock.EnterScope())
            {
                TimestampsToReturn = timestampsToReturn;
                ApplyParameters(parameters, SamplingInterval);
                TrimQueue();
                ScheduleSampling();
            }

            return ServiceResult.Good;
        }

        /// <summary>
        /// Samples the item at its sampling interval through the callback until the item is
        /// removed; a disabled item or one whose node is gone is not sampled.
        /// </summary>
        internal void StartSampling(Func<CancellationToken, ValueTask> sample)
        {
            using (m_lock.EnterScope())
            {
                m_sample = sample;
                ScheduleSampling();
            }
        }

        private void ScheduleSampling()
        {
            if (m_sample == null || Volatile.Read(ref m_disposed) != 0)
            {
                return;
            }

            TimeSpan period = TimeSpan.FromMilliseconds(Math.Max(1, SamplingInterval));
            m_samplingTimer ??= new Timer(_ => OnSamplingTimer());
            m_samplingTimer.Change(period, period);
        }

        private void OnSamplingTimer()
        {
            Func<CancellationToken, ValueTask>? sample = m_sample;
            if (sample == null || m_monitoringMode == MonitoringMode.Disabled || IsSourceUnavailable || IsRemoved ||
                Interlocked.Exchange(ref m_sampling, 1) != 0)
            {
                return;
            }

            _ = SampleAsync(sample);
        }

        private async Task SampleAsync(Func<CancellationToken, ValueTask> sample)
        {
            try
            {
                await sample(CancellationToken.None).ConfigureAwait(false);
            }
            finally
            {
                Volatile.Write(ref m_sampling, 0);
            }
        }

        /// <summary>
        /// Applies new parameters to an item whose node is gone; only the queue parameters can
        /// change.
        /// </summary>
        internal (ServiceResult, MonitoringFilterResult) ModifyUnresolvedAttributes(
            OperationContext context,
            TimestampsToReturn timestampsToReturn,
            MonitoredItemModifyRequest request,
            ApplicationConfiguration configuration)
        {
            return (Modify(timestampsToReturn, request.RequestedParameters), null!);
        }

        /// <inheritdoc/>
        public void QueueValue(DataValue value, ServiceResult? error)
        {
            if (value == null)
            {
                return;
            }

            using (m_lock.EnterScope())
            {
                if (m_monitoringMode == MonitoringMode.Disabled || !PassesFilter(value))
                {
                    return;
                }

                m_lastValue = value;
                DataValue reported = value;
                if (TimestampsToReturn is TimestampsToReturn.Source or TimestampsToReturn.Neither)
                {
                    reported = reported.WithServerTimestamp(DateTimeUtc.MinValue);
                }

                if (TimestampsToReturn is TimestampsToReturn.Server or TimestampsToReturn.Neither)
                {
                    reported = reported.WithSourceTimestamp(DateTimeUtc.MinValue);
                }

                if (error != null && ServiceResult.IsBad(error))
                {
                    reported = reported.WithStatus(error.StatusCode);
                }

                m_values.Enqueue(new MonitoredItemNotification { ClientHandle = ClientHandle, Value = reported });
                TrimQueue();
            }
        }

        /// <summary>
        /// Queues the last sampled value again, as the initial value after a transfer.
        /// </summary>
        internal void QueueLastValue()
        {
            DataValue? value;
            using (m_lock.EnterScope())
            {
                value = m_lastValue;
                m_lastValue = null;
            }

            if (value != null)
            {
                QueueValue(value, null);
            }
        }

        /// <inheritdoc/>
        public void QueueEvent(IFilterTarget e)
        {
            // Only events that pass the where clause take a place in the queue.
            EventFilter? filter = EventFilter;
            if (e == null || (filter != null && !MatchesWhereClause(CreateFilterContext(), filter, e)))
            {
                return;
            }

            using (m_lock.EnterScope())
            {
                if (m_monitoringMode == MonitoringMode.Disabled)
                {
                    return;
                }

                m_events.Enqueue(e);
                while (m_events.Count > Math.Max(1, (int)QueueSize))
                {
                    m_events.Dequeue();
                }
            }
        }

        /// <summary>
        /// Takes the queued data change notifications.
        /// </summary>
        public void Publish(IList<MonitoredItemNotification> notifications)
        {
            using (m_lock.EnterScope())
            {
                if (m_monitoringMode != MonitoringMode.Reporting)
                {
                    return;
                }

                while (m_values.Count > 0)
                {
                    notifications.Add(m_values.Dequeue());
                }
            }
        }

        /// <summary>
        /// Takes the queued events, which passed the where clause when they were queued, and turns
        /// each into the fields its select clauses name.
        /// </summary>
        public void Publish(IList<EventFieldList> events)
        {
            var targets = new List<IFilterTarget>();
            Publish(targets);
            EventFilter? filter = EventFilter;
            if (targets.Count == 0 || filter == null)
            {
                return;
            }

            FilterContext context = CreateFilterContext();
            foreach (IFilterTarget target in targets)
            {
                var fields = new Variant[filter.SelectClauses.Count];
                for (int ii = 0; ii < fields.Length; ii++)
                {
                    SimpleAttributeOperand select = filter.SelectClauses[ii];
                    if (select == null)
                    {
                        continue;
                    }
                    fields[ii] = GetOperandValue(context, target, select);
                }

                events.Add(new EventFieldList { ClientHandle = ClientHandle, EventFields = fields });
            }
        }

        private FilterContext CreateFilterContext()
        {
            return new FilterContext(m_server.NamespaceUris, m_server.TypeTree, null, m_server.Telemetry);
        }

        /// <summary>
        /// The value of the field of an event that an attribute operand names; the type
        /// definition is BaseEventType and the attribute Value when the operand gives none.
        /// </summary>
        private static Variant GetOperandValue(FilterContext context, IFilterTarget target, SimpleAttributeOperand operand)
        {
            NodeId typeDefinitionId = operand.TypeDefinitionId.IsNull ? ObjectTypeIds.BaseEventType : operand.TypeDefinitionId;
            return target.GetAttributeValue(
                context,
                typeDefinitionId,
                operand.BrowsePath.ToArray() ?? [],
                operand.AttributeId == 0 ? Attributes.Value : operand.AttributeId);
        }

        private static bool MatchesWhereClause(FilterContext context, EventFilter filter, IFilterTarget target)
        {
            ArrayOf<ContentFilterElement> elements = filter.WhereClause?.Elements ?? default;
            return elements.Count == 0 || (Evaluate(context, elements, 0, target).TryGetValue(out bool match) && match);
        }

        /// <summary>
        /// The value of an element of the where clause for an event, from the root down through
        /// its element operands: OfType, Equals, And, Or and Not are evaluated; any other
        /// operator does not restrict the events.
        /// </summary>
        private static Variant Evaluate(FilterContext context, ArrayOf<ContentFilterElement> elements, int index, IFilterTarget target)
        {
            ContentFilterElement element = elements[index];
            Variant Operand(int ii)
            {
                ExtensionObject operand = element.FilterOperands[ii];
                if (operand.TryGetValue(out LiteralOperand literal))
                {
                    return literal.Value;
                }
                if (operand.TryGetValue(out SimpleAttributeOperand attribute))
                {
                    return GetOperandValue(context, target, attribute);
                }
                return operand.TryGetValue(out ElementOperand reference) && reference.Index > index && reference.Index < elements.Count
                    ? Evaluate(context, elements, (int)reference.Index, target)
                    : Variant.Null;
            }
            bool IsTrue(int ii) => Operand(ii).TryGetValue(out bool value) && value;
            return element.FilterOperator switch
            {
                FilterOperator.OfType => Operand(0).TryGetValue(out NodeId eventTypeId) && target.IsTypeOf(context, eventTypeId),
                FilterOperator.Equals => Operand(0) == Operand(1),
                FilterOperator.And => IsTrue(0) && IsTrue(1),
                FilterOperator.Or => IsTrue(0) || IsTrue(1),
                FilterOperator.Not => !IsTrue(0),
                _ => true
            };
        }

        /// <summary>
        /// Takes the queued events.
        /// </summary>
        public void Publish(IList<IFilterTarget> events)
        {
            using (m_lock.EnterScope())
            {
                if (m_monitoringMode != MonitoringMode.Reporting)
                {
                    return;
                }

                while (m_events.Count > 0)
                {
                    events.Add(m_events.Dequeue());
                }
            }
        }

        /// <inheritdoc/>
        void IMonitoredItemGenerationBinding.Invalidate(bool generationChanged)
        {
            Volatile.Write(ref m_sourceUnavailable, true);
            if (generationChanged && m_monitoringMode == MonitoringMode.Reporting)
            {
                ((IMonitoredItemGenerationBinding)this).EnsureLostNodeNotification();
            }
        }

        /// <inheritdoc/>
        void IMonitoredItemGenerationBinding.EnsureLostNodeNotification()
        {
            using (m_lock.EnterScope())
            {
                if ((MonitoredItemType & MonitoredItemTypeMask.DataChange) == 0)
                {
                    return;
                }

                m_values.Enqueue(new MonitoredItemNotification
                {
                    ClientHandle = ClientHandle,
                    Value = DataValue.FromStatusCode(StatusCodes.BadNodeIdUnknown, DateTimeUtc.Now)
                });
                TrimQueue();
            }
        }

        /// <inheritdoc/>
        void IMonitoredItemGenerationBinding.DeferDisposal()
        {
            Interlocked.Increment(ref m_deferredDisposal);
        }

        /// <inheritdoc/>
        void IMonitoredItemGenerationBinding.CompleteDeferredDisposal()
        {
            if (Interlocked.Decrement(ref m_deferredDisposal) == 0 && Volatile.Read(ref m_disposed) != 0)
            {
                Release();
            }
        }

        /// <summary>
        /// Removes the item; its queued notifications are dropped.
        /// </summary>
        public void Dispose()
        {
            Volatile.Write(ref m_removed, true);
            if (Interlocked.Exchange(ref m_disposed, 1) == 0 && Volatile.Read(ref m_deferredDisposal) == 0)
            {
                Release();
            }
        }

        private void Release()
        {
            using (m_lock.EnterScope())
            {
                m_values.Clear();
                m_events.Clear();
                m_samplingTimer?.Dispose();
                m_samplingTimer = null;
            }
        }

        private void ApplyParameters(MonitoringParameters parameters, double publishingInterval)
        {
            if (parameters == null)
            {
                return;
            }

            ClientHandle = parameters.ClientHandle;
            // The server samples no faster than the minimum its configuration supports.
            SamplingInterval = Math.Max(
                parameters.SamplingInterval < 0 ? publishingInterval : parameters.SamplingInterval,
                (m_server as ServerInternalData)?.Configuration.ServerConfiguration?.MinSupportedSamplingInterval ?? 0);
            DiscardOldest = parameters.DiscardOldest;
            Filter = parameters.Filter.TryGetValue(out MonitoringFilter filter) ? filter : null;
            // An event item keeps up to the server's event queue size, and that size when it asks
            // for none; a data item keeps at least one value.
            uint maxEventQueueSize = (uint)Math.Max(1, (m_server as ServerInternalData)?.Configuration.ServerConfiguration?.MaxEventQueueSize ?? 1);
            QueueSize = Filter is EventFilter
                ? (parameters.QueueSize == 0 ? maxEventQueueSize : Math.Min(parameters.QueueSize, maxEventQueueSize))
                : (parameters.QueueSize == 0 ? 1 : parameters.QueueSize);
        }

        private bool PassesFilter(DataValue value)
        {
            if (m_lastValue == null)
            {
                return true;
            }

            // Without a DataChangeFilter the trigger is StatusValue.
            DataChangeTrigger trigger = (Filter as DataChangeFilter)?.Trigger ?? DataChangeTrigger.StatusValue;
            if (value.StatusCode != m_lastValue.StatusCode)
            {
                return true;
            }

            if (trigger == DataChangeTrigger.Status)
            {
                return false;
            }

            if (!Equals(value.WrappedValue, m_lastValue.WrappedValue))
            {
                return true;
            }

            return trigger == DataChangeTrigger.StatusValueTimestamp &&
                value.SourceTimestamp != m_lastValue.SourceTimestamp;
        }

        private void TrimQueue()
        {
            int size = Math.Max(1, (int)QueueSize);
            while (m_values.Count > size)
            {
                if (DiscardOldest)
                {
                    m_values.Dequeue();
                }
                else
                {
                    MonitoredItemNotification[] kept = m_values.Take(size).ToArray();
                    m_values.Clear();
                    foreach (MonitoredItemNotification notification in kept)
                    {
                        m_values.Enqueue(notification);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Keeps the event monitored items of the server and delivers reported events to them.
    /// </summary>
    public class EventManager
    {
        private readonly IServerInternal m_server;
        private readonly ConcurrentDictionary<uint, IEventMonitoredItem> m_items = new();

        /// <summary>
        /// Creates the event manager of a server.
        /// </summary>
        public EventManager(IServerInternal server)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Creates an event monitored item for a notifier of a node manager.
        /// </summary>
        public IEventMonitoredItem CreateMonitoredItem(
            OperationContext context,
            IAsyncNodeManager nodeManager,
            object handle,
            uint subscriptionId,
            MonitoredItemIdFactory monitoredItemIdFactory,
            TimestampsToReturn timestampsToReturn,
            double publishingInterval,
            MonitoredItemCreateRequest request,
            EventFilter filter,
            bool createDurable)
        {
            var item = new MonitoredItem(
                m_server,
                nodeManager,
                handle,
                monitoredItemIdFactory.GetNextId(),
                subscriptionId,
                context?.Session,
                request,
                timestampsToReturn,
                publishingInterval);
            m_items[item.Id] = item;
            return item;
        }

        /// <summary>
        /// Recreates a stored event monitored item.
        /// </summary>
        public IEventMonitoredItem RestoreMonitoredItem(
            IAsyncNodeManager nodeManager,
            object handle,
            IStoredMonitoredItem storedItem)
        {
            var item = new MonitoredItem(m_server, storedItem);
            m_items[item.Id] = item;
            return item;
        }

        /// <summary>
        /// Applies the modify request to an event monitored item.
        /// </summary>
        public void ModifyMonitoredItem(
            OperationContext context,
            IEventMonitoredItem monitoredItem,
            TimestampsToReturn timestampsToReturn,
            MonitoredItemModifyRequest itemToModify,
            EventFilter filter)
        {
            if (monitoredItem is MonitoredItem item)
            {
                ServiceResult result = item.Modify(timestampsToReturn, itemToModify.RequestedParameters);
                if (ServiceResult.IsBad(result))
                {
                    throw new ServiceResultException(result);
                }
            }
        }

        /// <summary>
        /// Removes an event monitored item.
        /// </summary>
        public void DeleteMonitoredItem(uint monitoredItemId)
        {
            m_items.TryRemove(monitoredItemId, out _);
        }

        /// <summary>
        /// The event monitored items of the server.
        /// </summary>
        public IList<IEventMonitoredItem> GetMonitoredItems()
        {
            return [.. m_items.Values];
        }

        /// <summary>
        /// Whether the item is still kept.
        /// </summary>
        public bool Contains(IEventMonitoredItem monitoredItem)
        {
            return monitoredItem != null &&
                m_items.TryGetValue(monitoredItem.Id, out IEventMonitoredItem? current) &&
                ReferenceEquals(current, monitoredItem);
        }

        /// <summary>
        /// Delivers an event to the items that monitor all events of the server.
        /// </summary>
        public void ReportEvent(IFilterTarget e)
        {
            foreach (IEventMonitoredItem item in m_items.Values)
            {
                if (item.MonitoringAllEvents)
                {
                    item.QueueEvent(e);
                }
            }
        }
    }
}
