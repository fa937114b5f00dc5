/*
 * Provides two GDS services beside the directory: key credentials for registered applications, and
 * signed access tokens for session users. BindCredentialServices runs while the model loads; it
 * creates each service object under its folder and points the service's methods at the handlers
 * here. A key credential takes two calls. StartRequest checks the caller and the RSA key, then
 * parks the request in m_keyCredentialRequests under a fresh id. FinishRequest takes the request
 * out, issues an encrypted secret and records the credential id in m_keyCredentials, from which
 * Revoke removes it. Access tokens are JWTs signed with the certificate GetSigningCertificate
 * finds.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// The key credential service and the authorization service of the GDS: key credentials for
    /// registered applications, and access tokens for the authenticated users of sessions.
    /// </summary>
    public partial class ApplicationsNodeManager
    {
        /// <summary>
        /// Numeric role id in this manager's namespace. HasRole compares it, as NodeId(1718,
        /// NamespaceIndex), with the session user's granted roles; the security admin role also
        /// passes.
        /// </summary>
        private const uint kKeyCredentialAdmin = 1718u;
        /// <summary>
        /// The exp of every access token is its iat plus this, 3600 seconds.
        /// </summary>
        private static readonly TimeSpan s_accessTokenLifetime = TimeSpan.FromHours(1);
        /// <summary>
        /// Requests that have passed StartRequest but not yet FinishRequest, keyed by the Guid id
        /// StartRequest returns. FinishRequest removes the entry whether it issues or cancels.
        /// </summary>
        private readonly ConcurrentDictionary<NodeId, KeyCredentialRequest> m_keyCredentialRequests = new();
        /// <summary>
        /// Maps each issued credential id to the application URI it was issued for; Revoke removes
        /// entries. Keys compare ordinally, so ids that differ only in case are distinct.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> m_keyCredentials = new(StringComparer.Ordinal);
        /// <summary>
        /// Set only when an authorization services folder exists; it is then both the token issuer
        /// and the ServiceUri. Otherwise it stays null.
        /// </summary>
        private string? m_authorizationServiceUri;

        /// <summary>
        /// A node the GDS adds to its model gets a string id made of its browse path, so it cannot
        /// collide with the model's numeric ids.
        /// </summary>
        public override NodeId New(ISystemContext context, NodeState node)
        {
            return new NodeId(GetBrowsePath(node), NamespaceIndex);
        }

        /// <summary>
        /// Adds a key credential service and an authorization service to their folders and binds
        /// their methods.
        /// </summary>
        private void BindCredentialServices(ISystemContext context, NodeStateCollection nodes)
        {
            // Only the first key credential folder in the loaded model gets a service; if there is
            // none, no key credential service is created.
            KeyCredentialManagementFolderState? keyCredentials = nodes.OfType<KeyCredentialManagementFolderState>().FirstOrDefault();
            if (keyCredentials != null)
            {
                KeyCredentialServiceState service = context.CreateInstanceOfKeyCredentialServiceType(
                    keyCredentials, new QualifiedName("KeyCredentials", NamespaceIndex));
                // Revoke is added to the instance here so that the service.Revoke handler bound
                // below has a node to attach to.
                service.AddRevoke(context);
                service.ResourceUri.Value = Configuration?.ApplicationUri;
                service.ProfileUris.Value = ArrayOf<string>.Empty;
                service.StartRequest.OnCallAsync = OnKeyCredentialStartRequestAsync;
                service.FinishRequest.OnCallAsync = OnKeyCredentialFinishRequestAsync;
                service.Revoke.OnCallAsync = OnKeyCredentialRevokeAsync;
                // Runs after all handlers are set, clearing the model's role permissions on the
                // service's methods so that the handlers' own checks decide.
                LeaveCallsToHandlers(service);
                keyCredentials.AddChild(service);
            }

            AuthorizationServicesFolderState? authorization = nodes.OfType<AuthorizationServicesFolderState>().FirstOrDefault();
            if (authorization != null)
            {
                AuthorizationServiceState service = context.CreateInstanceOfAuthorizationServiceType(
                    authorization, new QualifiedName("AccessTokens", NamespaceIndex));
                service.AddRequestAccessToken(context);
                service.AddUserTokenPolicies(context);
                // Example: an ApplicationUri of urn:host:gds gives urn:host:gds/AccessTokens; with
                // no configuration the URI is urn:gds/AccessTokens.
                m_authorizationServiceUri = (Configuration?.ApplicationUri ?? "urn:gds") + "/AccessTokens";
                service.ServiceUri.Value = m_authorizationServiceUri;
                using Certificate? signer = GetSigningCertificate();
                // The certificate is read once here for the property; GetServiceDescription looks
                // it up again on each call. The using reference is released when this block ends.
                service.ServiceCertificate.Value = signer?.RawData ?? ByteString.Null;
                service.UserTokenPolicies.Value = Configuration?.ServerConfiguration?.UserTokenPolicies ?? default;
                service.GetServiceDescription.OnCallAsync = OnGetServiceDescriptionAsync;
                service.RequestAccessToken.OnCallAsync = OnRequestAccessTokenAsync;
                LeaveCallsToHandlers(service);
                authorization.AddChild(service);
            }
        }

        private ValueTask<KeyCredentialStartRequestMethodStateResult> OnKeyCredentialStartRequestAsync(
            ISystemContext context, MethodState method, NodeId objectId,
            string applicationUri, ByteString publicKey, string securityPolicyUri, ArrayOf<NodeId> requestedRoles,
            CancellationToken ct)
        {
            // The first registered record with the URI is the one checked. An unregistered URI
            // fails with BadNotFound before any access check.
            ApplicationRecordDataType application = m_database.FindApplications(applicationUri).FirstOrDefault() ??
                throw new ServiceResultException(StatusCodes.BadNotFound, "The application is not registered.");
            // A caller must be a key credential administrator, a security admin, or the
            // application itself, shown by a signed channel whose client certificate carries the
            // URI.
            if (!HasRole(context, kKeyCredentialAdmin) && !IsApplicationItself(context, application))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
            // An empty policy defaults to Basic256Sha256, and any URI outside the three accepted
            // ones is rejected. FinishRequest picks its OAEP padding from the policy stored here.
            string policy = string.IsNullOrEmpty(securityPolicyUri) ? SecurityPolicies.Basic256Sha256 : securityPolicyUri;
            if (policy is not (SecurityPolicies.Basic256Sha256 or SecurityPolicies.Aes128_Sha256_RsaOaep or SecurityPolicies.Aes256_Sha256_RsaPss))
            {
                throw new ServiceResultException(StatusCodes.BadSecurityPolicyRejected);
            }
            using Certificate certificate = Certificate.FromRawData(publicKey.Span);
            using RSA? key = certificate.GetRSAPublicKey();
            // publicKey is parsed as a certificate and must carry an RSA key, since FinishRequest
            // encrypts with it; the key object is only checked and then disposed here.
            if (key == null)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The public key must be an RSA key.");
            }
            // A random Guid id in this namespace. FinishRequest repeats the access check against
            // the stored application URI.
            var requestId = new NodeId(Guid.NewGuid(), NamespaceIndex);
            m_keyCredentialRequests[requestId] = new KeyCredentialRequest(applicationUri, publicKey, policy, requestedRoles);
            return new ValueTask<KeyCredentialStartRequestMethodStateResult>(
                new KeyCredentialStartRequestMethodStateResult { ServiceResult = ServiceResult.Good, RequestId = requestId });
        }

        /// <summary>
        /// Issues the credential: a random secret, encrypted with the requester's public key by
        /// the padding of its security policy. With cancelRequest the request is dropped.
        /// </summary>
        private ValueTask<KeyCredentialFinishRequestMethodStateResult> OnKeyCredentialFinishRequestAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId requestId, bool cancelRequest,
            CancellationToken ct)
        {
            // Unknown ids fail here, and so do ids already finished or cancelled.
            if (!m_keyCredentialRequests.TryGetValue(requestId, out KeyCredentialRequest? request))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The request is not known.");
            }
            ApplicationRecordDataType application = m_database.FindApplications(request.ApplicationUri).FirstOrDefault() ??
                throw new ServiceResultException(StatusCodes.BadNotFound);
            // A failed access check throws before the removal below, so the request stays pending.
            if (!HasRole(context, kKeyCredentialAdmin) && !IsApplicationItself(context, application))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
            // Removing the entry before branching makes every request single-use: a cancel and an
            // issue both consume it.
            m_keyCredentialRequests.TryRemove(requestId, out _);
            if (cancelRequest)
            {
                return new ValueTask<KeyCredentialFinishRequestMethodStateResult>(
                    new KeyCredentialFinishRequestMethodStateResult { ServiceResult = ServiceResult.Good });
            }
            // The credential id is urn: followed by the 32 hex digits of a new Guid.
            string credentialId = "urn:" + Guid.NewGuid().ToString("N");
            // 32 random bytes. The plain copy is zeroed right after encryption, so only the
            // encrypted form leaves this method.
            byte[] secret = RandomNumberGenerator.GetBytes(32);
            using Certificate certificate = Certificate.FromRawData(request.PublicKey.Span);
            using RSA key = certificate.GetRSAPublicKey()!;
            // Aes256_Sha256_RsaPss gets OAEP with SHA-256. Basic256Sha256 and
            // Aes128_Sha256_RsaOaep, the only other policies StartRequest stores, get OAEP with
            // SHA-1.
            byte[] encrypted = key.Encrypt(secret, request.SecurityPolicyUri == SecurityPolicies.Aes256_Sha256_RsaPss
                ? RSAEncryptionPadding.OaepSHA256
                : RSAEncryptionPadding.OaepSHA1);
            CryptographicOperations.ZeroMemory(secret);
            // Recorded only after encryption succeeds; from then on Revoke can find the id.
            m_keyCredentials[credentialId] = request.ApplicationUri;
            // GrantedRoles echoes the roles from StartRequest unchanged, and the thumbprint names
            // the certificate the secret was encrypted for.
            return new ValueTask<KeyCredentialFinishRequestMethodStateResult>(new KeyCredentialFinishRequestMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                CredentialId = credentialId,
                CredentialSecret = encrypted,
                CertificateThumbprint = certificate.Thumbprint,
                SecurityPolicyUri = request.SecurityPolicyUri,
                GrantedRoles = request.RequestedRoles
            });
        }

        private ValueTask<KeyCredentialRevokeMethodStateResult> OnKeyCredentialRevokeAsync(
            ISystemContext context, MethodState method, NodeId objectId, string credentialId, CancellationToken ct)
        {
            // Only a key credential administrator or a security admin may revoke. A null or
            // unknown id gives BadNotFound.
            RequireRole(context, kKeyCredentialAdmin);
            if (credentialId == null || !m_keyCredentials.TryRemove(credentialId, out _))
            {
                throw new ServiceResultException(StatusCodes.BadNotFound, "The credential is not known.");
            }
            return new ValueTask<KeyCredentialRevokeMethodStateResult>(
                new KeyCredentialRevokeMethodStateResult { ServiceResult = ServiceResult.Good });
        }

        private ValueTask<GetServiceDescriptionMethodStateResult> OnGetServiceDescriptionAsync(
            ISystemContext context, MethodState method, NodeId objectId, CancellationToken ct)
        {
            using Certificate? signer = GetSigningCertificate();
            // No access check is made. The certificate is acquired anew on each call, so the reply
            // follows the current signing certificate; ServiceUri is null when the service was not
            // bound.
            return new ValueTask<GetServiceDescriptionMethodStateResult>(new GetServiceDescriptionMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                ServiceUri = m_authorizationServiceUri,
                ServiceCertificate = signer?.RawData ?? ByteString.Null,
                UserTokenPolicies = Configuration?.ServerConfiguration?.UserTokenPolicies ?? default
            });
        }

        /// <summary>
        /// Issues a JSON web token, signed with the application certificate, for the user the
        /// session authenticated; the identity token presented must name that user.
        /// </summary>
        private ValueTask<RequestAccessTokenMethodStateResult> OnRequestAccessTokenAsync(
            ISystemContext context, MethodState method, NodeId objectId, UserIdentityToken identityToken, string resourceId,
            CancellationToken ct)
        {
            // Only session contexts carry a user, so other contexts are refused, and so are
            // anonymous sessions.
            IUserIdentity? user = (context as ISessionSystemContext)?.UserIdentity;
            if (user == null || user.TokenType == UserTokenType.Anonymous)
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied, "Access tokens are issued to authenticated users.");
            }
            UserIdentityToken sessionToken = user.GetIdentityToken();
            // The presented token must have the same runtime type as the session's token, and for
            // user name tokens the names must also match exactly. Other token types are compared
            // by type alone.
            if (identityToken == null || identityToken.GetType() != sessionToken.GetType() ||
                (identityToken is UserNameIdentityToken userName &&
                 userName.UserName != ((UserNameIdentityToken)sessionToken).UserName))
            {
                throw new ServiceResultException(StatusCodes.BadIdentityTokenInvalid);
            }
            using Certificate signer = GetSigningCertificate();
            using RSA key = signer?.GetRSAPrivateKey() ??
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "The GDS has no RSA application key to sign with.");

            // One timestamp feeds iat, nbf and exp, so a token is valid from issue for
            // s_accessTokenLifetime: with iat 1000, exp is 4600.
            DateTimeOffset now = DateTimeOffset.UtcNow;
            // x5t is the certificate thumbprint decoded from hex text to bytes, then base64url
            // encoded.
            string header = Base64Url(JsonSerializer.SerializeToUtf8Bytes(new
            {
                alg = "RS256",
                typ = "JWT",
                x5t = Base64Url(Convert.FromHexString(signer.Thumbprint))
            }));
            // aud is empty when resourceId is null. roles holds the user's granted role ids as
            // expanded node id strings, which name namespaces by URI through the server's table.
            string payload = Base64Url(JsonSerializer.SerializeToUtf8Bytes(new
            {
                iss = m_authorizationServiceUri,
                sub = user.DisplayName,
                aud = resourceId ?? string.Empty,
                iat = now.ToUnixTimeSeconds(),
                nbf = now.ToUnixTimeSeconds(),
                exp = now.Add(s_accessTokenLifetime).ToUnixTimeSeconds(),
                jti = Guid.NewGuid().ToString("N"),
                roles = user.GrantedRoleIds.ToList()
                    .Select(r => NodeId.ToExpandedNodeId(r, Server.NamespaceUris).ToString()).ToArray()
            }));
            // RS256 is an RSA PKCS#1 v1.5 signature over the SHA-256 of the ASCII text
            // header.payload. The token is that text, a dot, and the base64url signature.
            byte[] signature = key.SignData(Encoding.ASCII.GetBytes(header + "." + payload), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return new ValueTask<RequestAccessTokenMethodStateResult>(new RequestAccessTokenMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                AccessToken = header + "." + payload + "." + Base64Url(signature)
            });
        }

        /// <summary>
        /// A reference to the certificate the GDS signs with, or null; the caller disposes it.
        /// </summary>
        private Certificate? GetSigningCertificate()
        {
            using CertificateEntry? entry = Configuration?.CertificateManager?.AcquireApplicationCertificateByType(
                Opc.Ua.ObjectTypeIds.RsaSha256ApplicationCertificateType);
            // Prefers the certificate manager's RSA SHA-256 application certificate, else the
            // configured application certificate. AddRef gives the caller its own reference, while
            // the entry is released on return.
            return entry?.Certificate.AddRef() ?? Configuration?.SecurityConfiguration?.ApplicationCertificate?.Certificate?.AddRef();
        }

        private static string Base64Url(byte[] bytes)
        {
            // Base64url without padding, as JWT uses: the bytes FB FF give +/8= in base64, which
            // becomes -_8.
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// Holds what StartRequest checked, for FinishRequest to use: the URI to repeat the access
        /// check against, the DER certificate to encrypt for, the resolved policy and the roles to
        /// echo back.
        /// </summary>
        private sealed record KeyCredentialRequest(
            string ApplicationUri,
            ByteString PublicKey,
            string SecurityPolicyUri,
            ArrayOf<NodeId> RequestedRoles);
    }
}
