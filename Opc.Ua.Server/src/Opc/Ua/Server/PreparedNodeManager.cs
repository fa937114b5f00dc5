/*
 * Pairs a node manager with its generation and captured external references, and tracks it through
 * a one-way state: private, then either published or aborted. The constructor checks that the
 * generation represents the manager and that any replaced manager is its direct predecessor in the
 * same slot. The replaced reference is dropped on publication. Each transition combines a check of
 * the generation gate with a compare-exchange on m_state.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A derived generation and its frozen incoming outside relationships.
    /// </summary>
    internal sealed class PreparedNodeManager
    {
        private const int PrivateState = 0;
        private const int PublishedState = 1;
        private const int AbortedState = 2;
        private IAsyncNodeManager? m_replacedNodeManager;
        private int m_state;

        public PreparedNodeManager(
            IAsyncNodeManager nodeManager,
            Dictionary<NodeId, IList<IReference>> externalReferences,
            NodeManagerGeneration generation,
            IAsyncNodeManager? replacedNodeManager = null)
        {
            NodeManager = nodeManager ?? throw new ArgumentNullException(nameof(nodeManager));
            ExternalReferences = externalReferences ?? throw new ArgumentNullException(nameof(externalReferences));
            Generation = generation ?? throw new ArgumentNullException(nameof(generation));
            if (!generation.Represents(nodeManager))
            {
                throw new ArgumentException("The generation belongs to another NodeManager.", nameof(generation));
            }
            if (replacedNodeManager != null)
            {
                var registry = generation.Registry;
                // The predecessor must be registered, share the generation's slot object and be
                // numbered exactly one lower. For example, generation 5 accepts only a predecessor
                // numbered 4 in that slot.
                if (registry is null || !registry.TryGet(replacedNodeManager, out var predecessor) ||
                    !ReferenceEquals(predecessor.Slot, generation.Slot) || predecessor.Number + 1 != generation.Number)
                {
                    throw new ArgumentException("The predecessor belongs to another generation.", nameof(replacedNodeManager));
                }
            }
            m_replacedNodeManager = replacedNodeManager;
        }

        public IAsyncNodeManager NodeManager { get; }
        public NodeManagerGeneration Generation { get; }
        public Dictionary<NodeId, IList<IReference>> ExternalReferences { get; }

        public bool Published => Volatile.Read(ref m_state) == PublishedState;
        public IAsyncNodeManager? ReplacedNodeManager => m_replacedNodeManager;
        internal Exception? PreparationFailure { get; set; }

        public void ValidateForPublication()
        {
            // Validation expects the gate still Prepared, whereas Publish expects it already Live.
            if (Volatile.Read(ref m_state) != PrivateState ||
                Generation.Gate.State != NodeManagerGenerationState.Prepared)
            {
                throw new InvalidOperationException("The candidate has no prepared generation or has been consumed.");
            }
        }

        public void Publish()
        {
            if (Generation.Gate.State != NodeManagerGenerationState.Live ||
                Interlocked.CompareExchange(ref m_state, PublishedState, PrivateState) != PrivateState)
            {
                throw new InvalidOperationException("Only an unpublished live generation can cross publication.");
            }
            m_replacedNodeManager = null;
        }

        public bool TryBeginAbort()
        {
            // Aborting throws once the candidate is published or its gate has reached Live,
            // Retiring or Disposed. A repeated abort on a private candidate returns false instead.
            if (Published || Generation.Gate.State
                is NodeManagerGenerationState.Live
                or NodeManagerGenerationState.Retiring
                or NodeManagerGenerationState.Disposed)
            {
                throw new InvalidOperationException("A published or retired NodeManager cannot be aborted.");
            }
            return Interlocked.CompareExchange(ref m_state, AbortedState, PrivateState) == PrivateState;
        }
    }
}
