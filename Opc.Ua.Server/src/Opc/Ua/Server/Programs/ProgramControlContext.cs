using System.Threading;
using Opc.Ua;
using Opc.Ua.Programs;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Immutable context passed to every <see cref="IProgramExecution.ControlAsync"/> call.
    /// </summary>
    /// <param name="Control">
    /// The transition being requested (Start, Suspend, Resume, Halt, or Reset).
    /// </param>
    /// <param name="State">Current ProgramState of the state machine.</param>
    /// <param name="RunId">
    /// Identifier assigned to the current run.
    /// </param>
    /// <param name="InputArguments">Input arguments from the Start method.</param>
    /// <param name="SessionId">
    /// NodeId of the session that sent the request.
    /// </param>
    /// <param name="Lifetime">
    /// Cancellation token associated with the current run.  Providers should monitor
    /// this token and stop cleanly when cancellation is requested.
    /// </param>
    public sealed record ProgramControlContext(
        ProgramControlMethod Control,
        ProgramState State,
        long RunId,
        ArrayOf<Variant> InputArguments,
        NodeId SessionId,
        CancellationToken Lifetime)
    {
    }
}
