namespace Opc.Ua.Server.Network;

/// <summary>
/// Snapshot of a single priority mapping table referenced from a
/// <see cref="NetworkInterfaceSnapshot"/>.
/// </summary>
public sealed record NetworkMappingTableSnapshot(
    string Id)
{
    /// <summary>
    /// <see langword="true"/> when the device can be reconfigured through
    /// this table.
    /// </summary>
    public bool CanEdit { get; init; }

    /// <summary>
    /// Configured PCP → traffic-class priority entries. The semantics
    /// correspond to <see cref="PriorityMappingEntryType"/>.
    /// </summary>
    public ArrayOf<PriorityMappingEntryType> Entries { get; init; }
}
