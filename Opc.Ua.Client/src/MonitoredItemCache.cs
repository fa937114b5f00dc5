using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A queue that maintains a list of data change notifications that arrived for a monitored item.
    /// </summary>
    public class MonitoredItemDataCache
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public MonitoredItemDataCache(ITelemetryContext telemetry, uint queueSize = 1)
        {
            QueueSize = queueSize;
            m_logger = telemetry.CreateLogger<MonitoredItemDataCache>();
            m_eventLogger = telemetry.CreateLogger("OPC-UA-Client");

            // A size of 0 or 1 gets no queue; only LastValue is kept, and QueueSize is clamped to
            // 1 so it never reports 0.
            if (queueSize > 1)
            {
                m_values = new ConcurrentQueue<DataValue>();
            }
            else
            {
                QueueSize = 1;
            }
        }

        /// <summary>
        /// The current queue size.
        /// </summary>
        public uint QueueSize { get; private set; }

        /// <summary>
        /// The last data change notification received from the server.
        /// </summary>
        public DataValue LastValue { get; private set; }

        /// <summary>
        /// Returns the queued data change notifications.
        /// </summary>
        public IList<DataValue> Publish()
        {
            List<DataValue> values;

            // With a queue, this drains it, oldest first, so a second call returns only what
            // arrived in between. Values enqueued during the drain may also be taken.
            if (m_values != null)
            {
                values = new List<DataValue>(m_values.Count);

                while (m_values.TryDequeue(out DataValue value))
                {
                    values.Add(value);
                }
            }
            else
            {
                // Without a queue, LastValue is returned but not cleared, so repeated calls return
                // the same value until a new notification replaces it.
                if (LastValue is null)
                {
                    values = [];
                }
                else
                {
                    int count = 1;
                    values = new List<DataValue>(count);
                    // This grows the list to one slot so the span write below has a valid index.
                    CollectionsMarshal.SetCount(values, count);
                    CollectionsMarshal.AsSpan(values)[0] = LastValue;
                }
            }

            return values;
        }

        /// <summary>
        /// Called when a value change notification arrives.
        /// </summary>
        public void OnNotification(MonitoredItemNotification notification)
        {
            // LastValue is updated even when queueing, so it always holds the newest value in both
            // modes.
            LastValue = notification.Value;

            // This check avoids converting the value to a string when trace logging is off.
            if (m_eventLogger.IsEnabled(LogLevel.Trace))
            {
                m_eventLogger.ClientEventNotification(
                    (int)notification.ClientHandle,
                    LastValue.WrappedValue.ToString());
            }

            if (m_values != null)
            {
                m_values.Enqueue(notification.Value);

                // This drops the oldest entries until the count fits. For example, with size 3 and
                // a fourth arrival, one value is dropped and logged.
                while (m_values.Count > QueueSize)
                {
                    // A failed dequeue means the queue was drained concurrently, so there is
                    // nothing left to trim.
                    if (!m_values.TryDequeue(out DataValue oldValue))
                    {
                        break;
                    }

                    m_logger.DroppedValueClientHandleClientHandleValueValue(
                        notification.ClientHandle,
                        oldValue.WrappedValue,
                        oldValue.SourceTimestamp);
                }
            }
        }

        /// <summary>
        /// Changes the queue size.
        /// </summary>
        public void SetQueueSize(uint queueSize)
        {
            if (queueSize == QueueSize)
            {
                return;
            }

            // Going to a size of 1 or less discards every queued value without logging it.
            if (queueSize <= 1)
            {
                queueSize = 1;
                m_values = null;
            }
            else
            {
                // A newly created queue starts empty; the current LastValue is not copied into it.
                m_values ??= new ConcurrentQueue<DataValue>();
            }

            QueueSize = queueSize;

            if (m_values == null)
            {
                return;
            }

            // When shrinking, the oldest values are dropped first, and each one is logged at Debug
            // level.
            while (m_values.Count > QueueSize)
            {
                if (!m_values.TryDequeue(out DataValue oldValue))
                {
                    break;
                }
                m_logger.SettingQueueSizeDroppedValueValue(
                    oldValue.WrappedValue,
                    oldValue.SourceTimestamp);
            }
        }

        private ConcurrentQueue<DataValue> m_values;
        private readonly ILogger m_logger;
        private readonly ILogger m_eventLogger;
    }

    /// <summary>
    /// A queue that maintains a list of events that arrived for a monitored item.
    /// </summary>
    public class MonitoredItemEventCache
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public MonitoredItemEventCache(uint queueSize)
        {
            QueueSize = queueSize;
            // The size is not clamped here. With 0, each event is dequeued right after being
            // added, though LastEvent still keeps it.
            m_events = new Queue<EventFieldList>();
        }

        /// <summary>
        /// The current queue size.
        /// </summary>
        public uint QueueSize { get; private set; }

        /// <summary>
        /// The last event received from the server.
        /// </summary>
        public EventFieldList? LastEvent { get; private set; }

        /// <summary>
        /// Returns the queued events.
        /// </summary>
        public IList<EventFieldList> Publish()
        {
            // This drains all queued events, oldest first, into an array sized to the current
            // count.
            var events = new EventFieldList[m_events.Count];

            for (int ii = 0; ii < events.Length; ii++)
            {
                events[ii] = m_events.Dequeue();
            }

            return events;
        }

        /// <summary>
        /// Called when an event notification arrives.
        /// </summary>
        public void OnNotification(EventFieldList notification)
        {
            m_events.Enqueue(notification);
            LastEvent = notification;

            while (m_events.Count > QueueSize)
            {
                m_events.Dequeue();
            }
        }

        /// <summary>
        /// Changes the queue size.
        /// </summary>
        public void SetQueueSize(uint queueSize)
        {
            if (queueSize == QueueSize)
            {
                return;
            }

            // From here on the size is held at 1 or more.
            if (queueSize < 1)
            {
                queueSize = 1;
            }

            QueueSize = queueSize;

            while (m_events.Count > QueueSize)
            {
                m_events.Dequeue();
            }
        }

        private readonly Queue<EventFieldList> m_events;
    }
}
