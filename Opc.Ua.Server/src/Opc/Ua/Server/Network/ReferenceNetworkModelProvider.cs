/*
 * Holds one network model snapshot behind a lock and hands out deep copies, so callers never share
 * arrays, records or byte strings with the stored state. Publish and EditPriorityMappingAsync each
 * replace the stored snapshot with one whose revision is one higher, then push a fresh copy to
 * every channel registered by WatchAsync. Publish works as optimistic concurrency: a caller reads
 * a snapshot, changes it and publishes it back with the revision it read. Any other revision is
 * rejected, as is an earlier timestamp. Incoming snapshots are checked by ValidateSnapshot both
 * before and after copying, and a failing rule throws ArgumentException.
 */
using System.Threading.Channels;

namespace Opc.Ua.Server.Network;

/// <summary>
/// Thread-safe reference implementation of the immutable provider boundary.
/// </summary>
public sealed partial class ReferenceNetworkModelProvider : INetworkModelProvider
{
    /// <summary>
    /// Guards m_snapshot and m_watchers. After construction, every read or replacement of the
    /// stored snapshot and every change to the watcher list happens while holding it.
    /// </summary>
    private readonly Lock m_gate = new();
    /// <summary>
    /// One bounded channel per active WatchAsync enumeration. A channel is removed when its
    /// enumeration ends or when a write to it fails.
    /// </summary>
    private readonly List<Channel<NetworkModelSnapshot>> m_watchers = [];
    /// <summary>
    /// Replaced as a whole by Publish and EditPriorityMappingAsync and never changed in place, so a
    /// copy taken under the lock reflects one revision.
    /// </summary>
    private NetworkModelSnapshot m_snapshot;

    /// <summary>
    /// Creates a provider with an initial immutable snapshot; the stored copy starts at
    /// revision <c>0</c>.
    /// </summary>
    /// <param name="initial">The initial immutable snapshot.</param>
    public ReferenceNetworkModelProvider(NetworkModelSnapshot initial)
    {
        ArgumentNullException.ThrowIfNull(initial);
        // The first validation rejects null elements with an ArgumentException before Copy runs;
        // Copy applies `with` to each interface and would fail on a null one. The second
        // validation checks the object that is actually stored.
        ValidateSnapshot(initial);
        // Defensive copy to guarantee immutability of provider-internal storage.
        var copied = Copy(initial);
        ValidateSnapshot(copied);
        // Any revision the caller supplied is discarded. For example, an initial snapshot with
        // Revision 5 is stored as 0, so the first Publish must carry 0.
        m_snapshot = copied with { Revision = 0 };
    }

    /// <inheritdoc />
    public ValueTask<NetworkModelSnapshot> ReadAsync(
        CancellationToken cancellationToken = default)
    {
        // Cancellation is checked only once, before the lock. The read itself is synchronous.
        cancellationToken.ThrowIfCancellationRequested();
        using (m_gate.EnterScope())
        {
            // The copy is made inside the lock so it cannot mix two revisions, and the caller can
            // change the result without affecting the stored snapshot.
            return ValueTask.FromResult(Copy(m_snapshot));
        }
    }

