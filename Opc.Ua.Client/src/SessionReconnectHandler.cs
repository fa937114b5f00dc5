using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// The state of a reconnect handler.
    /// </summary>
    public enum ReconnectState
    {
        /// <summary>No reconnect runs.</summary>
        Ready = 0,

        /// <summary>A reconnect runs.</summary>
        Reconnecting = 1,

        /// <summary>The handler was disposed.</summary>
        Disposed = 2
    }

    /// <summary>
    /// Reconnects a session whose connection was lost: it reactivates the server session over
    /// the reconnected channel, and creates a new server session (taking over the
    /// subscriptions) when the server lost the old one. Retries wait longer each time.
    /// </summary>
    public sealed class SessionReconnectHandler : IAsyncDisposable
    {
        /// <summary>
        /// The first wait before a reconnect attempt, in milliseconds.
        /// </summary>
        public const int DefaultReconnectPeriod = 1000;

        /// <summary>
        /// The longest wait between attempts when none is set, in milliseconds.
        /// </summary>
        public const int DefaultMaxReconnectPeriod = 30000;

        private readonly ILogger m_logger;
        private readonly bool m_reconnectAbort;
        private readonly int m_maxReconnectPeriod;
        private readonly Lock m_lock = new();
        private readonly CancellationTokenSource m_cts = new();
        private ReconnectState m_state;
        private Task? m_worker;

        /// <summary>
        /// Creates a handler; with reconnectAbort a reconnect stops when the keep alive recovers.
        /// </summary>
        public SessionReconnectHandler(ITelemetryContext telemetry, bool reconnectAbort = false, int maxReconnectPeriod = -1)
        {
            m_logger = telemetry.CreateLogger<SessionReconnectHandler>();
            m_reconnectAbort = reconnectAbort;
            m_maxReconnectPeriod = maxReconnectPeriod > 0 ? maxReconnectPeriod : DefaultMaxReconnectPeriod;
        }

        /// <summary>
        /// The session after the last reconnect: the same one, or the one that replaced it.
        /// </summary>
        public Session? Session { get; private set; }

        /// <summary>
        /// The state of the handler.
        /// </summary>
        public ReconnectState State
        {
            get
            {
                lock (m_lock)
                {
                    return m_state;
                }
            }
        }

        /// <summary>
        /// Starts reconnecting a session unless a reconnect runs; the callback runs when the
        /// session is usable again.
        /// </summary>
        public ReconnectState BeginReconnect(Session session, int reconnectPeriod, EventHandler? callback)
        {
            ArgumentNullException.ThrowIfNull(session);
            lock (m_lock)
            {
                if (m_state != ReconnectState.Ready)
                {
                    return m_state;
                }
                m_state = ReconnectState.Reconnecting;
                Session = session;
                m_worker = Task.Run(() => ReconnectLoopAsync(session, Math.Max(reconnectPeriod, 0), callback, m_cts.Token));
                return m_state;
            }
        }

        /// <summary>
        /// Stops reconnecting.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            Task? worker;
            lock (m_lock)
            {
                m_state = ReconnectState.Disposed;
                worker = m_worker;
            }
            m_cts.Cancel();
            if (worker != null)
            {
                await worker.ConfigureAwait(false);
            }
            m_cts.Dispose();
        }

        private async Task ReconnectLoopAsync(Session session, int reconnectPeriod, EventHandler? callback, CancellationToken ct)
        {
            m_logger.ReconnectSessionId(session.SessionId);
            var elapsed = Stopwatch.StartNew();
            DateTime lastKeepAlive = session.LastKeepAliveTime;
            int period = reconnectPeriod == 0 ? DefaultReconnectPeriod : reconnectPeriod;
            try
            {
                while (true)
                {
                    await Task.Delay(period, ct).ConfigureAwait(false);
                    if (m_reconnectAbort && session.LastKeepAliveTime > lastKeepAlive)
                    {
                        m_logger.ReconnectSessionIdAbortedKeepAliveRecovered(session.SessionId);
                        break;
                    }
                    m_logger.ReconnectPeriodReconnectPeriodMsElapsedMs(period, (int)elapsed.ElapsedMilliseconds);
                    if (await TryReconnectAsync(session, ct).ConfigureAwait(false))
                    {
                        break;
                    }
                    period = Math.Min(period * 2, m_maxReconnectPeriod);
                    m_logger.NextAdjustedReconnectScheduledReconnectPeriodMs(period);
                }
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                return;
            }
            catch (Exception e)
            {
                m_logger.UnexpectedErrorDuringReconnectMessage(e.Message);
            }
            lock (m_lock)
            {
                if (m_state == ReconnectState.Reconnecting)
                {
                    m_state = ReconnectState.Ready;
                }
            }
            callback?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reactivates the session, or replaces it when the server lost it; false to retry.
        /// </summary>
        private async ValueTask<bool> TryReconnectAsync(Session session, CancellationToken ct)
        {
            try
            {
                await session.ReconnectAsync(null, null, ct).ConfigureAwait(false);
                Session = session;
                return true;
            }
            catch (ServiceResultException e) when (
                e.StatusCode == StatusCodes.BadSessionIdInvalid ||
                e.StatusCode == StatusCodes.BadSessionClosed ||
                e.StatusCode == StatusCodes.BadSessionNotActivated)
            {
                m_logger.RetryReactivateEstSessionTimeoutTimeout((int)session.SessionTimeout);
                return await TryRecreateAsync(session, ct).ConfigureAwait(false);
            }
            catch (ServiceResultException e) when (
                e.StatusCode == StatusCodes.BadSecurityChecksFailed ||
                e.StatusCode == StatusCodes.BadCertificateInvalid)
            {
                m_logger.CouldNotReconnectFailedSecurityCheck(e.Message);
                return false;
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                m_logger.ReconnectFailedReasonReason(new ServiceResult(e));
                return false;
            }
        }

        /// <summary>
        /// Creates a new server session over the session's channel and moves the subscriptions.
        /// </summary>
        private async ValueTask<bool> TryRecreateAsync(Session session, CancellationToken ct)
        {
            Session recreated = ObjectFactory.NewSession3(session.TransportChannel, session, true);
            try
            {
                await recreated.OpenAsync(
                    session.SessionName,
                    (uint)session.SessionTimeout,
                    session.Identity,
                    session.PreferredLocales,
                    false,
                    false,
                    ct).ConfigureAwait(false);
                await recreated.SubscriptionManager.TakeOverAsync(session.SubscriptionManager, ct).ConfigureAwait(false);
                await session.DetachAsync().ConfigureAwait(false);
                Session = recreated;
                return true;
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                m_logger.ReconnectFailed(e);
                m_logger.CouldNotReconnectSessionErrorMessage(e.Message);
                return false;
            }
        }
    }
}
