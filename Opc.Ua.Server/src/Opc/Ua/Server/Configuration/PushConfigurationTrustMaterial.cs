using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Delivers committed trust-list changes one after another to the effect handler and, for
    /// changes made outside a transaction, to the managed application. Delivery can be paused
    /// while a node manager hands over to its successor.
    /// </summary>
    internal sealed class PushConfigurationTrustMaterial : IDisposable
    {
        private readonly ServerPushConfiguration m_engine;
        private readonly IPushConfigurationTrustListEffectHandler m_handler;
        private readonly ManagedApplicationPush? m_applications;
        private readonly Channel<(TrustListChangeEffect Effect, bool ToApplication)> m_queue =
            Channel.CreateUnbounded<(TrustListChangeEffect, bool)>(new UnboundedChannelOptions { SingleReader = true });
        private readonly CancellationTokenSource m_stop = new();
        private readonly SemaphoreSlim m_resumed = new(0);
        private readonly Lock m_lock = new();
        private PushConfigurationTrustHandoff? m_pause;
        private bool m_closed;
        private bool m_subscribed;
        private bool m_busy;
        private int m_pending;
        private TaskCompletionSource<bool> m_idle = Completed();
        private Task m_pump = Task.CompletedTask;

        public PushConfigurationTrustMaterial(
            ServerPushConfiguration engine,
            IPushConfigurationTrustListEffectHandler handler,
            ManagedApplicationPush? applications)
        {
            m_engine = engine ?? throw new ArgumentNullException(nameof(engine));
            m_handler = handler ?? throw new ArgumentNullException(nameof(handler));
            m_applications = applications;
        }

        /// <summary>Completes when the changes queued so far are delivered.</summary>
        public Task PumpTask
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return m_idle.Task;
                }
            }
        }

        /// <summary>
        /// Starts delivering; changes made outside a transaction are picked up from then on.
        /// Calling it again does nothing.
        /// </summary>
        public void Subscribe()
        {
            using (m_lock.EnterScope())
            {
                if (m_subscribed)
                {
                    return;
                }
                m_subscribed = true;
                m_engine.Coordinator.TrustListChanged += OnTrustListChanged;
                m_pump = Task.Run(PumpAsync);
            }
        }

        /// <summary>Queues committed changes for the effect handler.</summary>
        public void NotifyTrustMaterialChanged(IEnumerable<TrustListChangeEffect> effects)
        {
            foreach (TrustListChangeEffect effect in effects)
            {
                Enqueue(effect, false);
            }
        }

        /// <summary>
        /// Pauses the delivery; the handoff tells when the change in progress is done and
        /// whether delivery goes on.
        /// </summary>
        public PushConfigurationTrustHandoff PauseTrustEffects()
        {
            using (m_lock.EnterScope())
            {
                if (m_closed || m_pause != null)
                {
                    throw new ServiceResultException(StatusCodes.BadWouldBlock);
                }
                m_pause = new PushConfigurationTrustHandoff(this);
                if (!m_busy)
                {
                    m_pause.SetDrained();
                }
                return m_pause;
            }
        }

        /// <summary>Stops taking changes and waits for the delivery of the queued ones.</summary>
        public async Task StopAndDrainAsync()
        {
            m_queue.Writer.TryComplete();
            Task pump;
            using (m_lock.EnterScope())
            {
                pump = m_pump;
            }
            try
            {
                await pump.ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            m_engine.Coordinator.TrustListChanged -= OnTrustListChanged;
            m_queue.Writer.TryComplete();
            m_stop.Cancel();
            m_stop.Dispose();
        }

        /// <summary>Releases the signal that wakes a paused delivery.</summary>
        public void DisposeNotificationFlag()
        {
            m_resumed.Dispose();
        }

        internal void Finish(PushConfigurationTrustHandoff handoff, bool reopen)
        {
            using (m_lock.EnterScope())
            {
                if (!ReferenceEquals(m_pause, handoff))
                {
                    return;
                }
                m_pause = null;
                m_closed = !reopen;
            }
            m_resumed.Release();
        }

        private void OnTrustListChanged(TrustListChangeEffect effect)
        {
            Enqueue(effect, m_applications != null);
        }

        private void Enqueue(TrustListChangeEffect effect, bool toApplication)
        {
            using (m_lock.EnterScope())
            {
                if (!m_queue.Writer.TryWrite((effect, toApplication)))
                {
                    return;
                }
                if (m_pending++ == 0)
                {
                    m_idle = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                }
            }
        }

        private static TaskCompletionSource<bool> Completed()
        {
            var completed = new TaskCompletionSource<bool>();
            completed.SetResult(true);
            return completed;
        }

        private void Delivered()
        {
            using (m_lock.EnterScope())
            {
                if (--m_pending == 0)
                {
                    m_idle.TrySetResult(true);
                }
            }
        }

        private async Task PumpAsync()
        {
            CancellationToken stop = m_stop.Token;
            await foreach ((TrustListChangeEffect effect, bool toApplication) in m_queue.Reader.ReadAllAsync(stop).ConfigureAwait(false))
            {
                while (true)
                {
                    using (m_lock.EnterScope())
                    {
                        if (m_closed)
                        {
                            // A closed delivery drops the change: the successor applies it.
                            break;
                        }
                        if (m_pause == null)
                        {
                            m_busy = true;
                            break;
                        }
                    }
                    await m_resumed.WaitAsync(stop).ConfigureAwait(false);
                }

                if (!m_busy)
                {
                    Delivered();
                    continue;
                }
                try
                {
                    await m_handler.ApplyAsync(effect, stop).ConfigureAwait(false);
                    if (toApplication && m_applications != null)
                    {
                        await m_applications.ApplyTrustChangesAsync([effect], stop).ConfigureAwait(false);
                    }
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    m_engine.Logger.TrustListChangeNotifierFailed(ex, effect.TrustListId.ToString());
                }
                finally
                {
                    using (m_lock.EnterScope())
                    {
                        m_busy = false;
                        m_pause?.SetDrained();
                    }
                    Delivered();
                }
            }
        }
    }

    /// <summary>
    /// A paused trust-change delivery: Drained completes when no change is being delivered;
    /// Finish ends the pause and either reopens the delivery or closes it for good.
    /// </summary>
    public sealed class PushConfigurationTrustHandoff
    {
        private readonly PushConfigurationTrustMaterial m_owner;
        private readonly TaskCompletionSource<bool> m_drained = new(TaskCreationOptions.RunContinuationsAsynchronously);

        internal PushConfigurationTrustHandoff(PushConfigurationTrustMaterial owner)
        {
            m_owner = owner;
        }

        /// <summary>Completes when no change is being delivered.</summary>
        public Task Drained => m_drained.Task;

        /// <summary>Ends the pause: reopen delivers again, otherwise the delivery stays closed.</summary>
        public void Finish(bool reopen)
        {
            m_owner.Finish(this, reopen);
        }

        internal void SetDrained()
        {
            m_drained.TrySetResult(true);
        }
    }

    /// <summary>
    /// The default effect handler: certificate validation reads the stores each time, so a
    /// committed change is in force at once; the handler records it.
    /// </summary>
    public sealed class PushConfigurationTrustListEffectHandler : IPushConfigurationTrustListEffectHandler
    {
        private readonly ILogger m_logger;

        /// <summary>Creates the handler.</summary>
        public PushConfigurationTrustListEffectHandler(ITelemetryContext? telemetry)
        {
            m_logger = telemetry.CreateLogger<PushConfigurationTrustListEffectHandler>();
        }

        /// <inheritdoc/>
        public ValueTask ApplyAsync(TrustListChangeEffect effect, CancellationToken cancellationToken = default)
        {
            m_logger.LogInformation(
                "The trust list {TrustListId} changed ({Masks}) in {TrustedStore} and {IssuerStore}.",
                effect.TrustListId,
                effect.Masks,
                effect.TrustedStore,
                effect.IssuerStore);
            return default;
        }
    }
}
