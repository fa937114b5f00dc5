using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class KeyCredentialConfigurationFolderTypeClient : FolderTypeClient
    {
        public KeyCredentialConfigurationFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Creates a new Key Credential Configuration Object for a new credential and adds
        /// it to the Key Credentials Configuration Folder in the Server's AddressSpace.
        /// </summary>
        /// <param name="name">The name of the new credential. E.g. 'OPC UA Application'.</param>
        /// <param name="resourceUri">A URI that identifies the protected resource requiring the credential. E.g. 'opc.tcp://myserver/device/1'.</param>
        /// <param name="profileUri">The transport profile URI this credential applies to. E.g. 'http://opcfoundation.org/UA-Profile/Transport/uatcp-uasc-uabinary'.</param>
        /// <param name="endpointUrls">Endpoint URLs served by the credential's issuer. Required when the Server's <c>CertificateIdMode</c> is Configuration.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>Result of the operation.</returns>
        public async ValueTask<NodeId> CreateCredentialAsync(string name, string resourceUri, string profileUri, ArrayOf<string> endpointUrls, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationFolderType_CreateCredential, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "CreateCredential", ct, Variant.From(name), Variant.From(resourceUri), Variant.From(profileUri), Variant.From(endpointUrls)).ConfigureAwait(false);
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateCredential' returned fewer output arguments than expected.");
            }

            NodeId result = default;
            if (outputs[0].IsNull)
            {
                return default(NodeId);
            }
            else if (!outputs[0].TryGetValue(ref result))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateCredential' returned an unexpected value for output 'CredentialNodeId'.");
            }
            return result;
        }
    }
}
