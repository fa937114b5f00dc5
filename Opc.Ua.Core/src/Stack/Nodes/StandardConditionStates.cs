/*
 * Builds the address-space nodes of the condition and alarm model as a chain of node-state
 * classes, from ConditionState through AcknowledgeableConditionState and AlarmConditionState down
 * to the off-normal, certificate-expiration and trust-list alarms. TwoStateVariableState,
 * ConditionVariableState, ShelvedStateMachineState and AlarmGroupState are the child node kinds
 * those classes hold. Each child is reached by a property that looks it up by a fixed name, and is
 * made by a CreateOrReplace method that passes the same name together with a factory that fixes
 * its data type, value rank or method arguments. Each Initialize override runs the base Initialize
 * first and then creates only its own mandatory children, so a subclass ends up with every
 * ancestor's children plus its own. Children not named in any Initialize stay absent until a
 * caller runs their CreateOrReplace method or assigns the property, and no Initialize here assigns
 * a value to any child.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A state with two values, true and false.
    /// </summary>
    public partial class TwoStateVariableState : StateVariableState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public TwoStateVariableState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The value of the state.</summary>
        public new PropertyState<bool> Id
        {
            // The getter looks up the same name string that CreateOrReplaceId passes, so renaming
            // one literal without the other makes it miss the child that Initialize creates. The
            // new modifier hides the base Id with a bool-typed property rather than overriding it,
            // so code holding this node as a StateVariableState reaches the base member instead.
            get => GetChild<PropertyState<bool>>("Id");
            // The assigned node is stored as given, so its data type and rank are whatever the
            // caller set on it, not the Boolean scalar that the CreateOrReplaceId factory would
            // choose.
            set => SetChild("Id", value);
        }

        /// <summary>Creates or replaces Id.</summary>
        public new PropertyState<bool> CreateOrReplaceId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Id", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>When the state last changed.</summary>
        public PropertyState<DateTimeUtc> TransitionTime
        {
            // TransitionTime is not created by Initialize, so it stays absent until
            // CreateOrReplaceTransitionTime runs or a node is assigned here. Its factory types it
            // with DataTypeIds.UtcTime.
            get => GetChild<PropertyState<DateTimeUtc>>("TransitionTime");
            set => SetChild("TransitionTime", value);
        }

        /// <summary>Creates or replaces TransitionTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceTransitionTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TransitionTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>When the effective state last changed.</summary>
        public PropertyState<DateTimeUtc> EffectiveTransitionTime
        {
            // This child is also left out of Initialize and is also typed UtcTime. It is separate
            // from TransitionTime, so writing one of the two timestamps leaves the other
            // unchanged.
            get => GetChild<PropertyState<DateTimeUtc>>("EffectiveTransitionTime");
            set => SetChild("EffectiveTransitionTime", value);
        }

        /// <summary>Creates or replaces EffectiveTransitionTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceEffectiveTransitionTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EffectiveTransitionTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>The name of the true state.</summary>
        public PropertyState<LocalizedText> TrueState
        {
            // TrueState and FalseState are LocalizedText scalars that Initialize does not create.
            // A caller that wants display names for both values must create both, because creating
            // one does not create the other.
            get => GetChild<PropertyState<LocalizedText>>("TrueState");
            set => SetChild("TrueState", value);
        }

        /// <summary>Creates or replaces TrueState.</summary>
        public PropertyState<LocalizedText> CreateOrReplaceTrueState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TrueState", replacement, assignInstanceNodeIds, () => NewProperty<LocalizedText>((uint)BuiltInType.LocalizedText, ValueRanks.Scalar));

        /// <summary>The name of the false state.</summary>
        public PropertyState<LocalizedText> FalseState
        {
            // This child is optional in the same way as TrueState, and its factory uses the same
            // LocalizedText scalar type.
            get => GetChild<PropertyState<LocalizedText>>("FalseState");
            set => SetChild("FalseState", value);
        }

        /// <summary>Creates or replaces FalseState.</summary>
        public PropertyState<LocalizedText> CreateOrReplaceFalseState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "FalseState", replacement, assignInstanceNodeIds, () => NewProperty<LocalizedText>((uint)BuiltInType.LocalizedText, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new NodeId(8995u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Base setup runs before this class adds its bool Id. Every Initialize in this file
            // keeps that order, so each subclass adds children on top of an already initialised
            // ancestor.
            base.Initialize(context);
            // Inside this class the call binds to the hiding CreateOrReplaceId declared above, so
            // the child gets the Boolean scalar factory. Id is the only child this class creates;
            // the timestamps and state names stay optional.
            CreateOrReplaceId(context, null, false);
        }
    }

    /// <summary>
    /// A variable of a condition with the time its value changed.
    /// </summary>
    public partial class ConditionVariableState : BaseDataVariableState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ConditionVariableState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>When the value changed.</summary>
        public PropertyState<DateTimeUtc> SourceTimestamp
        {
            // SourceTimestamp is the only child this class adds, and this class's Initialize
            // creates it. ConditionState declares its Quality, LastSeverity and Comment as nodes
            // of this class.
            get => GetChild<PropertyState<DateTimeUtc>>("SourceTimestamp");
            set => SetChild("SourceTimestamp", value);
        }

        /// <summary>Creates or replaces SourceTimestamp.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceSourceTimestamp(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SourceTimestamp", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new NodeId(9002u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Creates SourceTimestamp with the UtcTime type from its factory. The data type of the
            // variable itself is not set here; the declaring parent supplies it, as ConditionState
            // does with StatusCode, UInt16 and LocalizedText.
            CreateOrReplaceSourceTimestamp(context, null, false);
        }
    }

    /// <summary>
    /// A condition: a state of a system worth reporting, with its enabled state and comments.
    /// </summary>
    public partial class ConditionState : BaseEventState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ConditionState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The class of the condition.</summary>
        public PropertyState<NodeId> ConditionClassId
        {
            // ConditionClassId is a NodeId scalar that Initialize creates. Like every getter in
            // this file, it finds the child only by the exact name string it shares with its
            // CreateOrReplace method.
            get => GetChild<PropertyState<NodeId>>("ConditionClassId");
            set => SetChild("ConditionClassId", value);
        }

        /// <summary>Creates or replaces ConditionClassId.</summary>
        public PropertyState<NodeId> CreateOrReplaceConditionClassId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConditionClassId", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>The name of the class.</summary>
        public PropertyState<LocalizedText> ConditionClassName
        {
            // A LocalizedText scalar that Initialize creates right after ConditionClassId, so both
            // children exist once ConditionState.Initialize has run.
            get => GetChild<PropertyState<LocalizedText>>("ConditionClassName");
            set => SetChild("ConditionClassName", value);
        }

        /// <summary>Creates or replaces ConditionClassName.</summary>
        public PropertyState<LocalizedText> CreateOrReplaceConditionClassName(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConditionClassName", replacement, assignInstanceNodeIds, () => NewProperty<LocalizedText>((uint)BuiltInType.LocalizedText, ValueRanks.Scalar));

        /// <summary>The sub-classes of the condition.</summary>
        public PropertyState<ArrayOf<NodeId>> ConditionSubClassId
        {
            // ConditionSubClassId is optional and holds an array. Its factory gives it rank
            // OneDimension, so its value is an ArrayOf<NodeId> rather than a single NodeId.
            get => GetChild<PropertyState<ArrayOf<NodeId>>>("ConditionSubClassId");
            set => SetChild("ConditionSubClassId", value);
        }

        /// <summary>Creates or replaces ConditionSubClassId.</summary>
        public PropertyState<ArrayOf<NodeId>> CreateOrReplaceConditionSubClassId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConditionSubClassId", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<NodeId>>((uint)BuiltInType.NodeId, ValueRanks.OneDimension));

        /// <summary>The names of the sub-classes.</summary>
        public PropertyState<ArrayOf<LocalizedText>> ConditionSubClassName
        {
            // This is the optional partner of ConditionSubClassId and holds a one-dimensional
            // LocalizedText array. The two arrays are separate children, so creating or filling
            // one leaves the other as it was.
            get => GetChild<PropertyState<ArrayOf<LocalizedText>>>("ConditionSubClassName");
            set => SetChild("ConditionSubClassName", value);
        }

        /// <summary>Creates or replaces ConditionSubClassName.</summary>
        public PropertyState<ArrayOf<LocalizedText>> CreateOrReplaceConditionSubClassName(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConditionSubClassName", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<LocalizedText>>((uint)BuiltInType.LocalizedText, ValueRanks.OneDimension));

        /// <summary>The name of the condition.</summary>
        public PropertyState<string> ConditionName
        {
            // ConditionName is a String scalar that Initialize creates. Initialize leaves it
            // without a value, like every other child in this file.
            get => GetChild<PropertyState<string>>("ConditionName");
            set => SetChild("ConditionName", value);
        }

        /// <summary>Creates or replaces ConditionName.</summary>
        public PropertyState<string> CreateOrReplaceConditionName(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConditionName", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>The branch of the condition.</summary>
        public PropertyState<NodeId> BranchId
        {
            // BranchId is a NodeId scalar that Initialize creates. This class never assigns it a
            // value, so the value comes from whatever code raises or branches the condition.
            get => GetChild<PropertyState<NodeId>>("BranchId");
            set => SetChild("BranchId", value);
        }

        /// <summary>Creates or replaces BranchId.</summary>
        public PropertyState<NodeId> CreateOrReplaceBranchId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "BranchId", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>True while the condition is of interest.</summary>
        public PropertyState<bool> Retain
        {
            // Retain is a Boolean scalar that Initialize creates. No code in this class sets or
            // updates it from the other states.
            get => GetChild<PropertyState<bool>>("Retain");
            set => SetChild("Retain", value);
        }

        /// <summary>Creates or replaces Retain.</summary>
        public PropertyState<bool> CreateOrReplaceRetain(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Retain", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>True when the condition supports filtered retain.</summary>
        public PropertyState<bool> SupportsFilteredRetain
        {
            // Unlike Retain, SupportsFilteredRetain is not created in Initialize, so it stays
            // absent until CreateOrReplaceSupportsFilteredRetain runs or a node is assigned here.
            get => GetChild<PropertyState<bool>>("SupportsFilteredRetain");
            set => SetChild("SupportsFilteredRetain", value);
        }

        /// <summary>Creates or replaces SupportsFilteredRetain.</summary>
        public PropertyState<bool> CreateOrReplaceSupportsFilteredRetain(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SupportsFilteredRetain", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Whether the condition is enabled.</summary>
        public TwoStateVariableState EnabledState
        {
            // EnabledState is declared as a LocalizedText scalar TwoStateVariableState, with a
            // HasComponent reference from the condition and a null type definition id. The bool
            // value lives in the Id child, not in the variable's own LocalizedText value.
            get => GetChild<TwoStateVariableState>("EnabledState");
            set => SetChild("EnabledState", value);
        }

        /// <summary>Creates or replaces EnabledState.</summary>
        public TwoStateVariableState CreateOrReplaceEnabledState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EnabledState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The quality of the condition source.</summary>
        public ConditionVariableState Quality
        {
            // Quality is a ConditionVariableState declared with the StatusCode type. Its value
            // holds a status code, and its SourceTimestamp child is the place meant for the time
            // that value changed.
            get => GetChild<ConditionVariableState>("Quality");
            set => SetChild("Quality", value);
        }

        /// <summary>Creates or replaces Quality.</summary>
        public ConditionVariableState CreateOrReplaceQuality(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Quality", replacement, assignInstanceNodeIds, () => DeclareVariable(new ConditionVariableState(this), (uint)BuiltInType.StatusCode, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The previous severity.</summary>
        public ConditionVariableState LastSeverity
        {
            // LastSeverity is declared as a UInt16 ConditionVariableState. Nothing in this class
            // copies a current severity into it.
            get => GetChild<ConditionVariableState>("LastSeverity");
            set => SetChild("LastSeverity", value);
        }

        /// <summary>Creates or replaces LastSeverity.</summary>
        public ConditionVariableState CreateOrReplaceLastSeverity(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LastSeverity", replacement, assignInstanceNodeIds, () => DeclareVariable(new ConditionVariableState(this), (uint)BuiltInType.UInt16, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The last comment.</summary>
        public ConditionVariableState Comment
        {
            // Comment holds LocalizedText. AddComment takes a LocalizedText Comment as its second
            // input, but this class does not link that method to this variable.
            get => GetChild<ConditionVariableState>("Comment");
            set => SetChild("Comment", value);
        }

        /// <summary>Creates or replaces Comment.</summary>
        public ConditionVariableState CreateOrReplaceComment(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Comment", replacement, assignInstanceNodeIds, () => DeclareVariable(new ConditionVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The user of the last comment.</summary>
        public PropertyState<string> ClientUserId
        {
            // ClientUserId is a plain String property, not a ConditionVariableState, so unlike
            // Comment it has no SourceTimestamp child.
            get => GetChild<PropertyState<string>>("ClientUserId");
            set => SetChild("ClientUserId", value);
        }

        /// <summary>Creates or replaces ClientUserId.</summary>
        public PropertyState<string> CreateOrReplaceClientUserId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ClientUserId", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>Disables the condition.</summary>
        public MethodState Disable
        {
            // Both Disable and Enable factories pass default for the input and output lists, so
            // these method nodes take no arguments and return none.
            get => GetChild<MethodState>("Disable");
            set => SetChild("Disable", value);
        }

        /// <summary>Creates or replaces Disable.</summary>
        public MethodState CreateOrReplaceDisable(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Disable", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Enables the condition.</summary>
        public MethodState Enable
        {
            // Initialize creates this method together with Disable. This class creates only the
            // method nodes and attaches no handler to either of them.
            get => GetChild<MethodState>("Enable");
            set => SetChild("Enable", value);
        }

        /// <summary>Creates or replaces Enable.</summary>
        public MethodState CreateOrReplaceEnable(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Enable", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Adds a comment.</summary>
        public MethodState AddComment
        {
            // AddComment is made with two inputs in a fixed order, EventId as a ByteString and
            // then Comment as LocalizedText, and no outputs. Callers must pass the arguments in
            // that order.
            get => GetChild<MethodState>("AddComment");
            set => SetChild("AddComment", value);
        }

        /// <summary>Creates or replaces AddComment.</summary>
        public MethodState CreateOrReplaceAddComment(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AddComment", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("EventId", (uint)BuiltInType.ByteString, ValueRanks.Scalar), MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ConditionType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // BaseEventState's setup runs before any condition child is added.
            base.Initialize(context);
            // The thirteen calls from here to AddComment create the mandatory condition children.
            // ConditionSubClassId, ConditionSubClassName and SupportsFilteredRetain are left out
            // and stay optional.
            CreateOrReplaceConditionClassId(context, null, false);
            CreateOrReplaceConditionClassName(context, null, false);
            CreateOrReplaceConditionName(context, null, false);
            CreateOrReplaceBranchId(context, null, false);
            CreateOrReplaceRetain(context, null, false);
            // EnabledState, Quality, LastSeverity and Comment come from DeclareVariable rather
            // than NewProperty, so each is a variable node of its own class, not a plain property.
            CreateOrReplaceEnabledState(context, null, false);
            CreateOrReplaceQuality(context, null, false);
            CreateOrReplaceLastSeverity(context, null, false);
            CreateOrReplaceComment(context, null, false);
            CreateOrReplaceClientUserId(context, null, false);
            // The three method nodes are created last. None of these calls reads a child made by
            // another, so the order of the calls does not change which children exist.
            CreateOrReplaceDisable(context, null, false);
            CreateOrReplaceEnable(context, null, false);
            CreateOrReplaceAddComment(context, null, false);
        }
    }

    /// <summary>
    /// A condition that is acknowledged and confirmed.
    /// </summary>
    public partial class AcknowledgeableConditionState : ConditionState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public AcknowledgeableConditionState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Whether the condition is acknowledged.</summary>
        public TwoStateVariableState AckedState
        {
            // Initialize creates AckedState. ConfirmedState, which is declared the same way below,
            // is not created there.
            get => GetChild<TwoStateVariableState>("AckedState");
            set => SetChild("AckedState", value);
        }

        /// <summary>Creates or replaces AckedState.</summary>
        public TwoStateVariableState CreateOrReplaceAckedState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AckedState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Whether the condition is confirmed.</summary>
        public TwoStateVariableState ConfirmedState
        {
            // ConfirmedState is optional: only CreateOrReplaceConfirmedState or this setter adds
            // it. Confirm is optional in the same way, so a condition that supports confirmation
            // needs both created.
            get => GetChild<TwoStateVariableState>("ConfirmedState");
            set => SetChild("ConfirmedState", value);
        }

        /// <summary>Creates or replaces ConfirmedState.</summary>
        public TwoStateVariableState CreateOrReplaceConfirmedState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConfirmedState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Acknowledges the condition.</summary>
        public MethodState Acknowledge
        {
            // Acknowledge takes EventId as a ByteString and Comment as LocalizedText, the same two
            // inputs in the same order as AddComment, and returns nothing.
            get => GetChild<MethodState>("Acknowledge");
            set => SetChild("Acknowledge", value);
        }

        /// <summary>Creates or replaces Acknowledge.</summary>
        public MethodState CreateOrReplaceAcknowledge(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Acknowledge", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("EventId", (uint)BuiltInType.ByteString, ValueRanks.Scalar), MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Confirms the condition.</summary>
        public MethodState Confirm
        {
            // Confirm has the same two inputs as Acknowledge, but Initialize does not create it.
            get => GetChild<MethodState>("Confirm");
            set => SetChild("Confirm", value);
        }

        /// <summary>Creates or replaces Confirm.</summary>
        public MethodState CreateOrReplaceConfirm(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Confirm", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("EventId", (uint)BuiltInType.ByteString, ValueRanks.Scalar), MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.AcknowledgeableConditionType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // This runs ConditionState.Initialize first, so the thirteen condition children exist
            // before the acknowledgement children are added.
            base.Initialize(context);
            // Only AckedState and Acknowledge are mandatory here. Added to the thirteen from
            // ConditionState, that makes fifteen children created by these Initialize methods for
            // a plain acknowledgeable condition, beyond whatever BaseEventState adds.
            CreateOrReplaceAckedState(context, null, false);
            CreateOrReplaceAcknowledge(context, null, false);
        }
    }

    /// <summary>
    /// An alarm: a condition that is active, shelved or suppressed.
    /// </summary>
    public partial class AlarmConditionState : AcknowledgeableConditionState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public AlarmConditionState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Whether the alarm is active.</summary>
        public TwoStateVariableState ActiveState
        {
            // ActiveState is one of the three children that AlarmConditionState.Initialize
            // creates. Its true or false value sits in its bool Id child.
            get => GetChild<TwoStateVariableState>("ActiveState");
            set => SetChild("ActiveState", value);
        }

        /// <summary>Creates or replaces ActiveState.</summary>
        public TwoStateVariableState CreateOrReplaceActiveState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ActiveState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The node the alarm watches.</summary>
        public PropertyState<NodeId> InputNode
        {
            // InputNode is a NodeId scalar that Initialize creates. This class stores the id only
            // and does not read or watch the node it names.
            get => GetChild<PropertyState<NodeId>>("InputNode");
            set => SetChild("InputNode", value);
        }

        /// <summary>Creates or replaces InputNode.</summary>
        public PropertyState<NodeId> CreateOrReplaceInputNode(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "InputNode", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>Whether the alarm is suppressed.</summary>
        public TwoStateVariableState SuppressedState
        {
            // SuppressedState is declared like ActiveState, but Initialize does not create it, so
            // it stays absent until a caller creates it.
            get => GetChild<TwoStateVariableState>("SuppressedState");
            set => SetChild("SuppressedState", value);
        }

        /// <summary>Creates or replaces SuppressedState.</summary>
        public TwoStateVariableState CreateOrReplaceSuppressedState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SuppressedState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Whether the alarm is out of service.</summary>
        public TwoStateVariableState OutOfServiceState
        {
            // OutOfServiceState is optional. RemoveFromService and PlaceInService, which pair with
            // it, are also optional and are not tied to it in this class.
            get => GetChild<TwoStateVariableState>("OutOfServiceState");
            set => SetChild("OutOfServiceState", value);
        }

        /// <summary>Creates or replaces OutOfServiceState.</summary>
        public TwoStateVariableState CreateOrReplaceOutOfServiceState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OutOfServiceState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The shelving state.</summary>
        public ShelvedStateMachineState ShelvingState
        {
            // ShelvingState is declared as an instance with a null type definition id and a
            // HasComponent reference. Initialize does not create it, so it is absent until
            // CreateOrReplaceShelvingState runs or a node is assigned here.
            get => GetChild<ShelvedStateMachineState>("ShelvingState");
            set => SetChild("ShelvingState", value);
        }

        /// <summary>Creates or replaces ShelvingState.</summary>
        public ShelvedStateMachineState CreateOrReplaceShelvingState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ShelvingState", replacement, assignInstanceNodeIds, () => DeclareInstance(new ShelvedStateMachineState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>True when the alarm is suppressed or shelved.</summary>
        public PropertyState<bool> SuppressedOrShelved
        {
            // SuppressedOrShelved is a Boolean that Initialize creates. It is not computed from
            // SuppressedState or ShelvingState here, so the code that changes those must update it
            // too.
            get => GetChild<PropertyState<bool>>("SuppressedOrShelved");
            set => SetChild("SuppressedOrShelved", value);
        }

        /// <summary>Creates or replaces SuppressedOrShelved.</summary>
        public PropertyState<bool> CreateOrReplaceSuppressedOrShelved(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SuppressedOrShelved", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>How long the alarm may stay shelved.</summary>
        public PropertyState<double> MaxTimeShelved
        {
            // MaxTimeShelved is an optional double whose factory gives it the data type NodeId 290
            // rather than the built-in Double id.
            get => GetChild<PropertyState<double>>("MaxTimeShelved");
            set => SetChild("MaxTimeShelved", value);
        }

        /// <summary>Creates or replaces MaxTimeShelved.</summary>
        public PropertyState<double> CreateOrReplaceMaxTimeShelved(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "MaxTimeShelved", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>True when the alarm sounds.</summary>
        public PropertyState<bool> AudibleEnabled
        {
            // AudibleEnabled is an optional Boolean scalar. It is independent of AudibleSound, so
            // either one can exist without the other.
            get => GetChild<PropertyState<bool>>("AudibleEnabled");
            set => SetChild("AudibleEnabled", value);
        }

        /// <summary>Creates or replaces AudibleEnabled.</summary>
        public PropertyState<bool> CreateOrReplaceAudibleEnabled(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AudibleEnabled", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>The sound of the alarm.</summary>
        public PropertyState<ByteString> AudibleSound
        {
            // AudibleSound holds a ByteString, but its factory gives it the data type NodeId 16307
            // rather than the built-in ByteString id.
            get => GetChild<PropertyState<ByteString>>("AudibleSound");
            set => SetChild("AudibleSound", value);
        }

        /// <summary>Creates or replaces AudibleSound.</summary>
        public PropertyState<ByteString> CreateOrReplaceAudibleSound(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AudibleSound", replacement, assignInstanceNodeIds, () => NewProperty<ByteString>(new NodeId(16307u), ValueRanks.Scalar));

        /// <summary>Whether the alarm is silenced.</summary>
        public TwoStateVariableState SilenceState
        {
            // SilenceState is an optional TwoStateVariableState. The Silence method further below
            // is also optional and is created separately.
            get => GetChild<TwoStateVariableState>("SilenceState");
            set => SetChild("SilenceState", value);
        }

        /// <summary>Creates or replaces SilenceState.</summary>
        public TwoStateVariableState CreateOrReplaceSilenceState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SilenceState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>How long the input must stay active.</summary>
        public PropertyState<double> OnDelay
        {
            // OnDelay is an optional double that shares data type 290 with MaxTimeShelved,
            // OffDelay and ReAlarmTime.
            get => GetChild<PropertyState<double>>("OnDelay");
            set => SetChild("OnDelay", value);
        }

        /// <summary>Creates or replaces OnDelay.</summary>
        public PropertyState<double> CreateOrReplaceOnDelay(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OnDelay", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>How long the input must stay inactive.</summary>
        public PropertyState<double> OffDelay
        {
            // OffDelay is created separately from OnDelay, so an alarm can carry either delay
            // alone.
            get => GetChild<PropertyState<double>>("OffDelay");
            set => SetChild("OffDelay", value);
        }

        /// <summary>Creates or replaces OffDelay.</summary>
        public PropertyState<double> CreateOrReplaceOffDelay(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OffDelay", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>True when the alarm was the first of its group.</summary>
        public PropertyState<bool> FirstInGroupFlag
        {
            // FirstInGroupFlag is an optional Boolean. FirstInGroup below is a separate child, and
            // creating one does not create the other.
            get => GetChild<PropertyState<bool>>("FirstInGroupFlag");
            set => SetChild("FirstInGroupFlag", value);
        }

        /// <summary>Creates or replaces FirstInGroupFlag.</summary>
        public PropertyState<bool> CreateOrReplaceFirstInGroupFlag(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "FirstInGroupFlag", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>The group of the alarm.</summary>
        public AlarmGroupState FirstInGroup
        {
            // FirstInGroup is declared as an AlarmGroupState instance with a null type definition
            // id and a HasComponent reference from the alarm.
            get => GetChild<AlarmGroupState>("FirstInGroup");
            set => SetChild("FirstInGroup", value);
        }

        /// <summary>Creates or replaces FirstInGroup.</summary>
        public AlarmGroupState CreateOrReplaceFirstInGroup(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "FirstInGroup", replacement, assignInstanceNodeIds, () => DeclareInstance(new AlarmGroupState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Whether the alarm is latched.</summary>
        public TwoStateVariableState LatchedState
        {
            // LatchedState is optional. The Reset and Reset2 methods that pair with it are also
            // optional and are created separately.
            get => GetChild<TwoStateVariableState>("LatchedState");
            set => SetChild("LatchedState", value);
        }

        /// <summary>Creates or replaces LatchedState.</summary>
        public TwoStateVariableState CreateOrReplaceLatchedState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LatchedState", replacement, assignInstanceNodeIds, () => DeclareVariable(new TwoStateVariableState(this), (uint)BuiltInType.LocalizedText, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>When the alarm sounds again.</summary>
        public PropertyState<double> ReAlarmTime
        {
            // ReAlarmTime is an optional double typed with data type 290.
            get => GetChild<PropertyState<double>>("ReAlarmTime");
            set => SetChild("ReAlarmTime", value);
        }

        /// <summary>Creates or replaces ReAlarmTime.</summary>
        public PropertyState<double> CreateOrReplaceReAlarmTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ReAlarmTime", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>How often the alarm sounded again.</summary>
        public PropertyState<short> ReAlarmRepeatCount
        {
            // ReAlarmRepeatCount is typed Int16, so the property is PropertyState<short> and holds
            // values from -32768 to 32767.
            get => GetChild<PropertyState<short>>("ReAlarmRepeatCount");
            set => SetChild("ReAlarmRepeatCount", value);
        }

        /// <summary>Creates or replaces ReAlarmRepeatCount.</summary>
        public PropertyState<short> CreateOrReplaceReAlarmRepeatCount(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ReAlarmRepeatCount", replacement, assignInstanceNodeIds, () => NewProperty<short>((uint)BuiltInType.Int16, ValueRanks.Scalar));

        /// <summary>Silences the alarm.</summary>
        public MethodState Silence
        {
            // Silence takes no arguments and returns none.
            get => GetChild<MethodState>("Silence");
            set => SetChild("Silence", value);
        }

        /// <summary>Creates or replaces Silence.</summary>
        public MethodState CreateOrReplaceSilence(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Silence", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Suppresses the alarm.</summary>
        public MethodState Suppress
        {
            // Suppress takes no arguments. Suppress2 below adds a single LocalizedText Comment
            // input.
            get => GetChild<MethodState>("Suppress");
            set => SetChild("Suppress", value);
        }

        /// <summary>Creates or replaces Suppress.</summary>
        public MethodState CreateOrReplaceSuppress(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Suppress", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Suppresses the alarm with a comment.</summary>
        public MethodState Suppress2
        {
            // Suppress2 has one input, Comment, and no outputs. It is a separate method node from
            // Suppress, so an alarm may have either one, both or neither.
            get => GetChild<MethodState>("Suppress2");
            set => SetChild("Suppress2", value);
        }

        /// <summary>Creates or replaces Suppress2.</summary>
        public MethodState CreateOrReplaceSuppress2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Suppress2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Ends the suppression.</summary>
        public MethodState Unsuppress
        {
            // Unsuppress takes no arguments. It mirrors Suppress, as Unsuppress2 mirrors
            // Suppress2.
            get => GetChild<MethodState>("Unsuppress");
            set => SetChild("Unsuppress", value);
        }

        /// <summary>Creates or replaces Unsuppress.</summary>
        public MethodState CreateOrReplaceUnsuppress(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Unsuppress", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Ends the suppression with a comment.</summary>
        public MethodState Unsuppress2
        {
            // Unsuppress2 has one LocalizedText Comment input and no outputs.
            get => GetChild<MethodState>("Unsuppress2");
            set => SetChild("Unsuppress2", value);
        }

        /// <summary>Creates or replaces Unsuppress2.</summary>
        public MethodState CreateOrReplaceUnsuppress2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Unsuppress2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Takes the alarm out of service.</summary>
        public MethodState RemoveFromService
        {
            // RemoveFromService takes no arguments.
            get => GetChild<MethodState>("RemoveFromService");
            set => SetChild("RemoveFromService", value);
        }

        /// <summary>Creates or replaces RemoveFromService.</summary>
        public MethodState CreateOrReplaceRemoveFromService(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RemoveFromService", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Takes the alarm out of service with a comment.</summary>
        public MethodState RemoveFromService2
        {
            // RemoveFromService2 has the same single Comment input as the other methods here whose
            // names end in 2.
            get => GetChild<MethodState>("RemoveFromService2");
            set => SetChild("RemoveFromService2", value);
        }

        /// <summary>Creates or replaces RemoveFromService2.</summary>
        public MethodState CreateOrReplaceRemoveFromService2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RemoveFromService2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Puts the alarm in service.</summary>
        public MethodState PlaceInService
        {
            // PlaceInService takes no arguments and is not created by Initialize.
            get => GetChild<MethodState>("PlaceInService");
            set => SetChild("PlaceInService", value);
        }

        /// <summary>Creates or replaces PlaceInService.</summary>
        public MethodState CreateOrReplacePlaceInService(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "PlaceInService", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Puts the alarm in service with a comment.</summary>
        public MethodState PlaceInService2
        {
            // PlaceInService2 has one LocalizedText Comment input and no outputs.
            get => GetChild<MethodState>("PlaceInService2");
            set => SetChild("PlaceInService2", value);
        }

        /// <summary>Creates or replaces PlaceInService2.</summary>
        public MethodState CreateOrReplacePlaceInService2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "PlaceInService2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Resets a latched alarm.</summary>
        public MethodState Reset
        {
            // Reset takes no arguments. Its factory is the same as Silence's, so the two method
            // nodes differ only by name.
            get => GetChild<MethodState>("Reset");
            set => SetChild("Reset", value);
        }

        /// <summary>Creates or replaces Reset.</summary>
        public MethodState CreateOrReplaceReset(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Reset", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Resets a latched alarm with a comment.</summary>
        public MethodState Reset2
        {
            // Reset2 has one LocalizedText Comment input and no outputs.
            get => GetChild<MethodState>("Reset2");
            set => SetChild("Reset2", value);
        }

        /// <summary>Creates or replaces Reset2.</summary>
        public MethodState CreateOrReplaceReset2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Reset2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Returns the groups of the alarm.</summary>
        public MethodState GetGroupMemberships
        {
            // GetGroupMemberships is the only method in this class with an output: it has no
            // inputs and one output, Groups, a one-dimensional NodeId array.
            get => GetChild<MethodState>("GetGroupMemberships");
            set => SetChild("GetGroupMemberships", value);
        }

        /// <summary>Creates or replaces GetGroupMemberships.</summary>
        public MethodState CreateOrReplaceGetGroupMemberships(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "GetGroupMemberships", replacement, assignInstanceNodeIds, () => NewMethod(default, [MethodState.NewArgument("Groups", (uint)BuiltInType.NodeId, ValueRanks.OneDimension)]));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.AlarmConditionType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // This chains through AcknowledgeableConditionState.Initialize, so the fifteen
            // condition and acknowledgement children are already present.
            base.Initialize(context);
            // Only three alarm children are mandatory. With the fifteen inherited ones, that makes
            // eighteen children created by these Initialize methods for an AlarmConditionState,
            // DiscreteAlarmState or SystemOffNormalAlarmState, none of which adds more.
            CreateOrReplaceActiveState(context, null, false);
            CreateOrReplaceInputNode(context, null, false);
            CreateOrReplaceSuppressedOrShelved(context, null, false);
        }
    }

    /// <summary>
    /// The shelving state of an alarm.
    /// </summary>
    public partial class ShelvedStateMachineState : FiniteStateMachineState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ShelvedStateMachineState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>How long until the alarm is unshelved.</summary>
        public PropertyState<double> UnshelveTime
        {
            // UnshelveTime is a double typed with data type 290, and Initialize creates it. This
            // class does not count it down.
            get => GetChild<PropertyState<double>>("UnshelveTime");
            set => SetChild("UnshelveTime", value);
        }

        /// <summary>Creates or replaces UnshelveTime.</summary>
        public PropertyState<double> CreateOrReplaceUnshelveTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "UnshelveTime", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>Shelves the alarm for a time.</summary>
        public MethodState TimedShelve
        {
            // TimedShelve takes one input, ShelvingTime, typed with data type 290, and returns
            // nothing.
            get => GetChild<MethodState>("TimedShelve");
            set => SetChild("TimedShelve", value);
        }

        /// <summary>Creates or replaces TimedShelve.</summary>
        public MethodState CreateOrReplaceTimedShelve(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TimedShelve", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("ShelvingTime", new NodeId(290u), ValueRanks.Scalar)], default));

        /// <summary>Shelves the alarm for a time with a comment.</summary>
        public MethodState TimedShelve2
        {
            // TimedShelve2 takes ShelvingTime first and then a LocalizedText Comment. Initialize
            // does not create it.
            get => GetChild<MethodState>("TimedShelve2");
            set => SetChild("TimedShelve2", value);
        }

        /// <summary>Creates or replaces TimedShelve2.</summary>
        public MethodState CreateOrReplaceTimedShelve2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TimedShelve2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("ShelvingTime", new NodeId(290u), ValueRanks.Scalar), MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Unshelves the alarm.</summary>
        public MethodState Unshelve
        {
            // Unshelve takes no arguments, and Initialize creates it.
            get => GetChild<MethodState>("Unshelve");
            set => SetChild("Unshelve", value);
        }

        /// <summary>Creates or replaces Unshelve.</summary>
        public MethodState CreateOrReplaceUnshelve(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Unshelve", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Unshelves the alarm with a comment.</summary>
        public MethodState Unshelve2
        {
            // Unshelve2 adds a Comment input and stays optional.
            get => GetChild<MethodState>("Unshelve2");
            set => SetChild("Unshelve2", value);
        }

        /// <summary>Creates or replaces Unshelve2.</summary>
        public MethodState CreateOrReplaceUnshelve2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Unshelve2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <summary>Shelves the alarm until it clears.</summary>
        public MethodState OneShotShelve
        {
            // OneShotShelve takes no arguments, and Initialize creates it.
            get => GetChild<MethodState>("OneShotShelve");
            set => SetChild("OneShotShelve", value);
        }

        /// <summary>Creates or replaces OneShotShelve.</summary>
        public MethodState CreateOrReplaceOneShotShelve(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OneShotShelve", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <summary>Shelves the alarm until it clears with a comment.</summary>
        public MethodState OneShotShelve2
        {
            // OneShotShelve2 takes a single Comment input and is not created by Initialize.
            get => GetChild<MethodState>("OneShotShelve2");
            set => SetChild("OneShotShelve2", value);
        }

        /// <summary>Creates or replaces OneShotShelve2.</summary>
        public MethodState CreateOrReplaceOneShotShelve2(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OneShotShelve2", replacement, assignInstanceNodeIds, () => NewMethod([MethodState.NewArgument("Comment", (uint)BuiltInType.LocalizedText, ValueRanks.Scalar)], default));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new NodeId(2929u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // FiniteStateMachineState's setup runs first, and then the shelving children are
            // added.
            base.Initialize(context);
            // Four children are created here: UnshelveTime, TimedShelve, Unshelve and
            // OneShotShelve. The methods whose names end in 2 stay optional.
            CreateOrReplaceUnshelveTime(context, null, false);
            CreateOrReplaceTimedShelve(context, null, false);
            CreateOrReplaceUnshelve(context, null, false);
            CreateOrReplaceOneShotShelve(context, null, false);
        }
    }

    /// <summary>
    /// A group of alarms.
    /// </summary>
    public partial class AlarmGroupState : FolderState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public AlarmGroupState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new NodeId(16405u);
    }

    /// <summary>
    /// An alarm of a discrete value.
    /// </summary>
    public partial class DiscreteAlarmState : AlarmConditionState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public DiscreteAlarmState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.DiscreteAlarmType;
    }

    /// <summary>
    /// An alarm of a value that left its normal state.
    /// </summary>
    public partial class OffNormalAlarmState : DiscreteAlarmState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public OffNormalAlarmState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The node that holds the normal state.</summary>
        public PropertyState<NodeId> NormalState
        {
            // NormalState is a NodeId scalar that stores an id only. This class does not read the
            // node it names.
            get => GetChild<PropertyState<NodeId>>("NormalState");
            set => SetChild("NormalState", value);
        }

        /// <summary>Creates or replaces NormalState.</summary>
        public PropertyState<NodeId> CreateOrReplaceNormalState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NormalState", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.OffNormalAlarmType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // This runs the full chain down to AlarmConditionState.Initialize, which yields
            // eighteen children before NormalState is added.
            base.Initialize(context);
            // NormalState is the only mandatory child this class adds, so an OffNormalAlarmState,
            // a SystemOffNormalAlarmState or a TrustListOutOfDateAlarmState before its own
            // additions ends with nineteen children from these Initialize methods.
            CreateOrReplaceNormalState(context, null, false);
        }
    }

    /// <summary>
    /// An alarm of a system that left its normal state.
    /// </summary>
    public partial class SystemOffNormalAlarmState : OffNormalAlarmState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public SystemOffNormalAlarmState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.SystemOffNormalAlarmType;
    }

    /// <summary>
    /// An alarm of a certificate that expires.
    /// </summary>
    public partial class CertificateExpirationAlarmState : SystemOffNormalAlarmState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public CertificateExpirationAlarmState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>When the certificate expires.</summary>
        public PropertyState<DateTimeUtc> ExpirationDate
        {
            // ExpirationDate is typed with DataTypeIds.DateTime, unlike the UtcTime type that the
            // other timestamps in this file use. Initialize creates it.
            get => GetChild<PropertyState<DateTimeUtc>>("ExpirationDate");
            set => SetChild("ExpirationDate", value);
        }

        /// <summary>Creates or replaces ExpirationDate.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceExpirationDate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ExpirationDate", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.DateTime, ValueRanks.Scalar));

        /// <summary>How long before expiry the alarm is raised.</summary>
        public PropertyState<double> ExpirationLimit
        {
            // ExpirationLimit is an optional double typed with data type 290. It is not created
            // here, so code reading it must expect the child to be absent.
            get => GetChild<PropertyState<double>>("ExpirationLimit");
            set => SetChild("ExpirationLimit", value);
        }

        /// <summary>Creates or replaces ExpirationLimit.</summary>
        public PropertyState<double> CreateOrReplaceExpirationLimit(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ExpirationLimit", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>The type of the certificate.</summary>
        public PropertyState<NodeId> CertificateType
        {
            // CertificateType is a NodeId scalar that Initialize creates.
            get => GetChild<PropertyState<NodeId>>("CertificateType");
            set => SetChild("CertificateType", value);
        }

        /// <summary>Creates or replaces CertificateType.</summary>
        public PropertyState<NodeId> CreateOrReplaceCertificateType(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CertificateType", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>The certificate.</summary>
        public PropertyState<ByteString> Certificate
        {
            // Certificate holds the certificate bytes as a built-in ByteString scalar, and
            // Initialize creates it.
            get => GetChild<PropertyState<ByteString>>("Certificate");
            set => SetChild("Certificate", value);
        }

        /// <summary>Creates or replaces Certificate.</summary>
        public PropertyState<ByteString> CreateOrReplaceCertificate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Certificate", replacement, assignInstanceNodeIds, () => NewProperty<ByteString>((uint)BuiltInType.ByteString, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.CertificateExpirationAlarmType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // SystemOffNormalAlarmState has no Initialize override, so this call reaches
            // OffNormalAlarmState.Initialize and its nineteen children.
            base.Initialize(context);
            // Three more children follow, giving twenty-two in total from these Initialize
            // methods. ExpirationLimit is left out.
            CreateOrReplaceExpirationDate(context, null, false);
            CreateOrReplaceCertificateType(context, null, false);
            CreateOrReplaceCertificate(context, null, false);
        }
    }

    /// <summary>
    /// An alarm of a trust list that was not updated in time.
    /// </summary>
    public partial class TrustListOutOfDateAlarmState : SystemOffNormalAlarmState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public TrustListOutOfDateAlarmState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The trust list.</summary>
        public PropertyState<NodeId> TrustListId
        {
            // TrustListId is a NodeId scalar that Initialize creates.
            get => GetChild<PropertyState<NodeId>>("TrustListId");
            set => SetChild("TrustListId", value);
        }

        /// <summary>Creates or replaces TrustListId.</summary>
        public PropertyState<NodeId> CreateOrReplaceTrustListId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TrustListId", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>When the trust list was last updated.</summary>
        public PropertyState<DateTimeUtc> LastUpdateTime
        {
            // LastUpdateTime is typed UtcTime, like the condition timestamps, and Initialize
            // creates it.
            get => GetChild<PropertyState<DateTimeUtc>>("LastUpdateTime");
            set => SetChild("LastUpdateTime", value);
        }

        /// <summary>Creates or replaces LastUpdateTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceLastUpdateTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LastUpdateTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>How often the trust list should be updated.</summary>
        public PropertyState<double> UpdateFrequency
        {
            // UpdateFrequency is a double typed with data type 290. Unlike ExpirationLimit in the
            // certificate alarm, Initialize creates it.
            get => GetChild<PropertyState<double>>("UpdateFrequency");
            set => SetChild("UpdateFrequency", value);
        }

        /// <summary>Creates or replaces UpdateFrequency.</summary>
        public PropertyState<double> CreateOrReplaceUpdateFrequency(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "UpdateFrequency", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.TrustListOutOfDateAlarmType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // As in the certificate alarm, this call passes through SystemOffNormalAlarmState to
            // OffNormalAlarmState.Initialize.
            base.Initialize(context);
            // All three trust-list children are mandatory, so this alarm ends with twenty-two
            // children from these Initialize methods, none of them assigned a value.
            CreateOrReplaceTrustListId(context, null, false);
            CreateOrReplaceLastUpdateTime(context, null, false);
            CreateOrReplaceUpdateFrequency(context, null, false);
        }
    }
}
