using System.Collections.Generic;

namespace Opc.Ua.Server.StateMachines
{
    /// <summary>
    /// A finite state machine whose states and transitions come from a definition its builder
    /// fills; each state and transition is a node of the machine, which CurrentState/Id and
    /// LastTransition/Id name.
    /// </summary>
    public class FluentFiniteStateMachineState : FiniteStateMachineState
    {
        private readonly MutableStateMachineDefinition m_definition;
        private readonly Dictionary<uint, BaseObjectState> m_stateNodes = [];
        private readonly Dictionary<uint, BaseObjectState> m_transitionNodes = [];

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

        /// <inheritdoc/>
        protected override NodeId GetElementNodeId(uint elementId, bool transition)
        {
            NodeId nodeId = (transition ? m_transitionNodes : m_stateNodes).GetValueOrDefault(elementId)?.NodeId ?? NodeId.Null;
            return nodeId.IsNull ? base.GetElementNodeId(elementId, transition) : nodeId;
        }

        /// <summary>
        /// Adds LastTransition and a node for each state (StateType) and transition
        /// (TransitionType) of the definition, so that creating the machine with a node id
        /// factory gives them their ids.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceLastTransition(context, null, false);
            foreach (StateMachineElement state in m_definition.States)
            {
                m_stateNodes[state.Id] = AddElement(context, state.BrowseName, 2307u);
            }
            foreach (StateMachineTransition transition in m_definition.Transitions)
            {
                m_transitionNodes[transition.Id] = AddElement(context, transition.BrowseName, 2310u);
            }
        }

        private BaseObjectState AddElement(ISystemContext context, string name, uint typeDefinitionId)
        {
            var element = new BaseObjectState(this) { ReferenceTypeId = ReferenceTypeIds.HasComponent, TypeDefinitionId = new NodeId(typeDefinitionId) };
            element.Create(context, NodeId.Null, new QualifiedName(name, NodeId.NamespaceIndex), new LocalizedText(name), false);
            AddChild(element);
            return element;
        }
    }
}
