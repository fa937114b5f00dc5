/*
 * Runs one generation's state machine and counts the operations still inside it, so a retiring or
 * aborted generation can signal a task once the count reaches zero. TryEnter counts the operation
 * first and then checks for Live, releasing its slot if the state has moved on. Retire, Abort and
 * each Exit outside Live run the drain check. Restore returns Retiring to Live and forgets any
 * finished drain. A Lease wraps one counted slot and releases it at most once, and TryFork adds
 * further counts on the same slot.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The shared generation state used by class-private old and replacement contexts.
    /// </summary>
    internal sealed class GenerationGate
    {
        /// <summary>
        /// Passing a counter lets it be shared with another gate; the callback runs after state
        /// changes.
        /// </summary>
        internal GenerationGate(
            NodeManagerGenerationState state,
            StripedCounter? active = null,
            Action? stateChanged = null)
        {
            m_state = (int)state;
            m_active = active ?? new StripedCounter();
            m_stateChanged = stateChanged;
        }

        internal NodeManagerGenerationState State
            => (NodeManagerGenerationState)Volatile.Read(ref m_state);

        internal bool TryEnter(out Lease? lease)
        {
            if (TryEnter(out int slot))
            {
                lease = new Lease(this, slot);
                return true;
            }

            lease = null;
            return false;
        }

        internal bool TryEnter(out int slot)
        {
            // Count the work before observing the state so Restore cannot miss
            // it, then back out if a racing retirement won the state check.
            slot = m_active.Enter();
            if (State == NodeManagerGenerationState.Live)
            {
                return true;
            }

            Exit(slot);
            slot = -1;
            return false;
        }

        internal void Activate()
            => Transition(NodeManagerGenerationState.Prepared, NodeManagerGenerationState.Live);

        internal void Retire()
        {
            // The value read back is the previous state; for example, Prepared makes the exchange
            // fail, so the state is written separately below.
            int observed = Interlocked.CompareExchange(ref m_state, (int)NodeManagerGenerationState.Retiring, (int)NodeManagerGenerationState.Live);
            if (observed is (int)NodeManagerGenerationState.Retiring or (int)NodeManagerGenerationState.Disposed or (int)NodeManagerGenerationState.Aborted)
            {
                // Repeated or late retirement returns without the drain check or the callback.
                return;
            }

            if (observed is not ((int)NodeManagerGenerationState.Prepared or (int)NodeManagerGenerationState.Live))
            {
                throw new InvalidOperationException("Only a prepared or live generation can retire.");
            }

            if (observed == (int)NodeManagerGenerationState.Prepared)
            {
                Volatile.Write(ref m_state, (int)NodeManagerGenerationState.Retiring);
            }

            // With no operations active, waiters are released at once.
            CompleteDrainIfReady();
            m_stateChanged?.Invoke();
        }

        internal void Restore()
        {
            // Holding the lock keeps this from interleaving with CompleteDrainIfReady or
            // DisposeGeneration.
            using (m_waitLock.EnterScope())
            {
                if (Interlocked.CompareExchange(
                    ref m_state,
                    (int)NodeManagerGenerationState.Live,
                    (int)NodeManagerGenerationState.Retiring) != (int)NodeManagerGenerationState.Retiring)
                {
                    throw new InvalidOperationException("Only a retiring gate can be restored.");
                }

                // Publish the clear under the lock so a concurrent WaitForDrainAsync
                // registration either observes Live or joins the task being abandoned.
                m_drained = null;
                // After a restore, disposal again requires a zero count or a fresh drain.
                m_drainCompleted = false;
            }

            m_stateChanged?.Invoke();
        }

        internal void DisposeGeneration()
        {
            using (m_waitLock.EnterScope())
            {
                // A drain recorded since the last restore allows disposal even if the count has
                // briefly risen again. Transition still throws unless the state is Retiring or
                // already Disposed.
                if (!m_drainCompleted && ActiveCount != 0)
                {
                    throw new InvalidOperationException("A generation with active operations cannot be disposed.");
                }

                Transition(NodeManagerGenerationState.Retiring, NodeManagerGenerationState.Disposed);
            }
        }

        internal void Abort()
        {
            int observed = Interlocked.CompareExchange(
                ref m_state,
                (int)NodeManagerGenerationState.Aborted,
                (int)NodeManagerGenerationState.Prepared);
            // Aborting an aborted gate is accepted, and it still runs the drain check and the
            // callback.
            if (observed is not ((int)NodeManagerGenerationState.Prepared or (int)NodeManagerGenerationState.Aborted))
            {
                throw new InvalidOperationException("Only a prepared generation can be aborted.");
            }

            CompleteDrainIfReady();
            m_stateChanged?.Invoke();
        }

        internal long ActiveCount => m_active.Count;

        internal Task WaitForDrainAsync()
        {
            // Always-on management paths can observe retirement through the blind
            // counters before a diagnostic waiter joins, so reuse that fast path.
            if (HasNoActiveOperations)
            {
                return Task.CompletedTask;
            }

            using (m_waitLock.EnterScope())
            {
                if (HasNoActiveOperations)
                {
                    return Task.CompletedTask;
                }

                // The task is created lazily. Asynchronous continuations stop awaiting code from
                // running inline on the thread that completes it while that thread holds the lock.
                return (m_drained ??= new TaskCompletionSource<bool>(
                    TaskCreationOptions.RunContinuationsAsynchronously)).Task;
            }
        }

        private void Transition(
            NodeManagerGenerationState expected,
            NodeManagerGenerationState next)
        {
            int observed = Interlocked.CompareExchange(ref m_state, (int)next, (int)expected);
            // Finding the state already at the target is accepted, so a repeated transition does
            // not throw and still fires the callback.
            if (observed != (int)expected && observed != (int)next)
            {
                throw new InvalidOperationException(
                    $"Cannot transition a generation from {(NodeManagerGenerationState)observed} to {next}.");
            }

            m_stateChanged?.Invoke();
        }

        internal void Exit(int slot)
        {
            m_active.Exit(slot);
            // Live gates skip the check, so the lock is taken only after leaving Live.
            if (State != NodeManagerGenerationState.Live)
            {
                CompleteDrainIfReady();
            }
        }

        private void CompleteDrainIfReady()
        {
            if (!HasNoActiveOperations)
            {
                return;
            }

            using (m_waitLock.EnterScope())
            {
                if (!HasNoActiveOperations)
                {
                    return;
                }

                NodeManagerGenerationState state = State;
                // A zero count while Prepared or Live completes nothing; Retire or Abort repeat
                // the check later.
                bool canDrain = state == NodeManagerGenerationState.Retiring ||
                    state == NodeManagerGenerationState.Disposed ||
                    state == NodeManagerGenerationState.Aborted;
                if (canDrain)
                {
                    // The flag records that a drain finished, even if a later TryEnter briefly
                    // raises the count before backing out.
                    m_drainCompleted = true;
                    m_drained?.TrySetResult(true);
                }
            }
        }

        private bool HasNoActiveOperations => m_active.Count == 0;

        private readonly StripedCounter m_active;
        private TaskCompletionSource<bool>? m_drained;
        private bool m_drainCompleted;
        private int m_state;
        private readonly Action? m_stateChanged;
        private readonly Lock m_waitLock = new();

        /// <summary>
        /// One counted slot on a gate; the reference is cleared on release so the slot is given
        /// back at most once.
        /// </summary>
        internal sealed class Lease : IDisposable
        {
            internal Lease(GenerationGate gate, int slot)
            {
                m_gate = gate;
                m_slot = slot;
            }

            internal bool IsActive
                => Volatile.Read(ref m_gate) != null;

            internal bool TryFork(out int slot)
            {
                GenerationGate? gate = Volatile.Read(ref m_gate);
                if (gate == null)
                {
                    slot = -1;
                    return false;
                }

                slot = m_slot;
                // The fork adds a count on the lease's slot, which the caller must release with
                // Exit. If the lease was disposed meanwhile, the count is released and the fork
                // fails. The gate state is not checked here.
                gate.m_active.Enter(slot);
                if (ReferenceEquals(Volatile.Read(ref m_gate), gate))
                {
                    return true;
                }

                gate.Exit(slot);
                slot = -1;
                return false;
            }

            public void Dispose()
                => Interlocked.Exchange(ref m_gate, null)?.Exit(m_slot);

            private GenerationGate? m_gate;
            private readonly int m_slot;
        }
    }
}
