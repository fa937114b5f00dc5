namespace Opc.Ua;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

/// <summary>
/// PublishSubscribeType Client
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public class PublishSubscribeTypeClient : PubSubKeyServiceTypeClient
{
    /// <summary>
    /// Create Client for the PublishSubscribeType object type.
    /// </summary>
    /// <param name="session">The session used to interact with the server.</param>
    /// <param name="objectId">The Object node represented by this client.</param>
    /// <param name="telemetry">Telemetry context</param>
    public PublishSubscribeTypeClient(
        ISessionClient session,
        NodeId objectId,
        ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
    {
    }

    #region Methods

    /// <summary>
    /// Create a new PubSubConnection from a PubSubConnectionDataType structure. Returns the NodeId of the new PubSubConnection node.
    /// </summary>
    public async ValueTask<NodeId> AddConnectionAsync(
        PubSubConnectionDataType configuration,
        CancellationToken ct = default)
    {
        if (configuration is null) throw new ArgumentNullException(nameof(configuration));
        ArrayOf<Variant> output = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(MethodIds.PublishSubscribeType_AddConnection, Session.MessageContext.NamespaceUris),
            Namespaces.OpcUa,
            "AddConnection",
            ct,
            Variant.FromStructure(configuration)
            ).ConfigureAwait(false);
        if (output.Count < 1)
        {
            throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddConnection' returned fewer output arguments than expected.");
        }

        NodeId connectionId = output[0].IsNull ? default : output[0].TryGetValue(out NodeId connectionId_tmp) ? connectionId_tmp : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddConnection' returned an unexpected value for output 'ConnectionId'.");
        return connectionId;
    }
    /// <summary>
    /// Remove an existing PubSubConnection identified by its NodeId.
    /// </summary>
    public async ValueTask RemoveConnectionAsync(
        NodeId connectionId,
        CancellationToken ct = default)
    {
        ArrayOf<Variant> output = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(MethodIds.PublishSubscribeType_RemoveConnection, Session.MessageContext.NamespaceUris),
            Namespaces.OpcUa,
            "RemoveConnection",
            ct,
            Variant.From(connectionId)
            ).ConfigureAwait(false);
    }

    /// <summary>
    /// Method allowing the Application to set the security keys for a SecurityGroup.
    /// </summary>
    public async ValueTask SetSecurityKeysAsync(
        string securityGroupId,
        string securityPolicyUri,
        uint currentTokenId,
        ByteString currentKey,
        ArrayOf<ByteString> futureKeys,
        double timeToNextKey,
        double keyLifetime,
        CancellationToken ct = default)
    {
        ArrayOf<Variant> output = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(MethodIds.PublishSubscribeType_SetSecurityKeys, Session.MessageContext.NamespaceUris),
            Namespaces.OpcUa,
            "SetSecurityKeys",
            ct,
            Variant.From(securityGroupId),
            Variant.From(securityPolicyUri),
            Variant.From(currentTokenId),
            Variant.From(currentKey),
            Variant.From(futureKeys),
            Variant.From(timeToNextKey),
            Variant.From(keyLifetime)
            ).ConfigureAwait(false);
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Get the DataSetClasses.
    /// </summary>
    public async ValueTask<FolderTypeClient?> GetDataSetClassesAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_dataSetClasses is not null)
        {
            return m_dataSetClasses;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "DataSetClasses", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        FolderTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_dataSetClasses, result, null) ?? result;
    }

    /// <summary>
    /// Get the Diagnostics.
    /// </summary>
    public async ValueTask<PubSubDiagnosticsRootTypeClient?> GetDiagnosticsAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_diagnostics is not null)
        {
            return m_diagnostics;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Diagnostics", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        PubSubDiagnosticsRootTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_diagnostics, result, null) ?? result;
    }

    /// <summary>
    /// Get the PubSubCapablities.
    /// </summary>
    public async ValueTask<PubSubCapabilitiesTypeClient?> GetPubSubCapablitiesAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_pubSubCapablities is not null)
        {
            return m_pubSubCapablities;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "PubSubCapablities", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        PubSubCapabilitiesTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_pubSubCapablities, result, null) ?? result;
    }

    /// <summary>
    /// Get the PubSubConfiguration.
    /// </summary>
    public async ValueTask<PubSubConfigurationTypeClient?> GetPubSubConfigurationAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_pubSubConfiguration is not null)
        {
            return m_pubSubConfiguration;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "PubSubConfiguration", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        PubSubConfigurationTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_pubSubConfiguration, result, null) ?? result;
    }

    /// <summary>
    /// Get the PublishedDataSets.
    /// </summary>
    public async ValueTask<DataSetFolderTypeClient?> GetPublishedDataSetsAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_publishedDataSets is not null)
        {
            return m_publishedDataSets;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "PublishedDataSets", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        DataSetFolderTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_publishedDataSets, result, null) ?? result;
    }

    /// <summary>
    /// Get the Status.
    /// </summary>
    public async ValueTask<PubSubStatusTypeClient?> GetStatusAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_status is not null)
        {
            return m_status;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Status", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        PubSubStatusTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_status, result, null) ?? result;
    }

    /// <summary>
    /// Get the SubscribedDataSets.
    /// </summary>
    public async ValueTask<SubscribedDataSetFolderTypeClient?> GetSubscribedDataSetsAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_subscribedDataSets is not null)
        {
            return m_subscribedDataSets;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "SubscribedDataSets", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        SubscribedDataSetFolderTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_subscribedDataSets, result, null) ?? result;
    }
    #endregion

    #region Private Members

    private FolderTypeClient? m_dataSetClasses;
    private PubSubDiagnosticsRootTypeClient? m_diagnostics;
    private PubSubCapabilitiesTypeClient? m_pubSubCapablities;
    private PubSubConfigurationTypeClient? m_pubSubConfiguration;
    private DataSetFolderTypeClient? m_publishedDataSets;
    private PubSubStatusTypeClient? m_status;
    private SubscribedDataSetFolderTypeClient? m_subscribedDataSets;
    #endregion
}
#nullable restore
