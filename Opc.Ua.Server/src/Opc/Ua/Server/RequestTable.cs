using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A fixed-size open-addressing hash table keyed by an external monotonic
    /// identifier (e.g. the publish or synchronise request id).
    /// </summary>
    /// <remarks>
    /// Request ids come from a monotonic counter, so the table needs no
    /// per-slot sequence numbers of its own. Entries that cannot be placed
    /// in a slot go to an overflow set.
    /// </remarks>
    /// <typeparam name="T">The request entry type.</typeparam>
    internal sealed class RequestTable<T> where T : class, IRequestTableEntry
    {
        public RequestTable(int capacity = kDefaultCapacity)
        {
            // Round the capacity up to a power of two so the slot index can be
            // masked out of the hashed key.
            int size = kProbeLimit;
            // The minimum is kProbeLimit slots. For example, 4096 stays 4096, 5000 becomes 8192,
            // and 0 or a negative capacity gives 16.
            while (size < capacity)
            {
                size <<= 1;
            }

            m_slots = new T[size];
            // With a power-of-two size the mask keeps only the low bits of the hash. For example,
            // 4096 slots give a mask of 4095.
            m_mask = size - 1;
        }

        /// <summary>
        /// The number of slots; an indicator for the typically active requests.
        /// </summary>
        public int Capacity => m_slots.Length;

        /// <summary>
        /// The number of overflow entries currently stored.
        /// An indicator for malfunction.
        /// </summary>
        internal int OverflowCount
        {
            get
            {
                using (m_overflowLock.EnterScope())
                {
                    return m_overflow.Count;
                }
            }
        }

        /// <summary>
        /// Removes the entry, if it is still stored in the table.
        /// Returns true if this call removed it.
        /// </summary>
        public bool Remove(T entry)
        {
            // TableSlot holds the slot index while the entry sits in a slot; otherwise it holds
            // kNoSlot, kOverflowSlot or kAddingSlot.
            ref int tableSlot = ref entry.TableSlot;
            int slot = Volatile.Read(ref tableSlot);

            if (slot >= 0 && slot < m_slots.Length)
            {
                // The slot is only cleared while it still holds this entry,
                // so a different entry stored there is left untouched.
                ref T current = ref m_slots[slot];

                T exchanged = Interlocked.CompareExchange(
                    ref current,
                    null,
                    entry);

                if (ReferenceEquals(exchanged, entry))
                {
                    // This is reset only after a successful exchange, so a second Remove of the
                    // same entry returns false.
                    Volatile.Write(ref tableSlot, kNoSlot);
                    return true;
                }

                // Already taken out of the slot, e.g. by Clear().
                return false;
            }

            if (slot == kOverflowSlot)
            {
                using (m_overflowLock.EnterScope())
                {
                    if (m_overflow.Remove(entry))
                    {
                        Volatile.Write(ref tableSlot, kNoSlot);
                        return true;
                    }

                    return false;
                }
            }

            // Both kNoSlot and kAddingSlot end here, so an entry that is still being added is not
            // removed.
            return false;
        }
        /// <summary>
        /// Empties the table and returns all remaining entries to the caller for cleanup.
        /// </summary>
        public List<T> Clear()
        {
            var result = new List<T>();

            for (int slot = 0; slot < m_slots.Length; slot++)
            {
                ref T entryRef = ref m_slots[slot];
                // This exchange pairs with the compare-exchange in Remove, so each stored entry is
                // taken by exactly one of Remove or Clear.
                T entry = Interlocked.Exchange(ref entryRef, null);

                if (entry != null)
                {
                    // Marking the entry as no longer stored makes a later
                    // Remove(entry) return false.
                    Volatile.Write(ref entry.TableSlot, kNoSlot);
                    result.Add(entry);
                }
            }

            // Overflow entries are drained under the same lock that Remove takes, so no entry is
            // both removed and returned.
            using (m_overflowLock.EnterScope())
            {
                foreach (T entry in m_overflow)
                {
                    Volatile.Write(ref entry.TableSlot, kNoSlot);
                    result.Add(entry);
                }

                m_overflow.Clear();
            }

            return result;
        }

#region Private Methods

        /// <summary>
        /// Derives the first slot of an entry's probe run from its key.
        /// </summary>
        private int GetStart(uint key)
        {
            // Multiplicative hashing spreads monotonic keys across the slots.
            return (int)((key * 0x9E3779B9u) >> 8) & m_mask;
        }

#endregion

#region Private Fields

        internal const int kNoSlot = -1;

        private const int kOverflowSlot = -2;

        private const int kAddingSlot = -3;

        private const int kDefaultCapacity = 4096;

        private const int kProbeLimit = 16;

        private readonly T[] m_slots;

        private readonly int m_mask;

        private readonly Lock m_overflowLock = new();

        /// <summary>
        /// The set compares by reference only, so any Equals or GetHashCode on T never affects
        /// which entries are kept apart.
        /// </summary>
        private readonly HashSet<T> m_overflow = new(RequestTableEntryComparer<T>.Instance);
#endregion
    }

    internal sealed class RequestTableEntryComparer<T> : IEqualityComparer<T>
        where T : class
    {
        public static RequestTableEntryComparer<T> Instance { get; } = new();
        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            // Never call a potential user defined hash code.
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
