using System;

namespace Opc.Ua.Server.StateMachines
{
    /// <summary>
    /// Builds a state machine: adds the states and transitions of a fluent machine, then creates
    /// its node and makes the initial state current.
    /// </summary>
    public sealed class StateMachineBuilder<TState> where TState : FiniteStateMachineState
    {
        private readonly TState m_stateMachine;
        private readonly ISystemContext m_context;
        private readonly MutableStateMachineDefinition? m_definition;
        private readonly NodeId m_nodeId;
        private readonly QualifiedName m_browseName;
        private uint m_initialStateId;

        /// <summary>
        /// Creates the builder over a machine; a machine without a mutable definition keeps the
        /// states and transitions of its type.
        /// </summary>
        internal StateMachineBuilder(
            TState stateMachine,
            ISystemContext context,
            MutableStateMachineDefinition? mutableDefinition,
            NodeId nodeId,
            QualifiedName browseName,
            bool ownsLifecycle)
        {
            m_stateMachine = stateMachine;
            m_context = context;
            m_definition = mutableDefinition;
            m_nodeId = nodeId;
            m_browseName = browseName;
        }

        /// <summary>
        /// Adds a state; the initial state becomes current when the machine is built.
        /// </summary>
        public StateMachineBuilder<TState> AddState(string name, uint id, uint number = 0, bool initial = false)
        {
            Definition.AddState(new StateMachineElement(id, name, number == 0 ? id : number));
            if (initial)
            {
                m_initialStateId = id;
            }
            return this;
        }

        /// <summary>
        /// Adds a transition between two added states; the cause is the method that causes it, or 0.
        /// </summary>
        public StateMachineBuilder<TState> AddTransition(string name, uint id, uint fromStateId, uint toStateId, uint causeId = 0)
        {
            Definition.AddTransition(new StateMachineTransition(id, name, id, fromStateId, toStateId, causeId));
            return this;
        }

        /// <summary>
        /// Creates the node of a new machine and makes the initial state current.
        /// </summary>
        public TState Build()
        {
            if (!m_nodeId.IsNull)
            {
                m_stateMachine.Create(m_context, m_nodeId, m_browseName, default, true);
            }
            if (m_initialStateId != 0)
            {
                m_stateMachine.SynchronizeInitialState(m_context, m_initialStateId);
            }
            return m_stateMachine;
        }

        private MutableStateMachineDefinition Definition => m_definition ??
            throw new InvalidOperationException("The states of an existing machine come from its type.");
    }
}
