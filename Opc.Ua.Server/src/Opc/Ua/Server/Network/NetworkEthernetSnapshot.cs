namespace Opc.Ua.Server.Network;

/// <summary>
/// Snapshot of the Ethernet-specific section of an interface configuration.
/// </summary>
public sealed record NetworkEthernetSnapshot(
    ulong Speed,
    Duplex Duplex,
    ushort MaxFrameLength)
{
    /// <summary>
    /// Negotiation result reported by the PHY. May be absent if the driver
    /// cannot report it.
    /// </summary>
    public NegotiationStatus? NegotiationStatus { get; init; }
}
