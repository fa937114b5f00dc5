using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class KeyCredentialConfigurationTypeClient : BaseObjectTypeClient
    {
        public KeyCredentialConfigurationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Deletes a Key Credential Configuration Object from the Server's AddressSpace and
        /// from the Server's configuration.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask DeleteCredentialAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationType_DeleteCredential, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "DeleteCredential", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the public encrypting key (and the matching SecurityPolicyUri) for this credential.
        /// NOTE: This method is only available for key pair credentials.
        /// </summary>
        /// <param name="credentialId">Server-assigned identifier of the credential (see CredentialId Property).</param>
        /// <param name="requestedSecurityPolicyUri">The SecurityPolicyUri for which the caller needs an encrypting key, e.g. 'http://opcfoundation.org/UA/SecurityPolicy#Aes256_Sha256_RsaPss'.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>Result of the operation.</returns>
        public async ValueTask<(ByteString PublicKey, string RevisedSecurityPolicyUri)> GetEncryptingKeyAsync(string credentialId, string requestedSecurityPolicyUri, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationType_GetEncryptingKey, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "GetEncryptingKey", ct, Variant.From(credentialId), Variant.From(requestedSecurityPolicyUri)).ConfigureAwait(false);
            if (outputs.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetEncryptingKey' returned fewer output arguments than expected.");
            }

            ByteString publicKey = default;
            if (outputs[0].IsNull)
            {
                publicKey = default(ByteString);
            }
            else if (!outputs[0].TryGetValue(ref publicKey))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetEncryptingKey' returned an unexpected value for output 'PublicKey'.");
            }

            string? revisedSecurityPolicyUri;
            if (outputs[1].IsNull)
            {
                revisedSecurityPolicyUri = null;
            }
            else if (!outputs[1].TryGetValue(out revisedSecurityPolicyUri))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetEncryptingKey' returned an unexpected value for output 'RevisedSecurityPolicyUri'.");
            }
            return (publicKey, revisedSecurityPolicyUri!);
        }

        /// <summary>
        /// Update the key credential information.
        /// </summary>
        /// <param name="credentialId">Server-assigned identifier of the credential being updated (see CredentialId Property).</param>
        /// <param name="credentialSecret">The encrypted credential secret. For symmetric credentials, this is an encrypted RemoteCredentialInfoType structure containing the JWS signature and key update data. The encryption and signing algorithms are dictated by SecurityPolicyUri. NOTE: This method is available for key pair credentials and JWS credentials (for JWS credentials though user certificate is mandatory).</param>
        /// <param name="certificateThumbprint">The hex-string of the raw SHA1 or SHA256 hash of the DER encoded Certificate. NOTE: Thumbprint of the client certificate. Along with credentialUser, Thumbprint is used for credential lookup. Not used for symmetric credentials.</param>
        /// <param name="securityPolicyUri">SecurityPolicyURI for the SecureChannel that was used to encrypt the secret. Not used for symmetric credentials.</param>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask UpdateCredentialAsync(string credentialId, ByteString credentialSecret, string certificateThumbprint, string securityPolicyUri, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialConfigurationType_UpdateCredential, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "UpdateCredential", ct, Variant.From(credentialId), Variant.From(credentialSecret), Variant.From(certificateThumbprint), Variant.From(securityPolicyUri)).ConfigureAwait(false);
        }
    }
}
