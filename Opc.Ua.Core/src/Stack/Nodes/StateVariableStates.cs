using System;

namespace Opc.Ua
{
    /// <summary>
    /// Declares the variables of state machines.
    /// </summary>
    internal static class StateVariables
    {
        /// <summary>
        /// Gives a state or transition variable its type definition, LocalizedText value and
        /// HasComponent reference.
        /// </summary>
        public static T Declare<T>(T variable, uint typeDefinitionId) where T : BaseVariableState
        {
            variable.TypeDefinitionId = new NodeId(typeDefinitionId);
            variable.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            variable.DataType = new NodeId((uint)BuiltInType.LocalizedText);
            variable.ValueRank = ValueRanks.Scalar;
            return variable;
        }
    }

    /// <summary>
    /// The current state of a state machine: its name, with its id and number as properties.
    /// </summary>
    public partial class StateVariableState : BaseDataVariableState
    {
        /// <summary>
        /// Creates a state variable below a parent.
        /// </summary>
        public StateVariableState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The id of the state.</summary>
        public PropertyState Id
        {
            get => GetChild<PropertyState>("Id");
            set => SetChild("Id", value);
        }

        /// <summary>The name of the state.</summary>
        public PropertyState<QualifiedName> Name
        {
            get => GetChild<PropertyState<QualifiedName>>("Name");
            set => SetChild("Name", value);
        }

        /// <summary>The number of the state.</summary>
        public PropertyState<uint> Number
        {
            get => GetChild<PropertyState<uint>>("Number");
            set => SetChild("Number", value);
        }

        /// <summary>The name shown with the active sub-states.</summary>
        public PropertyState<LocalizedText> EffectiveDisplayName
        {
            get => GetChild<PropertyState<LocalizedText>>("EffectiveDisplayName");
            set => SetChild("EffectiveDisplayName", value);
        }

        /// <summary>Creates or replaces Id.</summary>
        public PropertyState CreateOrReplaceId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Id", replacement, assignInstanceNodeIds, () => NewProperty());

        /// <summary>Creates or replaces Name.</summary>
        public PropertyState<QualifiedName> CreateOrReplaceName(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Name", replacement, assignInstanceNodeIds, () => NewProperty<QualifiedName>((uint)BuiltInType.QualifiedName));

        /// <summary>Creates or replaces Number.</summary>
        public PropertyState<uint> CreateOrReplaceNumber(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Number", replacement, assignInstanceNodeIds, () => NewProperty<uint>((uint)BuiltInType.UInt32));

        /// <summary>Creates or replaces EffectiveDisplayName.</summary>
        public PropertyState<LocalizedText> CreateOrReplaceEffectiveDisplayName(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EffectiveDisplayName", replacement, assignInstanceNodeIds, () => NewProperty<LocalizedText>((uint)BuiltInType.LocalizedText));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new(2755u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceId(context, null, false);
        }

        /// <summary>
        /// Puts a state in the variable: its name as value, its id and its number.
        /// </summary>
        internal void SetState(ISystemContext context, LocalizedText name, NodeId id, uint number)
        {
            WrappedValue = Variant.From(name);
            StatusCode = StatusCodes.Good;
            Timestamp = DateTimeUtc.Now;
            if (Id is PropertyState<NodeId> typedId)
            {
                typedId.Value = id;
            }
            else if (Id != null)
            {
                Id.WrappedValue = id.IsNull ? Variant.Null : Variant.From(id);
            }
            if (Number != null)
            {
                Number.Value = number;
            }
        }
    }

    /// <summary>
    /// The current state of a finite state machine, whose id is the NodeId of the state.
    /// </summary>
    public partial class FiniteStateVariableState : StateVariableState
    {
        /// <summary>
        /// Creates a state variable below a parent.
        /// </summary>
        public FiniteStateVariableState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The NodeId of the state.</summary>
        public new PropertyState<NodeId> Id
        {
            get => GetChild<PropertyState<NodeId>>("Id");
            set => SetChild("Id", value);
        }

        /// <summary>Creates or replaces Id.</summary>
        public new PropertyState<NodeId> CreateOrReplaceId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Id", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new(2760u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            CreateOrReplaceId(context, null, false);
            base.Initialize(context);
        }
    }

