using System;
using System.Linq;
using System.Security.Cryptography;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// A well-known role a caller must hold.
    /// </summary>
    internal sealed class Role
    {
        /// <summary>
        /// Creates the role of the id.
        /// </summary>
        public Role(NodeId roleId)
        {
            RoleId = roleId;
        }

        /// <summary>
        /// The id of the role.
        /// </summary>
        public NodeId RoleId { get; }

        /// <summary>
        /// The SecurityAdmin role.
        /// </summary>
        public static Role SecurityAdmin { get; } = new(ObjectIds.WellKnownRole_SecurityAdmin);
    }

    /// <summary>
    /// The caller checks of the onboarding methods: an authenticated secure channel, the client
    /// certificate of the channel, and the server policy with the required roles.
    /// </summary>
    internal static class AuthorizationHelper
    {
        /// <summary>
        /// Whether the call came over a channel that signs (or signs and encrypts) with a security
        /// policy and a client certificate. Calls of the server itself (no operation context)
        /// pass. With <paramref name="throwOnFailure"/> a failed check throws
        /// BadSecurityModeInsufficient instead of returning false.
        /// </summary>
        public static bool HasAuthenticatedSecureChannel(ISystemContext context, bool throwOnFailure)
        {
            OperationContext operation = GetOperationContext(context);
            if (operation == null)
            {
                return true;
            }

            EndpointDescription endpoint = operation.ChannelContext?.EndpointDescription;
            bool authenticated = endpoint != null &&
                endpoint.SecurityMode is MessageSecurityMode.Sign or MessageSecurityMode.SignAndEncrypt &&
                !string.IsNullOrEmpty(endpoint.SecurityPolicyUri) &&
                endpoint.SecurityPolicyUri != SecurityPolicies.None &&
                !operation.ChannelContext.ClientChannelCertificate.IsEmpty;
            if (!authenticated && throwOnFailure)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityModeInsufficient,
                    "The call requires an authenticated secure channel.");
            }

            return authenticated;
        }

        /// <summary>
        /// The SHA-1 thumbprint (upper-case hex) of the client certificate of the channel; throws
        /// BadSecurityChecksFailed when the call has none.
        /// </summary>
        public static string GetClientCertificateFingerprint(ISystemContext context)
        {
            ByteString certificate = GetOperationContext(context)?.ChannelContext?.ClientChannelCertificate ?? default;
            if (certificate.IsEmpty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The channel has no client certificate.");
            }

            return Convert.ToHexString(SHA1.HashData(certificate.Span));
        }

        /// <summary>
        /// Requires the server authorization policy to allow the decision and, when roles are
        /// given, the caller to hold one of them. Calls of the server itself pass.
        /// </summary>
        public static void HasAuthorization(
            ISystemContext context,
            ServerAuthorizationDecision decision,
            params Role[] roles)
        {
            ArgumentNullException.ThrowIfNull(context);
            IServerAuthorizationPolicy policy = context is ServerSystemContext server
                ? ServerAuthorizationPolicy.ResolveServer(server.Server)
                : ServerAuthorizationPolicy.Default;
            ServiceResult result = policy.Authorize(context, decision);
            if (ServiceResult.IsBad(result))
            {
                throw new ServiceResultException(result);
            }

            OperationContext operation = GetOperationContext(context);
            if (operation == null || roles == null || roles.Length == 0)
            {
                return;
            }

            IUserIdentity identity = operation.UserIdentity;
            if (identity == null || !roles.Any(role => identity.GrantedRoleIds.Contains(role.RoleId)))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
        }

        private static OperationContext GetOperationContext(ISystemContext context)
        {
            return (context as SessionSystemContext)?.OperationContext as OperationContext;
        }
    }
}