    /// <summary>
    /// Publishes a new immutable snapshot for subsequent reads and watchers.
    /// Its revision must equal the current one; the stored snapshot receives the current
    /// revision incremented by one (monotonically increasing per provider instance, starting
    /// at <c>0</c> for the construction snapshot).
    /// </summary>
    /// <exception cref="ArgumentException">The snapshot is not a valid next revision.</exception>
    public void Publish(NetworkModelSnapshot snapshot)
    {
        ArgumentNullException.ThrowIfNull(snapshot);
        ValidateSnapshot(snapshot);
        // Copying and validating before taking the gate keeps the lock held only for the revision
        // check and the swap.
        var published = Copy(snapshot);
        ValidateSnapshot(published);
        using (m_gate.EnterScope())
        {
            // For example, with a stored revision of 3, a caller that read 3 publishes with 3 and
            // the result is stored as 4. A second caller that also read 3 is then rejected.
            if (published.Revision != m_snapshot.Revision)
            {
                throw new ArgumentException(
                    "A snapshot must be based on the current provider revision.",
                    nameof(snapshot));
            }

            // An equal timestamp is accepted; only an earlier one is refused.
            if (published.Timestamp < m_snapshot.Timestamp)
            {
                throw new ArgumentException(
                    "A snapshot cannot precede the current acquisition timestamp.",
                    nameof(snapshot));
            }

            // If the revision is at its type's maximum, checked throws OverflowException before
            // the assignment, and the stored snapshot stays unchanged.
            m_snapshot = published with
            {
                Revision = checked(m_snapshot.Revision + 1)
            };
            // Notifying under the lock delivers revisions to each channel in the order they were
            // stored.
            NotifyWatchers();
        }
    }

    /// <summary>
    /// Edits one exposed user priority-mapping row and publishes the next revision on success.
    /// Concurrent edits to different tables in the same snapshot are serialized.
    /// </summary>
    /// <param name="tableId">Exposed mapping-table identifier.</param>
    /// <param name="entry">Externally assigned user-priority-to-mapping-URI pair.</param>
    /// <param name="delete">Delete the row when true; otherwise add it.</param>
    /// <param name="cancellationToken">Cancellation token checked before synchronous mutation.</param>
    /// <returns>
    /// <see cref="StatusCodes.Good"/>, <see cref="StatusCodes.BadNotSupported"/> for a read-only
    /// table, <see cref="StatusCodes.BadNotFound"/> for an unknown table,
    /// <see cref="StatusCodes.BadBrowseNameInvalid"/> for an unknown row,
    /// <see cref="StatusCodes.BadIndexRangeInvalid"/> for a duplicate key, or a bad status already
    /// published in the model.
    /// </returns>
    public ValueTask<StatusCode> EditPriorityMappingAsync(
        string tableId,
        PriorityMappingEntryType entry,
        bool delete,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(tableId);
        ArgumentNullException.ThrowIfNull(entry);
        cancellationToken.ThrowIfCancellationRequested();

        // The clone, not the caller's object, is compared and added, and the clone is taken before
        // the lock is entered.
        var entryCopy = (PriorityMappingEntryType)entry.Clone();
        // The using declaration holds the gate until the method returns, covering the status
        // check, the search, the edit and the notification.
        using var _ = m_gate.EnterScope();
        // A bad model status blocks every edit and is returned unchanged.
        if (StatusCode.IsBad(m_snapshot.StatusCode))
        {
            return ValueTask.FromResult(m_snapshot.StatusCode);
        }

        // Tables are matched by ordinal Id, and only the first match is edited. ValidateSnapshot
        // requires table ids to be unique, and edits never change them.
        for (var i = 0; i < m_snapshot.MappingTables.Count; i++)
        {
            var table = m_snapshot.MappingTables[i];
            if (!string.Equals(table.Id, tableId, StringComparison.Ordinal))
            {
                continue;
            }

            // A read-only table is refused before its rows are examined.
            if (!table.CanEdit)
            {
                return Result(StatusCodes.BadNotSupported);
            }

            var entries = table.Entries.ToList();
            // A row is identified by MappingUri together with PriorityLabel. A row matching only
            // one of them counts as absent.
            var index = entries.FindIndex(
                candidate => candidate.MappingUri == entryCopy.MappingUri &&
                    candidate.PriorityLabel == entryCopy.PriorityLabel);
            if (delete)
            {
                // Deleting a row that is absent returns BadBrowseNameInvalid and publishes
                // nothing. Only the key fields of the entry matter for a delete.
                if (index < 0)
                {
                    return Result(StatusCodes.BadBrowseNameInvalid);
                }
                entries.RemoveAt(index);
            }
            else
            {
                // Adding a key that already exists returns BadIndexRangeInvalid before the entry
                // is validated.
                if (index >= 0)
                {
                    return Result(StatusCodes.BadIndexRangeInvalid);
                }

                // Only rows being added are validated. A bad result from the validator is returned
                // as-is, and the snapshot is not replaced.
                var validation = NetworkModelSnapshotValidator.ValidatePriorityMappingEntry(entryCopy);
                if (StatusCode.IsBad(validation))
                {
                    return ValueTask.FromResult(validation);
                }

                entries.Add(entryCopy);
            }

            // A new table array is built with only slot i replaced, so the previous snapshot
            // object is not altered.
            var tables = m_snapshot.MappingTables.Span.ToArray();
            tables[i] = table with { Entries = [.. entries] };
            // The timestamp is kept and ValidateSnapshot is not run here. For example, revision 4
            // becomes 5, after which a Publish based on 4 is rejected.
            m_snapshot = m_snapshot with
            {
                Revision = checked(m_snapshot.Revision + 1),
                MappingTables = [.. tables]
            };
            NotifyWatchers();
            return Result(StatusCodes.Good);
        }

        // Reached when no table has the given id, or when the model has no tables at all.
        return Result(StatusCodes.BadNotFound);
    }

