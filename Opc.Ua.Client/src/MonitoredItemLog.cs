/*
 * Declares logging methods for monitored item notifications as ILogger extension methods: a trace
 * entry per notification, warnings for timestamps in the future and for overflow-flagged data
 * changes, and entries for values dropped from a bounded queue. The LoggerMessage attribute has
 * the source generator emit each body, and each Message placeholder is filled from the parameter
 * with the matching name.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Log helpers for the monitored items
    /// </summary>
    internal static partial class MonitoredItemLog
    {
        /// <summary>
        /// Trace level, so a caller can check IsEnabled(LogLevel.Trace) first and skip building the
        /// value string when tracing is off.
        /// </summary>
        [LoggerMessage(
            EventId = 2,
            Level = LogLevel.Trace,
            Message = "Notification: ClientHandle={ClientHandle}, Value={Value}",
            EventName = "Notification")]
        public static partial void ClientEventNotification(
            this ILogger logger,
            int clientHandle,
            string value);

        /// <summary>
        /// Warning for a server timestamp later than the current time; sessionId is nullable, so an
        /// entry can still be written before a session id is known.
        /// </summary>
        [LoggerMessage(
            EventId = 180,
            Level = LogLevel.Warning,
            Message = "Received ServerTimestamp {ServerTimestamp} is in the future for " +
            "MonitoredItemId {MonitoredItemId}, SubscriptionId={SubscriptionId}, " +
            "SessionId={SessionId}")]
        public static partial void ReceivedServerTimestampServerTimestampFutureMonitoredItemIdMonitoredItemId(
            this ILogger logger,
            DateTime serverTimestamp,
            uint monitoredItemId,
            uint subscriptionId,
            NodeId? sessionId);

        /// <summary>
        /// Same parameters as event 180 but for the source timestamp, so the two cases can be told
        /// apart by event id.
        /// </summary>
        [LoggerMessage(
            EventId = 181,
            Level = LogLevel.Warning,
            Message = "Received SourceTimestamp {SourceTimestamp} is in the future for " +
            "MonitoredItemId {MonitoredItemId}, SubscriptionId={SubscriptionId}, " +
            "SessionId={SessionId}")]
        public static partial void ReceivedSourceTimestampSourceTimestampFutureMonitoredItemIdMonitoredItemId(
            this ILogger logger,
            DateTime sourceTimestamp,
            uint monitoredItemId,
            uint subscriptionId,
            NodeId? sessionId);

        /// <summary>
        /// Warning that carries both the server timestamp and the value of a data change whose
        /// overflow bit is set, meaning the server's queue for the item overflowed.
        /// </summary>
        [LoggerMessage(
            EventId = 182,
            Level = LogLevel.Warning,
            Message = "Overflow bit set for data change with ServerTimestamp " +
            "{ServerTimestamp} and value {Value} for MonitoredItemId {MonitoredItemId}, " +
            "SubscriptionId={SubscriptionId}, SessionId={SessionId}")]
        public static partial void OverflowBitSetDataChangeServerTimestamp(
            this ILogger logger,
            DateTime serverTimestamp,
            Variant value,
            uint monitoredItemId,
            uint subscriptionId,
            NodeId? sessionId);

        /// <summary>
        /// Information level, one entry per old value removed when a new notification pushes the
        /// queue past its size; it records the dropped value's source timestamp.
        /// </summary>
        [LoggerMessage(
            EventId = 184,
            Level = LogLevel.Information,
            Message = "Dropped value: ClientHandle={ClientHandle}, Value={Value}, " +
                "SourceTime={SourceTime}")]
        public static partial void DroppedValueClientHandleClientHandleValueValue(
            this ILogger logger,
            uint clientHandle,
            Variant value,
            DateTimeUtc sourceTime);

        /// <summary>
        /// Debug level, for values removed when the queue size is lowered; unlike event 184 it has
        /// no client handle.
        /// </summary>
        [LoggerMessage(
            EventId = 185,
            Level = LogLevel.Debug,
            Message = "Setting queue size dropped value: Value={Value}, SourceTime={SourceTime}")]
        public static partial void SettingQueueSizeDroppedValueValue(
            this ILogger logger,
            Variant value,
            DateTimeUtc sourceTime);
    }
}
