using System;
using System.Linq;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A well-known role of the server's role model.
    /// </summary>
    public sealed class Role
    {
        /// <summary>Creates a role.</summary>
        public Role(NodeId roleId, string name)
        {
            RoleId = roleId;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>The SecurityAdmin role.</summary>
        public static Role SecurityAdmin { get; } = new(ObjectIds.WellKnownRole_SecurityAdmin, "SecurityAdmin");

        /// <summary>The node id of the role.</summary>
        public NodeId RoleId { get; }

        /// <summary>The name of the role.</summary>
        public string Name { get; }
    }

    /// <summary>
    /// The roles of which the caller needs one.
    /// </summary>
    public readonly struct RequiredRoles
    {
        /// <summary>Requires one of the roles.</summary>
        public RequiredRoles(params Role[] roles)
        {
            Roles = roles ?? [];
        }

        /// <summary>The roles.</summary>
        public Role[] Roles { get; }

        /// <summary>Requires the role.</summary>
        public static implicit operator RequiredRoles(Role role) => new(role);
    }

    /// <summary>
    /// Checks of the caller of a server operation; each throws a
    /// <see cref="ServiceResultException"/> when the caller does not pass. Operations of the
    /// server itself (no operation context) always pass.
    /// </summary>
    public static class AuthorizationHelper
    {
        /// <summary>
        /// The caller's channel must sign its messages, and encrypt them when asked.
        /// </summary>
        public static void HasAuthenticatedSecureChannel(ISystemContext context, bool requireEncryption)
        {
            OperationContext? operation = (context as ServerSystemContext)?.OperationContext;
            if (operation == null)
            {
                return;
            }
            MessageSecurityMode mode = operation.ChannelContext?.EndpointDescription?.SecurityMode ?? MessageSecurityMode.None;
            if (mode == MessageSecurityMode.None || mode == MessageSecurityMode.Invalid ||
                (requireEncryption && mode != MessageSecurityMode.SignAndEncrypt))
            {
                throw new ServiceResultException(StatusCodes.BadSecurityModeInsufficient);
            }
        }

        /// <summary>
        /// The thumbprint of the certificate the caller's channel was opened with; null for the
        /// server itself.
        /// </summary>
        public static string? GetClientCertificateFingerprint(ISystemContext context)
        {
            OperationContext? operation = (context as ServerSystemContext)?.OperationContext;
            if (operation == null)
            {
                return null;
            }
            byte[]? raw = operation.ChannelContext?.ClientChannelCertificate.ToArray();
            if (raw is not { Length: > 0 })
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The channel has no client certificate.");
            }
            using Certificate certificate = Certificate.FromRawData(raw);
            return certificate.Thumbprint;
        }

        /// <summary>
        /// The server policy must allow the decision, and the caller must have one of the roles.
        /// </summary>
        public static void HasAuthorization(ISystemContext context, ServerAuthorizationDecision decision, RequiredRoles roles)
        {
            ServiceResult result = ServerAuthorizationPolicy.Resolve(context).Authorize(context, decision);
            if (ServiceResult.IsBad(result))
            {
                throw new ServiceResultException(result);
            }
            OperationContext? operation = (context as ServerSystemContext)?.OperationContext;
            if (operation == null || roles.Roles.Length == 0)
            {
                return;
            }
            ArrayOf<NodeId> granted = operation.UserIdentity?.GrantedRoleIds ?? default;
            if (!roles.Roles.Any(role => granted.Contains(role.RoleId)))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
        }
    }
}
