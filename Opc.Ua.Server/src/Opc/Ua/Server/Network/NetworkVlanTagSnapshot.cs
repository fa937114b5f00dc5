using System.Text.Json;
using System.Text.Encodings.Web;

namespace Opc.Ua.Server.Network
{
    /// <summary>
    /// Captured VLAN identifier and priority code point.
    /// </summary>
    public sealed record NetworkVlanTagSnapshot(
        ushort VlanId,
        byte PriorityCodePoint);
}
