using System;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Conflict raised when the captured routing view changed during a
    /// node manager lifecycle mutation. Optionally holds a weak reference
    /// to the routing snapshot that was captured.
    /// </summary>
    internal sealed class NodeManagerRoutingConflictException
        : NodeManagerLifecycleConflictException
    {
        /// <summary>
        /// Weak so that a retained exception does not keep the captured routing snapshot alive.
        /// </summary>
        private readonly WeakReference<NodeManagerRoutingTable.RoutingSnapshot>
            m_routingRevision;

        public NodeManagerRoutingConflictException() :
            base("The captured routing view has changed.")
        {
        }

        public NodeManagerRoutingConflictException(string message) :
            base(message)
        {
        }

        public NodeManagerRoutingConflictException(
            string message,
            Exception innerException) :
            base(message, innerException)
        {
        }

        /// <summary>
        /// Only this constructor captures a snapshot, and it rejects a null one rather than storing
        /// it.
        /// </summary>
        internal NodeManagerRoutingConflictException(
            string message,
            NodeManagerRoutingTable.RoutingSnapshot routingRevision) :
            base(message)
        {
            m_routingRevision = new WeakReference<NodeManagerRoutingTable.RoutingSnapshot>(
                routingRevision ?? throw new ArgumentNullException(
                    nameof(routingRevision)));
        }

        internal bool StaleDiscovery { get; init; }

        /// <summary>
        /// The prepared batch whose commit found the routing changed, when one did.
        /// </summary>
        internal IPreparedNodeManagerBatch Batch { get; init; }

        /// <summary>
        /// Null when no snapshot was captured or it has since been collected, so callers must
        /// handle null.
        /// </summary>
        internal NodeManagerRoutingTable.RoutingSnapshot RoutingRevision =>
            m_routingRevision is not null &&
            m_routingRevision.TryGetTarget(out NodeManagerRoutingTable.RoutingSnapshot routingRevision)
                ? routingRevision
                : null;
    }
}
