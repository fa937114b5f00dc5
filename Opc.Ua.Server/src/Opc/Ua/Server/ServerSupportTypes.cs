using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The nodes of a node manager by node id, safe for concurrent lookups.
    /// </summary>
    internal sealed class PredefinedNodeDictionary : ConcurrentDictionary<NodeId, NodeState>
    {
    }

    /// <summary>
    /// An entry of a <see cref="RequestTable{T}"/>: it remembers the slot the table gave it.
    /// </summary>
    internal interface IRequestTableEntry
    {
        /// <summary>The slot of the entry in its table.</summary>
        ref int TableSlot { get; }
    }

    /// <summary>
    /// The result arrays of one Read request, rented from a pool and returned when the
    /// response was sent.
    /// </summary>
    internal sealed class ReadResultBuffer
    {
        private DataValue[]? m_values;
        private ServiceResult[]? m_errors;

        public ReadResultBuffer(int count)
        {
            Count = count;
            m_values = ArrayPool<DataValue>.Shared.Rent(Math.Max(1, count));
            m_errors = ArrayPool<ServiceResult>.Shared.Rent(Math.Max(1, count));
            Array.Clear(m_values);
            Array.Clear(m_errors);
            AttributeCache = new Dictionary<NodeId, Variant[]>(1);
        }

        /// <summary>The number of results.</summary>
        public int Count { get; }

        /// <summary>The values.</summary>
        public DataValue[] Values => m_values ?? throw new ObjectDisposedException(nameof(ReadResultBuffer));

        /// <summary>The values limited to the result count.</summary>
        public IList<DataValue> ValueList => new ArraySegment<DataValue>(Values, 0, Count);

        /// <summary>The errors.</summary>
        public ServiceResult[] Errors => m_errors ?? throw new ObjectDisposedException(nameof(ReadResultBuffer));

        /// <summary>The errors limited to the result count.</summary>
        public IList<ServiceResult> ErrorList => new ArraySegment<ServiceResult>(Errors, 0, Count);

        /// <summary>The attributes of the node last read.</summary>
        public Dictionary<NodeId, Variant[]> AttributeCache { get; }

        /// <summary>The results of the read.</summary>
        public ArrayOf<DataValue> Results => new ArraySegment<DataValue>(Values, 0, Count).ToArray();

        /// <summary>Drops the state of the dispatch once the results are complete.</summary>
        public void ReleaseDispatchState()
        {
            AttributeCache.Clear();
            if (m_errors != null)
            {
                ArrayPool<ServiceResult>.Shared.Return(m_errors, clearArray: true);
                m_errors = null;
            }
        }

        /// <summary>Returns the arrays to the pool.</summary>
        public void Return()
        {
            ReleaseDispatchState();
            if (m_values != null)
            {
                ArrayPool<DataValue>.Shared.Return(m_values, clearArray: true);
                m_values = null;
            }
        }
    }

    /// <summary>
    /// The references a committed publication added to and removed from the address space.
    /// </summary>
    internal sealed record PublishedReferenceChanges(
        IReadOnlyDictionary<NodeId, IList<IReference>> Added,
        IReadOnlyDictionary<NodeId, IList<IReference>> Removed);

    /// <summary>
    /// The references a prepared publication will add to nodes of other node managers.
    /// </summary>
    internal sealed record PreparedAddressSpaceReferences(
        IReadOnlyDictionary<NodeId, IList<IReference>> References);
}
