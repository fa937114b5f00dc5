using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// A state of a finite state machine: the numeric identifier of its node, its browse name
    /// and its number.
    /// </summary>
    public readonly record struct StateMachineElement(uint Id, string BrowseName, uint Number);

    /// <summary>
    /// A transition of a finite state machine: the numeric identifier of its node, its browse
    /// name, its number, the states it leads from and to and the method that causes it (0 for
    /// none).
    /// </summary>
    public readonly record struct StateMachineTransition(uint Id, string BrowseName, uint Number, uint FromStateId, uint ToStateId, uint CauseId);

    /// <summary>
    /// A transition checked against the state of its machine, to be committed later.
    /// </summary>
    public sealed class PreparedStateMachineTransition
    {
        internal PreparedStateMachineTransition(FiniteStateMachineState machine, StateMachineTransition transition, long version)
        {
            Machine = machine;
            Transition = transition;
            Version = version;
        }

        /// <summary>The state machine.</summary>
        public FiniteStateMachineState Machine { get; }

        /// <summary>The numeric identifier of the transition.</summary>
        public uint TransitionId => Transition.Id;

        internal StateMachineTransition Transition { get; }

        internal long Version { get; }
    }

    /// <summary>
    /// A state machine: its current state and last transition.
    /// </summary>
    public partial class StateMachineState : BaseObjectState
    {
        /// <summary>
        /// Creates a state machine below a parent.
        /// </summary>
        public StateMachineState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The current state.</summary>
        public StateVariableState CurrentState
        {
            get => GetChild<StateVariableState>("CurrentState");
            set => SetChild("CurrentState", value);
        }

        /// <summary>The last transition.</summary>
        public TransitionVariableState LastTransition
        {
            get => GetChild<TransitionVariableState>("LastTransition");
            set => SetChild("LastTransition", value);
        }

        /// <summary>The states the machine can be in.</summary>
        public PropertyState<ArrayOf<NodeId>> AvailableStates
        {
            get => GetChild<PropertyState<ArrayOf<NodeId>>>("AvailableStates");
            set => SetChild("AvailableStates", value);
        }

        /// <summary>The transitions the machine can make.</summary>
        public PropertyState<ArrayOf<NodeId>> AvailableTransitions
        {
            get => GetChild<PropertyState<ArrayOf<NodeId>>>("AvailableTransitions");
            set => SetChild("AvailableTransitions", value);
        }

        /// <summary>Creates or replaces AvailableStates.</summary>
        public PropertyState<ArrayOf<NodeId>> CreateOrReplaceAvailableStates(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AvailableStates", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<NodeId>>((uint)BuiltInType.NodeId, ValueRanks.OneDimension));

        /// <summary>Creates or replaces AvailableTransitions.</summary>
        public PropertyState<ArrayOf<NodeId>> CreateOrReplaceAvailableTransitions(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AvailableTransitions", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<NodeId>>((uint)BuiltInType.NodeId, ValueRanks.OneDimension));

        /// <summary>Creates or replaces CurrentState.</summary>
        public StateVariableState CreateOrReplaceCurrentState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CurrentState", replacement, assignInstanceNodeIds, () => StateVariables.Declare(new StateVariableState(this), 2755u));

        /// <summary>Creates or replaces LastTransition.</summary>
        public TransitionVariableState CreateOrReplaceLastTransition(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LastTransition", replacement, assignInstanceNodeIds, () => StateVariables.Declare(new TransitionVariableState(this), 2762u));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new(2299u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceCurrentState(context, null, false).CreateOrReplaceId(context, null, false);
        }
    }

    /// <summary>
    /// A state machine with a fixed set of states and transitions. Transitions are prepared
    /// (checked against the current state and their cause) and then committed.
    /// </summary>
    public partial class FiniteStateMachineState : StateMachineState
    {
        private uint m_currentStateId;
        private uint m_initialStateId;
        private long m_version;

        /// <summary>
        /// Creates a state machine below a parent.
        /// </summary>
        public FiniteStateMachineState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The current state.</summary>
        public new FiniteStateVariableState CurrentState
        {
            get => GetChild<FiniteStateVariableState>("CurrentState");
            set => SetChild("CurrentState", value);
        }

        /// <summary>The last transition.</summary>
        public new FiniteTransitionVariableState LastTransition
        {
            get => GetChild<FiniteTransitionVariableState>("LastTransition");
            set => SetChild("LastTransition", value);
        }

        /// <summary>Creates or replaces CurrentState.</summary>
        public new FiniteStateVariableState CreateOrReplaceCurrentState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CurrentState", replacement, assignInstanceNodeIds, () => StateVariables.Declare(new FiniteStateVariableState(this), 2760u));

        /// <summary>Creates or replaces LastTransition.</summary>
        public new FiniteTransitionVariableState CreateOrReplaceLastTransition(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LastTransition", replacement, assignInstanceNodeIds, () => StateVariables.Declare(new FiniteTransitionVariableState(this), 2767u));

        /// <summary>
        /// The states of the machine.
        /// </summary>
        protected virtual ArrayOf<StateMachineElement> StateTable => default;

        /// <summary>
        /// The transitions of the machine.
        /// </summary>
        protected virtual ArrayOf<StateMachineTransition> TransitionTable => default;

        /// <summary>
        /// The namespace of the NodeIds of the states and transitions.
        /// </summary>
        protected virtual ushort ElementNamespaceIndex => 0;

        /// <summary>
        /// The NodeId of the node of a state or, with transition set, of a transition.
        /// </summary>
        protected virtual NodeId GetElementNodeId(uint elementId, bool transition) => new(elementId, ElementNamespaceIndex);

        /// <summary>
        /// The numeric identifier of the current state, 0 when none is active.
        /// </summary>
        public uint CurrentStateId => m_currentStateId;

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new(2771u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            CreateOrReplaceCurrentState(context, null, false).CreateOrReplaceId(context, null, false);
            base.Initialize(context);
        }

        /// <summary>
        /// Makes a state current without a transition.
        /// </summary>
        public void SetState(ISystemContext context, uint stateId)
        {
            StateMachineElement state = FindState(stateId)
                ?? throw ServiceResultException.Create(StatusCodes.BadInvalidArgument, "The state {0} is not a state of the machine.", stateId);
            FiniteStateVariableState current = CreateOrReplaceCurrentState(context, null, false);
            current.SetState(context, new LocalizedText(state.BrowseName), GetElementNodeId(state.Id, false), state.Number);
            m_currentStateId = state.Id;
            Interlocked.Increment(ref m_version);
        }

        /// <summary>
        /// Makes a state the initial state of the machine and current, with no last transition.
        /// </summary>
        public void SynchronizeInitialState(ISystemContext context, uint stateId)
        {
            SetState(context, stateId);
            m_initialStateId = stateId;
            LastTransition?.SetTransition(context, LocalizedText.Null, NodeId.Null, 0, DateTimeUtc.MinValue);
        }

        /// <summary>
        /// Returns the sub-state machines below the node to their initial states; those without
        /// one become inactive.
        /// </summary>
        public void ResetSubStates()
        {
            var children = new List<BaseInstanceState>();
            GetChildren(null, children);
            foreach (BaseInstanceState child in children)
            {
                ResetSubStates(child);
            }
        }

        private static void ResetSubStates(NodeState node)
        {
            if (node is FiniteStateMachineState machine)
            {
                if (machine.m_initialStateId != 0)
                {
                    machine.SetState(null, machine.m_initialStateId);
                }
                else if (machine.CurrentState != null)
                {
                    machine.CurrentState.WrappedValue = Variant.Null;
                    machine.CurrentState.StatusCode = StatusCodes.BadStateNotActive;
                    machine.m_currentStateId = 0;
                    Interlocked.Increment(ref machine.m_version);
                }
            }
            var children = new List<BaseInstanceState>();
            node.GetChildren(null, children);
            foreach (BaseInstanceState child in children)
            {
                ResetSubStates(child);
            }
        }

        /// <summary>
        /// The numeric identifier of the state with the NodeId, or 0.
        /// </summary>
        public uint GetStateId(NodeId stateNodeId)
        {
            foreach (StateMachineElement state in StateTable)
            {
                if (GetElementNodeId(state.Id, false) == stateNodeId)
                {
                    return state.Id;
                }
            }
            return 0;
        }

        /// <summary>
        /// The NodeId of a transition.
        /// </summary>
        public NodeId GetTransitionNodeId(uint transitionId)
        {
            return FindTransition(transitionId) == null ? NodeId.Null : GetElementNodeId(transitionId, true);
        }

        /// <summary>
        /// True when the method (cause) may run from the current state, and, when asked, the
        /// current user may run it.
        /// </summary>
        public bool IsCausePermitted(ISystemContext context, uint causeId, bool checkUserAccess)
        {
            bool found = false;
            foreach (StateMachineTransition transition in TransitionTable)
            {
                if (transition.CauseId == causeId && transition.FromStateId == m_currentStateId && m_currentStateId != 0)
                {
                    found = true;
                    break;
                }
            }
            if (!found || !checkUserAccess)
            {
                return found;
            }
            var children = new List<BaseInstanceState>();
            GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                if (child is MethodState method &&
                    (method.MethodDeclarationId == new NodeId(causeId) || method.NodeId == new NodeId(causeId, ElementNamespaceIndex)))
                {
                    return method.UserExecutable;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that the transition leads from the current state and that the cause (0 for
        /// none) may cause it; the result is committed with CommitTransition.
        /// </summary>
        public ServiceResult PrepareTransition(
            ISystemContext context,
            uint transitionId,
            uint cause,
            ArrayOf<Variant> inputArguments,
            IList<Variant> outputArguments,
            out PreparedStateMachineTransition prepared)
        {
            prepared = null;
            StateMachineTransition? transition = FindTransition(transitionId);
            if (transition == null)
            {
                return ServiceResult.Create(StatusCodes.BadNotSupported, "The transition {0} is not a transition of the machine.", transitionId);
            }
            if (m_currentStateId == 0 || transition.Value.FromStateId != m_currentStateId)
            {
                return ServiceResult.Create(StatusCodes.BadInvalidState, "The transition {0} does not start in the current state.", transition.Value.BrowseName);
            }
            if (cause != 0 && transition.Value.CauseId != cause)
            {
                return ServiceResult.Create(StatusCodes.BadInvalidState, "The transition {0} is not caused by {1}.", transition.Value.BrowseName, cause);
            }
            prepared = new PreparedStateMachineTransition(this, transition.Value, Interlocked.Read(ref m_version));
            return ServiceResult.Good;
        }

        /// <summary>
        /// Makes the prepared transition: the target state becomes current, the transition
        /// becomes the last one and the callback runs. Fails when the state changed since the
        /// transition was prepared.
        /// </summary>
        public ServiceResult CommitTransition(ISystemContext context, PreparedStateMachineTransition prepared, Action committed)
        {
            if (prepared == null || !ReferenceEquals(prepared.Machine, this))
            {
                return StatusCodes.BadInvalidArgument;
            }
            if (prepared.Version != Interlocked.Read(ref m_version))
            {
                return ServiceResult.Create(StatusCodes.BadInvalidState, "The state changed since the transition was prepared.");
            }
            StateMachineTransition transition = prepared.Transition;
            SetState(context, transition.ToStateId);
            CreateOrReplaceLastTransition(context, null, false).SetTransition(
                context,
                new LocalizedText(transition.BrowseName),
                GetElementNodeId(transition.Id, true),
                transition.Number,
                DateTimeUtc.Now);
            committed?.Invoke();
            return ServiceResult.Good;
        }

        private StateMachineElement? FindState(uint stateId)
        {
            foreach (StateMachineElement state in StateTable)
            {
                if (state.Id == stateId)
                {
                    return state;
                }
            }
            return null;
        }

        private StateMachineTransition? FindTransition(uint transitionId)
        {
            foreach (StateMachineTransition transition in TransitionTable)
            {
                if (transition.Id == transitionId)
                {
                    return transition;
                }
            }
            return null;
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is FiniteStateMachineState machine)
            {
                machine.m_currentStateId = m_currentStateId;
                machine.m_initialStateId = m_initialStateId;
            }
            base.CopyTo(target);
        }
    }
}
