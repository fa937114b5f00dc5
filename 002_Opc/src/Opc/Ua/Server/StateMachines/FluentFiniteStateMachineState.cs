namespace Opc.Ua.Server.StateMachines
{
    /// <summary>
    /// A finite state machine whose states and transitions come from a definition its builder
    /// fills; the states and transitions have ids in the namespace of the machine.
    /// </summary>
    public class FluentFiniteStateMachineState : FiniteStateMachineState
    {
        private readonly MutableStateMachineDefinition m_definition;

        /// <summary>
        /// Creates a machine that reads its states and transitions from the definition.
        /// </summary>
        protected FluentFiniteStateMachineState(NodeState parent, MutableStateMachineDefinition definition)
            : base(parent)
        {
            m_definition = definition;
        }

        /// <summary>
        /// Creates a machine below the parent that holds the given definition.
        /// </summary>
        public static FluentFiniteStateMachineState CreateWithHolder(
            NodeState parent,
            MutableStateMachineDefinition definition)
        {
            return new FluentFiniteStateMachineState(
                parent,
                definition ?? throw new System.ArgumentNullException(nameof(definition)));
        }

        /// <inheritdoc/>
        protected override ArrayOf<StateMachineElement> StateTable => m_definition.States;

        /// <inheritdoc/>
        protected override ArrayOf<StateMachineTransition> TransitionTable => m_definition.Transitions;

        /// <inheritdoc/>
        protected override ushort ElementNamespaceIndex => NodeId.NamespaceIndex;
    }
}
