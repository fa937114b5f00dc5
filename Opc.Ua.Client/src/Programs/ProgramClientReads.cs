namespace Opc.Ua.Client.Programs;

/// <summary>
/// Optional Program values with their original per-node read status.
/// </summary>
/// <param name="NodeId">Program node ID requested by the client.</param>
/// <param name="DataValue">Returned data value containing status, timestamps, and optional value.</param>
public sealed record ProgramValue(NodeId NodeId, DataValue DataValue)
{
    /// <summary>
    /// Gets whether the node existed in the browsed type tree.
    /// </summary>
    public bool IsAvailable => !NodeId.IsNull;
}

/// <summary>
/// Program type capabilities read from the type node.
/// </summary>
/// <param name="Creatable">Program creation capability.</param>
/// <param name="InstanceCount">Number of Program instances.</param>
/// <param name="MaxInstanceCount">Maximum supported Program instances.</param>
/// <param name="MaxRecycleCount">Maximum supported recycle count.</param>
public sealed record ProgramTypeCapabilities(
    ProgramValue Creatable,
    ProgramValue InstanceCount,
    ProgramValue MaxInstanceCount,
    ProgramValue MaxRecycleCount);

/// <summary>
/// Optional Program method properties with their original per-node read status.
/// </summary>
/// <param name="MethodId">Resolved method node ID.</param>
/// <param name="BrowseName">Method browse name.</param>
/// <param name="Executable">Executable property.</param>
/// <param name="UserExecutable">User executable property.</param>
/// <param name="InputArguments">Input argument property.</param>
/// <param name="OutputArguments">Output argument property.</param>
public sealed record ProgramMethod(
    NodeId MethodId,
    QualifiedName BrowseName,
    ProgramValue Executable,
    ProgramValue UserExecutable,
    ProgramValue InputArguments,
    ProgramValue OutputArguments);

/// <summary>
/// Program instance capability values.
/// </summary>
/// <param name="Deletable">Instance deletion capability.</param>
/// <param name="AutoDelete">Automatic deletion setting.</param>
/// <param name="RecycleCount">Current recycle count.</param>
/// <param name="DiagnosticId">Diagnostic variable node, or null NodeId.</param>
/// <param name="FinalResultId">Final-result variable node, or null NodeId.</param>
/// <param name="Methods">Program methods resolved by browse name.</param>
public sealed record ProgramCapabilities(
    ProgramValue Deletable,
    ProgramValue AutoDelete,
    ProgramValue RecycleCount,
    NodeId DiagnosticId,
    NodeId FinalResultId,
    ArrayOf<ProgramMethod> Methods);

/// <summary>
/// Program diagnostic values.
/// </summary>
/// <param name="Value">Underlying Program diagnostic variable value.</param>
/// <param name="Diagnostic">Decoded Program diagnostic structure.</param>
public sealed record ProgramDiagnosticResult(
    ProgramValue Value,
    ProgramDiagnostic2DataType Diagnostic);
