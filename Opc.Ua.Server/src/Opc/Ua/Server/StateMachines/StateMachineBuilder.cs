using System;

namespace Opc.Ua.Server.StateMachines
{
    /// <summary>
    /// Entry points that create builders for state machines.
    /// </summary>
    public static class StateMachineBuilder
    {
        /// <summary>
        /// Creates a builder for a new fluent state machine below the given parent,
        /// backed by an empty mutable definition.
        /// </summary>
        public static StateMachineBuilder<FluentFiniteStateMachineState> Create(
            NodeState parent,
            ISystemContext context,
            NodeId nodeId,
            QualifiedName browseName)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }
            if (nodeId.IsNull)
            {
                throw new ArgumentException("NodeId must not be null.", nameof(nodeId));
            }
            if (browseName.IsNull)
            {
                throw new ArgumentException("Browse name must not be null.", nameof(browseName));
            }

            // The one definition instance is handed to both the new state machine and the builder,
            // so both work on the same definition.
            var mutableDefinition = new MutableStateMachineDefinition();
            var sm = FluentFiniteStateMachineState.CreateWithHolder(
                parent,
                mutableDefinition);
            return new StateMachineBuilder<FluentFiniteStateMachineState>(
                sm,
                context,
                mutableDefinition,
                nodeId,
                browseName,
                ownsLifecycle: false);
        }

        /// <summary>
        /// Wraps an existing state machine instance with the builder.
        /// </summary>
        public static StateMachineBuilder<TState> For<TState>(
            TState stateMachine,
            ISystemContext context)
            where TState : FiniteStateMachineState
        {
            if (stateMachine == null)
            {
                throw new ArgumentNullException(nameof(stateMachine));
            }

            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            // An existing machine gets no mutable definition and default node id and browse name;
            // only the instance and context are carried.
            return new StateMachineBuilder<TState>(
                stateMachine,
                context,
                mutableDefinition: null,
                nodeId: default,
                browseName: default,
                ownsLifecycle: false);
        }

        /// <summary>
        /// Resolves a state id from the state machine.
        /// </summary>
        /// <remarks>
        /// Asks the state machine first; when that yields <c>0</c>, the numeric
        /// value of the node identifier is used. Returns <c>0</c> when neither
        /// path resolves.
        /// </remarks>
        internal static uint ResolveStateId(FiniteStateMachineState sm, NodeId nodeId)
        {
            var id = sm.GetStateId(nodeId);
            // Zero means the machine found no id, so a state whose id really is 0 also takes the
            // fallback below.
            if (id != 0)
            {
                return id;
            }

            // Only numeric identifiers resolve; for example, a node id with numeric value 5 yields
            // 5, while string or other identifiers yield 0.
            return nodeId.TryGetValue(out uint numeric) ? numeric : 0;
        }
    }
}
