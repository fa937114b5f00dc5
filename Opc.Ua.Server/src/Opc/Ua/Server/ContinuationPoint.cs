using System;
using System.Collections.Generic;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The state of a browse that continues on a later BrowseNext: the node, the filter, the
    /// position and the node-manager generation the browse started on.
    /// </summary>
    public sealed class ContinuationPoint : IDisposable
    {
        private OverrideDependencies m_dependencies = new();
        private int m_disposed;

        /// <summary>The id the client continues the browse with.</summary>
        public Guid Id { get; set; }

        private IAsyncNodeManager? m_manager;

        /// <summary>
        /// The node manager that browses the node: the one set, else the manager of the
        /// generation the browse started on.
        /// </summary>
        public IAsyncNodeManager Manager
        {
            get
            {
                if (m_manager != null)
                {
                    return m_manager;
                }
                NodeManagerGeneration? generation = null;
                return Generation != null && Generation.TryGetGeneration(out generation) && generation != null
                    ? generation.NodeManager
                    : null!;
            }
            set => m_manager = value;
        }

        /// <summary>The view the browse is limited to.</summary>
        public ViewDescription View { get; set; }

        /// <summary>The node manager's handle of the browsed node.</summary>
        public object NodeToBrowse { get; set; }

        /// <summary>The node id the client asked to browse.</summary>
        public NodeId RequestedNodeId { get; set; }

        /// <summary>The maximum number of references per page.</summary>
        public uint MaxResultsToReturn { get; set; }

        /// <summary>The direction of the references.</summary>
        public BrowseDirection BrowseDirection { get; set; }

        /// <summary>The type of the references.</summary>
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>Whether subtypes of the reference type are included.</summary>
        public bool IncludeSubtypes { get; set; }

        /// <summary>The node classes of the targets.</summary>
        public uint NodeClassMask { get; set; }

        /// <summary>The fields returned for each reference.</summary>
        public BrowseResultMask ResultMask { get; set; }

        /// <summary>The position of the next reference.</summary>
        public int Index { get; set; }

        /// <summary>Node manager data kept between pages.</summary>
        public object Data { get; set; }

        /// <summary>The generation of the node manager the browse started on.</summary>
        internal NodeManagerGenerationReference Generation { get; set; }

        /// <summary>The owners of overridden nodes as they stood when the browse began.</summary>
        internal IReadOnlyDictionary<NodeId, NodeManagerGenerationReference> OverrideOwners { get; set; }

        /// <summary>
        /// Fails when an override owner captured at the start of the browse no longer owns its
        /// node in the routing revision.
        /// </summary>
        internal void ValidateOverrideOwners(NodeManagerRoutingTable.RoutingSnapshot routing)
        {
            if (OverrideOwners == null)
            {
                return;
            }

            foreach (KeyValuePair<NodeId, NodeManagerGenerationReference> owner in OverrideOwners)
            {
                if (!IsCurrentOwner(routing, owner.Key, owner.Value))
                {
                    throw new ServiceResultException(StatusCodes.BadContinuationPointInvalid);
                }
            }

            if (routing.NodeOverrides.Count != OverrideOwners.Count)
            {
                throw new ServiceResultException(StatusCodes.BadContinuationPointInvalid);
            }
        }

        /// <summary>
        /// Records an overridden reference target with its current owner; a target whose
        /// owner changed since it was recorded fails.
        /// </summary>
        internal void ValidateOverrideTarget(
            NodeManagerRoutingTable.RoutingSnapshot routing,
            ExpandedNodeId target)
        {
            if (target.IsAbsolute)
            {
                return;
            }

            var nodeId = (NodeId)target;
            if (!routing.NodeOverrides.TryGetValue(nodeId, out IAsyncNodeManager owner))
            {
                return;
            }

            NodeManagerGenerationReference reference = routing.GetGeneration(owner).Reference;
            lock (m_dependencies)
            {
                if (m_dependencies.Targets.TryGetValue(nodeId, out NodeManagerGenerationReference recorded))
                {
                    if (!ReferenceEquals(recorded.RoutingOwner, reference.RoutingOwner))
                    {
                        throw new ServiceResultException(StatusCodes.BadContinuationPointInvalid);
                    }

                    return;
                }

                m_dependencies.Targets.Add(nodeId, reference);
            }
        }

        /// <summary>
        /// Fails when any recorded override target changed its owner.
        /// </summary>
        internal void ValidateOverrideTargets(NodeManagerRoutingTable.RoutingSnapshot routing)
        {
            KeyValuePair<NodeId, NodeManagerGenerationReference>[] targets;
            lock (m_dependencies)
            {
                targets = [.. m_dependencies.Targets];
            }

            foreach (KeyValuePair<NodeId, NodeManagerGenerationReference> target in targets)
            {
                if (!IsCurrentOwner(routing, target.Key, target.Value))
                {
                    throw new ServiceResultException(StatusCodes.BadContinuationPointInvalid);
                }
            }
        }

        /// <summary>
        /// Makes this point record its override targets together with the other one.
        /// </summary>
        internal void ShareOverrideDependencies(ContinuationPoint other)
        {
            m_dependencies = other.m_dependencies;
        }

        /// <summary>
        /// Releases the node manager data of the point.
        /// </summary>
        public void Dispose()
        {
            if (System.Threading.Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                (Data as IDisposable)?.Dispose();
                Data = null;
            }
        }

        private static bool IsCurrentOwner(
            NodeManagerRoutingTable.RoutingSnapshot routing,
            NodeId nodeId,
            NodeManagerGenerationReference expected)
        {
            return routing.NodeOverrides.TryGetValue(nodeId, out IAsyncNodeManager owner) &&
                routing.TryGetGeneration(owner, out NodeManagerGeneration generation) &&
                generation != null &&
                ReferenceEquals(generation.Reference.RoutingOwner, expected.RoutingOwner);
        }

        private sealed class OverrideDependencies
        {
            public Dictionary<NodeId, NodeManagerGenerationReference> Targets { get; } = [];
        }
    }

    /// <summary>
    /// Disposes a continuation point unless ownership was handed on with <see cref="Detach"/>.
    /// </summary>
    internal sealed class ContinuationPointOwner : IDisposable
    {
        private ContinuationPoint? m_point;

        public ContinuationPointOwner(ContinuationPoint point)
        {
            m_point = point;
        }

        /// <summary>The owned point.</summary>
        public ContinuationPoint Point => m_point!;

        /// <summary>Hands the point on; this owner no longer disposes it.</summary>
        public ContinuationPoint Detach()
        {
            ContinuationPoint point = m_point!;
            m_point = null;
            return point;
        }

        public void Dispose()
        {
            m_point?.Dispose();
            m_point = null;
        }
    }
}
