namespace Opc.Ua;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

/// <summary>
/// PubSubKeyServiceType Client
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
public class PubSubKeyServiceTypeClient : BaseObjectTypeClient
{
    /// <summary>
    /// Create Client for the PubSubKeyServiceType object type.
    /// </summary>
    /// <param name="session">The session used to interact with the server.</param>
    /// <param name="objectId">The Object node represented by this client.</param>
    /// <param name="telemetry">Telemetry context</param>
    public PubSubKeyServiceTypeClient(
        ISessionClient session,
        NodeId objectId,
        ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
    {
    }

    #region Methods

    /// <summary>
    /// Return nodeId of a SecurityGroup object which configured with the specified SecurityGroupId.
    /// </summary>
    public async ValueTask<NodeId> GetSecurityGroupAsync(
        string securityGroupId,
        CancellationToken ct = default)
    {
        ArrayOf<Variant> output = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyServiceType_GetSecurityGroup, Session.MessageContext.NamespaceUris),
            Namespaces.OpcUa,
            "GetSecurityGroup",
            ct,
            Variant.From(securityGroupId)
            ).ConfigureAwait(false);
        if (output.Count < 1)
        {
            throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityGroup' returned fewer output arguments than expected.");
        }

        NodeId securityGroupNodeId_ = output[0].IsNull ? default : output[0].TryGetValue(out NodeId securityGroupNodeId_tmp) ? securityGroupNodeId_tmp : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityGroup' returned an unexpected value for output 'SecurityGroupNodeId'.");
        return securityGroupNodeId_;
    }
    /// <summary>
    /// Get security keys to secure a group.
    /// </summary>
    public async ValueTask<(
        string securityPolicyUri,
        uint firstTokenId,
        ArrayOf<ByteString> keys,
        double timeToNextKey,
        double keyLifetime)> GetSecurityKeysAsync(
        string securityGroupId,
        uint startingTokenId,
        uint requestedKeyCount,
        CancellationToken ct = default)
    {
        ArrayOf<Variant> output = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyServiceType_GetSecurityKeys, Session.MessageContext.NamespaceUris),
            Namespaces.OpcUa,
            "GetSecurityKeys",
            ct,
            Variant.From(securityGroupId),
            Variant.From(startingTokenId),
            Variant.From(requestedKeyCount)
            ).ConfigureAwait(false);
        if (output.Count < 5)
        {
            throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityKeys' returned fewer output arguments than expected.");
        }

        string? securityPolicyUri = output[0].IsNull ? null : output[0].TryGetValue(out string? securityPolicyUri_tmp) ? securityPolicyUri_tmp : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityKeys' returned an unexpected value for output 'SecurityPolicyUri'.");
        uint firstTokenId = output[1].IsNull ? 0U : output[1].TryGetValue(out uint firstTokenId_tmp) ? firstTokenId_tmp : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityKeys' returned an unexpected value for output 'FirstTokenId'.");
        ArrayOf<ByteString> keys = output[2].IsNull ? default : output[2].TryGetValue(out ArrayOf<ByteString> keys_tmp) ? keys_tmp : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityKeys' returned an unexpected value for output 'Keys'.");
        double timeToNextKey = output[3].IsNull ? 0 : output[3].TryGetValue(out double timeToNextKey_tmp) ? timeToNextKey_tmp : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityKeys' returned an unexpected value for output 'TimeToNextKey'.");
        double keyLifetime = output[4].IsNull ? 0 : output[4].TryGetValue(out double keyLifetime_tmp) ? keyLifetime_tmp : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetSecurityKeys' returned an unexpected value for output 'KeyLifetime'.");
        return (securityPolicyUri!, firstTokenId, keys, timeToNextKey, keyLifetime);
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Get the KeyPushTargets.
    /// </summary>
    public async ValueTask<PubSubKeyPushTargetFolderTypeClient?> GetKeyPushTargetsAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_keyPushTargets is not null)
        {
            return m_keyPushTargets;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "KeyPushTargets", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        PubSubKeyPushTargetFolderTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_keyPushTargets, result, null) ?? result;
    }

    /// <summary>
    /// Get the SecurityGroups.
    /// </summary>
    public async ValueTask<SecurityGroupFolderTypeClient?> GetSecurityGroupsAsync(
        ITelemetryContext telemetry,
        CancellationToken ct = default)
    {
        if (m_securityGroups is not null)
        {
            return m_securityGroups;
        }

        NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "SecurityGroups", ct).ConfigureAwait(false);
        if (childId.IsNull)
        {
            return null;
        }

        SecurityGroupFolderTypeClient result = new(Session, childId, telemetry);
        return Interlocked.CompareExchange(ref m_securityGroups, result, null) ?? result;
    }
    #endregion

    #region Private Members

    private PubSubKeyPushTargetFolderTypeClient? m_keyPushTargets;
    private SecurityGroupFolderTypeClient? m_securityGroups;
    #endregion
}
#nullable restore
