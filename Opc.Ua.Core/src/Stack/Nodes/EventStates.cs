using System;

namespace Opc.Ua
{
    /// <summary>
    /// An event: what happened, where, when and how severe it is.
    /// </summary>
    public partial class BaseEventState : BaseObjectState
    {
        /// <summary>
        /// Creates an event below a parent.
        /// </summary>
        public BaseEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The unique id of the event.</summary>
        public PropertyState<ByteString> EventId
        {
            get => GetChild<PropertyState<ByteString>>("EventId");
            set => SetChild("EventId", value);
        }

        /// <summary>The event type.</summary>
        public PropertyState<NodeId> EventType
        {
            get => GetChild<PropertyState<NodeId>>("EventType");
            set => SetChild("EventType", value);
        }

        /// <summary>The node that raised the event.</summary>
        public PropertyState<NodeId> SourceNode
        {
            get => GetChild<PropertyState<NodeId>>("SourceNode");
            set => SetChild("SourceNode", value);
        }

        /// <summary>The name of the source.</summary>
        public PropertyState<string> SourceName
        {
            get => GetChild<PropertyState<string>>("SourceName");
            set => SetChild("SourceName", value);
        }

        /// <summary>The time the event happened.</summary>
        public PropertyState<DateTimeUtc> Time
        {
            get => GetChild<PropertyState<DateTimeUtc>>("Time");
            set => SetChild("Time", value);
        }

        /// <summary>The time the server received the event.</summary>
        public PropertyState<DateTimeUtc> ReceiveTime
        {
            get => GetChild<PropertyState<DateTimeUtc>>("ReceiveTime");
            set => SetChild("ReceiveTime", value);
        }

        /// <summary>A text for a person.</summary>
        public PropertyState<LocalizedText> Message
        {
            get => GetChild<PropertyState<LocalizedText>>("Message");
            set => SetChild("Message", value);
        }

        /// <summary>The severity, 1 to 1000.</summary>
        public PropertyState<ushort> Severity
        {
            get => GetChild<PropertyState<ushort>>("Severity");
            set => SetChild("Severity", value);
        }

        /// <summary>The time zone of the source.</summary>
        public PropertyState<TimeZoneDataType> LocalTime
        {
            get => GetChild<PropertyState<TimeZoneDataType>>("LocalTime");
            set => SetChild("LocalTime", value);
        }

        /// <summary>Creates or replaces LocalTime.</summary>
        public PropertyState<TimeZoneDataType> CreateOrReplaceLocalTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LocalTime", replacement, assignInstanceNodeIds, () => NewProperty<TimeZoneDataType>(DataTypeIds.TimeZoneDataType));

        /// <summary>Creates or replaces EventId.</summary>
        public PropertyState<ByteString> CreateOrReplaceEventId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EventId", replacement, assignInstanceNodeIds, () => NewProperty<ByteString>((uint)BuiltInType.ByteString));

