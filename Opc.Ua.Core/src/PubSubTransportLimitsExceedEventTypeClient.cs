namespace Opc.Ua;

using System;
using System.Diagnostics.CodeAnalysis;

#nullable enable

/// <summary>
/// PubSubTransportLimitsExceedEventType Client
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public class PubSubTransportLimitsExceedEventTypeClient : PubSubStatusEventTypeClient
{
    /// <summary>
    /// Create Client for the PubSubTransportLimitsExceedEventType object type.
    /// </summary>
    /// <param name="session">The session used to interact with the server.</param>
    /// <param name="objectId">The Object node represented by this client.</param>
    /// <param name="telemetry">Telemetry context</param>
    public PubSubTransportLimitsExceedEventTypeClient(
        ISessionClient session,
        NodeId objectId,
        ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
    {
    }
}
#nullable restore
