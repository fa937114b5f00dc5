namespace Opc.Ua.Server.Network;

/// <summary>
/// Immutable view of the OPC 40010 Ethernet configuration at a moment in time.
/// </summary>
/// <remarks>
/// A hardware reader builds a snapshot and publishes it atomically. The node
/// model re-projects only when <see cref="Revision"/> increases.
/// </remarks>
public sealed record NetworkModelSnapshot
{
    /// <summary>
    /// Monotonic change counter. Incremented by the publisher on every
    /// successful read from the underlying hardware.
    /// </summary>
    public long Revision { get; init; }

    /// <summary>
    /// Wall-clock time at which the snapshot was taken.
    /// </summary>
    public required DateTime Timestamp { get; init; }

    /// <summary>
    /// Overall quality of the snapshot. Anything other than
    /// <see cref="StatusCodes.Good"/> means the reader could not reach the
    /// hardware and the array contents should be treated as stale or empty.
    /// </summary>
    public required StatusCode StatusCode { get; init; }

    /// <summary>
    /// Ethernet interfaces visible on the device, joined with their current
    /// administrative / operational status from the reader.
    /// </summary>
    public ArrayOf<NetworkInterfaceSnapshot> Interfaces { get; init; }

    /// <summary>
    /// Priority mapping tables, including the predefined fixed tables
    /// (one-to-one, identity) which are synthesised by the reader.
    /// </summary>
    public ArrayOf<NetworkMappingTableSnapshot> MappingTables { get; init; }

    /// <summary>
    /// Talker and Listener streams known to the device.
    /// </summary>
    public ArrayOf<NetworkStreamSnapshot> Streams { get; init; }

    /// <summary>
    /// LLDP neighbours keyed by the local port id they were received on.
    /// Empty if LLDP is unavailable or has no entries.
    /// </summary>
    public NetworkLldpSnapshot Lldp { get; init; }
}
