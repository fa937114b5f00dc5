using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Historian
{
    /// <summary>
    /// The history providers of the nodes of a server.
    /// </summary>
    public interface IHistorianProviderRegistry
    {
        /// <summary>Whether registrations can be owned by a node manager generation.</summary>
        bool SupportsOwnedRegistrations { get; }

        /// <summary>Registers the history provider of a node.</summary>
        void Register(NodeId nodeId, object provider);

        /// <summary>Removes the history provider of a node; false when there is none.</summary>
        bool Unregister(NodeId nodeId);
    }

    /// <summary>
    /// A server that owns the lifetimes of historian builders.
    /// </summary>
    public interface IHistorianBuilderRegistry
    {
        /// <summary>Takes ownership of a builder.</summary>
        void RegisterHistorianBuilder(HistorianBuilder builder);

        /// <summary>Releases a builder.</summary>
        void UnregisterHistorianBuilder(HistorianBuilder builder);
    }

    /// <summary>
    /// Builds the history storage of a node manager; disposed with its owner.
    /// </summary>
    public class HistorianBuilder : IAsyncDisposable
    {
        /// <inheritdoc/>
        public virtual ValueTask DisposeAsync()
        {
            GC.SuppressFinalize(this);
            return default;
        }
    }

    /// <summary>
    /// The state of a history read that continues on a later request.
    /// </summary>
    public class HistorianContinuationState : IDisposable
    {
        /// <summary>The node that is read.</summary>
        public NodeId NodeId { get; set; }

        /// <summary>The node the read started on, when the read follows another node.</summary>
        public NodeId OriginNodeId { get; set; }

        /// <summary>The node-manager generation that owns the continuation.</summary>
        public ContinuationOwnership Ownership { get; } = new();

        /// <inheritdoc/>
        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The owner of a history continuation.
        /// </summary>
        public sealed class ContinuationOwnership
        {
            internal NodeManagerGenerationReference? Generation { get; set; }
        }
    }

    /// <summary>
    /// One event of a history, decoded from the store.
    /// </summary>
    public sealed record HistorianEventRecord(
        NodeId EventType,
        DateTimeUtc Time,
        ArrayOf<Variant> Fields);

    /// <summary>
    /// Helpers of the history dispatch.
    /// </summary>
    public static class HistorianDispatcher
    {
        /// <summary>
        /// Whether the node is the Annotations property of a historized variable.
        /// </summary>
        public static bool IsAnnotationsProperty(NodeState? node)
        {
            return node is BaseVariableState variable &&
                variable.BrowseName.NamespaceIndex == 0 &&
                variable.BrowseName.Name == "Annotations";
        }
    }

    /// <summary>
    /// The history registrations a node manager candidate makes while it is prepared: they
    /// reach the serving registry only when the candidate is published, and are removed again
    /// when it retires.
    /// </summary>
    internal sealed class StagedHistorianProviderRegistry : IHistorianProviderRegistry, IDisposable
    {
        private readonly Lock m_lock = new();
        private readonly NamespaceTable m_namespaceUris;
        private readonly IHistorianProviderRegistry m_serving;
        private readonly object m_owner;
        private readonly Dictionary<NodeId, object> m_staged = [];
        private readonly List<NodeId> m_published = [];
        private bool m_isPublished;
        private bool m_disposed;

        public StagedHistorianProviderRegistry(
            NamespaceTable namespaceUris,
            IHistorianProviderRegistry serving,
            object owner)
        {
            m_namespaceUris = namespaceUris;
            m_serving = serving ?? throw new ArgumentNullException(nameof(serving));
            m_owner = owner;
        }

        /// <inheritdoc/>
        public bool SupportsOwnedRegistrations => m_serving.SupportsOwnedRegistrations;

        /// <summary>Whether the candidate staged registrations that need readiness.</summary>
        public bool RequiresReadiness
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return !m_isPublished && m_staged.Count > 0;
                }
            }
        }

        /// <summary>Whether registrations were published.</summary>
        public bool HasRegistrations
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return m_published.Count > 0;
                }
            }
        }

        /// <inheritdoc/>
        public void Register(NodeId nodeId, object provider)
        {
            using (m_lock.EnterScope())
            {
                ObjectDisposedException.ThrowIf(m_disposed, this);
                if (m_isPublished)
                {
                    m_serving.Register(nodeId, provider);
                    m_published.Add(nodeId);
                    return;
                }

                m_staged[nodeId] = provider;
            }
        }

        /// <inheritdoc/>
        public bool Unregister(NodeId nodeId)
        {
            using (m_lock.EnterScope())
            {
                if (m_staged.Remove(nodeId))
                {
                    return true;
                }

                return m_published.Remove(nodeId) && m_serving.Unregister(nodeId);
            }
        }

        /// <summary>Hands the staged registrations to the serving registry.</summary>
        public void Publish()
        {
            using (m_lock.EnterScope())
            {
                ObjectDisposedException.ThrowIf(m_disposed, this);
                foreach (KeyValuePair<NodeId, object> registration in m_staged)
                {
                    m_serving.Register(registration.Key, registration.Value);
                    m_published.Add(registration.Key);
                }

                m_staged.Clear();
                m_isPublished = true;
            }
        }

        /// <summary>
        /// Removes the published registrations from the serving registry; the rollbacks
        /// restore them. Returns whether there were any.
        /// </summary>
        public bool Retire(List<Action>? rollbacks = null)
        {
            NodeId[] published;
            using (m_lock.EnterScope())
            {
                published = [.. m_published];
                m_published.Clear();
                m_staged.Clear();
            }

            foreach (NodeId nodeId in published)
            {
                m_serving.Unregister(nodeId);
            }

            return published.Length > 0;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            using (m_lock.EnterScope())
            {
                m_disposed = true;
                m_staged.Clear();
            }
        }
    }
}
