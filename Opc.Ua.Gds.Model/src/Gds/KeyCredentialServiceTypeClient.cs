namespace Opc.Ua.Gds
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    #region KeyCredentialServiceTypeClient Class
#if (!OPCUA_EXCLUDE_KeyCredentialServiceTypeClient)

    /// <summary>
    /// A client for the KeyCredentialServiceType service set.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class KeyCredentialServiceTypeClient : BaseObjectTypeClient
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance using the default service set node.
        /// </summary>
        /// <param name="session">The session to use.</param>
        /// <param name="objectId">The NodeId for the object.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public KeyCredentialServiceTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Invokes the FinishRequest method.
        /// </summary>
        /// <param name="requestId">The value for the RequestId input argument.</param>
        /// <param name="cancelRequest">The value for the CancelRequest input argument.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The output argument values.</returns>
        public async ValueTask<(string CredentialId, ByteString CredentialSecret, string CertificateThumbprint, string SecurityPolicyUri, ArrayOf<NodeId> GrantedRoles)> FinishRequestAsync(
            NodeId requestId,
            bool cancelRequest,
            CancellationToken ct = default)
        {
            var result = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialServiceType_FinishRequest, Session.MessageContext.NamespaceUris),
                    Namespaces.Gds,
                    "FinishRequest",
                    ct,
                    Variant.From(requestId),
                    Variant.From(cancelRequest)).ConfigureAwait(false);

            if (result.Count < 5)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FinishRequest' returned fewer output arguments than expected.");
            }

            string credentialId = null;
            if (!result[0].IsNull && !result[0].TryGetValue(out credentialId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FinishRequest' returned an unexpected value for output 'CredentialId'.");
            }

            ByteString credentialSecret = default;
            if (!result[1].IsNull && !result[1].TryGetValue(out credentialSecret))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FinishRequest' returned an unexpected value for output 'CredentialSecret'.");
            }

            string certificateThumbprint = null;
            if (!result[2].IsNull && !result[2].TryGetValue(out certificateThumbprint))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FinishRequest' returned an unexpected value for output 'CertificateThumbprint'.");
            }

            string securityPolicyUri = null;
            if (!result[3].IsNull && !result[3].TryGetValue(out securityPolicyUri))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FinishRequest' returned an unexpected value for output 'SecurityPolicyUri'.");
            }

            ArrayOf<NodeId> grantedRoles = default;
            if (!result[4].IsNull && !result[4].TryGetValue(out grantedRoles))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FinishRequest' returned an unexpected value for output 'GrantedRoles'.");
            }

            return (credentialId, credentialSecret, certificateThumbprint, securityPolicyUri, grantedRoles);
        }

        /// <summary>
        /// Invokes the Revoke method.
        /// </summary>
        /// <param name="credentialId">The value for the CredentialId input argument.</param>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask RevokeAsync(
            string credentialId,
            CancellationToken ct = default)
        {
            _ = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialServiceType_Revoke, Session.MessageContext.NamespaceUris),
                    Namespaces.Gds,
                    "Revoke",
                    ct,
                    Variant.From(credentialId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the StartRequest method.
        /// </summary>
        /// <param name="applicationUri">The value for the ApplicationUri input argument.</param>
        /// <param name="publicKey">The value for the PublicKey input argument.</param>
        /// <param name="securityPolicyUri">The value for the SecurityPolicyUri input argument.</param>
        /// <param name="requestedRoles">The value for the RequestedRoles input argument.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The output argument values.</returns>
        public async ValueTask<NodeId> StartRequestAsync(
            string applicationUri,
            ByteString publicKey,
            string securityPolicyUri,
            ArrayOf<NodeId> requestedRoles,
            CancellationToken ct = default)
        {
            var result = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.KeyCredentialServiceType_StartRequest, Session.MessageContext.NamespaceUris),
                    Namespaces.Gds,
                    "StartRequest",
                    ct,
                    Variant.From(applicationUri),
                    Variant.From(publicKey),
                    Variant.From(securityPolicyUri),
                    Variant.From(requestedRoles)).ConfigureAwait(false);

            if (result.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'StartRequest' returned fewer output arguments than expected.");
            }

            NodeId requestId = default;
            if (!result[0].IsNull && !result[0].TryGetValue(out requestId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'StartRequest' returned an unexpected value for output 'RequestId'.");
            }

            return requestId;
        }
        #endregion Public Methods
    }
#endif
    #endregion KeyCredentialServiceTypeClient Class
}
