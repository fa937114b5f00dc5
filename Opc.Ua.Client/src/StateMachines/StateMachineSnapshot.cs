using System;

namespace Opc.Ua.Client.StateMachines
{
    /// <summary>
    /// The current state of a StateMachine type.
    /// </summary>
    public sealed record StateMachineSnapshot(
        NodeId StateMachineId,
        LocalizedText CurrentState,
        DateTime Timestamp,
        StatusCode Status);
}
