using System;
using System.Threading;
using Opc.Ua.Programs;

namespace Opc.Ua
{
    /// <summary>
    /// A program (Part 10): a finite state machine with the states Ready, Running, Suspended and
    /// Halted, its properties, diagnostics and final results.
    /// </summary>
    public partial class ProgramStateMachineState : FiniteStateMachineState
    {
        private static readonly ArrayOf<StateMachineElement> s_states =
        [
            new(2400, "Ready", (uint)ProgramState.Ready),
            new(2402, "Running", (uint)ProgramState.Running),
            new(2404, "Suspended", (uint)ProgramState.Suspended),
            new(2406, "Halted", (uint)ProgramState.Halted)
        ];

        private static readonly ArrayOf<StateMachineTransition> s_transitions =
        [
            new(2408, "HaltedToReady", 1, 2406, 2400, 2430),
            new(2410, "ReadyToRunning", 2, 2400, 2402, 2426),
            new(2412, "RunningToHalted", 3, 2402, 2406, 2429),
            new(2414, "RunningToReady", 4, 2402, 2400, 0),
            new(2416, "RunningToSuspended", 5, 2402, 2404, 2427),
            new(2418, "SuspendedToRunning", 6, 2404, 2402, 2428),
            new(2420, "SuspendedToHalted", 7, 2404, 2406, 2429),
            new(2422, "SuspendedToReady", 8, 2404, 2400, 0),
            new(2424, "ReadyToHalted", 9, 2400, 2406, 2429)
        ];

        private int m_executionClaimed;

        /// <summary>
        /// Creates a program below a parent.
        /// </summary>
        public ProgramStateMachineState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override ArrayOf<StateMachineElement> StateTable => s_states;

        /// <inheritdoc/>
        protected override ArrayOf<StateMachineTransition> TransitionTable => s_transitions;

        /// <summary>True when the program may be deleted by a client.</summary>
        public PropertyState<bool> Deletable
        {
            get => GetChild<PropertyState<bool>>("Deletable");
            set => SetChild("Deletable", value);
        }

        /// <summary>True when the program is deleted once it halts.</summary>
        public PropertyState<bool> AutoDelete
        {
            get => GetChild<PropertyState<bool>>("AutoDelete");
            set => SetChild("AutoDelete", value);
        }

        /// <summary>How often the program was reset to run again.</summary>
        public PropertyState<int> RecycleCount
        {
            get => GetChild<PropertyState<int>>("RecycleCount");
            set => SetChild("RecycleCount", value);
        }

        /// <summary>The diagnostics of the program.</summary>
        public ProgramDiagnostic2State ProgramDiagnostic
        {
            get => GetChild<ProgramDiagnostic2State>("ProgramDiagnostic");
            set => SetChild("ProgramDiagnostic", value);
        }

        /// <summary>The final results of the program.</summary>
        public BaseObjectState FinalResultData
        {
            get => GetChild<BaseObjectState>("FinalResultData");
            set => SetChild("FinalResultData", value);
        }

