/*
 * Scoped tokens for the writer. OperationLifetime counts one in-flight operation and removes it
 * once when disposed. ShutdownCleanup holds the shutdown-cleanup semaphore and lets shutdown code
 * register operations after normal admission has closed.
 */
namespace Opc.Ua.Server;

internal sealed partial class LifecycleWriter
{
    /// <summary>
    /// Registers an in-flight operation with its writer until disposed.
    /// </summary>
    internal sealed class OperationLifetime : IDisposable
    {
        private LifecycleWriter? m_owner;
        internal OperationLifetime(LifecycleWriter owner)
        {
            m_owner = owner;
            // Keeps the shutdown-started task that is current now; a restart replaces the writer's
            // task, so this one still belongs to its own run.
            ShutdownStarted = owner.m_shutdownStarted.Task;
        }

        internal Task ShutdownStarted { get; }

        public void Dispose()
        {
            LifecycleWriter? owner =
                Interlocked.Exchange(ref m_owner, null);
            owner?.ExitOperation();
        }
    }

    internal sealed class ShutdownCleanup : IDisposable
    {
        private readonly LifecycleWriter m_owner;
        private int m_disposed;

        public ShutdownCleanup(LifecycleWriter owner)
        {
            m_owner = owner;
        }

        internal OperationLifetime EnterOperation()
        {
            using (m_owner.m_state.EnterScope())
            {
                // Unlike the writer's EnterOperation, this admits operations only while the writer
                // is shutting down and this cleanup is undisposed.
                Validate(m_owner);
                m_owner.m_activeOperations++;
                return new OperationLifetime(m_owner);
            }
        }

        internal void Validate(LifecycleWriter writer)
        {
            if (!ReferenceEquals(m_owner, writer) ||
                Volatile.Read(ref m_disposed) != 0 ||
                !m_owner.IsShuttingDown)
            {
                throw new InvalidOperationException(
                    "The shutdown publication no longer owns writer admission.");
            }
        }

        public void Dispose()
        {
            if (Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                m_owner.m_shutdownCleanup.Release();
            }
        }
    }
}
