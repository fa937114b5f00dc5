using Opc.Ua.Programs;

namespace Opc.Ua.Server.Programs;

/// <summary>
/// Describes the contract metadata associated with a program type or default state.
/// </summary>
public sealed class ProgramDefinition
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProgramDefinition"/> class.
    /// </summary>
    public ProgramDefinition(
        ExpandedNodeId typeId,
        Func<NodeState, ProgramStateMachineState> nodeFactory,
        IProgramProvider provider,
        ArrayOf<ProgramControlMethod> controls,
        ProgramState initialState,
        uint maxInstanceCount,
        uint maxRecycleCount)
    {
        // The type identifier is checked first, before any other argument.
        if (typeId.IsNull)
        {
            throw new ArgumentNullException(nameof(typeId));
        }

        // Only Halted and Ready are accepted as the starting state; any other ProgramState value
        // throws.
        if (initialState is not ProgramState.Halted
            and not ProgramState.Ready)
        {
            throw new ArgumentOutOfRangeException(nameof(initialState));
        }

        // The set exists only to detect duplicates during validation. An empty controls array
        // passes and is kept as empty.
        var seenControls = new HashSet<ProgramControlMethod>();
        foreach (ProgramControlMethod method in controls)
        {
            // Only the five control methods are accepted; any other enum value rejects the list.
            if (method is not ProgramControlMethod.Start
                and not ProgramControlMethod.Suspend
                and not ProgramControlMethod.Reset
                and not ProgramControlMethod.Halt
                and not ProgramControlMethod.Resume)
            {
                throw new ArgumentOutOfRangeException(nameof(controls));
            }

            // HashSet.Add returns false on a repeat, so listing Start twice, for example, rejects
            // the whole definition instead of being silently merged.
            if (!seenControls.Add(method))
            {
                throw new ArgumentException(
                    "Program controls must be unique.",
                    nameof(controls));
            }
        }

        TypeId = typeId;
        // The null checks on the factory and the provider run after the state and control checks,
        // so a bad control is reported before a missing factory.
        NodeFactory = nodeFactory ?? throw new ArgumentNullException(nameof(nodeFactory));
        Provider = provider ?? throw new ArgumentNullException(nameof(provider));
        Controls = controls;
        InitialState = initialState;
        // Neither limit is range-checked, so zero and any other uint value are stored unchanged.
        MaxInstanceCount = maxInstanceCount;
        MaxRecycleCount = maxRecycleCount;
    }

    /// <summary>
    /// Gets the expanded program type identifier.
    /// </summary>
    public ExpandedNodeId TypeId { get; }

    /// <summary>
    /// Gets the factory used to create new program instance nodes.
    /// </summary>
    public Func<NodeState, ProgramStateMachineState> NodeFactory { get; }

    /// <summary>
    /// Gets the provider responsible for program lifecycle.
    /// </summary>
    public IProgramProvider Provider { get; }

    /// <summary>
    /// Gets the supported program control methods.
    /// </summary>
    public ArrayOf<ProgramControlMethod> Controls { get; }

    /// <summary>
    /// Gets the initial state used when creating a program instance from this
    /// definition.
    /// </summary>
    public ProgramState InitialState { get; }

    /// <summary>
    /// Gets the maximum number of active instances for the program type.
    /// </summary>
    public uint MaxInstanceCount { get; }

    /// <summary>
    /// Gets the maximum number of completed runs to retain per active instance.
    /// </summary>
    public uint MaxRecycleCount { get; }

    /// <summary>
    /// Gets whether the program supports address space creation requests.
    /// </summary>
    public bool Creatable { get; init; }

    /// <summary>
    /// Gets whether the program supports explicit deletion methods.
    /// </summary>
    public bool Deletable { get; init; }

    /// <summary>
    /// Gets whether completed recyclable programs should automatically delete
    /// their address space node.
    /// </summary>
    public bool AutoDelete { get; init; }

    /// <summary>
    /// Gets whether diagnostic events are exposed for the program type.
    /// </summary>
    public bool DiagnosticsEnabled { get; init; } = true;

    /// <summary>
    /// Gets the factory used to create transition event state instances.
    /// </summary>
    public Func<NodeId, ProgramTransitionEventState> TransitionEventFactory { get; init; }
        = _ => new ManagedProgramTransitionEventState(null);

    /// <summary>
    /// Gets the factory used to create audit event state instances.
    /// </summary>
    public Func<NodeId, AuditProgramTransitionEventState> AuditEventFactory { get; init; }
        = _ => new ManagedProgramAuditEventState(null);

    /// <summary>
    /// Gets the adapter used to choose and create node types.
    /// </summary>
    public IProgramCreationAdapter? CreationAdapter { get; init; }
}