        /// <summary>Creates or replaces EventType.</summary>
        public PropertyState<NodeId> CreateOrReplaceEventType(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EventType", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId));

        /// <summary>Creates or replaces SourceNode.</summary>
        public PropertyState<NodeId> CreateOrReplaceSourceNode(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SourceNode", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId));

        /// <summary>Creates or replaces SourceName.</summary>
        public PropertyState<string> CreateOrReplaceSourceName(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SourceName", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String));

        /// <summary>Creates or replaces Time.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Time", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(UtcTime));

        /// <summary>Creates or replaces ReceiveTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceReceiveTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ReceiveTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(UtcTime));

        /// <summary>Creates or replaces Message.</summary>
        public PropertyState<LocalizedText> CreateOrReplaceMessage(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Message", replacement, assignInstanceNodeIds, () => NewProperty<LocalizedText>((uint)BuiltInType.LocalizedText));

        /// <summary>Creates or replaces Severity.</summary>
        public PropertyState<ushort> CreateOrReplaceSeverity(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Severity", replacement, assignInstanceNodeIds, () => NewProperty<ushort>((uint)BuiltInType.UInt16));

        /// <summary>
        /// The UtcTime data type.
        /// </summary>
        protected const uint UtcTime = 294;

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.BaseEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceEventId(context, null, false);
            CreateOrReplaceEventType(context, null, false);
            CreateOrReplaceSourceNode(context, null, false);
            CreateOrReplaceSourceName(context, null, false);
            CreateOrReplaceTime(context, null, false);
            CreateOrReplaceReceiveTime(context, null, false);
            CreateOrReplaceMessage(context, null, false);
            CreateOrReplaceSeverity(context, null, false);
        }

        /// <summary>
        /// Fills the fields of a new occurrence: a new id, the type, the source, the current time,
        /// the severity and the message.
        /// </summary>
        public virtual void Initialize(ISystemContext context, NodeState source, EventSeverity severity, LocalizedText message)
        {
            DateTimeUtc now = DateTimeUtc.Now;
            CreateOrReplaceEventId(context, null, false).Value = new ByteString(Guid.NewGuid().ToByteArray());
            CreateOrReplaceEventType(context, null, false).Value = TypeDefinitionId;
            if (source != null)
            {
                CreateOrReplaceSourceNode(context, null, false).Value = source.NodeId;
                CreateOrReplaceSourceName(context, null, false).Value = source.BrowseName.Name;
            }
            CreateOrReplaceTime(context, null, false).Value = now;
            CreateOrReplaceReceiveTime(context, null, false).Value = now;
            CreateOrReplaceSeverity(context, null, false).Value = (ushort)severity;
            CreateOrReplaceMessage(context, null, false).Value = message;
        }
    }

    /// <summary>
    /// An event that audits an action of a client.
    /// </summary>
    public partial class AuditEventState : BaseEventState
    {
        /// <summary>
        /// Creates an audit event below a parent.
        /// </summary>
        public AuditEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The time of the action.</summary>
        public PropertyState<DateTimeUtc> ActionTimeStamp
        {
            get => GetChild<PropertyState<DateTimeUtc>>("ActionTimeStamp");
            set => SetChild("ActionTimeStamp", value);
        }

        /// <summary>True when the action succeeded.</summary>
        public PropertyState<bool> Status
        {
            get => GetChild<PropertyState<bool>>("Status");
            set => SetChild("Status", value);
        }

        /// <summary>The server that did the action.</summary>
        public PropertyState<string> ServerId
        {
            get => GetChild<PropertyState<string>>("ServerId");
            set => SetChild("ServerId", value);
        }

        /// <summary>The audit id the client gave the request.</summary>
        public PropertyState<string> ClientAuditEntryId
        {
            get => GetChild<PropertyState<string>>("ClientAuditEntryId");
            set => SetChild("ClientAuditEntryId", value);
        }

        /// <summary>The user of the client.</summary>
        public PropertyState<string> ClientUserId
        {
            get => GetChild<PropertyState<string>>("ClientUserId");
            set => SetChild("ClientUserId", value);
        }

        /// <summary>Creates or replaces ActionTimeStamp.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceActionTimeStamp(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ActionTimeStamp", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(UtcTime));

        /// <summary>Creates or replaces Status.</summary>
        public PropertyState<bool> CreateOrReplaceStatus(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Status", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean));

        /// <summary>Creates or replaces ServerId.</summary>
        public PropertyState<string> CreateOrReplaceServerId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ServerId", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String));

        /// <summary>Creates or replaces ClientAuditEntryId.</summary>
        public PropertyState<string> CreateOrReplaceClientAuditEntryId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ClientAuditEntryId", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String));

        /// <summary>Creates or replaces ClientUserId.</summary>
        public PropertyState<string> CreateOrReplaceClientUserId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ClientUserId", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.AuditEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceActionTimeStamp(context, null, false);
            CreateOrReplaceStatus(context, null, false);
            CreateOrReplaceServerId(context, null, false);
            CreateOrReplaceClientAuditEntryId(context, null, false);
            CreateOrReplaceClientUserId(context, null, false);
        }

        /// <summary>
        /// Fills the fields of a new audit occurrence: those of every event, the outcome, the
        /// time of the action and the user of the session.
        /// </summary>
        public virtual void Initialize(
            ISystemContext context,
            NodeState source,
            EventSeverity severity,
            LocalizedText message,
            bool status,
            DateTime actionTimestamp)
        {
            Initialize(context, source, severity, message);
            CreateOrReplaceStatus(context, null, false).Value = status;
            CreateOrReplaceActionTimeStamp(context, null, false).Value = actionTimestamp;
            if (context is ISessionSystemContext session && session.UserIdentity != null)
            {
                CreateOrReplaceClientUserId(context, null, false).Value = session.UserIdentity.DisplayName;
            }
        }
    }

    /// <summary>
    /// An audit event of a method call that changed something.
    /// </summary>
    public partial class AuditUpdateMethodEventState : AuditEventState
    {
        /// <summary>
        /// Creates an event below a parent.
        /// </summary>
        public AuditUpdateMethodEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The method called.</summary>
        public PropertyState<NodeId> MethodId
        {
            get => GetChild<PropertyState<NodeId>>("MethodId");
            set => SetChild("MethodId", value);
        }

        /// <summary>The input arguments of the call.</summary>
        public PropertyState<ArrayOf<Variant>> InputArguments
        {
            get => GetChild<PropertyState<ArrayOf<Variant>>>("InputArguments");
            set => SetChild("InputArguments", value);
        }

        /// <summary>Creates or replaces MethodId.</summary>
        public PropertyState<NodeId> CreateOrReplaceMethodId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "MethodId", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId));

        /// <summary>Creates or replaces InputArguments.</summary>
        public PropertyState<ArrayOf<Variant>> CreateOrReplaceInputArguments(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "InputArguments", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<Variant>>((uint)BuiltInType.Variant, ValueRanks.OneDimension));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.AuditUpdateMethodEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceMethodId(context, null, false);
            CreateOrReplaceInputArguments(context, null, false);
        }
    }

