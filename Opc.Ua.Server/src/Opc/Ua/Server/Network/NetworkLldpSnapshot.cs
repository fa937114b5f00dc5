namespace Opc.Ua.Server.Network;

/// <summary>
/// Normalized LLDP state snapshot.
/// </summary>
/// <param name="ChassisIdSubtype">The type of <see cref="ChassisId"/>.</param>
/// <param name="ChassisId">The chassis identifier.</param>
/// <param name="SystemName">The value of sysName MIB variable.</param>
/// <param name="SystemDescription">The value of sysDescr MIB variable.</param>
public sealed record NetworkLldpSnapshot(
    ChassisIdSubtype ChassisIdSubtype,
    string ChassisId,
    string SystemName,
    string SystemDescription)
{
    /// <summary>
    /// The bitmap of capabilities the device implements.
    /// </summary>
    public uint? SystemCapabilitiesSupported { get; init; }

    /// <summary>
    /// The highest bit is capability #0.
    /// Bits toggled mean capabilities are enabled.
    /// </summary>
    public uint? SystemCapabilitiesEnabled { get; init; }

    /// <summary>
    /// Statistics about remote changes which happened in LLDP subsystem.
    /// </summary>
    public NetworkLldpRemoteStatisticsSnapshot? RemoteStatistics { get; init; }

    /// <summary>
    /// The system's ports.
    /// </summary>
    public ArrayOf<NetworkLldpPortSnapshot> Ports { get; init; }
}

/// <summary>
/// Statistics about remote changes which happened in LLDP subsystem.
/// </summary>
/// <param name="LastChangeTime">
/// The value of sysUpTime time stamp of the most recent change of remote table on the local system.
/// This is simple counter.
/// </param>
/// <param name="RemoteInserts">
/// Number of remote neighbors which have been added to remote tables.
/// </param>
/// <param name="RemoteDeletes">
/// Number of remote neighbors which have been removed from remote tables.
/// </param>
/// <param name="RemoteDrops">
/// Number of remote neighbors which have been dropped because the table has been completely occupied.
/// </param>
/// <param name="RemoteAgeouts">
/// Number of remote neighbors which have been removed from table due to expiration.
/// </param>
public sealed record NetworkLldpRemoteStatisticsSnapshot(
    uint LastChangeTime,
    uint RemoteInserts,
    uint RemoteDeletes,
    uint RemoteDrops,
    uint RemoteAgeouts);

/// <summary>
/// LLDP port state snapshot.
/// </summary>
/// <param name="Id">The logical identifier of port.</param>
/// <param name="IfName">Physical name of the port.</param>
/// <param name="DestinationMacAddress">MAC destination of port.</param>
/// <param name="PortIdSubtype">The type of <see cref="PortId"/>.</param>
/// <param name="PortId">The identifier of the port.</param>
public sealed record NetworkLldpPortSnapshot(
    string Id,
    string IfName,
    ByteString DestinationMacAddress,
    PortIdSubtype PortIdSubtype,
    string PortId)
{
    /// <summary>
    /// Port's human readable description.
    /// </summary>
    public string? Description { get; init; }

    /// <summary>
    /// The management addresses transmitted on the port.
    /// </summary>
    public ArrayOf<LldpManagementAddressTxPortType> ManagementAddressTxPort { get; init; }

    /// <summary>
    /// The devices the port is connected to.
    /// </summary>
    public ArrayOf<NetworkLldpNeighborSnapshot> Neighbors { get; init; }
}
