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
    }
}
