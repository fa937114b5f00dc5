using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client.FileSystem
{
    /// <summary>
    /// Waiting for generated read files.
    /// </summary>
    public sealed partial class TemporaryFileTransferClient
    {
        /// <summary>
        /// Waits until the completion state machine of a generated read file reaches
        /// ReadTransfer, within the client's session.
        /// </summary>
        private ValueTask WaitForReadTransferAsync(NodeId completionStateMachine, CancellationToken ct)
        {
            return WaitForBoundedReadTransferAsync(Session, Session.SessionId, completionStateMachine, ct);
        }
    }
}
