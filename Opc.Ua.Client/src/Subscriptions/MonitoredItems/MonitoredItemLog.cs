/*
 * Declares ILogger extension methods whose bodies the LoggerMessage source generator writes. Each
 * one gives a monitored-item lifecycle event a fixed event id, level and message template. Callers
 * pass the item and any old and new values. Template placeholders bind to parameters by name, so
 * {New} takes the @new argument.
 */
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.Subscriptions.MonitoredItems
{
    /// <summary>
    /// High-performance logger messages for the monitored item.
    /// </summary>
    internal static partial class MonitoredItemLog
    {
        /// <summary>
        /// Event ids run from 186 to 194 in declaration order. The generated body skips message
        /// formatting when Debug is not enabled.
        /// </summary>
        [LoggerMessage(EventId = 186, Level = LogLevel.Debug, Message = "{Item} CREATED.")]
        public static partial void ItemCREATED(this ILogger logger, MonitoredItem item);

        [LoggerMessage(EventId = 187, Level = LogLevel.Debug, Message = "{Item} REMOVED.")]
        public static partial void ItemREMOVED(this ILogger logger, MonitoredItem item);

        /// <summary>
        /// Client and server identifier changes are logged at Information, while creation, removal
        /// and reset are logged at Debug.
        /// </summary>
        [LoggerMessage(EventId = 188, Level = LogLevel.Information, Message = "{Item}: UPDATE CLIENT ID from {Old} to {New}.")]
        public static partial void ItemUPDATECLIENTIDOldNew(this ILogger logger, MonitoredItem item, uint old, uint @new);

        [LoggerMessage(EventId = 189, Level = LogLevel.Information, Message = "{Item}: UPDATE SERVER ID from {Old} to {New}.")]
        public static partial void ItemUPDATESERVERIDOldNew(this ILogger logger, MonitoredItem item, uint old, uint @new);

        [LoggerMessage(EventId = 190, Level = LogLevel.Debug, Message = "{Item}: RESET.")]
        public static partial void ItemRESET(this ILogger logger, MonitoredItem item);

        /// <summary>
        /// Three revision messages cover the possible changes. This one reports both sampling
        /// interval and queue size, event 192 reports only the interval, and event 193 reports only
        /// the queue size. The action string is inserted as given.
        /// </summary>
        [LoggerMessage(EventId = 191, Level = LogLevel.Information, Message = "{Item}: {Action} SamplingInterval was revised from {SamplingInterval} to {CurrentSamplingInterval} and QueueSize from {QueueSize} to {CurrentQueueSize}.")]
        public static partial void ItemActionSamplingIntervalRevisedSamplingIntervalCurrentSamplingInterval(this ILogger logger, MonitoredItem item, string action, System.TimeSpan samplingInterval, System.TimeSpan currentSamplingInterval, uint queueSize, uint currentQueueSize);

        [LoggerMessage(EventId = 192, Level = LogLevel.Information, Message = "{Item}: {Action} SamplingInterval was revised from {SamplingInterval} to {CurrentSamplingInterval}.")]
        public static partial void ItemActionSamplingIntervalRevisedSamplingIntervalCurrentSamplingInterval2(this ILogger logger, MonitoredItem item, string action, System.TimeSpan samplingInterval, System.TimeSpan currentSamplingInterval);

        [LoggerMessage(EventId = 193, Level = LogLevel.Information, Message = "{Item}: {Action} QueueSize was revised from {QueueSize} to {CurrentQueueSize}.")]
        public static partial void ItemActionQueueSizeRevisedQueueSizeCurrentQueueSize(this ILogger logger, MonitoredItem item, string action, uint queueSize, uint currentQueueSize);

        /// <summary>
        /// Logs at Debug that the action used the desired configuration, with no before-and-after
        /// values.
        /// </summary>
        [LoggerMessage(EventId = 194, Level = LogLevel.Debug, Message = "{Item}: {Action} with desired configuration.")]
        public static partial void ItemActionDesiredConfiguration(this ILogger logger, MonitoredItem item, string action);
    }
}
