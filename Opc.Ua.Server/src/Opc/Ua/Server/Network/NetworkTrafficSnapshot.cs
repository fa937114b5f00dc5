using System.Text.Json;
using System.Text.Encodings.Web;

namespace Opc.Ua.Server.Network
{
    /// <summary>
    /// Snapshot of the IEEE 802.1Qcc <c>Traffic</c> profile on a network stream.
    /// </summary>
    public sealed record NetworkTrafficSnapshot(
        ushort MaxIntervalFrames,
        uint MaxFrameSize,
        uint Numerator,
        uint Denominator);
}
