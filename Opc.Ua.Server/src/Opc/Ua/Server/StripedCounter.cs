using System;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A counter of in-flight operations spread over several cache-line sized stripes, so
    /// concurrent callers rarely contend on one location. Enter returns the stripe it counted
    /// on; the matching Exit (or a second Enter on the same stripe) must use it.
    /// </summary>
    internal sealed class StripedCounter
    {
        private const int kPadding = 16;
        private readonly long[] m_stripes;
        private readonly int m_mask;

        public StripedCounter()
        {
            int stripes = 1;
            while (stripes < Environment.ProcessorCount && stripes < 64)
            {
                stripes <<= 1;
            }

            m_mask = stripes - 1;
            m_stripes = new long[stripes * kPadding];
        }

        /// <summary>
        /// Counts one operation on the caller's stripe and returns the stripe.
        /// </summary>
        public int Enter()
        {
            int slot = Environment.CurrentManagedThreadId & m_mask;
            Enter(slot);
            return slot;
        }

        /// <summary>
        /// Counts one operation on the given stripe.
        /// </summary>
        public void Enter(int slot)
        {
            Interlocked.Increment(ref m_stripes[slot * kPadding]);
        }

        /// <summary>
        /// Removes one operation from the given stripe.
        /// </summary>
        public void Exit(int slot)
        {
            Interlocked.Decrement(ref m_stripes[slot * kPadding]);
        }

        /// <summary>
        /// The sum of all stripes.
        /// </summary>
        public long Count
        {
            get
            {
                long count = 0;
                for (int ii = 0; ii <= m_mask; ii++)
                {
                    count += Volatile.Read(ref m_stripes[ii * kPadding]);
                }

                return count;
            }
        }
    }
}
