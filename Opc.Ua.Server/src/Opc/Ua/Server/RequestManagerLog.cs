using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    internal static partial class RequestManagerLog
    {
        /// <summary>
        /// Logs the unexpected error reporting request cancelled event
        /// </summary>
        [LoggerMessage(EventId = 320, Level = LogLevel.Error, Message = "Unexpected error reporting RequestCancelled event.")]
        public static partial void UnexpectedErrorReportingRequestCancelledEvent(this ILogger logger, Exception ex);

        /// <summary>
        /// Logs the unexpected error cancelling request
        /// </summary>
        [LoggerMessage(EventId = 321, Level = LogLevel.Error, Message = "Unexpected error in a cancellation callback of request {RequestId}.")]
        public static partial void UnexpectedErrorCancellingRequest(this ILogger logger, Exception ex, uint requestId);
    }
}
