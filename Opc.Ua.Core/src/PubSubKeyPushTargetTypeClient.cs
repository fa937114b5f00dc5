/*
 * Wraps a key push target so a client can connect or disconnect security groups and force a key
 * update through server method calls. The connect and disconnect calls send the group NodeIds as
 * one array argument and return the first output as an array of StatusCode values. They throw
 * ServiceResultException with BadUnexpectedError when no output comes back or it cannot be read as
 * such an array. TriggerKeyUpdateAsync takes no arguments and reads no outputs.
 */
#nullable enable
#pragma warning disable CS1591
#pragma warning disable CS0108
namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Client-side type wrapper for PubSubKeyPushTargetType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubKeyPushTargetTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the client type wrapper.
        /// </summary>
        public PubSubKeyPushTargetTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <remarks>Connect the specified SecurityGroups.</remarks>
        public async ValueTask<ArrayOf<StatusCode>> ConnectSecurityGroupsAsync(ArrayOf<NodeId> securityGroupIds, CancellationToken ct = default)
        {
            // invoke the method.
            ArrayOf<Variant> outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetType_ConnectSecurityGroups, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "ConnectSecurityGroups", ct, Variant.From(securityGroupIds)).ConfigureAwait(false);

            // verify that the output argument results were returned by the server.
            if (outputs.Count < 1)
            {
                // An empty output list is treated as a server fault, not as an empty result.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ConnectSecurityGroups' returned fewer output arguments than expected.");
            }

            if (outputs[0].IsNull)
            {
                // A null ConnectResults output returns the type's default value instead of
                // throwing, so callers must handle that value.
                return default!;
            }
            if (!outputs[0].TryGetValue(out ArrayOf<StatusCode> connectResults))
            {
                // Thrown when the first output is present but cannot be read as an
                // ArrayOf<StatusCode>.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ConnectSecurityGroups' returned an unexpected value for output 'ConnectResults'.");
            }

            // Returned exactly as the server sent it, with no check that its length matches
            // securityGroupIds.
            return connectResults;
        }

        /// <remarks>Disconnect the specified SecurityGroups.</remarks>
        public async ValueTask<ArrayOf<StatusCode>> DisconnectSecurityGroupsAsync(ArrayOf<NodeId> securityGroupIds, CancellationToken ct = default)
        {
            // invoke the method.
            ArrayOf<Variant> outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetType_DisconnectSecurityGroups, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "DisconnectSecurityGroups", ct, Variant.From(securityGroupIds)).ConfigureAwait(false);

            // verify that the output argument results were returned by the server.
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DisconnectSecurityGroups' returned fewer output arguments than expected.");
            }

            if (outputs[0].IsNull)
            {
                // Mirrors the connect path: a null DisconnectResults output gives the default
                // value without an error.
                return default!;
            }
            if (!outputs[0].TryGetValue(out ArrayOf<StatusCode> disconnectResults))
            {
                // Thrown when the first output cannot be read as an ArrayOf<StatusCode>.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DisconnectSecurityGroups' returned an unexpected value for output 'DisconnectResults'.");
            }

            return disconnectResults;
        }

        /// <remarks>Triggers a rekey/key update.</remarks>
        public async ValueTask TriggerKeyUpdateAsync(CancellationToken ct = default)
        {
            // Only the call's completion is awaited, and nothing about the server's response to
            // the rekey is read back here.
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetType_TriggerKeyUpdate, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "TriggerKeyUpdate", ct).ConfigureAwait(false);
        }
    }
}
