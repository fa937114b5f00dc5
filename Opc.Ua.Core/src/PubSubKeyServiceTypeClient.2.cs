#pragma warning disable CS1591

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Opc.Ua
{
    #region PubSubKeyServiceTypeClient Class
#if COMPLEXTYPECLIENT_ASYNC
    /// <summary>
    /// A typed client for PubSubKeyServiceType ua:Object nodes.
    /// </summary>
#else
    /// <summary>
    /// A typed client for PubSubKeyServiceType ua:Object nodes.
    /// </summary>
#endif
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PubSubKeyServiceTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes the client with the specified session and node ID.
        /// </summary>
#if COMPLEXTYPECLIENT_ASYNC_AOT
        /// <param name="session">A session implementation.</param>
#else
        /// <param name="session">A session implementation.</param>
#endif
        /// <param name="objectId">The node ID of the ua:Object.</param>
        /// <param name="telemetry">The telemetry context to use.</param>
        public PubSubKeyServiceTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the GetSecurityGroup method.
        /// </summary>
        public async ValueTask<NodeId> GetSecurityGroupAsync(string securityGroupId, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyServiceType_GetSecurityGroup, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "GetSecurityGroup",
                ct,
                [Variant.From(securityGroupId)]).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityGroup' returned fewer output arguments than expected.");
            }

            NodeId securityGroupNodeId;
            if (outputArguments[0].IsNull)
            {
                securityGroupNodeId = default;
            }
            else if (!outputArguments[0].TryGetValue(out NodeId securityGroupNodeIdTypedValue))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityGroup' returned an unexpected value for output 'SecurityGroupNodeId'.");
            }
            else
            {
                securityGroupNodeId = securityGroupNodeIdTypedValue;
            }

            return securityGroupNodeId;
        }


        /// <summary>
        /// Invokes the GetSecurityKeys method.
        /// </summary>
        public async ValueTask<(string SecurityPolicyUri, uint FirstTokenId, ArrayOf<ByteString> Keys, double TimeToNextKey, double KeyLifetime)> GetSecurityKeysAsync(string securityGroupId, uint startingTokenId, uint requestedKeyCount, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyServiceType_GetSecurityKeys, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "GetSecurityKeys",
                ct,
                [Variant.From(securityGroupId), Variant.From(startingTokenId), Variant.From(requestedKeyCount)]).ConfigureAwait(false);

            if (outputArguments.Count < 5)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityKeys' returned fewer output arguments than expected.");
            }

            string securityPolicyUri;
            if (outputArguments[0].IsNull)
            {
                securityPolicyUri = default;
            }
            else if (!outputArguments[0].TryGetValue(out string securityPolicyUriTypedValue))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityKeys' returned an unexpected value for output 'SecurityPolicyUri'.");
            }
            else
            {
                securityPolicyUri = securityPolicyUriTypedValue;
            }

            uint firstTokenId;
            if (outputArguments[1].IsNull)
            {
                firstTokenId = default;
            }
            else if (!outputArguments[1].TryGetValue(out uint firstTokenIdTypedValue))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityKeys' returned an unexpected value for output 'FirstTokenId'.");
            }
            else
            {
                firstTokenId = firstTokenIdTypedValue;
            }

            ArrayOf<ByteString> keys;
            if (outputArguments[2].IsNull)
            {
                keys = default;
            }
            else if (!outputArguments[2].TryGetValue(out ArrayOf<ByteString> keysTypedValue))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityKeys' returned an unexpected value for output 'Keys'.");
            }
            else
            {
                keys = keysTypedValue;
            }

            double timeToNextKey;
            if (outputArguments[3].IsNull)
            {
                timeToNextKey = default;
            }
            else if (!outputArguments[3].TryGetValue(out double timeToNextKeyTypedValue))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityKeys' returned an unexpected value for output 'TimeToNextKey'.");
            }
            else
            {
                timeToNextKey = timeToNextKeyTypedValue;
            }

            double keyLifetime;
            if (outputArguments[4].IsNull)
            {
                keyLifetime = default;
            }
            else if (!outputArguments[4].TryGetValue(out double keyLifetimeTypedValue))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetSecurityKeys' returned an unexpected value for output 'KeyLifetime'.");
            }
            else
            {
                keyLifetime = keyLifetimeTypedValue;
            }

            return (securityPolicyUri, firstTokenId, keys, timeToNextKey, keyLifetime);
        }


        /// <summary>
        /// Gets the KeyPushTargets child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<PubSubKeyPushTargetFolderTypeClient> GetKeyPushTargetsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            PubSubKeyPushTargetFolderTypeClient? existing = m_keyPushTargets;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "KeyPushTargets", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            PubSubKeyPushTargetFolderTypeClient created = new PubSubKeyPushTargetFolderTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_keyPushTargets, created, null) ?? created;
        }

        /// <summary>
        /// Gets the SecurityGroups child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<SecurityGroupFolderTypeClient> GetSecurityGroupsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            SecurityGroupFolderTypeClient? existing = m_securityGroups;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "SecurityGroups", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            SecurityGroupFolderTypeClient created = new SecurityGroupFolderTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_securityGroups, created, null) ?? created;
        }
        private PubSubKeyPushTargetFolderTypeClient m_keyPushTargets;
        private SecurityGroupFolderTypeClient m_securityGroups;
    }

    #endregion
}
