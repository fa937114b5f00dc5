using System.Text.Json;
using System.Text.Encodings.Web;

namespace Opc.Ua.Server.Network
{
    /// <summary>
    /// Status of a talker or listener network stream.
    /// </summary>
    public sealed record NetworkStreamStatusSnapshot(
        TsnFailureCode FailureCode)
    {
        /// <summary>
        /// Gets the stream talker status.
        /// </summary>
        /// <remarks>
        /// Only relevant when the parent <see cref="NetworkStreamSnapshot"/>
        /// is a talker.
        /// </remarks>
        public TsnTalkerStatus? TalkerStatus { get; init; }

        /// <summary>
        /// Gets the stream listener status.
        /// </summary>
        /// <remarks>
        /// Only relevant when the parent <see cref="NetworkStreamSnapshot"/>
        /// is a listener.
        /// </remarks>
        public TsnListenerStatus? ListenerStatus { get; init; }

        /// <summary>
        /// Gets a list of TSN listener or forwarding devices along the stream
        /// path which failed to reserve resources.
        /// </summary>
        public ArrayOf<ByteString> FailureSystemIdentifiers { get; init; }
    }
}
