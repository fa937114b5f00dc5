using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// The node-manager lifecycle of the hosted server, available from the service provider
    /// before the server starts; it works on the lifecycle of the running server.
    /// </summary>
    public sealed class HostedNodeManagerLifecycle : INodeManagerLifecycle
    {
        private readonly StandardServer m_server;

        /// <summary>Creates the lifecycle of the hosted server.</summary>
        public HostedNodeManagerLifecycle(StandardServer server)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <inheritdoc/>
        public long Revision => Running.Revision;

        /// <inheritdoc/>
        public ValueTask<IPreparedNodeManagerBatch> PrepareAsync(
            ArrayOf<NodeManagerBatchChange> changes,
            CancellationToken cancellationToken = default)
            => Running.PrepareAsync(changes, cancellationToken);

        /// <inheritdoc/>
        public ValueTask<IPreparedLifecycleChanges> PrepareAsync(
            ArrayOf<LifecycleChange> changes,
            CancellationToken cancellationToken = default)
            => Running.PrepareAsync(changes, cancellationToken);

        /// <inheritdoc/>
        public ILifecycleCapture CaptureChanges() => Running.CaptureChanges();

        /// <summary>
        /// Queues the replacement of a node manager by a handoff factory on the running server.
        /// </summary>
        public StatusCode QueueHandoff(
            NodeManagerRegistration predecessor,
            INodeManagerHandoffFactory factory,
            CancellationToken cancellationToken = default)
        {
            return Running is NodeManagerLifecycle lifecycle
                ? lifecycle.QueueHandoff(predecessor, factory, cancellationToken)
                : StatusCodes.BadNotSupported;
        }

        /// <summary>The lifecycle of the running server; BadServerHalted when it does not run.</summary>
        private INodeManagerLifecycle Running => m_server.NodeManagerLifecycle;
    }
}
