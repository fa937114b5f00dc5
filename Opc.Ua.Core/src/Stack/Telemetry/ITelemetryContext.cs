using System;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Opc.Ua
{
    /// <summary>
    /// Where the stack's components get their loggers from.
    /// </summary>
    public partial interface ITelemetryContext
    {
        /// <summary>
        /// The factory of loggers.
        /// </summary>
        ILoggerFactory LoggerFactory { get; }
    }

    /// <summary>
    /// A telemetry context over a logger factory.
    /// </summary>
    public sealed class TelemetryContext : ITelemetryContext
    {
        /// <summary>
        /// Creates a context over a logger factory; null logs nothing.
        /// </summary>
        public TelemetryContext(ILoggerFactory? loggerFactory = null)
        {
            LoggerFactory = loggerFactory ?? NullLoggerFactory.Instance;
        }

        /// <summary>
        /// A context that logs nothing.
        /// </summary>
        public static ITelemetryContext Null { get; } = new TelemetryContext();

        /// <inheritdoc/>
        public ILoggerFactory LoggerFactory { get; }
    }

    /// <summary>
    /// Helpers on the telemetry context.
    /// </summary>
    public static class TelemetryContextExtensions
    {
        /// <summary>
        /// A logger named after the type.
        /// </summary>
        public static ILogger<T> CreateLogger<T>(this ITelemetryContext? telemetry)
        {
            return (telemetry?.LoggerFactory ?? NullLoggerFactory.Instance).CreateLogger<T>();
        }

        /// <summary>
        /// A logger with a category name.
        /// </summary>
        public static ILogger CreateLogger(this ITelemetryContext? telemetry, string categoryName)
        {
            return (telemetry?.LoggerFactory ?? NullLoggerFactory.Instance).CreateLogger(categoryName);
        }

        /// <summary>
        /// A new message context with the default limits, the OPC UA namespace and the factory
        /// of the core types.
        /// </summary>
        public static ServiceMessageContext Create(this ITelemetryContext? telemetry)
        {
            return new ServiceMessageContext(telemetry ?? TelemetryContext.Null);
        }
    }
}
