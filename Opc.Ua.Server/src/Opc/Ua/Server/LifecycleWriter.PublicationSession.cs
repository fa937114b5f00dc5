/*
 * Tracks one publication in progress: an operation registration on the writer, a replaceable
 * revision stamp, and the batches produced by successive preparations, all guarded by the writer's
 * shared lock. PrepareAsync runs preparations one at a time, and each batch is kept until
 * ReleaseCompletedBatch removes it early or the session disposes it. The first caller of
 * DisposeAsync claims cleanup: it waits for any running preparation, disposes the remaining
 * batches and reports all cleanup failures as one AggregateException. The outcome is published
 * through Finished, which later callers await.
 */
namespace Opc.Ua.Server;

internal sealed partial class LifecycleWriter
{
    internal sealed class PublicationSession : IAsyncDisposable
    {
        private List<Exception>? m_completedDisposalFailures;
        private PublicationRevision? m_revision;
        private readonly OperationLifetime m_operation;
        private readonly List<IAsyncDisposable> m_batches = [];
        private TaskCompletionSource<bool>? m_prepared;
        private readonly Lock m_state;
        private readonly TaskCompletionSource<bool> m_finished =
            new(TaskCreationOptions.RunContinuationsAsynchronously);
        private bool m_closing;

        internal PublicationSession(
            LifecycleWriter owner,
            PublicationRevision revision)
        {
            m_state = owner.m_state;
            m_revision = revision;
            // This registration throws if the writer is not running, and it is released only at
            // the end of DisposeAsync, so a drain during writer shutdown waits for this session.
            m_operation = owner.EnterOperation();
        }

        internal bool IsCurrent
        {
            get
            {
                lock (m_state)
                {
                    return !m_closing && Revision.IsCurrent();
                }
            }
        }

        internal void ValidateRevision(IServerInternal? server = null)
        {
            lock (m_state)
            {
                PublicationRevision revision = Revision;
                if (revision.Owner.m_publicationFailed)
                {
                    throw new InvalidOperationException(
                        "The NodeManager lifecycle failed after a durable decision; " +
                        "restart the server to recover.");
                }

                // A stale stamp or a server mismatch raises a conflict exception, which differs
                // from the unrecoverable failed-writer error checked first.
                if (!revision.IsCurrent() ||
                    server is not null && !revision.MatchesServer(server))
                {
                    throw new NodeManagerLifecycleConflictException(
                        "The publication invocation conflicts with a newer address-space revision.");
                }
            }
        }

        internal bool IsCurrentFor(INodeManagerLifecycleHost host)
        {
            // Fast path without the lock; the flag is checked again under the lock because
            // disposal may start in between.
            if (Volatile.Read(ref m_closing))
            {
                return false;
            }

            IServerInternal server = host.CurrentInstance;
            lock (m_state)
            {
                return
                    !m_closing &&
                    Revision.MatchesServer(server) &&
                    Revision.IsCurrent();
            }
        }

        internal void AdvanceRevision()
        {
            lock (m_state)
            {
                PublicationRevision revision = Revision;
                // Re-stamps from the current live state, so later validation compares against the
                // address space as it is now.
                m_revision = revision.Owner.CaptureRevisionCore(
                    revision.Server,
                    revision.OwnerHost,
                    (EncodeableFactory)revision.Server.Factory);
            }
        }

        internal Task Finished => m_finished.Task;

        private PublicationRevision Revision =>
            m_revision ?? throw new ObjectDisposedException(
                nameof(ILifecycleWriter));

