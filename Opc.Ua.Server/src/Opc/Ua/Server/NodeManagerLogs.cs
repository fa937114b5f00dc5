using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Diagnostic messages of the service dispatcher.
    /// </summary>
    internal static partial class NodeManagerServiceDispatcherLog
    {
        /// <summary>
        /// The target of a browsed reference could not be described.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Warning,
            Message = "Could not describe the target {TargetId} of a browsed reference.")]
        public static partial void BrowseReferenceTargetFailed(
            ILogger logger,
            Exception exception,
            NodeId targetId);

        /// <summary>
        /// A history continuation point could not be released.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Warning,
            Message = "A history continuation point could not be released.")]
        public static partial void HistoryContinuationReleaseFailed(
            ILogger logger,
            Exception exception);
    }

    /// <summary>
    /// Diagnostic messages of the node manager lifecycle.
    /// </summary>
    internal static partial class NodeManagerLog
    {
        /// <summary>
        /// A lifecycle wait takes longer than expected.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Warning,
            Message = "The {Operation} has waited {Elapsed}; {Context}")]
        public static partial void LifecycleWaitExceeded(
            ILogger logger,
            string operation,
            TimeSpan elapsed,
            string context);

        /// <summary>
        /// Cleaning up a retired generation failed.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Error,
            Message = "Cleaning up a retired node manager generation failed.")]
        public static partial void RetiredGenerationCleanupFailed(
            ILogger logger,
            Exception exception);
    }

    /// <summary>
    /// Diagnostic messages of the configuration node manager.
    /// </summary>
    internal static partial class ConfigurationNodeManagerLog
    {
        /// <summary>
        /// A deferred ApplyChanges failed while the server shut down.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Warning,
            Message = "A deferred ApplyChanges faulted during shutdown.")]
        public static partial void DeferredApplyChangesFaultedDuringShutdown(
            ILogger logger,
            Exception exception);
    }
}
