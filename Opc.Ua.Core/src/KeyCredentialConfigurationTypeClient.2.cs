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
    public class KeyCredentialConfigurationTypeClient : BaseObjectTypeClient
    {
        public KeyCredentialConfigurationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        
        public async ValueTask DeleteCredentialAsync(CancellationToken ct = default)
        {
            _ = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationType_DeleteCredential, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "DeleteCredential", ct).ConfigureAwait(false);
        }
        
        public async ValueTask<(ByteString, string)> GetEncryptingKeyAsync(string credentialId, string requestedSecurityPolicyUri, CancellationToken ct = default)
        {
            var result = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationType_GetEncryptingKey, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "GetEncryptingKey", ct, Variant.From(credentialId), Variant.From(requestedSecurityPolicyUri)).ConfigureAwait(false);
            if (result.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetEncryptingKey' returned fewer output arguments than expected.");
            }
            ByteString publicKey;
            if (result[0].IsNull)
            {
                publicKey = default;
            }
            else if (!result[0].TryGetValue<ByteString>(out publicKey!)) { throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetEncryptingKey' returned an unexpected value for output 'PublicKey'."); }
            string revisedSecurityPolicyUri;
            if (result[1].IsNull)
            {
                revisedSecurityPolicyUri = default;
            }
            else if (!result[1].TryGetValue<string>(out revisedSecurityPolicyUri!)) { throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetEncryptingKey' returned an unexpected value for output 'RevisedSecurityPolicyUri'."); }
            return (publicKey, revisedSecurityPolicyUri);
        }
        
        public async ValueTask UpdateCredentialAsync(string credentialId, ByteString credentialSecret, string certificateThumbprint, string securityPolicyUri, CancellationToken ct = default)
        {
            _ = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationType_UpdateCredential, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "UpdateCredential", ct, Variant.From(credentialId), Variant.From(credentialSecret), Variant.From(certificateThumbprint), Variant.From(securityPolicyUri)).ConfigureAwait(false);
        }
    }
}