    private static ValueTask<StatusCode> Result(StatusCode code)
    {
        return ValueTask.FromResult(code);
    }

    /// <summary>
    /// Throws ArgumentException at the first failed rule. It checks in order: the timestamp, the
    /// interfaces, the mapping tables, the streams and the optional LLDP data. All uniqueness
    /// checks use ordinal, case-sensitive string comparison.
    /// </summary>
    private static void ValidateSnapshot(NetworkModelSnapshot snapshot)
    {
        if (!NetworkModelSnapshotValidator.IsUtcTimestamp(snapshot.Timestamp))
        {
            throw new ArgumentException(
                "Snapshot acquisition timestamps must be UTC.",
                nameof(snapshot));
        }

        // Interface Id and IfName are each required to be unique across all interfaces,
        // independently of each other.
        var networkIds = new HashSet<string>(StringComparer.Ordinal);
        var ifNames = new HashSet<string>(StringComparer.Ordinal);
        foreach (var network in snapshot.Interfaces)
        {
            // Short-circuiting means HashSet.Add is reached only for non-blank values. A false
            // result from Add marks a duplicate.
            if (network is null ||
                string.IsNullOrWhiteSpace(network.Id) ||
                string.IsNullOrWhiteSpace(network.IfName) ||
                !networkIds.Add(network.Id) ||
                !ifNames.Add(network.IfName))
            {
                throw new ArgumentException(
                    "Interface identities and ifNames must be non-empty and unique.",
                    nameof(snapshot));
            }

            // Ethernet is optional, and its negotiation status is checked only when present.
            if (!NetworkModelSnapshotValidator.IsDefinedEnum(network.AdminStatus) ||
                !NetworkModelSnapshotValidator.IsDefinedEnum(network.OperStatus) ||
                (network.Ethernet is not null &&
                    (!NetworkModelSnapshotValidator.IsDefinedEnum(network.Ethernet.Duplex) ||
                    (network.Ethernet.NegotiationStatus is { } negotiation &&
                    !NetworkModelSnapshotValidator.IsDefinedEnum(negotiation)))))
            {
                throw new ArgumentException(
                    "Interface enum values must be defined.",
                    nameof(snapshot));
            }

            if (!NetworkModelSnapshotValidator.IsValidInterfaceVlanId(network.VlanId))
            {
                throw new ArgumentException(
                    "Interface VLAN identifiers must be between zero and 4094.",
                    nameof(snapshot));
            }

            if (!NetworkModelSnapshotValidator.AreUniqueSrClassIds(network.SrClasses))
            {
                throw new ArgumentException(
                    "SR class identifiers must be unique within an interface.",
                    nameof(snapshot));
            }

            // Each SR class must be non-null with Id and Priority at most 7. For example, Priority
            // 8 fails.
            foreach (var srClass in network.SrClasses)
            {
                if (srClass is null ||
                    srClass.Id > 7 ||
                    srClass.Priority > 7)
                {
                    throw new ArgumentException(
                        "SR classes require unique IDs between zero and seven and valid PCP/VLAN values.",
                        nameof(snapshot));
                }
                if (!NetworkModelSnapshotValidator.IsValidSrClassVid(srClass.Vid))
                {
                    throw new ArgumentException(
                        "SR class VLAN identifiers must be between zero and 4094.",
                        nameof(snapshot));
                }
            }
        }

        // Table ids are tracked across the whole snapshot. Row keys and values are left to
        // AreValidPriorityMappingEntries.
        var mappingTableIds = new HashSet<string>(StringComparer.Ordinal);
        foreach (var table in snapshot.MappingTables)
        {
            if (table is null ||
                string.IsNullOrWhiteSpace(table.Id) ||
                !mappingTableIds.Add(table.Id))
            {
                throw new ArgumentException(
                    "Mapping table identities must be non-empty and unique.",
                    nameof(snapshot));
            }
            if (!NetworkModelSnapshotValidator.AreValidPriorityMappingEntries(table.Entries))
            {
                throw new ArgumentException(
                    "Priority mapping entries must have unique non-empty keys and valid PCP/DSCP values.",
                    nameof(snapshot));
            }
        }

        var streamIds = new HashSet<string>(StringComparer.Ordinal);
        foreach (var stream in snapshot.Streams)
        {
            // Because && binds tighter than ||, the VlanTag clause applies only when a tag is
            // present, and the Traffic clause only when traffic is present. For example, VlanId
            // 4095 passes, 4096 fails, and a priority code point of 8 fails.
            if (stream is null ||
                string.IsNullOrWhiteSpace(stream.Id) ||
                string.IsNullOrWhiteSpace(stream.Name) ||
                !streamIds.Add(stream.Id) ||
                !NetworkModelSnapshotValidator.IsValidStreamId(stream.StreamId) ||
                !NetworkModelSnapshotValidator.AreValidStreamMacAddresses(
                    stream.SourceAddress,
                    stream.DestinationAddress) ||
                stream.VlanTag is not null &&
                    (stream.VlanTag.VlanId > 4095 ||
                    stream.VlanTag.PriorityCodePoint > 7) ||
                stream.Traffic is { } traffic &&
                    !NetworkModelSnapshotValidator.IsValidTraffic(traffic))
            {
                throw new ArgumentException(
                    "Stream identities, fixed-size fields and traffic/VLAN values must be valid.",
                    nameof(snapshot));
            }
            if (!NetworkModelSnapshotValidator.IsDefinedEnum(stream.State))
            {
                throw new ArgumentException(
                    "Stream state values must be defined.",
                    nameof(snapshot));
            }
            if (!NetworkModelSnapshotValidator.IsValidSrClassId(stream.SrClassId))
            {
                throw new ArgumentException(
                    "Stream SR class identifiers must be between zero and seven.",
                    nameof(snapshot));
            }
            // The same precedence applies here. Talker and listener statuses are checked only when
            // present, while FailureCode is always checked once Status exists.
            if (stream.Status is { } status &&
                (!NetworkModelSnapshotValidator.IsDefinedEnum(status.FailureCode) ||
                status.TalkerStatus is { } talkerStatus &&
                    !NetworkModelSnapshotValidator.IsDefinedEnum(talkerStatus) ||
                status.ListenerStatus is { } listenerStatus &&
                    !NetworkModelSnapshotValidator.IsDefinedEnum(listenerStatus)))
            {
                throw new ArgumentException(
                    "Stream status values must be defined.",
                    nameof(snapshot));
            }
            // The second pattern binds Status again under a new name. A stream without a status
            // skips this check.
            if (stream.Status is { } failureSystem &&
                !NetworkModelSnapshotValidator.AreValidFailureSystemIdentifiers(
                    failureSystem.FailureSystemIdentifiers))
            {
                throw new ArgumentException(
                    "Failure-system identifiers must contain eight bytes.",
                    nameof(snapshot));
            }

            if (!NetworkModelSnapshotValidator.AreUniqueStreamInterfaceIds(stream.Interfaces))
            {
                throw new ArgumentException(
                    "Stream interface identities must be non-empty and unique.",
                    nameof(snapshot));
            }

            // A null interface entry or a blank MacAddress is reported with the same message as
            // the uniqueness rule above.
            foreach (var iface in stream.Interfaces)
            {
                if (iface is null ||
                    string.IsNullOrWhiteSpace(iface.MacAddress))
                {
                    throw new ArgumentException(
                        "Stream interface identities must be non-empty and unique.",
                        nameof(snapshot));
                }
            }
        }

        var lldp = snapshot.Lldp;
        // LLDP data is optional. When present, the chassis id, system name and description must
        // all be non-blank.
        if (lldp is not null)
        {
            if (string.IsNullOrWhiteSpace(lldp.ChassisId) ||
                string.IsNullOrWhiteSpace(lldp.SystemName) ||
                string.IsNullOrWhiteSpace(lldp.SystemDescription))
            {
                throw new ArgumentException(
                    "LLDP local-system identifiers must be non-empty.",
                    nameof(snapshot));
            }
            if (!NetworkModelSnapshotValidator.IsDefinedEnum(lldp.ChassisIdSubtype))
            {
                throw new ArgumentException(
                    "LLDP chassis identifier subtype must be defined.",
                    nameof(snapshot));
            }

            // Port Id is unique across all ports of the snapshot.
            var portIds = new HashSet<string>(StringComparer.Ordinal);
            foreach (var port in lldp.Ports)
            {
                if (port is null ||
                    string.IsNullOrWhiteSpace(port.Id) ||
                    string.IsNullOrWhiteSpace(port.IfName) ||
                    string.IsNullOrWhiteSpace(port.PortId) ||
                    !portIds.Add(port.Id) ||
                    !NetworkModelSnapshotValidator.IsValidLldpDestinationMacAddress(
                        port.DestinationMacAddress))
                {
                    throw new ArgumentException(
                        "LLDP port identities and MAC addresses must be valid.",
                        nameof(snapshot));
                }

                if (!NetworkModelSnapshotValidator.IsDefinedEnum(port.PortIdSubtype))
                {
                    throw new ArgumentException(
                        "LLDP port identifier subtype must be defined.",
                        nameof(snapshot));
                }

                if (!NetworkModelSnapshotValidator.AreValidLldpManagementAddressTxPorts(
                        port.ManagementAddressTxPort))
                {
                    throw new ArgumentException(
                        "LLDP transmit management addresses must contain their mandatory fields and defined interface subtypes.",
                        nameof(snapshot));
                }

                // A new set for each port means neighbor ids only need to be unique within their
                // own port. The same id may appear under two ports.
                var neighborIds = new HashSet<string>(StringComparer.Ordinal);
                foreach (var neighbor in port.Neighbors)
                {
                    if (neighbor is null ||
                        string.IsNullOrWhiteSpace(neighbor.Id) ||
                        !neighborIds.Add(neighbor.Id) ||
                        string.IsNullOrWhiteSpace(neighbor.ChassisId) ||
                        string.IsNullOrWhiteSpace(neighbor.PortId))
                    {
                        throw new ArgumentException(
                            "LLDP neighbor identities must be non-empty and unique per port.",
                            nameof(snapshot));
                    }
                    if (!NetworkModelSnapshotValidator.AreValidLldpManagementAddresses(
                            neighbor.ManagementAddress) ||
                        !NetworkModelSnapshotValidator.AreValidLldpTlvs(neighbor.RemoteUnknownTlv))
                    {
                        throw new ArgumentException(
                            "LLDP remote management addresses and unknown TLVs must be valid.",
                            nameof(snapshot));
                    }

                    if (!NetworkModelSnapshotValidator.IsDefinedEnum(neighbor.ChassisIdSubtype) ||
                        !NetworkModelSnapshotValidator.IsDefinedEnum(neighbor.PortIdSubtype))
                    {
                        throw new ArgumentException(
                            "LLDP neighbor identifier subtypes must be defined.",
                            nameof(snapshot));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Callers must hold m_gate. The loop runs over an array copy because it removes entries from
    /// m_watchers, and changing a List while enumerating it throws InvalidOperationException.
    /// </summary>
    private void NotifyWatchers()
    {
        var watchers = m_watchers.ToArray();
        foreach (var watcher in watchers)
        {
            // On a DropOldest bounded channel, TryWrite fails only after the writer has been
            // completed, so a failure marks an ended watcher, which is then dropped. Each watcher
            // gets its own copy.
            if (!watcher.Writer.TryWrite(Copy(m_snapshot)))
            {
                m_watchers.Remove(watcher);
            }
        }
    }

    /// <summary>
    /// Deep-copies a snapshot layer by layer. Each array is turned into a fresh array, each nested
    /// record is duplicated with `with`, and its array or byte-string fields are replaced by
    /// rebuilt ones. Streams and LLDP data go through their own overloads.
    /// </summary>
    private static NetworkModelSnapshot Copy(NetworkModelSnapshot snapshot)
    {
        // Span.ToArray gives a new array, so writing into it leaves the source snapshot's array
        // untouched.
        var interfaces = snapshot.Interfaces.Span.ToArray();
        for (var i = 0; i < interfaces.Length; i++)
        {
            interfaces[i] = interfaces[i] with
            {
                LowerLayerIds = [.. interfaces[i].LowerLayerIds.Span],
                Ethernet = interfaces[i].Ethernet is { } ethernet
                    ? ethernet with { }
                    : null,
                SrClasses = [.. interfaces[i].SrClasses.Span]
            };
        }

        var mappingTables = snapshot.MappingTables.Span.ToArray();
        for (var i = 0; i < mappingTables.Length; i++)
        {
            var entries = mappingTables[i].Entries.Span.ToArray();
            for (var j = 0; j < entries.Length; j++)
            {
                // Mapping rows are reference objects, so each one is cloned rather than reused.
                entries[j] = (PriorityMappingEntryType)entries[j].Clone();
            }
            mappingTables[i] = mappingTables[i] with { Entries = [.. entries] };
        }

        var streams = snapshot.Streams.Span.ToArray();
        for (var i = 0; i < streams.Length; i++)
        {
            streams[i] = Copy(streams[i]);
        }

        return snapshot with
        {
            Interfaces = [.. interfaces],
            MappingTables = [.. mappingTables],
            Streams = [.. streams],
            Lldp = snapshot.Lldp is { } lldp ? Copy(lldp) : null
        };
    }

    /// <summary>
    /// Rebuilds every byte string from its bytes and duplicates the stream interfaces, VLAN tag,
    /// traffic and status records with `with`. Optional parts stay null when absent.
    /// </summary>
    private static NetworkStreamSnapshot Copy(NetworkStreamSnapshot stream)
    {
        var interfaces = stream.Interfaces.Span.ToArray();
        for (var i = 0; i < interfaces.Length; i++)
        {
            interfaces[i] = interfaces[i] with { };
        }

        return stream with
        {
            StreamId = ByteString.From(stream.StreamId.ToArray()),
            Interfaces = [.. interfaces],
            DestinationAddress = ByteString.From(stream.DestinationAddress.ToArray()),
            SourceAddress = ByteString.From(stream.SourceAddress.ToArray()),
            VlanTag = stream.VlanTag is { } vlan ? vlan with { } : null,
            Traffic = stream.Traffic is { } traffic ? traffic with { } : null,
            Status = stream.Status is { } status
                ? status with
                {
                    FailureSystemIdentifiers =
                        CopyByteStrings(status.FailureSystemIdentifiers)
                }
                : null
        };
    }

    /// <summary>
    /// Copies each port's neighbors through the neighbor overload, rebuilds the destination MAC
    /// bytes and the transmit management addresses, then attaches new port and neighbor arrays.
    /// </summary>
    private static NetworkLldpSnapshot Copy(NetworkLldpSnapshot lldp)
    {
        var ports = lldp.Ports.Span.ToArray();
        for (var i = 0; i < ports.Length; i++)
        {
            var neighbors = ports[i].Neighbors.Span.ToArray();
            for (var j = 0; j < neighbors.Length; j++)
            {
                neighbors[j] = Copy(neighbors[j]);
            }
            ports[i] = ports[i] with
            {
                DestinationMacAddress = ByteString.From(
                    ports[i].DestinationMacAddress.ToArray()),
                ManagementAddressTxPort =
                    CopyManagementAddressTxPorts(ports[i].ManagementAddressTxPort),
                Neighbors = [.. neighbors]
            };
        }

        return lldp with { Ports = [.. ports] };
    }

    /// <summary>
    /// Creates a new instance for each element and assigns the six listed fields from the source.
    /// An empty input gives an empty result.
    /// </summary>
    private static ArrayOf<LldpManagementAddressTxPortType> CopyManagementAddressTxPorts(
        ArrayOf<LldpManagementAddressTxPortType> values)
    {
        var copy = values.Span.ToArray();
        for (var i = 0; i < copy.Length; i++)
        {
            var source = copy[i];
            copy[i] = new LldpManagementAddressTxPortType
            {
                AddressSubtype = source.AddressSubtype,
                ManAddress = source.ManAddress,
                TxEnable = source.TxEnable,
                AddrLen = source.AddrLen,
                IfSubtype = source.IfSubtype,
                IfId = source.IfId
            };
        }
        return [.. copy];
    }

    /// <summary>
    /// Replaces each management address with a new instance built from four assigned fields, and
    /// each unknown TLV with a new instance whose info bytes are rebuilt.
    /// </summary>
    private static NetworkLldpNeighborSnapshot Copy(
        NetworkLldpNeighborSnapshot neighbor)
    {
        var addresses = neighbor.ManagementAddress.Span.ToArray();
        for (var i = 0; i < addresses.Length; i++)
        {
            var source = addresses[i];
            addresses[i] = new LldpManagementAddressType
            {
                AddressSubtype = source.AddressSubtype,
                Address = source.Address,
                IfSubtype = source.IfSubtype,
                IfId = source.IfId
            };
        }
        var tlvs = neighbor.RemoteUnknownTlv.Span.ToArray();
        for (var i = 0; i < tlvs.Length; i++)
        {
            var source = tlvs[i];
            tlvs[i] = new LldpTlvType
            {
                TlvType = source.TlvType,
                TlvInfo = ByteString.From(source.TlvInfo.ToArray())
            };
        }
        return neighbor with
        {
            ManagementAddress = [.. addresses],
            RemoteUnknownTlv = [.. tlvs]
        };
    }

    /// <summary>
    /// Each element is rebuilt from its own bytes into a new array. An empty input yields an empty
    /// result.
    /// </summary>
    private static ArrayOf<ByteString> CopyByteStrings(ArrayOf<ByteString> values)
    {
        var copy = values.Span.ToArray();
        for (var i = 0; i < copy.Length; i++)
        {
            copy[i] = ByteString.From(copy[i].ToArray());
        }
        return [.. copy];
    }
}
