using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class KeyCredentialConfigurationFolderTypeClient : FolderTypeClient
    {
        public KeyCredentialConfigurationFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        
        public async ValueTask<NodeId> CreateCredentialAsync(string name, string resourceUri, string profileUri, ArrayOf<string> endpointUrls, CancellationToken ct = default)
        {
            var result = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationFolderType_CreateCredential, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "CreateCredential", ct, Variant.From(name), Variant.From(resourceUri), Variant.From(profileUri), Variant.From(endpointUrls)).ConfigureAwait(false);
            if (result.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateCredential' returned fewer output arguments than expected.");
            }
            if (result[0].IsNull)
            {
                return default;
            }
            if (!result[0].TryGetValue(out NodeId credentialNodeId)) { throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateCredential' returned an unexpected value for output 'CredentialNodeId'."); }
            return credentialNodeId;
        }
    }
}
