using System;
using System.Collections.Generic;

namespace Opc.Ua.Server.StateMachines
{
    /// <summary>
    /// The states and transitions of a fluent state machine, filled by its builder.
    /// </summary>
    public sealed class MutableStateMachineDefinition
    {
        private readonly List<StateMachineElement> m_states = [];
        private readonly List<StateMachineTransition> m_transitions = [];

        /// <summary>The states.</summary>
        public ArrayOf<StateMachineElement> States => m_states.ToArray();

        /// <summary>The transitions.</summary>
        public ArrayOf<StateMachineTransition> Transitions => m_transitions.ToArray();

        /// <summary>
        /// Adds a state; the id must be new and not 0.
        /// </summary>
        public void AddState(StateMachineElement state)
        {
            if (state.Id == 0 || m_states.Exists(item => item.Id == state.Id))
            {
                throw new ArgumentException("A state needs a new, non-zero id.", nameof(state));
            }
            m_states.Add(state);
        }

        /// <summary>
        /// Adds a transition between two states that were added before; the id must be new.
        /// </summary>
        public void AddTransition(StateMachineTransition transition)
        {
            if (transition.Id == 0 || m_transitions.Exists(item => item.Id == transition.Id))
            {
                throw new ArgumentException("A transition needs a new, non-zero id.", nameof(transition));
            }
            if (!m_states.Exists(item => item.Id == transition.FromStateId) ||
                !m_states.Exists(item => item.Id == transition.ToStateId))
            {
                throw new ArgumentException("A transition must join two states of the machine.", nameof(transition));
            }
            m_transitions.Add(transition);
        }
    }
}
