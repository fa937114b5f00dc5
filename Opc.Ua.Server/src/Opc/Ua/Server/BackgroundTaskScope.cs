/*
 * Runs fire-and-forget work on the thread pool under one shared cancellation token, so disposing
 * the scope cancels every operation it started. Run and Dispose take the same lock, so an
 * operation is either started before the disposed flag is set, and then sees the token canceled,
 * or refused with false. Each task's own continuation removes it from the running set when it
 * finishes, whatever its outcome.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Runs named background operations that are canceled together when the scope is disposed.
    /// Failures are logged, never thrown to the starter.
    /// </summary>
    internal sealed class BackgroundTaskScope : IDisposable
    {
        private readonly string m_name;
        private readonly ILogger m_logger;
        private readonly CancellationTokenSource m_shutdown = new();
        private readonly Lock m_lock = new();
        /// <summary>
        /// Tasks started and not yet finished; entries are added under the lock in Run and removed
        /// by each task's continuation.
        /// </summary>
        private readonly HashSet<Task> m_running = [];
        private bool m_disposed;

        public BackgroundTaskScope(string name, ITelemetryContext? telemetry)
        {
            m_name = name;
            m_logger = telemetry.CreateLogger<BackgroundTaskScope>();
        }

        /// <summary>
        /// Starts the operation; returns false when the scope is already disposed.
        /// </summary>
        public bool Run(string operation, Func<CancellationToken, ValueTask> work)
        {
            ArgumentNullException.ThrowIfNull(work);
            using (m_lock.EnterScope())
            {
                if (m_disposed)
                {
                    return false;
                }

                CancellationToken token = m_shutdown.Token;
                // Passing CancellationToken.None makes Task.Run always start the wrapper, so
                // cancellation reaches the work through its token instead of stopping the task
                // before it runs.
                Task task = Task.Run(async () =>
                {
                    try
                    {
                        // A cancellation is swallowed silently only while the scope's token is
                        // canceled; one raised for any other reason falls through to the logging
                        // handler.
                        await work(token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException) when (token.IsCancellationRequested)
                    {
                    }
                    catch (Exception ex)
                    {
                        m_logger.LogError(ex, "{Scope}: background operation {Operation} failed.", m_name, operation);
                    }
                }, CancellationToken.None);
                m_running.Add(task);
                // The continuation takes the same lock, so removing a finished task can wait while
                // Run still holds the lock for the start that created it.
                _ = task.ContinueWith(
                    completed =>
                    {
                        using (m_lock.EnterScope())
                        {
                            m_running.Remove(completed);
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
                return true;
            }
        }

        /// <summary>
        /// Cancels the running operations and refuses new ones.
        /// </summary>
        public void Dispose()
        {
            using (m_lock.EnterScope())
            {
                if (m_disposed)
                {
                    return;
                }

                m_disposed = true;
            }

            // Cancel runs outside the lock, so callbacks registered on the token cannot block Run
            // or the continuations; the running tasks are not awaited.
            m_shutdown.Cancel();
            m_shutdown.Dispose();
        }
    }
}
