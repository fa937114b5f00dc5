namespace Opc.Ua.Server
{
    using System;
    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Diagnostic messages for the master node manager.
    /// </summary>
    internal static partial class MasterNodeManagerLog
    {
        /// <summary>
        /// Monitored item transfer failed for a node manager.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Error,
            Message = "TransferMonitoredItemsAsync failed for NodeManager: {NodeManagerName}")]
        public static partial void MonitoredItemTransferFailedForNodeManager(
            ILogger logger,
            Exception exception,
            string nodeManagerName);

        /// <summary>
        /// A node manager failed to refresh its conditions.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Error,
            Message = "Error calling ConditionRefreshAsync on an async node manager.")]
        public static partial void ErrorCallingConditionRefreshAsyncOnAsyncNodeManager(
            ILogger logger,
            Exception exception);

        /// <summary>
        /// The stored queue of a durable monitored item could not be restored.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Error,
            Message = "Failed to pre-hydrate the queue for monitored item {MonitoredItemId}.")]
        public static partial void FailedToPreHydrateQueueForMonitored(
            ILogger logger,
            Exception exception,
            uint monitoredItemId);

        /// <summary>
        /// A Read request arrived.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Trace,
            Message = "MasterNodeManager.Read - Count={Count}")]
        public static partial void MasterNodeManagerReadCountCount(
            ILogger logger,
            int count);

        /// <summary>
        /// A node manager failed to subscribe an item to all of its events.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Error,
            Message = "NodeManager {NodeManagerName} threw an exception subscribing to all events.")]
        public static partial void NodeManagerThrewAnExceptionSubscribingToAll(
            ILogger logger,
            Exception exception,
            string nodeManagerName);
    }
}
