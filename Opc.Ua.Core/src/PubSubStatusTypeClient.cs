namespace Opc.Ua;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

/// <summary>
/// PubSubStatusType Client
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public class PubSubStatusTypeClient : BaseObjectTypeClient
{
    /// <summary>
    /// Create Client for the PubSubStatusType object type.
    /// </summary>
    /// <param name="session">The session used to interact with the server.</param>
    /// <param name="objectId">The Object node represented by this client.</param>
    /// <param name="telemetry">Telemetry context</param>
    public PubSubStatusTypeClient(
        ISessionClient session,
        NodeId objectId,
        ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
    {
    }

    #region Methods

    /// <summary>
    /// Disable the PubSubComponent.
    /// </summary>
    public async ValueTask DisableAsync(
        CancellationToken ct = default)
    {
        ArrayOf<Variant> output = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(MethodIds.PubSubStatusType_Disable, Session.MessageContext.NamespaceUris),
            Namespaces.OpcUa,
            "Disable",
            ct
            ).ConfigureAwait(false);
    }

    /// <summary>
    /// Enable the PubSubComponent.
    /// </summary>
    public async ValueTask EnableAsync(
        CancellationToken ct = default)
    {
        ArrayOf<Variant> output = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(MethodIds.PubSubStatusType_Enable, Session.MessageContext.NamespaceUris),
            Namespaces.OpcUa,
            "Enable",
            ct
            ).ConfigureAwait(false);
    }
    #endregion
}
#nullable restore
