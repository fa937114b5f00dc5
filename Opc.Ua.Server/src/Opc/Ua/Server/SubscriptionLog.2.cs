/*
 * Declares ILogger extension methods for subscription events, each with a fixed event id and
 * level; the Microsoft.Extensions.Logging source generator writes their bodies from the
 * LoggerMessage attributes, so callers pass only the logger and the values named in each message
 * template.
 */
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server;

/// <summary>
/// High-performance logging for <see cref="Subscription"/>.
/// </summary>
internal static partial class SubscriptionLog
{
    /// <summary>
    /// The exception goes in its own parameter rather than in the template, so it is attached to
    /// the log entry instead of being formatted into the message text.
    /// </summary>
    [LoggerMessage(
            EventId = 490,
            Level = LogLevel.Error,
            Message = "Delete items for subscription failed.")]
    public static partial void DeleteItemsForSubscriptionFailed(
        this ILogger logger,
        Exception ex);

    /// <summary>
    /// Logged at Trace, so it is written only when trace output is enabled for this logger.
    /// </summary>
    [LoggerMessage(
            EventId = 491,
            Level = LogLevel.Trace,
            Message =
            "Failed to transfer {Count} Monitored Items, SubscriptionId={SubscriptionId}, SessionId={SessionId}")]
    public static partial void FailedToTransferCountMonitoredItems(
        this ILogger logger,
        int count,
        uint subscriptionId,
        NodeId? sessionId);

    [LoggerMessage(
            EventId = 492,
            Level = LogLevel.Error,
            Message =
            "Oops! MonitoredItems queued but no notifications available. " +
            "SessionId={SessionId}, SubscriptionId={SubscriptionId}")]
    public static partial void OopsMonitoredItemsQueuedButNoNotificationsAvailable(
        this ILogger logger,
        NodeId? sessionId,
        uint subscriptionId);

    /// <summary>
    /// These interpolated strings have no holes, so the doubled braces leave a literal
    /// {SubscriptionId} placeholder, which the logger then fills from subscriptionId.
    /// </summary>
    [LoggerMessage(
            EventId = 493,
            Level = LogLevel.Error,
            Message =
                $"SetSubscriptionDurable requested for subscription with id " +
                $"{{SubscriptionId}}, but no IMonitoredItemQueueFactory that " +
                $"supports durable queues was registered")]
    public static partial void SetSubscriptionDurableRequestedForSubscription(
        this ILogger logger,
        uint subscriptionId);
}
