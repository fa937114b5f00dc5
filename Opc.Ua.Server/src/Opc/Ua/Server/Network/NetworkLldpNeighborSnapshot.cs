namespace Opc.Ua.Server.Network
{
    /// <summary>
    /// An immutable snapshot of a single LLDP neighbor entry.
    /// </summary>
    public sealed record NetworkLldpNeighborSnapshot(
        string Id,
        uint TimeMark,
        uint RemoteIndex,
        ChassisIdSubtype ChassisIdSubtype,
        string ChassisId,
        PortIdSubtype PortIdSubtype,
        string PortId)
    {
        /// <summary>
        /// The optional human-readable name of the system.
        /// </summary>
        public string? SystemName { get; init; }

        /// <summary>
        /// The optional human-readable description of the system.
        /// </summary>
        public string? SystemDescription { get; init; }

        /// <summary>
        /// The optional human-readable description of the port.
        /// </summary>
        public string? PortDescription { get; init; }

        /// <summary>
        /// The bitmask of advertised system capabilities.
        /// </summary>
        public uint? SystemCapabilitiesSupported { get; init; }

        /// <summary>
        /// The bitmask of enabled system capabilities.
        /// </summary>
        public uint? SystemCapabilitiesEnabled { get; init; }

        /// <summary>
        /// Flags whether remote changes were detected.
        /// </summary>
        public bool? RemoteChanges { get; init; }

        /// <summary>
        /// Flags whether the neighbor had too many neighbors.
        /// </summary>
        public bool? RemoteTooManyNeighbors { get; init; }

        /// <summary>
        /// The management address optional TLV.
        /// </summary>
        public ArrayOf<LldpManagementAddressType> ManagementAddress { get; init; }

        /// <summary>
        /// Unknown TLV payloads not mapped to standard elements.
        /// </summary>
        public ArrayOf<LldpTlvType> RemoteUnknownTlv { get; init; }
    }
}
