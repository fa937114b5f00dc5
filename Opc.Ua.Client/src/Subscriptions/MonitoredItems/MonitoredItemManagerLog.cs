/*
 * Source-generated ILogger extension methods for monitored item management, one per log event.
 * Each LoggerMessage attribute fixes the event id, level and message template. The
 * Microsoft.Extensions.Logging source generator then supplies the partial method bodies.
 * Placeholders in a template bind to the method parameters by name. An Exception parameter is
 * attached to the log entry rather than written into the message text.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.Subscriptions.MonitoredItems
{
    /// <summary>
    /// High-performance logging of monitored item management.
    /// </summary>
    internal static partial class MonitoredItemManagerLog
    {
        /// <summary>
        /// Logged at Information even though it reports a failure; the template has no
        /// placeholders, so only the attached exception carries detail.
        /// </summary>
        [LoggerMessage(
            EventId = 200,
            Level = LogLevel.Information,
            Message = "Failed to delete monitored items.")]
        public static partial void FailedDeleteMonitoredItems(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// Debug level, so it is usually filtered out; {Item} binds to the item parameter because
        /// the generator matches names case-insensitively.
        /// </summary>
        [LoggerMessage(
            EventId = 201,
            Level = LogLevel.Debug,
            Message = "{SubscriptionId}: Recreate client item {Item}.")]
        public static partial void SubscriptionRecreateClientItemItem(
            this ILogger logger,
            uint subscriptionId,
            uint item);

        /// <summary>
        /// Event ids 200 to 206 are each used once in this class, so keep any new event unique.
        /// </summary>
        [LoggerMessage(
            EventId = 202,
            Level = LogLevel.Error,
            Message = "{SubscriptionId}: Failed to delete missing items.")]
        public static partial void SubscriptionFailedDeleteMissingItems(
            this ILogger logger,
            Exception exception,
            uint subscriptionId);

        [LoggerMessage(
            EventId = 203,
            Level = LogLevel.Error,
            Message = "{SubscriptionId}: Failed to call GetMonitoredItems on server")]
        public static partial void SubscriptionFailedCallGetMonitoredItemsServer(
            this ILogger logger,
            Exception exception,
            uint subscriptionId);

        /// <summary>
        /// The concatenated parts form one constant template at compile time; the four placeholders
        /// map in order to cap, op, triggered and triggering.
        /// </summary>
        [LoggerMessage(
            EventId = 204,
            Level = LogLevel.Warning,
            Message = "Pending triggering-name dictionary is full ({Cap} entries); dropping " +
                "unresolved {Op} of triggered '{Triggered}' under triggering '{Triggering}'. " +
                "Add the triggering item, remove stale triggered items, or call " +
                "SetTriggeringAsync(IMonitoredItem,...) explicitly.")]
        public static partial void PendingTriggeringNameDictionaryFullCap(
            this ILogger logger,
            int cap,
            string op,
            string triggered,
            string triggering);

        [LoggerMessage(
            EventId = 205,
            Level = LogLevel.Error,
            Message = "{SubscriptionId}: SetTriggering for triggering item {Name} failed.")]
        public static partial void SubscriptionSetTriggeringTriggeringItemNameFailed(
            this ILogger logger,
            Exception exception,
            uint subscriptionId,
            string name);

        /// <summary>
        /// Warning rather than Error, because the message says the client continues with the ids it
        /// already knows.
        /// </summary>
        [LoggerMessage(
            EventId = 206,
            Level = LogLevel.Warning,
            Message = "{SubscriptionId}: GetMonitoredItems is not available after transfer " +
                "({StatusCode}), using the {Count} monitored item ids known to the client.")]
        public static partial void SubscriptionUsingCachedHandlesAfterTransfer(
            this ILogger logger,
            uint subscriptionId,
            StatusCode statusCode,
            int count);
    }
}
