using System.Text.Json;
using System.Text.Encodings.Web;

namespace Opc.Ua.Server.Network
{
    /// <summary>
    /// Snapshot of a TSN network <c>StreamType</c>.
    /// </summary>
    public sealed record NetworkStreamSnapshot(
        string Id,
        string Name,
        bool IsTalker)
    {
        /// <summary>
        /// Gets the SR stream ID of this stream.
        /// </summary>
        public required ByteString StreamId { get; init; }

        /// <summary>
        /// Gets the IEEE 802.1Qcc stream state.
        /// </summary>
        public required TsnStreamState State { get; init; }

        /// <summary>
        /// Gets the accumulated latency in nanoseconds.
        /// </summary>
        public uint? AccumulatedLatency { get; init; }

        /// <summary>
        /// Gets the SR class identifier.
        /// </summary>
        public byte? SrClassId { get; init; }

        /// <summary>
        /// Gets the <see cref="NetworkTrafficSnapshot"/>.
        /// </summary>
        public NetworkTrafficSnapshot? Traffic { get; init; }

        /// <summary>
        /// Gets the <see cref="NetworkStreamStatusSnapshot"/>.
        /// </summary>
        public NetworkStreamStatusSnapshot? Status { get; init; }

        /// <summary>
        /// Gets the IEEE 802.1Qcc interface configuration.
        /// </summary>
        public ArrayOf<NetworkStreamInterfaceSnapshot> Interfaces { get; init; }

        /// <summary>
        /// Gets the IEEE 802.1Qcc destination address.
        /// </summary>
        public ByteString? DestinationAddress { get; init; }

        /// <summary>
        /// Gets the source address.
        /// </summary>
        public ByteString? SourceAddress { get; init; }

        /// <summary>
        /// Gets the effective VLAN tag.
        /// </summary>
        public NetworkVlanTagSnapshot? VlanTag { get; init; }
    }
}
