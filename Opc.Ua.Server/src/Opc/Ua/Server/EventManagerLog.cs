using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// High-performance logging extensions for event management
    /// </summary>
    internal static partial class EventManagerLog
    {
        /// <summary>
        /// Logs event to monitored item exception
        /// </summary>
        [LoggerMessage(
            EventId = 670,
            Level = LogLevel.Error,
            Message = "Event delivery to monitored item {MonitoredItemId} failed; other receivers will continue.")]
        public static partial void EventReceiverFailed(
            this ILogger logger,
            Exception exception,
            uint monitoredItemId);

        /// <summary>
        /// Logs that native event identity continuity is unavailable.
        /// </summary>
        [LoggerMessage(
            EventId = 670,
            Level = LogLevel.Warning,
            Message = "Native event identity continuity is unavailable ({Reason}); server-wide occurrence admission cannot be enabled for this server lifetime.")]
        public static partial void EventIdentityContinuityUnavailable(
            this ILogger logger,
            StatusCode reason);
    }
}
