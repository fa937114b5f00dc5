using Opc.Ua.Client.Subscriptions.MonitoredItems;

namespace Opc.Ua.Client.Subscriptions;

/// <summary>
/// Neutral typed data-value change delivered to subscribers.
/// </summary>
/// <param name="MonitoredItem">
/// The local hosting monitored item.
/// </param>
/// <param name="Value">
/// The decoded data value.
/// </param>
/// <param name="DiagnosticInfo">
/// The per-notification diagnostic information.
/// </param>
public readonly record struct DataValueChange(
    IMonitoredItem MonitoredItem,
    DataValue Value,
    DiagnosticInfo DiagnosticInfo)
{
    /// <summary>
    /// Gets the adapter-visible client handle associated with the notification.
    /// </summary>
    public uint ClientHandle { get; init; }

    /// <summary>
    /// Gets the partition-scoped server identifier associated with the notification.
    /// </summary>
    public uint PartitionServerId { get; init; }

    /// <summary>
    /// Gets the acknowledgement handle for the notification.
    /// </summary>
    public AcknowledgementHandle Acknowledgement { get; init; }
}
