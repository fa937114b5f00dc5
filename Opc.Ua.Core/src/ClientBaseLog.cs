using Microsoft.Extensions.Logging;

namespace Opc.Ua
{
    /// <summary>
    /// Provides high-performance, strongly-typed logging extensions for client base operations and service call diagnostics
    /// using source-generated logging methods.
    /// </summary>
    /// <remarks>All methods in this class are source-generated. They check whether the log level is enabled before
    /// logging, which minimizes allocations in performance-sensitive scenarios. Service calls that complete with a bad
    /// status code are logged as warnings, all other service call events at trace level.</remarks>
    internal static partial class ClientBaseLog
    {
        /// <summary>
        /// Placeholders bind to parameters by name, so renaming only one side breaks source
        /// generation. Log filters match on EventId and EventName.
        /// </summary>
        [LoggerMessage(
            EventId = 10,
            EventName = "ServiceCallStart",
            Level = LogLevel.Trace,
            Message = "{ServiceName} Called. RequestHandle={RequestHandle}, PendingRequestCount={PendingRequestCount}")]
        public static partial void CoreServiceCallStart(this ILogger logger, string serviceName, int requestHandle, int pendingRequestCount);

        /// <summary>
        /// Uses the same fields as the start entry, so the two can be paired by RequestHandle.
        /// </summary>
        [LoggerMessage(
            EventId = 11,
            EventName = "ServiceCallStop",
            Level = LogLevel.Trace,
            Message = "{ServiceName} Completed. RequestHandle={RequestHandle}, PendingRequestCount={PendingRequestCount}")]
        public static partial void CoreServiceCallStop(this ILogger logger, string serviceName, int requestHandle, int pendingRequestCount);


        /// <summary>
        /// Logged at Warning level, so this entry appears even when trace output is off. StatusCode
        /// is an int, so it prints as a signed decimal number.
        /// </summary>
        [LoggerMessage(
            EventId = 12,
            EventName = "ServiceCallBadStop",
            Level = LogLevel.Warning,
            Message = "{ServiceName} Completed. RequestHandle={RequestHandle}, PendingRequestCount={PendingRequestCount}, StatusCode={StatusCode}")]
        public static partial void CoreServiceCallBadStop(this ILogger logger, string serviceName, int requestHandle, int pendingRequestCount, int statusCode);

    }

}
