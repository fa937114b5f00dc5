/*
 * Runs one monitored item's source-binding cleanup until it succeeds once. A lock guards a shared
 * completion source and a completed flag. A caller that finds no attempt running becomes the owner
 * and runs the delegate. A concurrent caller either waits on the owner's outcome or is rejected,
 * depending on `joinActiveCleanup`. Once cleanup succeeds, later calls return immediately; after a
 * failure, the next call starts a new attempt.
 */
using System.Diagnostics;
using System.Runtime.ExceptionServices;

namespace Opc.Ua.Server;
/// <summary>
/// Owns the externally effectful release of one monitored item's old-generation
/// source bindings. A failed release is retained and can be retried.
/// </summary>
internal sealed class GenerationSourceRelease
{
    private readonly Func<CancellationToken, ValueTask> m_cleanup;
    private readonly Lock m_sync = new Lock();
    private TaskCompletionSource<Exception?>? m_completion;
    private bool m_completed;
    internal GenerationSourceRelease(
        IMonitoredItem item,
        long sourceRevision,
        Func<CancellationToken, ValueTask> cleanup)
    {
        Item = item;
        SourceRevision = sourceRevision;
        m_cleanup = cleanup;
    }
    internal IMonitoredItem Item { get; }
    internal long SourceRevision { get; }
    internal async ValueTask CompleteAsync(bool joinActiveCleanup, CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();
        TaskCompletionSource<Exception?>? owner = null;
        Task<Exception?>? active = null;
        using (m_sync.EnterScope())
        {
            if (m_completed)
            {
                return;
            }
            if (m_completion != null)
            {
                if (!joinActiveCleanup)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadInvalidState,
                        "The monitored-item source release is already being retried.");
                }
                active = m_completion.Task;
            }
            else
            {
                // Waiting callers' continuations run asynchronously rather than inline inside
                // `TrySetResult` on the owner's thread.
                owner = m_completion = new TaskCompletionSource<Exception?>(
                    TaskCreationOptions.RunContinuationsAsynchronously);
            }
        }
        if (active != null)
        {
            // The token only cancels this caller's wait, not the owner's running cleanup.
            Exception? result = await active.WaitAsync(ct).ConfigureAwait(false);
            if (result != null)
            {
                // A joining caller rethrows the owner's exception with its original stack trace,
                // so both see the same failure.
                ExceptionDispatchInfo.Capture(result).Throw();
            }
            return;
        }
        Debug.Assert(owner != null);
        try
        {
            await m_cleanup(ct).ConfigureAwait(false);
            using (m_sync.EnterScope())
            {
                m_completed = true;
            }
            owner.TrySetResult(null);
        }
        catch (Exception e)
        {
            // The failure is stored as the task's result rather than faulting it, so joiners
            // receive it and rethrow it themselves.
            owner.TrySetResult(e);
            throw;
        }
        finally
        {
            // Clearing in `finally` lets a later call become the new owner after a failure; after
            // success, `m_completed` short-circuits instead.
            using (m_sync.EnterScope())
            {
                m_completion = null;
            }
        }
    }
}
