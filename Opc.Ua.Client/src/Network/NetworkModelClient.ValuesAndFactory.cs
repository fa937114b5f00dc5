/*
 * Immutable records pair each network parameter's node and browse name with its read DataValue,
 * grouped per interface, stream and priority mapping. A logger message reports failed continuation
 * releases. A factory and an extension method both build a NetworkModelClient from a session and
 * telemetry context. The factory keeps one context for every client it creates.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Frozen;
using Microsoft.Extensions.Logging;
namespace Opc.Ua.Client.Network;
public sealed record NetworkParameterValue(NodeId NodeId, QualifiedName BrowseName, DataValue DataValue);
public sealed record NetworkInterfaceValues(NodeId NodeId, NetworkParameterValue AdminStatus, NetworkParameterValue OperStatus, NetworkParameterValue Speed, NetworkParameterValue PhysicalAddress);
public sealed record NetworkStreamValues(NodeId NodeId, NetworkParameterValue StreamId, NetworkParameterValue StreamName, NetworkParameterValue State, NetworkParameterValue AccumulatedLatency, NetworkParameterValue SrClassId);
/// <summary>
/// Entries is held as a typed array rather than a NetworkParameterValue, so callers get
/// PriorityMappingEntryType items directly.
/// </summary>
public sealed record NetworkMappingValues(NetworkParameterValue Acquisition, ArrayOf<PriorityMappingEntryType> Entries);
internal static partial class NetworkModelClientLog
{
    /// <summary>
    /// Event 600 is logged at Warning with the exception attached.
    /// </summary>
    [LoggerMessage(
    EventId = 600,
    Level = LogLevel.Warning,
    Message = "Releasing a network-model browse continuation failed.")]
    internal static partial void ContinuationReleaseFailed(
        ILogger logger,
        Exception exception);
}
public sealed class NetworkModelClientFactory
{
    private readonly ITelemetryContext m_telemetry;
    public NetworkModelClientFactory(ITelemetryContext telemetry)
    {
        // Null telemetry is rejected once here, so Create never hands a null context to a new
        // client.
        m_telemetry = telemetry ??
            throw new ArgumentNullException(nameof(telemetry));
    }
    public NetworkModelClient Create(
        ISessionClient session)
    {
        return new NetworkModelClient(
            session,
            m_telemetry);
    }
}
public static class NetworkModelClientExtensions
{
    public static NetworkModelClient GetNetworkModelClient(
        this ISessionClient session,
        ITelemetryContext telemetry)
    {
        return new NetworkModelClient(
            session,
            telemetry);
    }
}
