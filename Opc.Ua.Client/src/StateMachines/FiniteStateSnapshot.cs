using System;

namespace Opc.Ua.Client.StateMachines
{
    /// <summary>
    /// The current state of a FiniteStateMachine type.
    /// </summary>
    public sealed record FiniteStateSnapshot(
        NodeId StateMachineId,
        LocalizedText CurrentState,
        NodeId CurrentStateId,
        LocalizedText LastTransition,
        NodeId LastTransitionId,
        DateTime Timestamp,
        StatusCode Status)
    {
        /// <summary>
        /// An optional snapshot of a submachine if relevant.
        /// </summary>
        public FiniteStateSnapshot? SubMachine { get; init; }
    }

    /// <summary>
    /// A state in a <see cref="FiniteStateSnapshot" />.
    /// </summary>
    public sealed record FiniteStateInfo(
        NodeId NodeId,
        QualifiedName BrowseName,
        uint StateNumber);

    /// <summary>
    /// A transition in a <see cref="FiniteStateSnapshot" />.
    /// </summary>
    public sealed record FiniteTransitionInfo(
        NodeId NodeId,
        QualifiedName BrowseName,
        uint TransitionNumber);
}