        /// <summary>Creates or replaces Deletable.</summary>
        public PropertyState<bool> CreateOrReplaceDeletable(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Deletable", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean));

        /// <summary>Creates or replaces AutoDelete.</summary>
        public PropertyState<bool> CreateOrReplaceAutoDelete(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AutoDelete", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean));

        /// <summary>Creates or replaces RecycleCount.</summary>
        public PropertyState<int> CreateOrReplaceRecycleCount(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RecycleCount", replacement, assignInstanceNodeIds, () => NewProperty<int>((uint)BuiltInType.Int32));

        /// <summary>Creates or replaces ProgramDiagnostic.</summary>
        public ProgramDiagnostic2State CreateOrReplaceProgramDiagnostic(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ProgramDiagnostic", replacement, assignInstanceNodeIds,
                () => DeclareVariable(new ProgramDiagnostic2State(this), ProgramDiagnostic2State.DataTypeId, ValueRanks.Scalar, new NodeId(ProgramDiagnostic2State.TypeId), ReferenceTypeIds.HasComponent));

        /// <summary>Creates or replaces FinalResultData.</summary>
        public BaseObjectState CreateOrReplaceFinalResultData(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "FinalResultData", replacement, assignInstanceNodeIds,
                () => DeclareInstance(new BaseObjectState(this), ObjectTypeIds.BaseObjectType, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ProgramStateMachineType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            CreateOrReplaceCurrentState(context, null, false).CreateOrReplaceNumber(context, null, false);
            FiniteTransitionVariableState lastTransition = CreateOrReplaceLastTransition(context, null, false);
            lastTransition.CreateOrReplaceId(context, null, false);
            lastTransition.CreateOrReplaceNumber(context, null, false);
            lastTransition.CreateOrReplaceTransitionTime(context, null, false);
            CreateOrReplaceDeletable(context, null, false);
            CreateOrReplaceAutoDelete(context, null, false);
            CreateOrReplaceRecycleCount(context, null, false);
        }

        /// <summary>
        /// Claims the execution of the program for one owner; false when it has one.
        /// </summary>
        public bool TryClaimExecution()
        {
            return Interlocked.CompareExchange(ref m_executionClaimed, 1, 0) == 0;
        }

        /// <summary>
        /// Gives back the claim on the execution of the program.
        /// </summary>
        public void ReleaseExecution()
        {
            Volatile.Write(ref m_executionClaimed, 0);
        }
    }

    /// <summary>
    /// The diagnostics of a program: a structure value with a property for each field.
    /// </summary>
    public partial class ProgramDiagnostic2State : BaseDataVariableState
    {
        internal const uint TypeId = 15383;
        internal const uint DataTypeId = 15396;
        private const uint UtcTime = 294;
        private const uint ArgumentType = 296;

        /// <summary>
        /// Creates the diagnostics below a parent.
        /// </summary>
        public ProgramDiagnostic2State(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The diagnostics.</summary>
        public new ProgramDiagnostic2DataType Value
        {
            get => WrappedValue.TryGetStructure(out ProgramDiagnostic2DataType value) ? value : null;
            set => WrappedValue = Variant.FromStructure(value);
        }

        /// <summary>The session that created the program.</summary>
        public PropertyState<NodeId> CreateSessionId { get => GetChild<PropertyState<NodeId>>("CreateSessionId"); set => SetChild("CreateSessionId", value); }

        /// <summary>The client that created the program.</summary>
        public PropertyState<string> CreateClientName { get => GetChild<PropertyState<string>>("CreateClientName"); set => SetChild("CreateClientName", value); }

        /// <summary>When the program was created.</summary>
        public PropertyState<DateTimeUtc> InvocationCreationTime { get => GetChild<PropertyState<DateTimeUtc>>("InvocationCreationTime"); set => SetChild("InvocationCreationTime", value); }

        /// <summary>When the program last changed state.</summary>
        public PropertyState<DateTimeUtc> LastTransitionTime { get => GetChild<PropertyState<DateTimeUtc>>("LastTransitionTime"); set => SetChild("LastTransitionTime", value); }

        /// <summary>The last method called.</summary>
        public PropertyState<string> LastMethodCall { get => GetChild<PropertyState<string>>("LastMethodCall"); set => SetChild("LastMethodCall", value); }

        /// <summary>The session of the last call.</summary>
        public PropertyState<NodeId> LastMethodSessionId { get => GetChild<PropertyState<NodeId>>("LastMethodSessionId"); set => SetChild("LastMethodSessionId", value); }

        /// <summary>The input arguments declared by the last method called.</summary>
        public PropertyState<ArrayOf<Argument>> LastMethodInputArguments { get => GetChild<PropertyState<ArrayOf<Argument>>>("LastMethodInputArguments"); set => SetChild("LastMethodInputArguments", value); }

        /// <summary>The output arguments declared by the last method called.</summary>
        public PropertyState<ArrayOf<Argument>> LastMethodOutputArguments { get => GetChild<PropertyState<ArrayOf<Argument>>>("LastMethodOutputArguments"); set => SetChild("LastMethodOutputArguments", value); }

        /// <summary>The input values of the last call.</summary>
        public PropertyState<ArrayOf<Variant>> LastMethodInputValues { get => GetChild<PropertyState<ArrayOf<Variant>>>("LastMethodInputValues"); set => SetChild("LastMethodInputValues", value); }

        /// <summary>The output values of the last call.</summary>
        public PropertyState<ArrayOf<Variant>> LastMethodOutputValues { get => GetChild<PropertyState<ArrayOf<Variant>>>("LastMethodOutputValues"); set => SetChild("LastMethodOutputValues", value); }

        /// <summary>When the last method was called.</summary>
        public PropertyState<DateTimeUtc> LastMethodCallTime { get => GetChild<PropertyState<DateTimeUtc>>("LastMethodCallTime"); set => SetChild("LastMethodCallTime", value); }

        /// <summary>The result of the last call.</summary>
        public PropertyState<StatusCode> LastMethodReturnStatus { get => GetChild<PropertyState<StatusCode>>("LastMethodReturnStatus"); set => SetChild("LastMethodReturnStatus", value); }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new(TypeId);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            if (DataType.IsNull)
            {
                DataType = new NodeId(DataTypeId);
                ValueRank = ValueRanks.Scalar;
            }
            Declare<NodeId>("CreateSessionId", (uint)BuiltInType.NodeId);
            Declare<string>("CreateClientName", (uint)BuiltInType.String);
            Declare<DateTimeUtc>("InvocationCreationTime", UtcTime);
            Declare<DateTimeUtc>("LastTransitionTime", UtcTime);
            Declare<string>("LastMethodCall", (uint)BuiltInType.String);
            Declare<NodeId>("LastMethodSessionId", (uint)BuiltInType.NodeId);
            Declare<ArrayOf<Argument>>("LastMethodInputArguments", ArgumentType, ValueRanks.OneDimension);
            Declare<ArrayOf<Argument>>("LastMethodOutputArguments", ArgumentType, ValueRanks.OneDimension);
            Declare<ArrayOf<Variant>>("LastMethodInputValues", (uint)BuiltInType.Variant, ValueRanks.OneDimension);
            Declare<ArrayOf<Variant>>("LastMethodOutputValues", (uint)BuiltInType.Variant, ValueRanks.OneDimension);
            Declare<DateTimeUtc>("LastMethodCallTime", UtcTime);
            Declare<StatusCode>("LastMethodReturnStatus", (uint)BuiltInType.StatusCode);
        }

        private void Declare<T>(string name, uint dataTypeId, int valueRank = ValueRanks.Scalar)
        {
            if (GetChild<PropertyState<T>>(name) == null)
            {
                SetChild(name, NewProperty<T>(dataTypeId, valueRank));
            }
        }
    }
}

namespace Opc.Ua.Programs
{
    /// <summary>
    /// The states of a program; the values are the standard state numbers.
    /// </summary>
    public enum ProgramState
    {
        Unknown = 0,
        Ready = 1,
        Running = 2,
        Suspended = 3,
        Halted = 4
    }

    /// <summary>
    /// The methods that control a program.
    /// </summary>
    public enum ProgramControlMethod
    {
        Start = 0,
        Suspend = 1,
        Resume = 2,
        Halt = 3,
        Reset = 4
    }

    /// <summary>
    /// The standard NodeIds of the states, transitions and methods of the program state
    /// machine.
    /// </summary>
    public static class ProgramStateMachineModel
    {
        /// <summary>
        /// The NodeId of a state.
        /// </summary>
        public static NodeId GetStateId(ProgramState state)
        {
            return state switch
            {
                ProgramState.Ready => new NodeId(2400u),
                ProgramState.Running => new NodeId(2402u),
                ProgramState.Suspended => new NodeId(2404u),
                ProgramState.Halted => new NodeId(2406u),
                _ => throw new ArgumentOutOfRangeException(nameof(state))
            };
        }

        /// <summary>
        /// The NodeId of the transition between two states, or the null id when there is none.
        /// </summary>
        public static NodeId GetTransitionId(ProgramState from, ProgramState to)
        {
            return (from, to) switch
            {
                (ProgramState.Halted, ProgramState.Ready) => new NodeId(2408u),
                (ProgramState.Ready, ProgramState.Running) => new NodeId(2410u),
                (ProgramState.Running, ProgramState.Halted) => new NodeId(2412u),
                (ProgramState.Running, ProgramState.Ready) => new NodeId(2414u),
                (ProgramState.Running, ProgramState.Suspended) => new NodeId(2416u),
                (ProgramState.Suspended, ProgramState.Running) => new NodeId(2418u),
                (ProgramState.Suspended, ProgramState.Halted) => new NodeId(2420u),
                (ProgramState.Suspended, ProgramState.Ready) => new NodeId(2422u),
                (ProgramState.Ready, ProgramState.Halted) => new NodeId(2424u),
                _ => NodeId.Null
            };
        }

        /// <summary>
        /// The NodeId of the declaration of a control method.
        /// </summary>
        public static NodeId GetMethodId(ProgramControlMethod method)
        {
            return method switch
            {
                ProgramControlMethod.Start => new NodeId(Methods.ProgramStateMachineType_Start),
                ProgramControlMethod.Suspend => new NodeId(Methods.ProgramStateMachineType_Suspend),
                ProgramControlMethod.Resume => new NodeId(Methods.ProgramStateMachineType_Resume),
                ProgramControlMethod.Halt => new NodeId(Methods.ProgramStateMachineType_Halt),
                ProgramControlMethod.Reset => new NodeId(Methods.ProgramStateMachineType_Reset),
                _ => throw new ArgumentOutOfRangeException(nameof(method))
            };
        }
    }

    internal static class ProgramsNamespace
    {
        public const string Uri = "http://opcfoundation.org/UA/SDK/Programs/";
    }

    /// <summary>
    /// The ids of the object types of the programs model.
    /// </summary>
    public static partial class ObjectTypeIds
    {
        private const string kNamespaceUri = "http://opcfoundation.org/UA/SDK/Programs/";

        /// <summary>The ManagedProgramType.</summary>
        public static readonly ExpandedNodeId ManagedProgramType = new(1001u, kNamespaceUri);

        /// <summary>The ManagedProgramTransitionEventType.</summary>
        public static readonly ExpandedNodeId ManagedProgramTransitionEventType = new(1002u, kNamespaceUri);

        /// <summary>The ManagedProgramAuditEventType.</summary>
        public static readonly ExpandedNodeId ManagedProgramAuditEventType = new(1003u, kNamespaceUri);
    }

    /// <summary>
    /// The ids of the methods of the programs model.
    /// </summary>
    public static partial class MethodIds
    {
        private const string kNamespaceUri = "http://opcfoundation.org/UA/SDK/Programs/";

        /// <summary>ManagedProgramType Start.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Start = new(2001u, kNamespaceUri);

        /// <summary>ManagedProgramType Suspend.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Suspend = new(2002u, kNamespaceUri);

        /// <summary>ManagedProgramType Resume.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Resume = new(2003u, kNamespaceUri);

        /// <summary>ManagedProgramType Halt.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Halt = new(2004u, kNamespaceUri);

        /// <summary>ManagedProgramType Reset.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Reset = new(2005u, kNamespaceUri);

        /// <summary>ManagedProgramType Create.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Create = new(2006u, kNamespaceUri);
    }
}
