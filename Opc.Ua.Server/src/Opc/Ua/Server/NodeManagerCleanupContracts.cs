using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A part of a retired generation that can retain cleanup failures.
    /// </summary>
    public interface INodeManagerCleanupParticipant
    {
        /// <summary>The failures the participant retains.</summary>
        ArrayOf<NodeManagerCleanupFailure> GetCleanupFailures(NodeManagerCleanupAccess access);

        /// <summary>The resource whose cleanup a failure concerns.</summary>
        NodeManagerCleanupResource GetCleanupResource(NodeManagerCleanupVerification verification);

        /// <summary>Confirms that a retained failure was cleaned up.</summary>
        void ConfirmCleanup(NodeManagerCleanupConfirmation confirmation);
    }

    /// <summary>
    /// Authorizes the cleanup recovery operations of the host.
    /// </summary>
    public interface INodeManagerCleanupAuthorization
    {
        /// <summary>Authorizes an operation on a failure.</summary>
        ValueTask<NodeManagerCleanupAuthorization> AuthorizeAsync(
            NodeManagerCleanupOperation operation,
            NodeManagerCleanupFailureHandle handle,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Verifies that a retained failure's resource was cleaned up.
    /// </summary>
    public interface INodeManagerCleanupVerifier
    {
        /// <summary>Whether the resource of the failure is clean.</summary>
        ValueTask<bool> VerifyAsync(
            RetainedNodeManagerCleanupFailure failure,
            NodeManagerCleanupResource resource,
            NodeManagerCleanupVerificationContext context,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Records the cleanup recovery operations of the host.
    /// </summary>
    public interface INodeManagerCleanupAudit
    {
        /// <summary>Records one audit record.</summary>
        ValueTask RecordAsync(
            NodeManagerCleanupAuditRecord record,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Discovers and confirms the cleanup failures a running server retains.
    /// </summary>
    public interface INodeManagerCleanupRecovery
    {
        /// <summary>Discovers the retained failures.</summary>
        ValueTask<ArrayOf<RetainedNodeManagerCleanupFailure>> DiscoverAsync(CancellationToken cancellationToken = default);

        /// <summary>Discovers the retained failures with the issues of the discovery.</summary>
        ValueTask<NodeManagerCleanupDiscoveryResult> DiscoverDetailedAsync(CancellationToken cancellationToken = default);

        /// <summary>Discovers the confirmations still pending.</summary>
        ValueTask<ArrayOf<NodeManagerCleanupFailureHandle>> DiscoverPendingConfirmationsAsync(CancellationToken cancellationToken = default);

        /// <summary>Confirms that a failure was cleaned up.</summary>
        ValueTask ConfirmAsync(NodeManagerCleanupFailureHandle handle, CancellationToken cancellationToken = default);

        /// <summary>Reconciles a failure whose confirmation outcome is unknown.</summary>
        ValueTask ReconcileAsync(NodeManagerCleanupFailureHandle handle, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The host of a lifecycle publication session: the server instance it publishes to.
    /// </summary>
    internal interface INodeManagerLifecycleHost
    {
        /// <summary>The running server.</summary>
        IServerInternal CurrentInstance { get; }
    }

    /// <summary>
    /// Commits a prepared publication.
    /// </summary>
    internal interface INodeManagerPublicationCommit
    {
        /// <summary>Publishes the prepared state.</summary>
        void Commit();
    }

    /// <summary>
    /// Admits the node managers of a batch into the serving server.
    /// </summary>
    internal interface INodeManagerBatchAdmission
    {
        /// <summary>The capabilities the admission grants.</summary>
        NodeManagerAdmissionCapability Capabilities { get; }
    }
}
