/*
 * Grants callbacks a borrow only while the permit is active and holds every requested capability,
 * and a one-slot semaphore keeps at most one borrow held at a time. Each attempt is counted from
 * the capability check until it is refused or its Borrow is disposed. DisposeAsync deactivates the
 * permit, but it disposes the semaphore only once that count reaches zero.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Admits one callback borrow at a time for the granted capabilities until disposed.
    /// </summary>
    internal sealed class NodeManagerCallbackPermit : IAsyncDisposable
    {
        /// <summary>
        /// Guards m_active, m_borrows, m_drained and m_disposal together, so the capability check,
        /// the count and disposal see one consistent state.
        /// </summary>
        private readonly Lock m_gate = new();
        // Permits only one borrow to be outstanding at a time.
        private readonly SemaphoreSlim m_childAdmission = new(1, 1);
        /// <summary>
        /// Created only when disposal finds attempts outstanding, and cleared by the release that
        /// brings the count to zero.
        /// </summary>
        private TaskCompletionSource<bool>? m_drained;
        private Task? m_disposal;
        private int m_active = 1;
        /// <summary>
        /// Counts attempts that passed the capability check, including ones still waiting on the
        /// semaphore, so the semaphore is not disposed under a waiter.
        /// </summary>
        private int m_borrows;

        internal NodeManagerCallbackPermit(
            NodeManagerAdmissionCapability capabilities,
            NodeManagerCallbackPermit? previous = null,
            Guid hostId = default)
        {
            Previous = previous;
            Capabilities = capabilities;
            HostId = hostId;
        }

        internal NodeManagerCallbackPermit? Previous { get; }
        internal NodeManagerAdmissionCapability Capabilities { get; }
        internal Guid HostId { get; }

        internal bool IsActive => Volatile.Read(ref m_active) != 0;

        /// <summary>
        /// Wait(0) fails at once if another borrow is held. The finally block then undoes the count
        /// taken by TryStartBorrow, without releasing a slot that was never taken.
        /// </summary>
        internal Borrow? TryBorrow(NodeManagerAdmissionCapability capability)
        {
            if (!TryStartBorrow(capability))
            {
                return null;
            }

            var admitted = false;
            try
            {
                admitted = m_childAdmission.Wait(0);
                return admitted ? CompleteBorrow() : null;
            }
            finally
            {
                if (!admitted)
                {
                    ReleaseBorrow(false);
                }
            }
        }

        /// <summary>
        /// If the wait is cancelled or throws, admitted stays false, and the finally block drops
        /// the counted attempt without releasing the semaphore.
        /// </summary>
        internal async ValueTask<Borrow?> BorrowAsync(NodeManagerAdmissionCapability capability, CancellationToken cancellationToken)
        {
            if (!TryStartBorrow(capability))
            {
                return null;
            }

            var admitted = false;
            try
            {
                await m_childAdmission.WaitAsync(cancellationToken).ConfigureAwait(false);
                admitted = true;
                return CompleteBorrow();
            }
            finally
            {
                if (!admitted)
                {
                    ReleaseBorrow(false);
                }
            }
        }

        private bool TryStartBorrow(NodeManagerAdmissionCapability capability)
        {
            lock (m_gate)
            {
                // Every requested bit must be granted. With Capabilities A|B, asking for A passes
                // because (A|B)&A is A, but asking for A|C fails because the result is only A.
                // None is refused outright.
                if (m_active == 0 ||
                    capability == NodeManagerAdmissionCapability.None ||
                    (Capabilities & capability) != capability)
                {
                    return false;
                }

                m_borrows++;
                return true;
            }
        }

        private Borrow? CompleteBorrow()
        {
            lock (m_gate)
            {
                // Re-checks activity because disposal may have begun while the caller waited. In
                // that case both the slot and the count are given back.
                if (m_active != 0)
                {
                    return new Borrow(this);
                }
            }

            ReleaseBorrow();
            return null;
        }

        public ValueTask DisposeAsync()
        {
            Task disposal;
            lock (m_gate)
            {
                Volatile.Write(ref m_active, 0);
                if (m_disposal == null)
                {
                    if (m_borrows == 0)
                    {
                        m_childAdmission.Dispose();
                        m_disposal = Task.CompletedTask;
                    }
                    else
                    {
                        // Continuations run asynchronously, so disposing the semaphore does not
                        // run inline on the thread releasing the last borrow.
                        m_drained ??= new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                        m_disposal = DisposeChildAdmissionAsync(m_drained.Task);
                    }
                }
                disposal = m_disposal;
            }

            return new ValueTask(disposal);
        }

        private async Task DisposeChildAdmissionAsync(Task drain)
        {
            await drain.ConfigureAwait(false);
            m_childAdmission.Dispose();
        }

        private void ReleaseBorrow(bool releaseAdmission = true)
        {
            if (releaseAdmission)
            {
                m_childAdmission.Release();
            }
            TaskCompletionSource<bool>? drained = null;
            lock (m_gate)
            {
                m_borrows--;
                if (m_borrows == 0)
                {
                    drained = m_drained;
                    m_drained = null;
                }
            }
            drained?.TrySetResult(true);
        }

        internal sealed class Borrow : IDisposable
        {
            private NodeManagerCallbackPermit? m_owner;

            internal Borrow(NodeManagerCallbackPermit owner)
            {
                m_owner = owner;
                Capabilities = owner.Capabilities;
            }

            internal NodeManagerAdmissionCapability Capabilities { get; }

            public void Dispose()
            {
                // The exchange makes a second Dispose a no-op, so each borrow releases its slot
                // and its count once.
                Interlocked.Exchange(ref m_owner, null)?.ReleaseBorrow();
            }
        }
    }
}
