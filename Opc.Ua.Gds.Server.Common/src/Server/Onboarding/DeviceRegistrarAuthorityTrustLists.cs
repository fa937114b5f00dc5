/*
 * Binds two administrator-only trust-list nodes, ticket authorities and device identity
 * authorities, to certificate stores that the certificate manager opens for fixed identifiers. The
 * constructor checks every input and refuses nodes that are already bound before it binds
 * anything. It then binds the ticket list and the identity list in that order, and undoes the
 * first if the second fails. Bind restricts each node tree to the registrar admin role and
 * installs a TrustList whose access callbacks ask the server authorization policy to run a custom
 * rule. That rule requires an authenticated secure channel, a session with a user identity, and
 * the granted registrar admin role.
 */
using System;
using System.Collections.Generic;
using Opc.Ua;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Owns the immutable ticket and identity authority stores and binds their
    /// administrator-only OPC UA trust-list surfaces without exposing them as
    /// ordinary TransportTrust/IssuerTrust locations.
    /// </summary>
    public sealed class DeviceRegistrarAuthorityTrustLists : IDisposable
    {
        private readonly TrustList m_ticketAuthorities;
        private readonly TrustList m_identityAuthorities;
        /// <summary>
        /// One static delegate is built once, so every authorization request passes the same rule
        /// instance to the policy.
        /// </summary>
        private static readonly Func<ISystemContext, ServiceResult> s_registrarAdminRule =
            EvaluateRegistrarAdmin;

        public DeviceRegistrarAuthorityTrustLists(
            DeviceRegistrarAdminState administration,
            ISystemContext context,
            ICertificateManager certificateManager,
            IAuditEventServer auditServer,
            ITelemetryContext telemetry)
        {
            if (administration == null) throw new ArgumentNullException(nameof(administration));
            if (context == null) throw new ArgumentNullException(nameof(context));
            if (certificateManager == null) throw new ArgumentNullException(nameof(certificateManager));
            if (auditServer == null) throw new ArgumentNullException(nameof(auditServer));
            if (telemetry == null) throw new ArgumentNullException(nameof(telemetry));
            // The manager must also act as a store resolver because each TrustList receives it. If
            // it does not, configuration fails before any node is touched.
            if (certificateManager is not ICertificateStoreResolver resolver)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError,
                    "Registrar authorities require a manager-scoped store resolver.");
            }

            // Do not overwrite or tunnel authentication-critical trust state
            // through ordinary TransportTrust/IssuerTrust driver methods.
            if (administration.TicketAuthorities == null || administration.DeviceIdentityAuthorities == null)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);
            }
            // A non-null Handle means the node is already bound. Rejecting it here, before either
            // Bind runs, means nothing has to be rolled back on this path.
            if (administration.TicketAuthorities.Handle != null ||
                administration.DeviceIdentityAuthorities.Handle != null)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState);
            }

            m_ticketAuthorities = Bind(
                administration.TicketAuthorities,
                context,
                certificateManager,
                OnboardingTicketTrustProvider.TicketAuthorities,
                resolver,
                auditServer,
                telemetry);
            // Only the second Bind is guarded, because by this point the first has already set its
            // node's Handle and writable flags.
            try
            {
                m_identityAuthorities = Bind(
                    administration.DeviceIdentityAuthorities,
                    context,
                    certificateManager,
                    OnboardingIdentityTrustProvider.DeviceIdentityAuthorities,
                    resolver,
                    auditServer,
                    telemetry);
            }
            catch
            {
                m_ticketAuthorities.Dispose();
                // Clearing the handle returns the ticket node to the unbound state the constructor
                // requires, so a later construction can bind it again.
                administration.TicketAuthorities.Handle = null;
                throw;
            }
        }

        public void Dispose()
        {
            m_ticketAuthorities.Dispose();
            m_identityAuthorities.Dispose();
        }

        /// <summary>
        /// Bind checks for Writable and UserWritable first because they are set at the very end.
        /// Both stores are opened only to read their path and type and are disposed on return. The
        /// TrustList gets fresh identifiers built from those strings, not the open store objects.
        /// </summary>
        private static TrustList Bind(
            TrustListState node,
            ISystemContext context,
            ICertificateManager certificateManager,
            TrustListIdentifier identifier,
            ICertificateStoreResolver resolver,
            IAuditEventServer auditServer,
            ITelemetryContext telemetry)
        {
            if (node.Writable == null || node.UserWritable == null)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);
            }

            using var trusted = certificateManager.OpenTrustedStore(identifier);
            using var issuer = certificateManager.OpenIssuerStore(identifier);
            // Only a missing issuer store gets its own error message. Both stores must then name a
            // non-blank path and type.
            if (issuer == null)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError,
                    "Registrar authority administration requires an issuer store.");
            }
            RequireLocation(trusted);
            RequireLocation(issuer);
            // Permissions are narrowed on the whole subtree before the TrustList exists and before
            // the node is marked writable.
            ConfigurePermissions(node, context);
            // RequireRegistrarAdmin fills both callback slots, so each check the TrustList makes
            // through them requires the same admin rule.
            var list = new TrustList(
                node,
                new CertificateStoreIdentifier(trusted.StorePath, trusted.StoreType, true),
                new CertificateStoreIdentifier(issuer.StorePath, issuer.StoreType, true),
                RequireRegistrarAdmin,
                RequireRegistrarAdmin,
                telemetry,
                // The authorities have no ApplyChanges: a written list is applied at once.
                null,
                0,
                1048576,
                resolver);
            list.SetAuditEventServer(auditServer);
            list.SetTrustListChangeNotifier(certificateManager, identifier);
            // The handle and the writable flags are set only after every earlier step has
            // succeeded. If a step throws, the node keeps a null Handle.
            node.Handle = list;
            node.Writable.Value = true;
            node.UserWritable.Value = true;
            return list;
        }

        /// <summary>
        /// A blank path or type would produce an unusable CertificateStoreIdentifier, so it is
        /// reported as BadConfigurationError.
        /// </summary>
        private static void RequireLocation(ICertificateStore store)
        {
            if (string.IsNullOrWhiteSpace(store.StorePath) ||
                string.IsNullOrWhiteSpace(store.StoreType))
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
        }

        /// <summary>
        /// Sends a Custom decision with NodeId.Null so the policy judges the request by the
        /// supplied rule alone. A bad result becomes an exception.
        /// </summary>
        private static void RequireRegistrarAdmin(
            ISystemContext context,
            CertificateStoreIdentifier identifier)
        {
            var result = ServerAuthorizationPolicy.Resolve(context).Authorize(
                context,
                new ServerAuthorizationRequest(
                    ServerAuthorizationDecision.Custom,
                    NodeId.Null,
                    s_registrarAdminRule));
            if (ServiceResult.IsBad(result))
            {
                throw new ServiceResultException(result);
            }
        }

        /// <summary>
        /// Adapts the throwing check to the ServiceResult the policy expects. Only
        /// ServiceResultException is converted; any other exception propagates.
        /// </summary>
        private static ServiceResult EvaluateRegistrarAdmin(ISystemContext context)
        {
            try
            {
                RequireRegistrarAdminCore(context);
                return ServiceResult.Good;
            }
            catch (ServiceResultException e)
            {
                return e.Result;
            }
        }

        private static void RequireRegistrarAdminCore(ISystemContext context)
        {
            // Both helpers are called only for their checks; their return values are discarded.
            AuthorizationHelper.HasAuthenticatedSecureChannel(context, true);
            AuthorizationHelper.GetClientCertificateFingerprint(context);
            if (context is not ISessionSystemContext session ||
                session.UserIdentity == null ||
                session.SessionId.GetValueOrDefault().IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }

            // If the role's namespace URI is missing from the context's table, the resolved id is
            // null and access is denied rather than matching a wrong node.
            var adminRole = ExpandedNodeId.ToNodeId(
                Opc.Ua.Onboarding.ObjectIds.WellKnownRole_RegistrarAdmin,
                context.NamespaceUris);
            if (adminRole.IsNull || !session.UserIdentity.GrantedRoleIds.Contains(adminRole))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
        }

        /// <summary>
        /// Walks the root and all its descendants with an explicit stack rather than recursion.
        /// Each node gets exactly one entry: the registrar admin role with Browse, Read and Call.
        /// </summary>
        private static void ConfigurePermissions(
            NodeState root,
            ISystemContext context)
        {
            var adminRole = ExpandedNodeId.ToNodeId(
                Opc.Ua.Onboarding.ObjectIds.WellKnownRole_RegistrarAdmin,
                context.NamespaceUris);
            if (adminRole.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);
            }

            var pending = new Stack<NodeState>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                var node = pending.Pop();
                // A node that already supplies permissions through read callbacks is refused with
                // BadInvalidState, rather than having static values set beside those callbacks.
                if (node.OnReadRolePermissions != null || node.OnReadUserRolePermissions != null)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }

                node.RolePermissions =
                [
                    new RolePermissionType
                    {
                        RoleId = adminRole,
                        Permissions = (uint)(
                            PermissionType.Browse |
                            PermissionType.Read |
                            PermissionType.Call)
                    }
                ];
                // The user permissions share the same array instance as the role permissions.
                node.UserRolePermissions = node.RolePermissions;
                var children = new List<BaseInstanceState>();
                node.GetChildren(context, children);
                foreach (var child in children)
                {
                    pending.Push(child);
                }
            }
        }
    }
}