        internal async ValueTask<T> PrepareAsync<T>(
            Func<ValueTask<T>> prepare) where T : IAsyncDisposable
        {
            // RunContinuationsAsynchronously keeps a waiting DisposeAsync from resuming inline
            // while this completion is made under the lock.
            var preparation = new TaskCompletionSource<bool>(
                TaskCreationOptions.RunContinuationsAsynchronously);
            lock (m_state)
            {
                Revision.Owner.EnsureRunning();
                if (m_closing)
                {
                    throw new ObjectDisposedException(nameof(ILifecycleWriter));
                }

                ValidateRevision();
                // A second concurrent preparation throws instead of queuing.
                if (m_prepared is not null)
                {
                    throw new InvalidOperationException(
                        "Prepare invocation units sequentially.");
                }

                m_prepared = preparation;
            }

            try
            {
                // prepare runs outside the lock so it can await; if it throws, no batch is
                // recorded, but the finally still clears the slot and signals completion.
                T batch = await prepare().ConfigureAwait(false);
                lock (m_state)
                {
                    m_batches.Add(batch);
                }

                return batch;
            }
            finally
            {
                lock (m_state)
                {
                    m_prepared = null;
                    preparation.TrySetResult(true);
                }
            }
        }

        internal void ReleaseCompletedBatch(
            IAsyncDisposable batch,
            Exception? failure = null)
        {
            lock (m_state)
            {
                // Once closing starts, DisposeAsync owns the batch list, so early releases are
                // ignored and the batch is disposed there.
                if (m_closing)
                {
                    return;
                }

                bool released = false;
                // Removes every occurrence of the batch, scanning backwards so RemoveAt keeps the
                // remaining indices valid; a failure is recorded only if something was removed.
                for (int ii = m_batches.Count - 1; ii >= 0; ii--)
                {
                    if (ReferenceEquals(m_batches[ii], batch))
                    {
                        m_batches.RemoveAt(ii);
                        released = true;
                    }
                }

                if (released && failure is not null)
                {
                    (m_completedDisposalFailures ??= []).Add(failure);
                }
            }
        }

        public async ValueTask DisposeAsync()
        {
            Task? preparation;
            bool ownsDisposal;
            lock (m_state)
            {
                // Only the first caller flips m_closing and performs cleanup; later callers await
                // its result.
                ownsDisposal = !m_closing;
                m_closing = true;
                preparation = m_prepared?.Task;
            }

            if (!ownsDisposal)
            {
                await Finished.ConfigureAwait(false);
                return;
            }

            Exception? cleanupFailure = null;
            try
            {
                if (preparation != null)
                {
                    await preparation.ConfigureAwait(false);
                }

                // Combines failures recorded by ReleaseCompletedBatch with failures from disposing
                // the remaining batches; one failing batch does not stop the rest from being
                // disposed.
                List<Exception> failures = m_completedDisposalFailures ?? [];
                foreach (IAsyncDisposable batch in m_batches)
                {
                    try
                    {
                        await batch.DisposeAsync().ConfigureAwait(false);
                    }
                    catch (Exception ex) when (ex is not OutOfMemoryException)
                    {
                        failures.Add(ex);
                    }
                }

                if (failures.Count > 0)
                {
                    throw new AggregateException(
                        "Publication invocation cleanup failed.",
                        failures);
                }
            }
            catch (Exception ex) when (ex is not OutOfMemoryException)
            {
                cleanupFailure = ex;
            }
            catch (OutOfMemoryException ex)
            {
                // An OutOfMemoryException still faults Finished and is also rethrown to this
                // caller.
                cleanupFailure = ex;
                throw;
            }
            finally
            {
                lock (m_state)
                {
                    m_batches.Clear();
                    m_completedDisposalFailures?.Clear();
                    // With the revision cleared, any later use of Revision throws
                    // ObjectDisposedException.
                    m_revision = null;
                }
                m_operation.Dispose();
                if (cleanupFailure is null)
                {
                    m_finished.TrySetResult(true);
                }
                else
                {
                    m_finished.TrySetException(cleanupFailure);
                }
            }

            // Awaiting Finished makes this caller see the same cleanup exception as concurrent
            // callers.
            await Finished.ConfigureAwait(false);
        }
    }
}
