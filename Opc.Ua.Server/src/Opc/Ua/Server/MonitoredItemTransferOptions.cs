namespace Opc.Ua.Server
{
    /// <summary>
    /// Per-monitored-item transfer settings.
    /// </summary>
    public sealed class MonitoredItemTransferOptions
    {
        /// <summary>
        /// When <see langword="true"/>, transfer must not invoke the monitored item's
        /// initial sample callback.
        /// </summary>
        public bool DeferInitialValues { get; set; }
    }
}
