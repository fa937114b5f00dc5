/*
 * Coordinates the lifecycle of one address-space writer. A mutation semaphore serializes edits, a
 * count of in-flight operations lets shutdown wait for them to drain, and flags record disposal,
 * shutdown and an unrecoverable publication failure. Changes to this state are made under one
 * lock, while the volatile flags let EnsureRunning check without it. Shutdown marks the writer,
 * counts active shutdown methods and returns a task that completes when operations reach zero;
 * BeginStartup can reset a fully finished shutdown. The semaphores are disposed only when the
 * writer is disposed, nothing is outstanding, no shutdown is prepared and canDispose agrees.
 */
namespace Opc.Ua.Server;

/// <summary>
/// Stages one durable address-space extent. Its admission batch shuts down
/// last.
/// </summary>
internal sealed partial class LifecycleWriter : IDisposable
{
    private readonly Func<bool> m_canDispose;
    private TaskCompletionSource<bool>? m_operationsDrained;
    private int m_activeOperations;
    private int m_activeShutdownMethods;
    private bool m_shutdownPrepared;
    private bool m_synchronizationDisposed;
    private volatile bool m_disposed;
    private volatile bool m_shuttingDown;
    private volatile bool m_publicationFailed;
    private readonly SemaphoreSlim m_mutation = new(1, 1);
    private readonly SemaphoreSlim m_shutdownCleanup = new(1, 1);
    private readonly Lock m_state = new();
    private readonly Guid m_decisionIdentity = Guid.NewGuid();
    private TaskCompletionSource<bool> m_shutdownStarted =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    internal LifecycleWriter(Func<bool>? canDispose = null)
    {
        // Without a callback, the caller never holds back disposal of the semaphores.
        m_canDispose = canDispose ?? (() => true);
    }

    internal bool IsShuttingDown => m_shuttingDown;
    internal int ActiveOperationCount
    {
        get
        {
            using (m_state.EnterScope())
                return m_activeOperations;
        }
    }

    /// <summary>
    /// The order of checks fixes which error wins: disposal, then publication failure, then
    /// shutdown.
    /// </summary>
    internal void EnsureRunning()
    {
        if (m_disposed)
        {
            throw new ObjectDisposedException(nameof(NodeManagerLifecycle));
        }

        if (m_publicationFailed)
        {
            throw new InvalidOperationException(
                "The NodeManager lifecycle failed after a durable decision; " +
                "restart the server to recover.");
        }

        if (m_shuttingDown)
        {
            throw new InvalidOperationException(
                "The NodeManager lifecycle is shutting down.");
        }
    }

    internal void MarkPublicationFailed()
    {
        using (m_state.EnterScope())
        {
            m_publicationFailed = true;
        }
    }

    internal void BeginStartup(Action reset)
    {
        using (m_state.EnterScope())
        {
            if (m_disposed)
            {
                throw new ObjectDisposedException(nameof(NodeManagerLifecycle));
            }

            // A writer that is not shutting down is left unchanged, but is still checked for a
            // failed publication.
            if (!m_shuttingDown)
            {
                EnsureRunning();
                return;
            }

            // Restart requires a fully completed shutdown: none prepared, no operations and no
            // shutdown methods in progress.
            if (m_shutdownPrepared ||
                m_activeOperations != 0 ||
                m_activeShutdownMethods != 0)
            {
                throw new InvalidOperationException(
                    "The previous NodeManager lifecycle shutdown did not complete.");
            }

            // The caller's reset runs under the lock before the flags clear; a fresh
            // shutdown-started task is needed because the old one has already completed.
            reset();
            m_publicationFailed = false;
            m_shutdownStarted =
                new TaskCompletionSource<bool>(
                    TaskCreationOptions.RunContinuationsAsynchronously);
            m_shuttingDown = false;
        }
    }

    internal OperationLifetime EnterOperation()
    {
        using (m_state.EnterScope())
        {
            EnsureRunning();
            m_activeOperations++;
            return new OperationLifetime(this);
        }
    }

