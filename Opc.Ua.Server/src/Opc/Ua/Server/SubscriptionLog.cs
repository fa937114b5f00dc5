/*
 * Declares logging extension methods on ILogger for subscription handling, whose bodies the
 * LoggerMessage source generator writes from each attribute's event id, level and message
 * template, with parameters filling placeholders by matching name.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// High performance logging for the subscription manager.
    /// </summary>
    internal static partial class SubscriptionLog
    {
        /// <summary>
        /// The Exception parameter is attached to the log entry as its exception rather than
        /// filling a placeholder.
        /// </summary>
        [LoggerMessage(
            EventId = 490,
            Level = LogLevel.Error,
            Message = "Delete items for subscription failed.")]
        public static partial void DeleteItemsForSubscriptionFailed(
            this ILogger logger, Exception ex);

        /// <summary>
        /// Logged at Trace level, so it is written only when trace output is enabled; sessionId may
        /// be null.
        /// </summary>
        [LoggerMessage(
            EventId = 491,
            Level = LogLevel.Trace,
            Message = "Failed to transfer {Count} Monitored Items, SubscriptionId={SubscriptionId}, SessionId={SessionId}")]
        public static partial void FailedToTransferCountMonitoredItems(
            this ILogger logger, int count, uint subscriptionId, NodeId? sessionId);

        /// <summary>
        /// Both identifiers fill named placeholders; a null session id is allowed.
        /// </summary>
        [LoggerMessage(
            EventId = 492,
            Level = LogLevel.Error,
            Message = "Oops! MonitoredItems queued but no notifications available. SessionId={SessionId}, SubscriptionId={SubscriptionId}")]
        public static partial void OopsMonitoredItemsQueuedButNoNotificationsAvailable(
            this ILogger logger, NodeId? sessionId, uint subscriptionId);

        /// <summary>
        /// Takes only the subscription id, which fills the single placeholder.
        /// </summary>
        [LoggerMessage(
            EventId = 493,
            Level = LogLevel.Error,
            Message = "SetSubscriptionDurable requested for subscription with id {SubscriptionId}, but no IMonitoredItemQueueFactory that supports durable queues was registered")]
        public static partial void SetSubscriptionDurableRequestedForSubscription(
            this ILogger logger, uint subscriptionId);
    }
}
