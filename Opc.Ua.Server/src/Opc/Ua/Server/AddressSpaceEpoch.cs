/*
 * Counts the operations pinned to one routing snapshot and signals a task once the epoch is closed
 * and no pins remain. The snapshot is held through a weak reference, so the epoch does not keep it
 * alive. TryPin counts first and then checks closure, backing out if it finds the epoch closed.
 * Close and each Exit both run the completion check, so whichever happens last finishes the drain.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// One immutable address-space routing contract.
    /// It tracks operations, not Unknown-node descriptors or references.
    /// </summary>
    internal sealed class AddressSpaceEpoch
    {
        /// <summary>
        /// Shared by every epoch; Id increments it, so the first epoch gets 1 and each later one a
        /// larger value.
        /// </summary>
        private static long s_nextId;

        internal void Attach(NodeManagerRoutingTable.RoutingSnapshot snapshot)
            => m_snapshot = new WeakReference<NodeManagerRoutingTable.RoutingSnapshot>(snapshot);

        internal bool TryGetSnapshot(out NodeManagerRoutingTable.RoutingSnapshot? snapshot)
        {
            snapshot = null;
            // Returns false, with snapshot left null, when nothing was attached or the snapshot
            // has been collected.
            return m_snapshot?.TryGetTarget(out snapshot) ?? false;
        }

        internal bool TryPin(out int slot)
        {
            // The pin is counted before closure is read, so a racing Close either sees this pin or
            // this call sees the close and releases it.
            slot = m_active.Enter();
            if (Volatile.Read(ref m_closed) == 0)
            {
                return true;
            }

            Exit(slot);
            slot = -1;
            return false;
        }

        internal void Close()
        {
            Interlocked.Exchange(ref m_closed, 1);
            CompleteDrainIfReady();
        }

        internal long Id { get; } = Interlocked.Increment(ref s_nextId);

        internal bool IsDrained
            => Volatile.Read(ref m_closed) != 0 && m_active.Count == 0;

        internal long ActiveCount => m_active.Count;

        internal Task WaitForDrainAsync()
        {
            if (IsDrained)
            {
                return Task.CompletedTask;
            }

            // Rechecking under the lock pairs with CompleteDrainIfReady, which completes under the
            // same lock, so a waiter cannot register after completion has already run.
            using (m_waitLock.EnterScope())
            {
                if (IsDrained)
                {
                    return Task.CompletedTask;
                }

                return (m_drained ??= new TaskCompletionSource<bool>(
                    TaskCreationOptions.RunContinuationsAsynchronously)).Task;
            }
        }

        internal void Exit(int slot)
        {
            // Keep closure non-blocking; an exiting release does the completion work.
            m_active.Exit(slot);
            CompleteDrainIfReady();
        }

        private void CompleteDrainIfReady()
        {
            if (Volatile.Read(ref m_closed) == 0 || !HasNoActivePins)
            {
                return;
            }

            using (m_waitLock.EnterScope())
            {
                if (Volatile.Read(ref m_closed) != 0 && HasNoActivePins)
                {
                    m_drained?.TrySetResult(true);
                }
            }
        }

        private bool HasNoActivePins => m_active.Count == 0;

        private WeakReference<NodeManagerRoutingTable.RoutingSnapshot>? m_snapshot;
        private readonly StripedCounter m_active = new();
        private readonly Lock m_waitLock = new();
        private TaskCompletionSource<bool>? m_drained;
        private int m_closed;
    }
}
