/*
 * Tracks which node manager generations claim which node identifiers, keyed by namespace URI plus
 * the identifier with its namespace index set to 0, so an identifier is matched by URI rather than
 * by table index. Reserve checks a batch of identifiers and then, under one lock, rejects
 * conflicting claims and records the rest. It returns a Reservation that can undo exactly that
 * batch once. Index and ReleaseDeletedNode reconcile single nodes in a predefined node dictionary
 * against those claims, and Release drops every claim of a finished generation. Every read and
 * write of the claim map happens inside m_lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua.Server
{
    internal sealed class NodeIdReservations
    {
        /// <summary>
        /// Throws BadNodeIdExists when the batch repeats a key or collides with another claim, and
        /// BadInvalidState unless the generation is Prepared or Live; nothing is recorded in either
        /// case.
        /// </summary>
        internal Reservation Reserve(
            NodeManagerGeneration generation,
            NamespaceTable namespaces,
            ArrayOf<NodeId> nodeIds,
            Dictionary<NodeId, NodeState> nodes = null)
        {
            IAsyncNodeManager resource =
                NodeManagerGenerationRegistry.GetIdentity(generation.NodeManager);
            // Keys are built before taking the lock, so invalid identifiers and repeats within the
            // request fail without touching shared state; two NodeIds with the same identifier
            // whose namespace indices map to the same URI yield one key and throw.
            var keys = new Dictionary<(string Namespace, NodeId Node), Claim>();
            foreach (NodeId nodeId in nodeIds)
            {
                (string Namespace, NodeId Node) key = GetKey(namespaces, nodeId);
                NodeState? node = null;
                // With no dictionary, or no entry for the id, the claim's node stays null, and
                // such a claim can never match the node check in Index.
                nodes?.TryGetValue(nodeId, out node);
                if (keys.ContainsKey(key))
                {
                    throw new ServiceResultException(StatusCodes.BadNodeIdExists);
                }

                keys.Add(key, new Claim(generation, resource, node));
            }

            var reservation = new Reservation(
                this,
                generation,
                new HashSet<(string Namespace, NodeId Node)>(keys.Keys));

            lock (m_lock)
            {
                generation.AttachNodeIdReservations(this);
                NodeManagerGenerationState state = generation.Gate.State;
                if (state is not NodeManagerGenerationState.Prepared
                    and not NodeManagerGenerationState.Live)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }

                // A Prepared generation may share keys only with claims held by the generation
                // currently in its slot; for a Live one the target is null, so any existing claim
                // conflicts.
                NodeManagerGeneration? target = state == NodeManagerGenerationState.Prepared
                    ? generation.Slot.Current
                    : null;
                foreach ((string Namespace, NodeId Node) in keys.Keys)
                {
                    if (!m_claims.TryGetValue(
                            (Namespace, Node),
                            out List<Claim>? existing))
                    {
                        continue;
                    }

                    foreach (Claim claim in existing)
                    {
                        if (!ReferenceEquals(claim.Generation, target))
                        {
                            throw new ServiceResultException(
                                StatusCodes.BadNodeIdExists);
                        }
                    }
                }

                // Claims are added only after every key passed the conflict check, so a failing
                // batch leaves the map unchanged.
                foreach (KeyValuePair<(string Namespace, NodeId Node), Claim> item in keys)
                {
                    if (!m_claims.TryGetValue(item.Key, out List<Claim>? claims))
                    {
                        claims = new List<Claim>();
                        m_claims.Add(item.Key, claims);
                    }

                    claims.Add(item.Value);
                }
            }

            return reservation;
        }

        /// <summary>
        /// Requires the generation to be Retiring, Disposed or Aborted, then scans every key and
        /// removes that generation's claims wherever they appear.
        /// </summary>
        internal void Release(NodeManagerGeneration generation)
        {
            lock (m_lock)
            {
                NodeManagerGenerationState state = generation.Gate.State;
                if (state is not NodeManagerGenerationState.Retiring
                    and not NodeManagerGenerationState.Disposed
                    and not NodeManagerGenerationState.Aborted)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }

                // Emptied keys are collected and removed after the loop because a Dictionary
                // cannot be modified while it is being enumerated.
                var empty = new List<(string Namespace, NodeId Node)>();
                foreach (
                    KeyValuePair<(string Namespace, NodeId Node), List<Claim>> item in
                    m_claims)
                {
                    item.Value.RemoveAll(owner => ReferenceEquals(owner.Generation, generation));
                    if (item.Value.Count == 0)
                    {
                        empty.Add(item.Key);
                    }
                }

                foreach ((string Namespace, NodeId Node) key in empty)
                {
                    m_claims.Remove(key);
                }
            }
        }

        /// <summary>
        /// Places a node in the dictionary after checking it against the claims; with no claim and
        /// no service reservation the node simply overwrites any entry under its id.
        /// </summary>
        internal void Index(
            IAsyncNodeManager manager,
            NamespaceTable namespaces,
            PredefinedNodeDictionary dictionary,
            NodeState node,
            NodeId serviceReservation)
        {
            string? uri = namespaces.GetString(node.NodeId.NamespaceIndex);
            IAsyncNodeManager resource =
                NodeManagerGenerationRegistry.GetIdentity(manager);
            lock (m_lock)
            {
                // A claim found for the node's key turns this off, so a claimed node never takes
                // the overwrite path.
                bool serviceAdd = serviceReservation.IsNull;
                if (uri != null)
                {
                    var ownerKey = (uri, node.NodeId.WithNamespaceIndex(0));
                    if (m_claims.TryGetValue(ownerKey, out List<Claim>? claims))
                    {
                        // The claim list must contain this exact node instance, registered by the
                        // same manager identity, in a generation that is still Prepared or Live.
                        if (!claims.Exists(claim =>
                            ReferenceEquals(claim.Node, node)
                            && ReferenceEquals(claim.Resource, resource)
                            && claim.Generation.Gate.State is NodeManagerGenerationState.Prepared
                                or NodeManagerGenerationState.Live))
                        {
                            throw new ServiceResultException(StatusCodes.BadNodeIdExists);
                        }

                        serviceAdd = false;
                    }
                }

                if (serviceAdd)
                {
                    dictionary.AddOrUpdate(node.NodeId, node, (_, _) => node);
                    return;
                }

                // When the id is already present, the call fails if it equals the service
                // reservation or if the stored entry is not this same instance; re-adding the
                // identical instance under an unreserved id passes.
                if (!dictionary.TryAdd(node.NodeId, node) &&
                    (serviceReservation == node.NodeId ||
                     !dictionary.TryGetValue(node.NodeId, out NodeState? existing) ||
                     !ReferenceEquals(existing, node)))
                {
                    throw new ServiceResultException(StatusCodes.BadNodeIdExists);
                }
            }
        }

        /// <summary>
        /// A node whose namespace index has no URI in the table cannot have a claim, so it returns
        /// without locking.
        /// </summary>
        internal void ReleaseDeletedNode(
            IAsyncNodeManager manager,
            NamespaceTable namespaces,
            PredefinedNodeDictionary dictionary,
            NodeState node)
        {
            string? uri = namespaces.GetString(node.NodeId.NamespaceIndex);
            if (uri == null)
            {
                return;
            }

            var ownerKey = (uri, node.NodeId.WithNamespaceIndex(0));
            IAsyncNodeManager resource =
                NodeManagerGenerationRegistry.GetIdentity(manager);
            lock (m_lock)
            {
                // While the dictionary still shows this instance the node is considered present,
                // so its claim is kept.
                if (dictionary.TryGetValue(node.NodeId, out NodeState? visible) &&
                    ReferenceEquals(visible, node))
                {
                    return;
                }

                if (m_claims.TryGetValue(ownerKey, out List<Claim>? claims))
                {
                    // Only claims for this instance by this manager are dropped, and only when
                    // their generation is Live and is still the current one in its slot.
                    claims.RemoveAll(claim =>
                        ReferenceEquals(claim.Node, node)
                        && ReferenceEquals(claim.Resource, resource)
                        && claim.Generation.Gate.State == NodeManagerGenerationState.Live
                        && ReferenceEquals(
                            claim.Generation.Slot.Current,
                            claim.Generation));
                    if (claims.Count == 0)
                    {
                        m_claims.Remove(ownerKey);
                    }
                }
            }
        }

        /// <summary>
        /// Touches only the keys of one batch, but removes every claim the generation holds on each
        /// of those keys.
        /// </summary>
        private void ReleaseReservation(
            NodeManagerGeneration generation,
            HashSet<(string Namespace, NodeId Node)> keys)
        {
            lock (m_lock)
            {
                foreach ((string Namespace, NodeId Node) in keys)
                {
                    if (!m_claims.TryGetValue((Namespace, Node), out List<Claim>? claims))
                    {
                        continue;
                    }

                    claims.RemoveAll(owner => ReferenceEquals(owner.Generation, generation));
                    if (claims.Count == 0)
                    {
                        m_claims.Remove((Namespace, Node));
                    }
                }
            }
        }

        /// <summary>
        /// Rejects a null id or an index with no URI in the table with BadNodeIdInvalid.
        /// </summary>
        private static (string Namespace, NodeId Node) GetKey(
            NamespaceTable namespaces,
            NodeId nodeId)
        {
            string namespaceUri = namespaces.GetString(nodeId.NamespaceIndex);
            if (nodeId.IsNull || string.IsNullOrEmpty(namespaceUri))
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdInvalid);
            }

            return (namespaceUri, nodeId.WithNamespaceIndex(0));
        }

        private readonly Lock m_lock = new();
        /// <summary>
        /// One key can hold several claims while a Prepared generation reserves identifiers that
        /// its slot's current generation also holds.
        /// </summary>
        private readonly Dictionary<(string Namespace, NodeId Node), List<Claim>>
            m_claims = new();

        /// <summary>
        /// All comparisons on claims use reference identity of these fields rather than record
        /// value equality.
        /// </summary>
        private sealed record Claim(
            NodeManagerGeneration Generation,
            IAsyncNodeManager Resource,
            NodeState? Node);

        internal sealed class Reservation
        {
            public Reservation(
                NodeIdReservations table,
                NodeManagerGeneration generation,
                HashSet<(string Namespace, NodeId Node)> keys)
            {
                m_table = table;
                m_generation = generation;
                m_keys = keys;
            }

            internal void ReleaseAfterRollback()
            {
                // The exchange lets only the first caller release the batch, so repeated or
                // concurrent calls do nothing more.
                if (Interlocked.Exchange(ref m_released, 1) == 0)
                {
                    m_table.ReleaseReservation(m_generation, m_keys);
                }
            }

            private readonly NodeIdReservations m_table;
            private readonly NodeManagerGeneration m_generation;
            private readonly HashSet<(string Namespace, NodeId Node)> m_keys;
            private int m_released;
        }
    }
}