    /// <summary>
    /// The last transition of a state machine: its name, with its id, number and time.
    /// </summary>
    public partial class TransitionVariableState : BaseDataVariableState
    {
        /// <summary>
        /// Creates a transition variable below a parent.
        /// </summary>
        public TransitionVariableState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The id of the transition.</summary>
        public PropertyState Id
        {
            get => GetChild<PropertyState>("Id");
            set => SetChild("Id", value);
        }

        /// <summary>The name of the transition.</summary>
        public PropertyState<QualifiedName> Name
        {
            get => GetChild<PropertyState<QualifiedName>>("Name");
            set => SetChild("Name", value);
        }

        /// <summary>The number of the transition.</summary>
        public PropertyState<uint> Number
        {
            get => GetChild<PropertyState<uint>>("Number");
            set => SetChild("Number", value);
        }

        /// <summary>The time of the transition.</summary>
        public PropertyState<DateTimeUtc> TransitionTime
        {
            get => GetChild<PropertyState<DateTimeUtc>>("TransitionTime");
            set => SetChild("TransitionTime", value);
        }

        /// <summary>The time the current effective state was entered.</summary>
        public PropertyState<DateTimeUtc> EffectiveTransitionTime
        {
            get => GetChild<PropertyState<DateTimeUtc>>("EffectiveTransitionTime");
            set => SetChild("EffectiveTransitionTime", value);
        }

        /// <summary>Creates or replaces Id.</summary>
        public PropertyState CreateOrReplaceId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Id", replacement, assignInstanceNodeIds, () => NewProperty());

        /// <summary>Creates or replaces Name.</summary>
        public PropertyState<QualifiedName> CreateOrReplaceName(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Name", replacement, assignInstanceNodeIds, () => NewProperty<QualifiedName>((uint)BuiltInType.QualifiedName));

        /// <summary>Creates or replaces Number.</summary>
        public PropertyState<uint> CreateOrReplaceNumber(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Number", replacement, assignInstanceNodeIds, () => NewProperty<uint>((uint)BuiltInType.UInt32));

        /// <summary>Creates or replaces TransitionTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceTransitionTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TransitionTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypes.UtcTime));

        /// <summary>Creates or replaces EffectiveTransitionTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceEffectiveTransitionTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EffectiveTransitionTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypes.UtcTime));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new(2762u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceId(context, null, false);
        }

        /// <summary>
        /// Puts a transition in the variable: its name as value, its id, number and time.
        /// </summary>
        internal void SetTransition(ISystemContext context, LocalizedText name, NodeId id, uint number, DateTimeUtc time)
        {
            WrappedValue = name.IsNull ? Variant.Null : Variant.From(name);
            StatusCode = StatusCodes.Good;
            Timestamp = time;
            if (Id is PropertyState<NodeId> typedId)
            {
                typedId.Value = id;
            }
            else if (Id != null)
            {
                Id.WrappedValue = id.IsNull ? Variant.Null : Variant.From(id);
            }
            if (Number != null)
            {
                Number.Value = number;
            }
            if (TransitionTime != null)
            {
                TransitionTime.Value = time;
            }
        }
    }

    /// <summary>
    /// The last transition of a finite state machine, whose id is the NodeId of the
    /// transition.
    /// </summary>
    public partial class FiniteTransitionVariableState : TransitionVariableState
    {
        /// <summary>
        /// Creates a transition variable below a parent.
        /// </summary>
        public FiniteTransitionVariableState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The NodeId of the transition.</summary>
        public new PropertyState<NodeId> Id
        {
            get => GetChild<PropertyState<NodeId>>("Id");
            set => SetChild("Id", value);
        }

        /// <summary>Creates or replaces Id.</summary>
        public new PropertyState<NodeId> CreateOrReplaceId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Id", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new(2767u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            CreateOrReplaceId(context, null, false);
            base.Initialize(context);
        }
    }
}
