/*
 * Declares strongly typed, source-generated logging methods for the connection state machine: each
 * partial method carries a LoggerMessage attribute from which the logging source generator writes
 * the body, so callers log by invoking an extension method on ILogger. The messages follow the
 * machine's lifecycle: worker start and exit, initial connect, reconnect attempts and their
 * outcome, budget or policy exhaustion with and without failover, failover, session close, and
 * state changes. Event ids 80 through 99 are each used once, so one id picks out one message.
 */
using System;
using Microsoft.Extensions.Logging;

#pragma warning disable CA1848 // Use the LoggerMessage delegates

namespace Opc.Ua.Client;

/// <summary>
/// Logging extensions for the connection state machine.
/// </summary>
internal static partial class ConnectionStateMachineLog
{
    /// <summary>
    /// Debug level keeps worker start and exit out of logs unless verbose logging is enabled.
    /// </summary>
    [LoggerMessage(80, LogLevel.Debug, "ConnectionStateMachine: Worker started.")]
    public static partial void ConnectionStateMachineWorkerStarted(
        this ILogger logger);

    [LoggerMessage(81, LogLevel.Debug, "ConnectionStateMachine: Worker exiting.")]
    public static partial void ConnectionStateMachineWorkerExiting(
        this ILogger logger);

    [LoggerMessage(82, LogLevel.Information, "ConnectionStateMachine: Attempting initial connection.")]
    public static partial void ConnectionStateMachineAttemptingInitialConnection(
        this ILogger logger);

    /// <summary>
    /// The template placeholders bind to parameters by name, matched case-insensitively, so
    /// {Attempt} and {DelayMs} take attempt and delayMs; renaming one side alone makes the
    /// generator report a mismatch.
    /// </summary>
    [LoggerMessage(83, LogLevel.Information, "ConnectionStateMachine:Reconnect attempt {Attempt}, delay {DelayMs} ms.")]
    public static partial void ConnectionStateMachineReconnectAttemptAttemptDelayDelayMs(
        this ILogger logger,
        int attempt,
        int delayMs);

    [LoggerMessage(84, LogLevel.Information, "ConnectionStateMachine: Reconnected on attempt {Attempt}.")]
    public static partial void ConnectionStateMachineReconnectedAttemptAttempt(
        this ILogger logger,
        int attempt);

    /// <summary>
    /// Budget and policy exhaustion (85 and 86) are both Warning and differ only in id and wording,
    /// which is how logs tell the two stopping conditions apart.
    /// </summary>
    [LoggerMessage(85, LogLevel.Warning, "ConnectionStateMachine: Reconnect budget exhausted after {Attempt} attempts, entering failover.")]
    public static partial void ConnectionStateMachineReconnectBudgetExhaustedAfterAttempt(
        this ILogger logger,
        int attempt);

    [LoggerMessage(86, LogLevel.Warning, "ConnectionStateMachine: Reconnect policy exhausted after {Attempt} attempts, entering failover.")]
    public static partial void ConnectionStateMachineReconnectPolicyExhaustedAfterAttempt(
        this ILogger logger,
        int attempt);

    [LoggerMessage(87, LogLevel.Information, "ConnectionStateMachine: Attempting failover to redundant server.")]
    public static partial void ConnectionStateMachineAttemptingFailoverRedundantServer(
        this ILogger logger);

    /// <summary>
    /// The ServiceResult fills {Error} through its string form, unlike the failover exception case
    /// at id 93.
    /// </summary>
    [LoggerMessage(88, LogLevel.Error, "ConnectionStateMachine: Failover failed: {Error}.")]
    public static partial void ConnectionStateMachineFailoverFailedError(
        this ILogger logger,
        ServiceResult error);

    [LoggerMessage(89, LogLevel.Information, "ConnectionStateMachine: Closing session.")]
    public static partial void ConnectionStateMachineClosingSession(
        this ILogger logger);

    /// <summary>
    /// An Exception parameter with no matching placeholder becomes the log entry's exception rather
    /// than message text, so the stack trace travels with the entry.
    /// </summary>
    [LoggerMessage(90, LogLevel.Warning, "ConnectionStateMachine: Error during session close.")]
    public static partial void ConnectionStateMachineErrorDuringSessionClose(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(91, LogLevel.Error, "ConnectionStateMachine: Connect failed with exception.")]
    public static partial void ConnectionStateMachineConnectFailedException(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(92, LogLevel.Error, "ConnectionStateMachine: Reconnect failed with exception.")]
    public static partial void ConnectionStateMachineReconnectFailedException(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(93, LogLevel.Error, "ConnectionStateMachine: Failover failed with exception.")]
    public static partial void ConnectionStateMachineFailoverFailedException(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as a parameter name; the {New} placeholder still
    /// binds to it.
    /// </summary>
    [LoggerMessage(94, LogLevel.Information, "ConnectionStateMachine: State changed from {Old} to {New}.")]
    public static partial void ConnectionStateMachineStateChangedOldNew(
        this ILogger logger,
        ConnectionState old,
        ConnectionState @new);

    /// <summary>
    /// Logged at Error because a subscriber's StateChanged handler threw.
    /// </summary>
    [LoggerMessage(95, LogLevel.Error, "ConnectionStateMachine: StateChanged handler threw an exception.")]
    public static partial void ConnectionStateMachineStateChangedHandlerThrewException(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(96, LogLevel.Information, "ConnectionStateMachine: Reconnect attempt abandoned because a close was requested.")]
    public static partial void ConnectionStateMachineReconnectAbandonedForClose(
        this ILogger logger);

    /// <summary>
    /// Ids 97 and 98 mirror 85 and 86 for the case where no failover is configured.
    /// </summary>
    [LoggerMessage(97, LogLevel.Warning, "ConnectionStateMachine: Reconnect budget exhausted after {Attempt} attempts, no failover is configured.")]
    public static partial void ConnectionStateMachineReconnectBudgetExhaustedNoFailover(
        this ILogger logger,
        int attempt);

    [LoggerMessage(98, LogLevel.Warning, "ConnectionStateMachine: Reconnect policy exhausted after {Attempt} attempts, no failover is configured.")]
    public static partial void ConnectionStateMachineReconnectPolicyExhaustedNoFailover(
        this ILogger logger,
        int attempt);

    /// <summary>
    /// Information level, not Error, because finding no redundant server is reported as an outcome
    /// rather than a failure.
    /// </summary>
    [LoggerMessage(99, LogLevel.Information, "ConnectionStateMachine: No redundant server to fail over to: {Error}.")]
    public static partial void ConnectionStateMachineFailoverNoRedundantServer(
        this ILogger logger,
        ServiceResult error);
}
