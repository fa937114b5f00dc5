using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The published routing of a server: which node managers serve requests, in which order,
    /// for which namespaces, and which generation each belongs to. Every commit publishes a new
    /// immutable <see cref="RoutingSnapshot"/>; requests pin the snapshot they started with.
    /// </summary>
    internal sealed class NodeManagerRoutingTable : IEnumerable<IAsyncNodeManager>
    {
        private readonly Lock m_lock = new();
        private RoutingSnapshot m_revision;

        public NodeManagerRoutingTable(NodeManagerGenerationRegistry? generations = null)
        {
            Generations = generations ?? new NodeManagerGenerationRegistry();
            m_revision = RoutingSnapshot.Empty;
        }

        /// <summary>The generation registry the routed managers belong to.</summary>
        public NodeManagerGenerationRegistry Generations { get; private set; }

        /// <summary>The current routing revision.</summary>
        public RoutingSnapshot Revision => Volatile.Read(ref m_revision);

        /// <summary>
        /// Takes over a registry that was created for the server before this table, as long as
        /// this table's own registry was never used.
        /// </summary>
        public bool TryAdoptGenerations(NodeManagerGenerationRegistry existing)
        {
            using (m_lock.EnterScope())
            {
                if (ReferenceEquals(existing, Generations))
                {
                    return true;
                }

                if (Generations.IsUsed || m_revision.Revision != 0)
                {
                    return false;
                }

                Generations = existing;
                return true;
            }
        }

        /// <summary>
        /// The dispatch order and the namespace map of the given snapshot, or of the current one.
        /// </summary>
        public (IAsyncNodeManager[] DispatchOrder, IReadOnlyDictionary<int, IReadOnlyList<IAsyncNodeManager>> NamespaceManagers)
            GetDispatchView(RoutingSnapshot? snapshot)
        {
            RoutingSnapshot view = snapshot ?? Revision;
            return (view.VisibleNodeManagers, view.VisibleNamespaceManagers);
        }

        /// <summary>
        /// Builds the next revision from the generations in dispatch order. Nothing is visible
        /// until <see cref="PreparedRoutes.Publish"/>.
        /// </summary>
        public PreparedRoutes Prepare(
            IReadOnlyList<NodeManagerGeneration> generations,
            NamespaceTable namespaceUris,
            IReadOnlyDictionary<NodeId, IAsyncNodeManager>? nodeOverrides = null,
            IReadOnlyDictionary<IAsyncNodeManager, INodeManagerReadImage>? readImages = null)
        {
            RoutingSnapshot current = Revision;
            var next = new RoutingSnapshot(
                current.Revision + 1,
                generations,
                namespaceUris,
                nodeOverrides,
                readImages);
            return new PreparedRoutes(this, current, next);
        }

        /// <inheritdoc/>
        public IEnumerator<IAsyncNodeManager> GetEnumerator()
        {
            return ((IEnumerable<IAsyncNodeManager>)Revision.VisibleNodeManagers).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private bool TryPublish(RoutingSnapshot expected, RoutingSnapshot next)
        {
            using (m_lock.EnterScope())
            {
                if (!ReferenceEquals(m_revision, expected))
                {
                    return false;
                }

                foreach (NodeManagerGeneration generation in next.Generations)
                {
                    generation.Slot.Publish(generation);
                }

                Volatile.Write(ref m_revision, next);
                return true;
            }
        }

        /// <summary>
        /// A revision prepared from a known current revision.
        /// </summary>
        internal sealed class PreparedRoutes
        {
            private readonly NodeManagerRoutingTable m_owner;
            private readonly RoutingSnapshot m_expected;

            internal PreparedRoutes(
                NodeManagerRoutingTable owner,
                RoutingSnapshot expected,
                RoutingSnapshot next)
            {
                m_owner = owner;
                m_expected = expected;
                Next = next;
            }

            /// <summary>The revision that becomes current on publish.</summary>
            public RoutingSnapshot Next { get; }

            /// <summary>Whether the revision this was prepared from is still current.</summary>
            public bool IsCurrent => ReferenceEquals(m_owner.Revision, m_expected);

            /// <summary>
            /// Makes <see cref="Next"/> current; returns false when another revision was
            /// published since preparation.
            /// </summary>
            public bool Publish()
            {
                return m_owner.TryPublish(m_expected, Next);
            }
        }

        /// <summary>
        /// One immutable routing revision.
        /// </summary>
        internal sealed class RoutingSnapshot
        {
            internal static readonly RoutingSnapshot Empty = new(
                0,
                Array.Empty<NodeManagerGeneration>(),
                null,
                null,
                null);

            private readonly Dictionary<IAsyncNodeManager, NodeManagerGeneration> m_generations =
                new(ReferenceEqualityComparer.Instance);
            private Dictionary<NodeState, ArrayOf<IReference>> m_referenceImages =
                new(ReferenceEqualityComparer.Instance);

            internal RoutingSnapshot(
                long revision,
                IReadOnlyList<NodeManagerGeneration> generations,
                NamespaceTable? namespaceUris,
                IReadOnlyDictionary<NodeId, IAsyncNodeManager>? nodeOverrides,
                IReadOnlyDictionary<IAsyncNodeManager, INodeManagerReadImage>? readImages)
            {
                Revision = revision;
                Generations = [.. generations];
                VisibleNodeManagers = new IAsyncNodeManager[Generations.Length];
                var namespaceManagers = new Dictionary<int, List<IAsyncNodeManager>>();
                for (int ii = 0; ii < Generations.Length; ii++)
                {
                    NodeManagerGeneration generation = Generations[ii];
                    IAsyncNodeManager nodeManager = generation.NodeManager;
                    VisibleNodeManagers[ii] = nodeManager;
                    m_generations[nodeManager] = generation;
                    if (namespaceUris == null || nodeManager.NamespaceUris == null)
                    {
                        continue;
                    }

                    foreach (string namespaceUri in nodeManager.NamespaceUris)
                    {
                        int index = namespaceUris.GetIndex(namespaceUri);
                        if (index < 0)
                        {
                            continue;
                        }

                        if (!namespaceManagers.TryGetValue(index, out List<IAsyncNodeManager>? managers))
                        {
                            namespaceManagers.Add(index, managers = []);
                        }

                        if (!managers.Contains(nodeManager))
                        {
                            managers.Add(nodeManager);
                        }
                    }
                }

                VisibleNamespaceManagers = namespaceManagers.ToDictionary(
                    entry => entry.Key,
                    entry => (IReadOnlyList<IAsyncNodeManager>)entry.Value.ToArray());
                NodeOverrides = nodeOverrides ?? CollectNodeOverrides(generations);
                ReadImages = readImages ??
                    new Dictionary<IAsyncNodeManager, INodeManagerReadImage>(ReferenceEqualityComparer.Instance);
            }

            /// <summary>The revision number; 0 before the first publication.</summary>
            public long Revision { get; }

            /// <summary>The routed generations in dispatch order.</summary>
            public NodeManagerGeneration[] Generations { get; }

            /// <summary>The routed node managers in dispatch order.</summary>
            public IAsyncNodeManager[] VisibleNodeManagers { get; }

            /// <summary>The node managers of each namespace index.</summary>
            public IReadOnlyDictionary<int, IReadOnlyList<IAsyncNodeManager>> VisibleNamespaceManagers { get; }

            /// <summary>Nodes whose owner is not the node manager of their namespace.</summary>
            public IReadOnlyDictionary<NodeId, IAsyncNodeManager> NodeOverrides { get; }

            /// <summary>
            /// The node ids outside their namespaces that node managers claim; a later generation
            /// wins over an earlier one.
            /// </summary>
            private static Dictionary<NodeId, IAsyncNodeManager> CollectNodeOverrides(
                IReadOnlyList<NodeManagerGeneration> generations)
            {
                var overrides = new Dictionary<NodeId, IAsyncNodeManager>();
                foreach (NodeManagerGeneration generation in generations)
                {
                    if (generation.NodeManager is INodeManagerNodeOverrides claims)
                    {
                        foreach (NodeId nodeId in claims.OverriddenNodeIds)
                        {
                            overrides[nodeId] = generation.NodeManager;
                        }
                    }
                }
                return overrides;
            }

            /// <summary>The read images of the node managers of this revision.</summary>
            public IReadOnlyDictionary<IAsyncNodeManager, INodeManagerReadImage> ReadImages { get; }

            /// <summary>Returns the generation of a routed node manager.</summary>
            public NodeManagerGeneration GetGeneration(IAsyncNodeManager nodeManager)
            {
                return TryGetGeneration(nodeManager, out NodeManagerGeneration generation)
                    ? generation
                    : throw new InvalidOperationException(
                        "The NodeManager is not routed by this revision.");
            }

            /// <summary>Finds the generation of a routed node manager.</summary>
            public bool TryGetGeneration(IAsyncNodeManager nodeManager, out NodeManagerGeneration generation)
            {
                if (nodeManager != null && m_generations.TryGetValue(nodeManager, out generation!))
                {
                    return true;
                }

                generation = null!;
                return false;
            }

            /// <summary>
            /// The references a node had when this revision was published, when they changed
            /// since.
            /// </summary>
            public bool TryGetReferenceImage(NodeState node, out ArrayOf<IReference> references)
            {
                return Volatile.Read(ref m_referenceImages).TryGetValue(node, out references);
            }

            /// <summary>A copy of the reference images of this revision.</summary>
            public Dictionary<NodeState, ArrayOf<IReference>> CopyReferenceImages()
            {
                return new Dictionary<NodeState, ArrayOf<IReference>>(
                    Volatile.Read(ref m_referenceImages),
                    ReferenceEqualityComparer.Instance);
            }

            /// <summary>Replaces the reference images of this revision.</summary>
            public void InstallReferenceImages(Dictionary<NodeState, ArrayOf<IReference>> images)
            {
                Volatile.Write(ref m_referenceImages, images ?? throw new ArgumentNullException(nameof(images)));
            }
        }
    }

    /// <summary>
    /// The state of a node manager as a prepared publication reads it.
    /// </summary>
    public interface INodeManagerReadImage
    {
        /// <summary>The node manager the image belongs to.</summary>
        IAsyncNodeManager NodeManager { get; }
    }

    /// <summary>
    /// A master node manager that exposes read images of its node managers.
    /// </summary>
    public interface INodeManagerReadImageSource
    {
        /// <summary>Returns the current read image of the owner, or null.</summary>
        INodeManagerReadImage? GetReadImage(IAsyncNodeManager owner);
    }
}
