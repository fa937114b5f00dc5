using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Subscriptions.Streaming
{
    /// <summary>
    /// A subscription whose data changes and events are read as asynchronous streams.
    /// </summary>
    public interface IStreamingSubscription : IAsyncDisposable
    {
        /// <summary>
        /// Monitors the value of a node for as long as the stream is read.
        /// </summary>
        IAsyncEnumerable<DataValueChange> SubscribeDataChangesAsync(
            NodeId nodeId,
            MonitoredItemOptions? options = null,
            CancellationToken ct = default);

        /// <summary>
        /// Monitors the events of a notifier for as long as the stream is read; onReady runs
        /// once the item exists on the server.
        /// </summary>
        IAsyncEnumerable<EventNotification> SubscribeEventsAsync(
            NodeId notifierId,
            EventFilter filter,
            MonitoredItemOptions? options = null,
            Func<CancellationToken, ValueTask>? onReady = null,
            CancellationToken ct = default);
    }

    /// <summary>
    /// One subscription of a session shared by streams: each stream adds a monitored item
    /// and reads its notifications from a bounded queue, which drops the newest when full.
    /// </summary>
    public sealed class StreamingSubscription : IStreamingSubscription
    {
        /// <summary>
        /// How many notifications a stream buffers.
        /// </summary>
        public const int DefaultCapacity = 1000;

        private readonly ISession m_owner;
        private readonly SemaphoreSlim m_lock = new(1, 1);
        private readonly int m_capacity;
        private readonly SubscriptionOptions? m_options;
        private Subscription? m_subscription;
        private long m_dropped;

        /// <summary>
        /// Creates a streaming subscription of a session or managed session.
        /// </summary>
        public StreamingSubscription(ISession session, SubscriptionOptions? options = null, int capacity = DefaultCapacity)
        {
            m_owner = session ?? throw new ArgumentNullException(nameof(session));
            m_options = options;
            m_capacity = capacity > 0 ? capacity : throw new ArgumentOutOfRangeException(nameof(capacity));
        }

        /// <summary>
        /// How many notifications the streams dropped because a reader fell behind.
        /// </summary>
        public long DroppedNotificationCount => Interlocked.Read(ref m_dropped);

        /// <summary>
        /// The subscription behind the streams, once created.
        /// </summary>
        public Subscription? Subscription => m_subscription;

        /// <inheritdoc/>
        public IAsyncEnumerable<DataValueChange> SubscribeDataChangesAsync(
            NodeId nodeId,
            MonitoredItemOptions? options = null,
            CancellationToken ct = default)
        {
            MonitoredItemOptions itemOptions = (options ?? new MonitoredItemOptions()) with
            {
                StartNodeId = nodeId,
                AttributeId = options?.AttributeId ?? Attributes.Value
            };
            return StreamAsync(itemOptions, args => args.DataChange, null, ct);
        }

        /// <inheritdoc/>
        public IAsyncEnumerable<EventNotification> SubscribeEventsAsync(
            NodeId notifierId,
            EventFilter filter,
            MonitoredItemOptions? options = null,
            Func<CancellationToken, ValueTask>? onReady = null,
            CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(filter);
            MonitoredItemOptions itemOptions = (options ?? new MonitoredItemOptions()) with
            {
                StartNodeId = notifierId,
                AttributeId = Attributes.EventNotifier,
                NodeClass = NodeClass.Object,
                Filter = filter,
                SamplingInterval = 0
            };
            return StreamAsync(itemOptions, args => args.Event, onReady, ct);
        }

        /// <summary>
        /// Deletes the subscription on the server.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            Subscription? subscription = Interlocked.Exchange(ref m_subscription, null);
            if (subscription?.Session is Session session)
            {
                await session.RemoveSubscriptionAsync(subscription).ConfigureAwait(false);
            }
            m_lock.Dispose();
        }

        /// <summary>
        /// Adds an item, streams what its handler selects and removes the item at the end.
        /// </summary>
        private async IAsyncEnumerable<T> StreamAsync<T>(
            MonitoredItemOptions options,
            Func<MonitoredItemNotificationEventArgs, T?> select,
            Func<CancellationToken, ValueTask>? onReady,
            [EnumeratorCancellation] CancellationToken ct) where T : struct
        {
            Channel<T> queue = Channel.CreateBounded<T>(
                new BoundedChannelOptions(m_capacity) { FullMode = BoundedChannelFullMode.DropWrite, SingleReader = true },
                _ => Interlocked.Increment(ref m_dropped));
            var item = new MonitoredItem(options);
            item.Notification += (_, args) =>
            {
                if (select(args) is T value)
                {
                    queue.Writer.TryWrite(value);
                }
            };
            Subscription subscription = await AddItemAsync(item, ct).ConfigureAwait(false);
            try
            {
                if (!StatusCode.IsGood(item.Error.StatusCode))
                {
                    throw new ServiceResultException(item.Error);
                }
                if (onReady != null)
                {
                    await onReady(ct).ConfigureAwait(false);
                }
                while (await queue.Reader.WaitToReadAsync(ct).ConfigureAwait(false))
                {
                    while (queue.Reader.TryRead(out T value))
                    {
                        yield return value;
                    }
                }
            }
            finally
            {
                queue.Writer.TryComplete();
                await RemoveItemAsync(subscription, item).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Adds an item to the subscription, creating the subscription first when needed.
        /// </summary>
        private async ValueTask<Subscription> AddItemAsync(MonitoredItem item, CancellationToken ct)
        {
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                Subscription? subscription = m_subscription;
                if (subscription == null || subscription.Session == null)
                {
                    Session session = m_owner as Session ?? ((ManagedSession)m_owner).Session;
                    subscription = m_options == null ? ObjectFactory.NewSubscription0() : new Subscription(m_options);
                    subscription.DisplayName ??= nameof(StreamingSubscription);
                    session.AddSubscription(subscription);
                    await subscription.CreateAsync(ct).ConfigureAwait(false);
                    m_subscription = subscription;
                }
                subscription.AddItem(item);
                await subscription.ApplyChangesAsync(ct).ConfigureAwait(false);
                return subscription;
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <summary>
        /// Removes an item from the subscription; failures to delete it on the server are ignored
        /// because the stream has ended.
        /// </summary>
        private async ValueTask RemoveItemAsync(Subscription subscription, MonitoredItem item)
        {
            subscription.RemoveItem(item);
            try
            {
                if (subscription.Created)
                {
                    await subscription.ApplyChangesAsync(CancellationToken.None).ConfigureAwait(false);
                }
            }
            catch (ServiceResultException)
            {
            }
        }
    }
}
