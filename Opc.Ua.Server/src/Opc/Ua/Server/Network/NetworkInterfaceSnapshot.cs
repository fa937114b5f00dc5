namespace Opc.Ua.Server.Network;

/// <summary>
/// Snapshot of a single OPC 40010 Ethernet interface (and its CNC / TSN
/// extensions) as observed by the configuration service.
/// </summary>
public sealed record NetworkInterfaceSnapshot(
    string Id,
    string IfName)
{
    /// <summary>
    /// Administrative state. Maps to <c>&lt;ethif&gt;AdministrativeStatus</c>.
    /// </summary>
    public required InterfaceAdminStatus AdminStatus { get; init; }

    /// <summary>
    /// Operational state. Maps to <c>&lt;ethif&gt;OperationalStatus</c>.
    /// </summary>
    public required InterfaceOperStatus OperStatus { get; init; }

    /// <summary>
    /// Link speed in bits per second.
    /// </summary>
    public required ulong Speed { get; init; }

    /// <summary>
    /// MAC address string of the interface. <see langword="null"/> if the
    /// reader could not resolve it for this interface.
    /// </summary>
    public string? PhysicalAddress { get; init; }

    /// <summary>
    /// Lower-layer interface ids (for VLAN / bridge devices).
    /// </summary>
    public ArrayOf<string> LowerLayerIds { get; init; }

    /// <summary>
    /// Id of the <see cref="NetworkMappingTableSnapshot"/> referenced by
    /// this interface. <see langword="null"/> when the interface has no
    /// mapping table assigned.
    /// </summary>
    public string? MappingTableId { get; init; }

    /// <summary>
    /// Optional Ethernet-specific fields.
    /// </summary>
    public NetworkEthernetSnapshot? Ethernet { get; init; }

    /// <summary>
    /// <see langword="true"/> when the interface accepts VLAN-tagged frames.
    /// </summary>
    public bool? VlanTagCapable { get; init; }

    /// <summary>
    /// Configured VLAN id.
    /// </summary>
    public ushort? VlanId { get; init; }

    /// <summary>
    /// Stream Reservation class assignments on this interface.
    /// </summary>
    public ArrayOf<NetworkSrClassSnapshot> SrClasses { get; init; }
}
