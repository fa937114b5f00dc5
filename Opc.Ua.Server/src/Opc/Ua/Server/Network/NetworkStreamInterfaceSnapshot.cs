using System.Text.Json;
using System.Text.Encodings.Web;

namespace Opc.Ua.Server.Network
{
    /// <summary>
    /// A TSN network stream interface configuration.
    /// </summary>
    public sealed record NetworkStreamInterfaceSnapshot(
        string Id,
        string MacAddress)
    {
        /// <summary>
        /// Gets the interface name.
        /// </summary>
        public string? InterfaceName { get; init; }

        /// <summary>
        /// Gets the time offset after which the interface must start sending
        /// or receiving the stream.
        /// </summary>
        public uint? Offset { get; init; }
    }
}
