using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// The connection state of a managed session.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>Not connected and not trying.</summary>
        Disconnected = 0,

        /// <summary>The first connection is being made.</summary>
        Connecting = 1,

        /// <summary>Connected.</summary>
        Connected = 2,

        /// <summary>The connection was lost and is being made again.</summary>
        Reconnecting = 3,

        /// <summary>The session is being closed.</summary>
        Closing = 4,

        /// <summary>The session was closed.</summary>
        Closed = 5,

        /// <summary>Reconnecting gave up.</summary>
        Failed = 6
    }

    /// <summary>
    /// A change of the connection state.
    /// </summary>
    public sealed class ConnectionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments.
        /// </summary>
        public ConnectionStateChangedEventArgs(ConnectionState oldState, ConnectionState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        /// <summary>The state before.</summary>
        public ConnectionState OldState { get; }

        /// <summary>The state after.</summary>
        public ConnectionState NewState { get; }
    }

    /// <summary>
    /// How a managed session reconnects.
    /// </summary>
    public sealed record ReconnectPolicyOptions
    {
        /// <summary>The wait before the first attempt.</summary>
        public TimeSpan InitialDelay { get; set; } = TimeSpan.FromSeconds(1);

        /// <summary>The longest wait between attempts; the wait doubles up to it.</summary>
        public TimeSpan MaxDelay { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>The most attempts; 0 tries without end.</summary>
        public int MaxAttempts { get; set; }
    }

    /// <summary>
    /// Runs the connection of a managed session: the first connect, reconnects with a growing
    /// delay, failover when reconnecting gives up, and close.
    /// </summary>
    internal sealed class ConnectionStateMachine
    {
        private readonly Func<CancellationToken, ValueTask> m_connect;
        private readonly Func<CancellationToken, ValueTask> m_reconnect;
        private readonly Func<CancellationToken, ValueTask>? m_failover;
        private readonly Func<CancellationToken, ValueTask> m_close;
        private readonly ReconnectPolicyOptions m_policy;
        private readonly ILogger m_logger;
        private readonly Lock m_lock = new();
        private readonly CancellationTokenSource m_closing = new();
        private ConnectionState m_state;
        private Task? m_worker;

        /// <summary>
        /// Creates the state machine over the steps of a session.
        /// </summary>
        public ConnectionStateMachine(
            Func<CancellationToken, ValueTask> connect,
            Func<CancellationToken, ValueTask> reconnect,
            Func<CancellationToken, ValueTask>? failover,
            Func<CancellationToken, ValueTask> close,
            ReconnectPolicyOptions policy,
            ILogger logger)
        {
            m_connect = connect;
            m_reconnect = reconnect;
            m_failover = failover;
            m_close = close;
            m_policy = policy;
            m_logger = logger;
        }

        /// <summary>
        /// Raised when the state changes.
        /// </summary>
        public event EventHandler<ConnectionStateChangedEventArgs>? StateChanged;

        /// <summary>
        /// The current state.
        /// </summary>
        public ConnectionState State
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
        /// Makes the first connection; a failure is thrown and leaves the machine disconnected.
        /// </summary>
        public async ValueTask ConnectAsync(CancellationToken ct)
        {
            SetState(ConnectionState.Connecting);
            m_logger.ConnectionStateMachineAttemptingInitialConnection();
            try
            {
                await m_connect(ct).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                m_logger.ConnectionStateMachineConnectFailedException(e);
                SetState(ConnectionState.Disconnected);
                throw;
            }
            SetState(ConnectionState.Connected);
        }

        /// <summary>
        /// Starts reconnecting unless a reconnect runs or the session closes; returns the task
        /// that ends when the machine is connected again or gave up.
        /// </summary>
        public Task RequestReconnect()
        {
            lock (m_lock)
            {
                if (m_worker != null && !m_worker.IsCompleted)
                {
                    return m_worker;
                }
                if (m_state is ConnectionState.Closing or ConnectionState.Closed)
                {
                    return Task.CompletedTask;
                }
                m_worker = Task.Run(() => ReconnectLoopAsync(m_closing.Token));
                return m_worker;
            }
        }

        /// <summary>
        /// Stops reconnecting and closes the session.
        /// </summary>
        public async ValueTask CloseAsync(CancellationToken ct)
        {
            SetState(ConnectionState.Closing);
            m_closing.Cancel();
            Task? worker;
            lock (m_lock)
            {
                worker = m_worker;
            }
            if (worker != null)
            {
                try
                {
                    await worker.ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                }
            }
            m_logger.ConnectionStateMachineClosingSession();
            try
            {
                await m_close(ct).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                m_logger.ConnectionStateMachineErrorDuringSessionClose(e);
            }
            SetState(ConnectionState.Closed);
        }

        /// <summary>
        /// Reconnects with a doubling delay until it works, the policy is exhausted or the
        /// session closes.
        /// </summary>
        private async Task ReconnectLoopAsync(CancellationToken ct)
        {
            m_logger.ConnectionStateMachineWorkerStarted();
            SetState(ConnectionState.Reconnecting);
            TimeSpan delay = m_policy.InitialDelay;
            try
            {
                for (int attempt = 1; ; attempt++)
                {
                    if (m_policy.MaxAttempts > 0 && attempt > m_policy.MaxAttempts)
                    {
                        await GiveUpAsync(attempt - 1, ct).ConfigureAwait(false);
                        return;
                    }
                    m_logger.ConnectionStateMachineReconnectAttemptAttemptDelayDelayMs(attempt, (int)delay.TotalMilliseconds);
                    await Task.Delay(delay, ct).ConfigureAwait(false);
                    try
                    {
                        await m_reconnect(ct).ConfigureAwait(false);
                        m_logger.ConnectionStateMachineReconnectedAttemptAttempt(attempt);
                        SetState(ConnectionState.Connected);
                        return;
                    }
                    catch (Exception e) when (!ct.IsCancellationRequested)
                    {
                        m_logger.ConnectionStateMachineReconnectFailedException(e);
                    }
                    delay = TimeSpan.FromTicks(Math.Min(delay.Ticks * 2, m_policy.MaxDelay.Ticks));
                }
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                m_logger.ConnectionStateMachineReconnectAbandonedForClose();
            }
            finally
            {
                m_logger.ConnectionStateMachineWorkerExiting();
            }
        }

        /// <summary>
        /// Fails over to a redundant server when one is configured, else fails.
        /// </summary>
        private async ValueTask GiveUpAsync(int attempts, CancellationToken ct)
        {
            if (m_failover == null)
            {
                m_logger.ConnectionStateMachineReconnectPolicyExhaustedNoFailover(attempts);
                SetState(ConnectionState.Failed);
                return;
            }
            m_logger.ConnectionStateMachineReconnectPolicyExhaustedAfterAttempt(attempts);
            m_logger.ConnectionStateMachineAttemptingFailoverRedundantServer();
            try
            {
                await m_failover(ct).ConfigureAwait(false);
                SetState(ConnectionState.Connected);
            }
            catch (Exception e) when (!ct.IsCancellationRequested)
            {
                m_logger.ConnectionStateMachineFailoverFailedException(e);
                m_logger.ConnectionStateMachineFailoverFailedError(new ServiceResult(e));
                SetState(ConnectionState.Failed);
            }
        }

        private void SetState(ConnectionState state)
        {
            ConnectionState old;
            lock (m_lock)
            {
                old = m_state;
                if (old == state)
                {
                    return;
                }
                m_state = state;
            }
            m_logger.ConnectionStateMachineStateChangedOldNew(old, state);
            try
            {
                StateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(old, state));
            }
            catch (Exception e)
            {
                m_logger.ConnectionStateMachineStateChangedHandlerThrewException(e);
            }
        }
    }
}
