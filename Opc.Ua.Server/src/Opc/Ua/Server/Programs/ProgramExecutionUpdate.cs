using Opc.Ua;
using Opc.Ua.Programs;
using Opc.Ua.Server.Programs;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Asynchronous update reported by a provider for a running program.
    /// </summary>
    /// <param name="RunId">
    /// Identifier of the run being updated.
    /// </param>
    /// <param name="TargetState">
    /// The ProgramState the provider intends to transition to, enabling the provider to
    /// drive its own state (for example, a script runner reporting <see cref="ProgramState.Ready"/>
    /// on completion).
    /// </param>
    /// <param name="IntermediateResult">
    /// Updated value for the optional IntermediateResult variable.
    /// Pass <c>Variant.Null</c> when no intermediate result is produced.
    /// </param>
    /// <param name="FinalResults">
    /// Final result values to be written to child variables of the Program instance.
    /// </param>
    /// <param name="SubStateMachineId">
    /// When controlling a sub-ProgramStateMachineType rather than the main Program, the
    /// NodeId of that sub-state machine instance.  Pass <c>NodeId.Null</c> for the main
    /// Program state machine.
    /// </param>
    /// <param name="SubStateTransitionId">
    /// The numeric transition-number identifier of the TransitionEventType to raise for
    /// the sub-state machine state change.
    /// </param>
    public sealed record ProgramExecutionUpdate(
        long RunId,
        ProgramState TargetState,
        Variant IntermediateResult = default,
        ArrayOf<ProgramResultValue> FinalResults = default,
        NodeId SubStateMachineId = default,
        uint SubStateTransitionId = 0)
    {
    }
}