    internal async ValueTask<Mutation> BeginMutationAsync(
        CancellationToken cancellationToken)
    {
        // The permit is released when the returned Mutation is disposed.
        await m_mutation.WaitAsync(cancellationToken).ConfigureAwait(false);

        return new Mutation(this);
    }

    internal PublicationSession BeginPublication(
        PublicationRevision revision)
    {
        using (m_state.EnterScope())
        {
            EnsureRunning();
            if (!ReferenceEquals(revision.Owner, this))
            {
                throw new InvalidOperationException(
                    "The publication revision belongs to another writer.");
            }

            return new PublicationSession(this, revision);
        }
    }

    internal ValueTask<Task> BeginShutdownAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        using (m_state.EnterScope())
        {
            if (m_synchronizationDisposed)
            {
                throw new ObjectDisposedException(
                    nameof(NodeManagerLifecycle));
            }

            m_shuttingDown = true;
            m_shutdownStarted.TrySetResult(true);
            m_activeShutdownMethods++;
            // Returns a completed task when nothing is running, otherwise a drained task shared by
            // concurrent callers until the last ExitOperation completes it. Each call raises the
            // shutdown-method count and must be paired with EndShutdown.
            return new ValueTask<Task>(
                m_activeOperations == 0
                    ? Task.CompletedTask
                    : (m_operationsDrained ??= new TaskCompletionSource<bool>(
                        TaskCreationOptions.RunContinuationsAsynchronously)).Task);
        }
    }

    internal void EndShutdown(bool prepared, bool completing = false)
    {
        using (m_state.EnterScope())
        {
            // prepared is stored only when it is true or when completing: EndShutdown(false) keeps
            // an earlier prepared flag, while EndShutdown(false, true) clears it.
            if (prepared || completing)
            {
                m_shutdownPrepared = prepared;
            }
            m_activeShutdownMethods--;
            TryDisposeSynchronization();
        }
    }

    internal async ValueTask<ShutdownCleanup>
        BeginShutdownCleanupAsync(CancellationToken cancellationToken)
    {
        await m_shutdownCleanup.WaitAsync(cancellationToken)
            .ConfigureAwait(false);

        return new ShutdownCleanup(this);
    }

    public void Dispose()
    {
        using (m_state.EnterScope())
        {
            m_disposed = true;
            m_shuttingDown = true;
            m_shutdownStarted.TrySetResult(true);
            // A prepared shutdown keeps the semaphores alive until a completing EndShutdown clears
            // the flag and tries disposal again.
            if (!m_shutdownPrepared)
            {
                TryDisposeSynchronization();
            }
        }
    }

    internal void ThrowIfDecisionCallbackActive(NodeManagerDecisionContext context)
    {
        // Only contexts tagged with this writer's identity that are currently active are rejected.
        if (context.WriterId == m_decisionIdentity && context.IsActive)
        {
            throw new InvalidOperationException(
                "NodeManager lifecycle operations cannot be started from the durable decision callback.");
        }
    }

    private void ExitOperation()
    {
        TaskCompletionSource<bool>? drained = null;

        using (m_state.EnterScope())
        {
            if (--m_activeOperations == 0)
            {
                drained = m_operationsDrained;
                m_operationsDrained = null;
            }
            TryDisposeSynchronization();
        }

        // Completed outside the lock; its continuations run asynchronously.
        drained?.TrySetResult(true);
    }

    private void TryDisposeSynchronization()
    {
        if (!m_disposed || m_synchronizationDisposed || m_activeOperations != 0 ||
            m_activeShutdownMethods != 0 || m_shutdownPrepared ||
            !m_canDispose())
        {
            return;
        }

        // The flag is set first, so a later BeginShutdownAsync throws ObjectDisposedException.
        m_synchronizationDisposed = true;
        m_mutation.Dispose();
        m_shutdownCleanup.Dispose();
    }
}
