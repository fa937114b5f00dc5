using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Source-generated logging for monitored item queue diagnostics.
    /// </summary>
    /// <remarks>
    /// Trace-level queue diagnostics preserve stable EventIds at compile time.
    /// </remarks>
    internal static partial class MonitoredItemQueueLog
    {
        /// <summary>
        /// Code is bound to the same argument twice, once in decimal and once as eight hex digits,
        /// e.g. 2147483648&lt;80000000&gt;.
        /// </summary>
        [LoggerMessage(
            EventId = 250,
            Level = LogLevel.Trace,
            Message = "DEQUEUE VALUE: Value={Value} CODE={Code}<{Code:X8}> OVERFLOW={Overflow}, MonitoredItemId={MonitoredItemId}")]
        public static partial void DequeueValue(
            this ILogger logger,
            Variant value,
            uint code,
            bool overflow,
            uint monitoredItemId);
    }
}
