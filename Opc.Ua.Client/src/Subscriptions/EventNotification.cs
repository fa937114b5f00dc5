using Opc.Ua.Client.Subscriptions.MonitoredItems;

namespace Opc.Ua.Client.Subscriptions;

/// <summary>
/// Neutral typed event notification delivered to subscribers.
/// </summary>
/// <param name="MonitoredItem">
/// The local hosting monitored item.
/// </param>
/// <param name="Fields">
/// The ordered event-field array.
/// </param>
public readonly record struct EventNotification(
    IMonitoredItem MonitoredItem,
    ArrayOf<Variant> Fields)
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
