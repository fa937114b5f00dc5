using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Network;

/// <summary>
/// The source of the network model (OPC 40010 interfaces, priority mappings, TSN streams and
/// LLDP) a server exposes.
/// </summary>
public interface INetworkModelProvider
{
    /// <summary>A copy of the current snapshot.</summary>
    ValueTask<NetworkModelSnapshot> ReadAsync(CancellationToken cancellationToken = default);

    /// <summary>The current snapshot and every later one until cancelled.</summary>
    IAsyncEnumerable<NetworkModelSnapshot> WatchAsync(CancellationToken cancellationToken = default);

    /// <summary>Adds, replaces or deletes a row of a priority mapping table.</summary>
    ValueTask<StatusCode> EditPriorityMappingAsync(
        string tableId,
        PriorityMappingEntryType entry,
        bool delete,
        CancellationToken cancellationToken = default);
}

/// <summary>
/// The value checks of network model snapshots.
/// </summary>
public static class NetworkModelSnapshotValidator
{
    private const int MacAddressLength = 6;
    private const int StreamIdLength = 8;

    /// <summary>True when the value is a defined member of its enumeration.</summary>
    public static bool IsDefinedEnum<T>(T value) where T : struct, Enum => Enum.IsDefined(value);

    /// <summary>True for a UTC time stamp.</summary>
    public static bool IsUtcTimestamp(DateTime timestamp) => timestamp.Kind == DateTimeKind.Utc;

    /// <summary>Interface VLAN ids run from 0 to 4094; none is allowed.</summary>
    public static bool IsValidInterfaceVlanId(ushort? vlanId) => vlanId is null || vlanId <= 4094;

    /// <summary>SR class VLAN ids run from 0 to 4094.</summary>
    public static bool IsValidSrClassVid(ushort vid) => vid <= 4094;

    /// <summary>SR class ids run from 0 to 7; none is allowed.</summary>
    public static bool IsValidSrClassId(byte? id) => id is null || id <= 7;

    /// <summary>The SR classes of an interface have distinct ids.</summary>
    public static bool AreUniqueSrClassIds(ArrayOf<NetworkSrClassSnapshot> srClasses)
    {
        var ids = new HashSet<byte>();
        foreach (NetworkSrClassSnapshot srClass in srClasses)
        {
            if (srClass != null && !ids.Add(srClass.Id))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>A priority mapping row has a key and a PCP of 0-7 and a DSCP of 0-63.</summary>
    public static StatusCode ValidatePriorityMappingEntry(PriorityMappingEntryType entry)
    {
        if (entry == null ||
            string.IsNullOrEmpty(entry.MappingUri) ||
            string.IsNullOrEmpty(entry.PriorityLabel))
        {
            return StatusCodes.BadInvalidArgument;
        }
        if (entry.PriorityValue_PCP > 7 || entry.PriorityValue_DSCP > 63)
        {
            return StatusCodes.BadOutOfRange;
        }
        return StatusCodes.Good;
    }

    /// <summary>The rows are valid and their keys are distinct.</summary>
    public static bool AreValidPriorityMappingEntries(ArrayOf<PriorityMappingEntryType> entries)
    {
        var keys = new HashSet<(string, string)>();
        foreach (PriorityMappingEntryType entry in entries)
        {
            if (StatusCode.IsBad(ValidatePriorityMappingEntry(entry)) ||
                !keys.Add((entry.MappingUri, entry.PriorityLabel)))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>A TSN stream id has eight bytes.</summary>
    public static bool IsValidStreamId(ByteString streamId) => !streamId.IsNull && streamId.Span.Length == StreamIdLength;

    /// <summary>Stream MAC addresses, when present, have six bytes.</summary>
    public static bool AreValidStreamMacAddresses(ByteString? sourceAddress, ByteString? destinationAddress)
    {
        return IsOptionalMacAddress(sourceAddress) && IsOptionalMacAddress(destinationAddress);
    }

    /// <summary>Traffic has at least one frame per interval, a frame size and a non-zero interval.</summary>
    public static bool IsValidTraffic(NetworkTrafficSnapshot traffic)
    {
        return traffic != null &&
            traffic.MaxIntervalFrames > 0 &&
            traffic.MaxFrameSize > 0 &&
            traffic.Numerator > 0 &&
            traffic.Denominator > 0;
    }

    /// <summary>Failure-system identifiers have eight bytes each.</summary>
    public static bool AreValidFailureSystemIdentifiers(ArrayOf<ByteString> identifiers)
    {
        foreach (ByteString identifier in identifiers)
        {
            if (identifier.IsNull || identifier.Span.Length != StreamIdLength)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>The interfaces of a stream have distinct, non-empty ids.</summary>
    public static bool AreUniqueStreamInterfaceIds(ArrayOf<NetworkStreamInterfaceSnapshot> interfaces)
    {
        var ids = new HashSet<string>(StringComparer.Ordinal);
        foreach (NetworkStreamInterfaceSnapshot iface in interfaces)
        {
            if (iface == null || string.IsNullOrWhiteSpace(iface.Id) || !ids.Add(iface.Id))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>An LLDP destination MAC address has six bytes.</summary>
    public static bool IsValidLldpDestinationMacAddress(ByteString address) => !address.IsNull && address.Span.Length == MacAddressLength;

    /// <summary>Transmitted management addresses have an address and a defined interface subtype.</summary>
    public static bool AreValidLldpManagementAddressTxPorts(ArrayOf<LldpManagementAddressTxPortType> ports)
    {
        foreach (LldpManagementAddressTxPortType port in ports)
        {
            if (port == null || string.IsNullOrEmpty(port.ManAddress) || !Enum.IsDefined(port.IfSubtype))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>Remote management addresses have an address and a defined interface subtype.</summary>
    public static bool AreValidLldpManagementAddresses(ArrayOf<LldpManagementAddressType> addresses)
    {
        foreach (LldpManagementAddressType address in addresses)
        {
            if (address == null || string.IsNullOrEmpty(address.Address) || !Enum.IsDefined(address.IfSubtype))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>Unknown TLVs carry a type of 9-126 (the ones LLDP does not define) and content.</summary>
    public static bool AreValidLldpTlvs(ArrayOf<LldpTlvType> tlvs)
    {
        foreach (LldpTlvType tlv in tlvs)
        {
            if (tlv == null || tlv.TlvType < 9 || tlv.TlvType > 126 || tlv.TlvInfo.IsNull)
            {
                return false;
            }
        }
        return true;
    }

    private static bool IsOptionalMacAddress(ByteString? address)
    {
        return address is null || address.Value.IsNull || address.Value.Span.Length == MacAddressLength;
    }
}
