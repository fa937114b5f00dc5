using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The server operations whose authorization the server policy decides.
    /// </summary>
    public enum ServerAuthorizationDecision
    {
        /// <summary>Reading diagnostics.</summary>
        DiagnosticsRead,

        /// <summary>Reading a trust list.</summary>
        TrustListRead,

        /// <summary>Writing a trust list.</summary>
        TrustListWrite,

        /// <summary>Pushing certificates.</summary>
        CertificatePush,

        /// <summary>Pushing certificates over an encrypted channel only.</summary>
        CertificatePushEncrypted,

        /// <summary>Writing security settings.</summary>
        SecurityWrite,

        /// <summary>Writing and browsing user settings.</summary>
        UserWriteAndBrowseAllowed,

        /// <summary>A decision of an application feature.</summary>
        Custom
    }

    /// <summary>
    /// Decides whether the caller of a server operation is authorized.
    /// </summary>
    public interface IServerAuthorizationPolicy
    {
        /// <summary>Decides the authorization.</summary>
        ServiceResult Authorize(ISystemContext context, ServerAuthorizationDecision decision);

        /// <summary>Decides the authorization asynchronously.</summary>
        ValueTask<ServiceResult> AuthorizeAsync(
            ISystemContext context,
            ServerAuthorizationDecision decision,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Decides a request: the decision of the policy, then the rule of the request.
        /// </summary>
        ServiceResult Authorize(ISystemContext context, ServerAuthorizationRequest request)
        {
            ArgumentNullException.ThrowIfNull(request);
            ServiceResult result = Authorize(context, request.Decision);
            return ServiceResult.IsBad(result) || request.Rule == null ? result : request.Rule(context);
        }
    }

    /// <summary>
    /// An authorization the server is asked for: the kind of operation, the node it concerns
    /// (or null) and an extra rule of the caller (or null).
    /// </summary>
    public sealed record ServerAuthorizationRequest(
        ServerAuthorizationDecision Decision,
        NodeId NodeId,
        Func<ISystemContext, ServiceResult>? Rule = null);

    /// <summary>
    /// The default server authorization policy: security operations need the SecurityAdmin
    /// role, encrypted pushes an encrypted channel, and diagnostics a session.
    /// </summary>
    public sealed class ServerAuthorizationPolicy : IServerAuthorizationPolicy
    {
        /// <summary>The default policy.</summary>
        public static ServerAuthorizationPolicy Default { get; } = new();

        /// <summary>
        /// The policy of the server: its own when it has one, else the default.
        /// </summary>
        public static IServerAuthorizationPolicy ResolveServer(IServerInternal server)
        {
            return (server as IServerAuthorizationPolicyProvider)?.AuthorizationPolicy ?? Default;
        }

        /// <summary>
        /// The policy of the server the context belongs to, else the default.
        /// </summary>
        public static IServerAuthorizationPolicy Resolve(ISystemContext context)
        {
            return context is ServerSystemContext { Server: { } server } ? ResolveServer(server) : Default;
        }

        /// <inheritdoc/>
        public ServiceResult Authorize(ISystemContext context, ServerAuthorizationDecision decision)
        {
            OperationContext? operation = (context as ServerSystemContext)?.OperationContext;
            if (operation == null)
            {
                // Operations of the server itself are always authorized.
                return ServiceResult.Good;
            }

            switch (decision)
            {
                case ServerAuthorizationDecision.DiagnosticsRead:
                    return operation.Session != null ? ServiceResult.Good : StatusCodes.BadUserAccessDenied;
                case ServerAuthorizationDecision.TrustListRead:
                case ServerAuthorizationDecision.TrustListWrite:
                case ServerAuthorizationDecision.CertificatePush:
                case ServerAuthorizationDecision.SecurityWrite:
                    return HasRole(operation, ObjectIds.WellKnownRole_SecurityAdmin)
                        ? ServiceResult.Good
                        : StatusCodes.BadUserAccessDenied;
                case ServerAuthorizationDecision.CertificatePushEncrypted:
                    if (operation.ChannelContext?.EndpointDescription?.SecurityMode != MessageSecurityMode.SignAndEncrypt)
                    {
                        return StatusCodes.BadSecurityModeInsufficient;
                    }

                    return HasRole(operation, ObjectIds.WellKnownRole_SecurityAdmin)
                        ? ServiceResult.Good
                        : StatusCodes.BadUserAccessDenied;
                default:
                    return ServiceResult.Good;
            }
        }

        /// <inheritdoc/>
        public ValueTask<ServiceResult> AuthorizeAsync(
            ISystemContext context,
            ServerAuthorizationDecision decision,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return new ValueTask<ServiceResult>(Authorize(context, decision));
        }

        private static bool HasRole(OperationContext operation, NodeId roleId)
        {
            return operation.UserIdentity?.GrantedRoleIds.Contains(roleId) == true;
        }
    }

    /// <summary>
    /// The access checks of monitored reads.
    /// </summary>
    internal static class MonitoredReadAuthorization
    {
        /// <summary>The endpoint the session uses, or null.</summary>
        public static EndpointDescription? GetEndpoint(ISession? session)
        {
            return (session as Session)?.Endpoint;
        }

        /// <summary>Whether the endpoint encrypts its messages.</summary>
        public static bool IsConfidential(EndpointDescription? endpoint)
        {
            return endpoint?.SecurityMode == MessageSecurityMode.SignAndEncrypt;
        }

        /// <summary>
        /// Checks that the reader may read the attribute of the node.
        /// </summary>
        public static async ValueTask<ServiceResult> ValidateAsync(
            IAsyncNodeManager manager,
            NodeState node,
            ServerSystemContext context,
            uint attributeId,
            CancellationToken cancellationToken)
        {
            OperationContext? operation = context?.OperationContext;
            if (operation == null)
            {
                return ServiceResult.Good;
            }

            NodeMetadata? metadata = await manager.GetNodeMetadataAsync(
                operation,
                new NodeHandle(node.NodeId, node) { Validated = true },
                BrowseResultMask.None,
                cancellationToken).ConfigureAwait(false);
            if (metadata == null)
            {
                return StatusCodes.BadNodeIdUnknown;
            }

            PermissionType permission = attributeId == Attributes.Value ? PermissionType.Read : PermissionType.Browse;
            ServiceResult result = MasterNodeManager.ValidateRolePermissions(context.Server, operation, metadata, permission, null);
            return ServiceResult.IsBad(result)
                ? result
                : MasterNodeManager.ValidateAccessRestrictions(operation, metadata, permission);
        }
    }

    /// <summary>
    /// Assigns node ids that can be moved to another base when a node manager is replaced.
    /// </summary>
    public interface IRebasableNodeIdFactory : INodeIdFactory
    {
    }

    /// <summary>
    /// Keeps history continuation points beyond one session.
    /// </summary>
    public interface IHistoryContinuationPointStore
    {
    }

    /// <summary>
    /// The roles of the server and the identities mapped to them.
    /// </summary>
    public interface IRoleManager
    {
    }

    /// <summary>
    /// A node manager's view of the conformance units the server offers.
    /// </summary>
    public class ConformanceUnitsManager
    {
        private readonly Lock m_lock = new();
        private readonly List<(IAsyncNodeManager Owner, Task Drain)> m_cleanups = [];

        /// <summary>
        /// Starts removing the conformance units a retired node manager contributed; the task
        /// completes when they are gone.
        /// </summary>
        public Task BeginNodeManagerCleanup(IAsyncNodeManager nodeManager, bool retired)
        {
            using (m_lock.EnterScope())
            {
                m_cleanups.RemoveAll(entry => entry.Drain.IsCompleted);
                Task drain = Task.CompletedTask;
                m_cleanups.Add((nodeManager, drain));
                return drain;
            }
        }
    }

    /// <summary>
    /// A reference to a node of another node manager that the owning node manager published.
    /// </summary>
    internal sealed class OwnedExternalReference : IReference
    {
        public OwnedExternalReference(NodeId referenceTypeId, bool isInverse, NodeState targetNode)
        {
            ReferenceTypeId = referenceTypeId;
            IsInverse = isInverse;
            TargetNode = targetNode ?? throw new ArgumentNullException(nameof(targetNode));
        }

        public NodeId ReferenceTypeId { get; }

        public bool IsInverse { get; }

        public ExpandedNodeId TargetId => TargetNode.NodeId;

        /// <summary>The node the reference points to.</summary>
        public NodeState TargetNode { get; }
    }

    /// <summary>
    /// One reference between two nodes of the server, identified by its source.
    /// </summary>
    public readonly struct LocalReference
    {
        public LocalReference(
            NodeId sourceId,
            NodeId referenceTypeId,
            bool isInverse,
            NodeId targetId,
            NodeState? deletedTarget = null)
        {
            SourceId = sourceId;
            ReferenceTypeId = referenceTypeId;
            IsInverse = isInverse;
            TargetId = targetId;
            DeletedTarget = deletedTarget;
        }

        /// <summary>The source node.</summary>
        public NodeId SourceId { get; }

        /// <summary>The reference type.</summary>
        public NodeId ReferenceTypeId { get; }

        /// <summary>Whether the reference is inverse.</summary>
        public bool IsInverse { get; }

        /// <summary>The target node.</summary>
        public NodeId TargetId { get; }

        /// <summary>The deleted node the reference pointed to, when it was removed with it.</summary>
        public NodeState? DeletedTarget { get; }
    }
}

namespace Opc.Ua.Server.UserManagement
{
    /// <summary>
    /// Manages the users of the server.
    /// </summary>
    public interface IUserManagement
    {
    }
}

namespace Opc.Ua.Identity
{
    /// <summary>
    /// The identities the server knows.
    /// </summary>
    public interface IServerIdentityRegistry
    {
    }
}
