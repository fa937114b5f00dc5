using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Programs;

/// <summary>
/// Convenience operations for Program state machines exposed as object proxies.
/// </summary>
public static class ProgramClientExtensions
{
    /// <summary>
    /// Creates a Program client for lower-level Program operations.
    /// </summary>
    public static ProgramClient GetProgramClient(this ISessionClient session, ITelemetryContext telemetry)
    {
        return new ProgramClient(session, telemetry);
    }

    /// <summary>
    /// Reads the Program instance capabilities.
    /// </summary>
    public static ValueTask<ProgramCapabilities> ReadProgramCapabilitiesAsync(
        this ProgramStateMachineTypeClient proxy,
        CancellationToken ct = default)
    {
        // ForProxy(proxy) is evaluated before proxy.ObjectId, so a null proxy raises
        // ArgumentNullException instead of a NullReferenceException. The same holds for the other
        // extension methods.
        return ForProxy(proxy).ReadCapabilitiesAsync(proxy.ObjectId, ct);
    }

    /// <summary>
    /// Reads the Program diagnostic values.
    /// </summary>
    public static ValueTask<ProgramDiagnosticResult> ReadProgramDiagnosticsAsync(
        this ProgramStateMachineTypeClient proxy,
        CancellationToken ct = default)
    {
        return ForProxy(proxy).ReadDiagnosticsAsync(proxy.ObjectId, ct);
    }

    /// <summary>
    /// Reads the Program final-result values.
    /// </summary>
    public static ValueTask<ProgramFinalResults> ReadProgramFinalResultsAsync(
        this ProgramStateMachineTypeClient proxy,
        CancellationToken ct = default)
    {
        return ForProxy(proxy).ReadFinalResultsAsync(proxy.ObjectId, ct);
    }

    /// <summary>
    /// Deletes the Program instance.
    /// </summary>
    public static ValueTask DeleteProgramAsync(
        this ProgramStateMachineTypeClient proxy,
        CancellationToken ct = default)
    {
        return ForProxy(proxy).DeleteAsync(proxy.ObjectId, ct);
    }

    /// <summary>
    /// Builds a new client on every call from the proxy's own session and telemetry, and nothing is
    /// cached.
    /// </summary>
    private static ProgramClient ForProxy(ProgramStateMachineTypeClient proxy)
    {
        // This check must come before any member of proxy is read, because the callers rely on it
        // to report null as an argument error.
        if (proxy is null)
        {
            throw new ArgumentNullException(nameof(proxy));
        }

        return new ProgramClient(proxy.Session, proxy.Telemetry);
    }
}

/// <summary>
/// Creates Program clients from telemetry context.
/// </summary>
public sealed class ProgramClientFactory
{
    private readonly ITelemetryContext m_telemetry;

    /// <summary>
    /// Creates a factory closed over telemetry context.
    /// </summary>
    public ProgramClientFactory(ITelemetryContext telemetry)
    {
        // Telemetry is checked once here, while the session given to Create is passed on
        // unchecked.
        m_telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
    }

    /// <summary>
    /// Creates a new Program client using the supplied session.
    /// </summary>
    public ProgramClient Create(ISessionClient session) => new(session, m_telemetry);
}
