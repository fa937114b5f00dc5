namespace Opc.Ua.Server.Network;

/// <summary>
/// Snapshot of a Stream Reservation (SR) class bound to an interface.
/// </summary>
public sealed record NetworkSrClassSnapshot(
    byte Id,
    byte Priority,
    ushort Vid);
