#nullable enable

#pragma warning disable CS0419 // Ambiguous reference in cref attribute
#pragma warning disable CS1587 // XML comment is not placed on a valid language element
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A client for the KeyCredentialServiceType ObjectType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public class KeyCredentialServiceTypeClient : Opc.Ua.BaseObjectTypeClient
    {
        /// <summary>
        /// Create a client for the specified object.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="objectId">The ID of the object.</param>
        /// <param name="telemetry">The telemetry context to use.</param>
        public KeyCredentialServiceTypeClient(
            Opc.Ua.ISessionClient session,
            Opc.Ua.NodeId objectId,
            Opc.Ua.ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Method to processes an approved request for a new KeyCredential.
        /// </summary>
        /// <remarks>
        /// Returns StatusCode Bad_NothingToDo if called on a request that has already been finished.
        /// </remarks>
        /// <param name="requestId">
        /// NodeId of the Request created by a previous call to StartRequest. Shall not
        /// be null.
        /// </param>
        /// <param name="cancelRequest">
        /// A boolean to cancel a new key pair request that has not been approved or
        /// rejected. CertificateManager shall cancel the request. If the method is
        /// called on a completed request the issued credential shall be revoked.
        /// </param>
        /// <param name="ct">A cancellation token to cancel the call with.</param>
        /// <returns>
        /// A tuple containing the following values:
        /// <list type="bullet">
        /// <item><description>credentialId: The id of the new credential.</description></item>
        /// <item><description>credentialSecret: The secret. It is undefined and shall not be used if cancelRequest is set.</description></item>
        /// <item><description>certificateThumbprint: The thumbprint to identify the server certificate to use with the credential. It is undefined and shall not be used if cancelRequest is set.</description></item>
        /// <item><description>securityPolicyUri: The SecurityPolicy to use with the credential. It is undefined and shall not be used if cancelRequest is set.</description></item>
        /// <item><description>grantedRoles: The roles being granted by the new credential. It is undefined and shall not be used if cancelRequest is set.</description></item>
        /// </list>
        /// </returns>
        /// <exception cref="Opc.Ua.ServiceResultException">Thrown if the call fails.</exception>
        public async ValueTask<(
            string credentialId,
            Opc.Ua.ByteString credentialSecret,
            string certificateThumbprint,
            string securityPolicyUri,
            Opc.Ua.ArrayOf<Opc.Ua.NodeId> grantedRoles
            )> FinishRequestAsync(
            Opc.Ua.NodeId requestId,
            bool cancelRequest,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.KeyCredentialServiceType_FinishRequest, Session.MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "FinishRequest",
                ct,
                Variant.From(requestId),
                Variant.From(cancelRequest)).ConfigureAwait(false);
            if (outputArguments.Count < 5)
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'FinishRequest' returned fewer output arguments than expected.");
            }

            string credentialId;
            if (outputArguments[0].IsNull)
            {
                credentialId = default!;
            }
            else if (!outputArguments[0].TryGetValue(out credentialId))
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'FinishRequest' returned an unexpected value for output 'CredentialId'.");
            }

            Opc.Ua.ByteString credentialSecret = default;
            if (outputArguments[1].IsNull)
            {
                credentialSecret = default;
            }
            else if (!outputArguments[1].TryGetValue(ref credentialSecret))
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'FinishRequest' returned an unexpected value for output 'CredentialSecret'.");
            }

            string certificateThumbprint;
            if (outputArguments[2].IsNull)
            {
                certificateThumbprint = default!;
            }
            else if (!outputArguments[2].TryGetValue(out certificateThumbprint))
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'FinishRequest' returned an unexpected value for output 'CertificateThumbprint'.");
            }

            string securityPolicyUri;
            if (outputArguments[3].IsNull)
            {
                securityPolicyUri = default!;
            }
            else if (!outputArguments[3].TryGetValue(out securityPolicyUri))
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'FinishRequest' returned an unexpected value for output 'SecurityPolicyUri'.");
            }

            Opc.Ua.ArrayOf<Opc.Ua.NodeId> grantedRoles = default;
            if (outputArguments[4].IsNull)
            {
                grantedRoles = default;
            }
            else if (!outputArguments[4].TryGetValue(ref grantedRoles))
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'FinishRequest' returned an unexpected value for output 'GrantedRoles'.");
            }

            return (
                credentialId,
                credentialSecret,
                certificateThumbprint,
                securityPolicyUri,
                grantedRoles
                );
        }

        /// <summary>
        /// Revokes an issued Credential.
        /// </summary>
        /// <param name="credentialId">
        /// The id of the Credential to revoke.
        /// </param>
        /// <param name="ct">A cancellation token to cancel the call with.</param>
        /// <exception cref="Opc.Ua.ServiceResultException">Thrown if the call fails.</exception>
        public async ValueTask RevokeAsync(
            string credentialId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.KeyCredentialServiceType_Revoke, Session.MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "Revoke",
                ct,
                Variant.From(credentialId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Method to request a new KeyCredential. The call is used to request the creation of a KeyCredential for a Server or Client Application.
        /// </summary>
        /// <remarks>
        /// Returns StatusCode Bad_NotSupported if called with publicKey and securityPolicyUri that have already been used to request a new credential.
        /// </remarks>
        /// <param name="applicationUri">
        /// ApplicationUri of the Server for which the credential gets created. It needs
        /// to be the ApplicationUriused for default instance certificate or for an instance
        /// certificate inthisGDS.
        /// </param>
        /// <param name="publicKey">
        /// The CertificateRequest using the DER encoded PKCS#10. It is self signed using
        /// the public and private key.
        /// </param>
        /// <param name="securityPolicyUri">
        /// SecurityPolicy which shall be used to create a session using this credential. It
        /// shall be a policy supported by the Server.
        /// </param>
        /// <param name="requestedRoles">
        /// List of roles which shall be granted by creating this credential.
        /// Can be null if the client application uses its own identity token to establish
        /// a session. Might be ignored by the CertificateManager.
        /// </param>
        /// <param name="ct">A cancellation token to cancel the call with.</param>
        /// <returns>The unique identifier for this Request.</returns>
        /// <exception cref="Opc.Ua.ServiceResultException">Thrown if the call fails.</exception>
        public async ValueTask<Opc.Ua.NodeId> StartRequestAsync(
            string applicationUri,
            Opc.Ua.ByteString publicKey,
            string securityPolicyUri,
            Opc.Ua.ArrayOf<Opc.Ua.NodeId> requestedRoles,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.KeyCredentialServiceType_StartRequest, Session.MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "StartRequest",
                ct,
                Variant.From(applicationUri),
                Variant.From(publicKey),
                Variant.From(securityPolicyUri),
                Variant.From(requestedRoles)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'StartRequest' returned fewer output arguments than expected.");
            }

            Opc.Ua.NodeId requestId = default;
            if (outputArguments[0].IsNull)
            {
                requestId = default;
            }
            else if (!outputArguments[0].TryGetValue(ref requestId))
            {
                throw new Opc.Ua.ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'StartRequest' returned an unexpected value for output 'RequestId'.");
            }

            return requestId;
        }
    }
}

#pragma warning restore CS1587 // XML comment is not placed on a valid language element
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
#pragma warning restore CS0419 // Ambiguous reference in cref attribute
#nullable restore
