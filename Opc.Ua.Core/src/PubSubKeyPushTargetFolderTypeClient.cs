/*
 * Lets a client add and remove push targets and push-target folders under a key push-target folder
 * by calling server methods on it. Each call turns a standard method identifier into a
 * session-specific NodeId using the session's namespace URIs, then passes its arguments as
 * Variants in declared order. The two add methods read only the first output argument as a NodeId
 * and throw when it is missing or of the wrong type. The two remove methods read no outputs.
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
    /// Client-side type wrapper for PubSubKeyPushTargetFolderType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubKeyPushTargetFolderTypeClient : FolderTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the client type wrapper.
        /// </summary>
        public PubSubKeyPushTargetFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <remarks>Creates a new PushTarget object.
        ///  The method returns the NodeId of the new object.</remarks>
        public async ValueTask<NodeId> AddPushTargetAsync(
            string applicationUri,
            string endpointUrl,
            string securityPolicyUri,
            UserTokenPolicy userTokenType,
            ushort requestedKeyCount,
            double retryInterval,
        CancellationToken ct = default)
        {
            // invoke the method.
            if (userTokenType == null)
            {
                // Only userTokenType is checked here, because it is wrapped as a structure. The
                // other arguments are passed on without local checks.
                throw new ArgumentNullException(nameof(userTokenType));
            }
            // Argument order must match the server method's input list: application URI, endpoint
            // URL, security policy, token policy, key count, then retry interval.
            ArrayOf<Variant> outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_AddPushTarget, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "AddPushTarget", ct, Variant.From(applicationUri), Variant.From(endpointUrl), Variant.From(securityPolicyUri), Variant.FromStructure(userTokenType, false), Variant.From(requestedKeyCount), Variant.From(retryInterval)).ConfigureAwait(false);

            // verify that the output argument results were returned by the server.
            if (outputs.Count < 1)
            {
                // Fewer than one output means the reply lacks PushTargetId. Outputs beyond the
                // first are ignored.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTarget' returned fewer output arguments than expected.");
            }

            if (outputs[0].IsNull)
            {
                // A null output yields default instead of an error, so callers cannot rely on
                // exceptions to spot it and should check the returned NodeId.
                return default!;
            }
            if (!outputs[0].TryGetValue(out NodeId pushTargetId))
            {
                // Reached when the first output holds a value that cannot be read as a NodeId.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTarget' returned an unexpected value for output 'PushTargetId'.");
            }

            return pushTargetId;
        }

        /// <remarks>Creates a new PushTarget folder.
        ///  The method returns the NodeId of the new object.</remarks>
        public async ValueTask<NodeId> AddPushTargetFolderAsync(string name, CancellationToken ct = default)
        {
            // invoke the method.
            ArrayOf<Variant> outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_AddPushTargetFolder, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "AddPushTargetFolder", ct, Variant.From(name)).ConfigureAwait(false);

            // verify that the output argument results were returned by the server.
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTargetFolder' returned fewer output arguments than expected.");
            }

            if (outputs[0].IsNull)
            {
                // Null handling matches AddPushTargetAsync: a null PushTargetFolderNodeId comes
                // back as default without throwing.
                return default!;
            }
            if (!outputs[0].TryGetValue(out NodeId pushTargetFolderNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTargetFolder' returned an unexpected value for output 'PushTargetFolderNodeId'.");
            }

            return pushTargetFolderNodeId;
        }

        /// <remarks>Deletes a PushTarget object.</remarks>
        public async ValueTask RemovePushTargetAsync(NodeId pushTargetId, CancellationToken ct = default)
        {
            // The id is sent as given, and any output arguments the server returns are discarded.
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_RemovePushTarget, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "RemovePushTarget", ct, Variant.From(pushTargetId)).ConfigureAwait(false);
        }

        /// <remarks>Deletes a PushTarget folder.</remarks>
        public async ValueTask RemovePushTargetFolderAsync(NodeId pushTargetFolderNodeId, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_RemovePushTargetFolder, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "RemovePushTargetFolder", ct, Variant.From(pushTargetFolderNodeId)).ConfigureAwait(false);
        }
    }
}