    /// <summary>
    /// An audit event of a method call that changed a state.
    /// </summary>
    public partial class AuditUpdateStateEventState : AuditUpdateMethodEventState
    {
        /// <summary>
        /// Creates an event below a parent.
        /// </summary>
        public AuditUpdateStateEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The state before.</summary>
        public PropertyState OldStateId
        {
            get => GetChild<PropertyState>("OldStateId");
            set => SetChild("OldStateId", value);
        }

        /// <summary>The state after.</summary>
        public PropertyState NewStateId
        {
            get => GetChild<PropertyState>("NewStateId");
            set => SetChild("NewStateId", value);
        }

        /// <summary>Creates or replaces OldStateId.</summary>
        public PropertyState CreateOrReplaceOldStateId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OldStateId", replacement, assignInstanceNodeIds, () => NewProperty());

        /// <summary>Creates or replaces NewStateId.</summary>
        public PropertyState CreateOrReplaceNewStateId(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NewStateId", replacement, assignInstanceNodeIds, () => NewProperty());

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.AuditUpdateStateEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceOldStateId(context, null, false);
            CreateOrReplaceNewStateId(context, null, false);
        }
    }

    /// <summary>
    /// An audit event of a transition of a program.
    /// </summary>
    public partial class AuditProgramTransitionEventState : AuditUpdateStateEventState
    {
        /// <summary>
        /// Creates an event below a parent.
        /// </summary>
        public AuditProgramTransitionEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The number of the transition.</summary>
        public PropertyState<uint> TransitionNumber
        {
            get => GetChild<PropertyState<uint>>("TransitionNumber");
            set => SetChild("TransitionNumber", value);
        }

        /// <summary>Creates or replaces TransitionNumber.</summary>
        public PropertyState<uint> CreateOrReplaceTransitionNumber(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TransitionNumber", replacement, assignInstanceNodeIds, () => NewProperty<uint>((uint)BuiltInType.UInt32));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.AuditProgramTransitionEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceTransitionNumber(context, null, false);
        }
    }

    /// <summary>
    /// An event of a transition of a state machine.
    /// </summary>
    public partial class TransitionEventState : BaseEventState
    {
        /// <summary>
        /// Creates an event below a parent.
        /// </summary>
        public TransitionEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The transition.</summary>
        public TransitionVariableState Transition
        {
            get => GetChild<TransitionVariableState>("Transition");
            set => SetChild("Transition", value);
        }

        /// <summary>The state before.</summary>
        public StateVariableState FromState
        {
            get => GetChild<StateVariableState>("FromState");
            set => SetChild("FromState", value);
        }

        /// <summary>The state after.</summary>
        public StateVariableState ToState
        {
            get => GetChild<StateVariableState>("ToState");
            set => SetChild("ToState", value);
        }

        /// <summary>Creates or replaces Transition.</summary>
        public TransitionVariableState CreateOrReplaceTransition(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Transition", replacement, assignInstanceNodeIds, () => StateVariables.Declare(new TransitionVariableState(this), 2762u));

        /// <summary>Creates or replaces FromState.</summary>
        public StateVariableState CreateOrReplaceFromState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "FromState", replacement, assignInstanceNodeIds, () => StateVariables.Declare(new StateVariableState(this), 2755u));

        /// <summary>Creates or replaces ToState.</summary>
        public StateVariableState CreateOrReplaceToState(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ToState", replacement, assignInstanceNodeIds, () => StateVariables.Declare(new StateVariableState(this), 2755u));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.TransitionEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceTransition(context, null, false).CreateOrReplaceId(context, null, false);
            CreateOrReplaceFromState(context, null, false).CreateOrReplaceId(context, null, false);
            CreateOrReplaceToState(context, null, false).CreateOrReplaceId(context, null, false);
        }
    }

    /// <summary>
    /// An event of a transition of a program, with its intermediate result.
    /// </summary>
    public partial class ProgramTransitionEventState : TransitionEventState
    {
        /// <summary>
        /// Creates an event below a parent.
        /// </summary>
        public ProgramTransitionEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The intermediate result of the program.</summary>
        public BaseDataVariableState IntermediateResult
        {
            get => GetChild<BaseDataVariableState>("IntermediateResult");
            set => SetChild("IntermediateResult", value);
        }

        /// <summary>Creates or replaces IntermediateResult.</summary>
        public BaseDataVariableState CreateOrReplaceIntermediateResult(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "IntermediateResult", replacement, assignInstanceNodeIds,
                () => DeclareVariable(new BaseDataVariableState(this), (uint)BuiltInType.Variant, ValueRanks.Scalar, VariableTypeIds.BaseDataVariableType, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ProgramTransitionEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceIntermediateResult(context, null, false);
        }
    }
}
