using System.Threading;

namespace Opc.Ua.Server.Programs;

/// <summary>
/// Carries the invocation metadata passed to a program task.
/// </summary>
/// <param name="InvocationId">The unique node identifier for the program instance.</param>
/// <param name="TypeId">The program type identifier.</param>
/// <param name="TimeProvider">The time source for the program instance.</param>
/// <param name="Telemetry">The telemetry context shared with the program.</param>
/// <param name="Lifetime">The host lifetime cancellation token for the program.</param>
/// <param name="CreationArguments">The creation arguments passed to the program.</param>
public sealed record ProgramInvocationContext(
    NodeId InvocationId,
    NodeId TypeId,
    TimeProvider TimeProvider,
    ITelemetryContext Telemetry,
    CancellationToken Lifetime,
    ArrayOf<Variant> CreationArguments = default);
