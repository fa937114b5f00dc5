namespace Opc.Ua.Server;
/// <summary>
/// Owns all-events binding state for one monitored item, including its disposal state.
/// </summary>
internal sealed class GenerationEventBindingRecord(IEventMonitoredItem item)
{
    /// <summary>
    /// Get-only, so each record keeps the same binding for its lifetime.
    /// </summary>
    internal AllEventsBinding Binding { get; } = new AllEventsBinding();
    internal Lock Sync { get; } = new Lock();
    /// <summary>
    /// Rejects null at construction, so Item is never null.
    /// </summary>
    internal IEventMonitoredItem Item { get; } = item ?? throw new ArgumentNullException(nameof(item));
    internal GenerationEventBindingState State { get; set; }
    internal bool RetainsDisposal { get; set; }
    internal bool RemovalRequested { get; set; }
    internal TaskCompletionSource<bool>? Completion { get; set; }
}
