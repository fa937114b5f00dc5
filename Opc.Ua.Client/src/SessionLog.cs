/*
 * Defines the structured log messages a client session writes, as ILogger extension methods whose
 * bodies the Microsoft.Extensions.Logging source generator produces from each LoggerMessage
 * attribute. Callers write logger.Method(...) and the generated body logs with the attribute's
 * fixed event id, level and message template. Event ids run from 260 to 276, so each message can
 * be filtered by its id.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client;

/// <summary>
/// Diagnostic logging helpers for the <see href="Session/Session.cs"/> class.
/// Uses source-generated logging.
/// </summary>
internal static partial class SessionLog
{
    /// <summary>
    /// The Exception parameter has no placeholder in the template, so the generator attaches it to
    /// the entry as its exception. sessionId fills {SessionId} by name.
    /// </summary>
    [LoggerMessage(EventId = 260, Level = LogLevel.Information, Message = "Session {SessionId}: server-side session lost during reactivation; scheduling recreate.")]
    public static partial void SessionSessionIdServerSideSessionLost(this ILogger logger, Exception exception, NodeId? sessionId);

    /// <summary>
    /// This uses the same exception-plus-session shape as event 260 but is logged at Warning level.
    /// </summary>
    [LoggerMessage(EventId = 261, Level = LogLevel.Warning, Message = "Session {SessionId}: fatal participant error during reactivation.")]
    public static partial void SessionSessionIdFatalParticipantErrorDuring(this ILogger logger, Exception exception, NodeId? sessionId);

    [LoggerMessage(EventId = 262, Level = LogLevel.Warning, Message = "Session {SessionId}: transient reactivation failure.")]
    public static partial void SessionSessionIdTransientReactivationFailure(this ILogger logger, Exception exception, NodeId? sessionId);

    /// <summary>
    /// There are no parameters, so the entry carries only its fixed text, level and event id.
    /// </summary>
    [LoggerMessage(EventId = 263, Level = LogLevel.Warning, Message = "The server nonce has not the correct length or is not random enough. The error is suppressed by user setting or because the channel is encrypted.")]
    public static partial void WarningServerNonceHasNotCorrect(this ILogger logger);

    [LoggerMessage(EventId = 264, Level = LogLevel.Warning, Message = "The Server nonce is equal with previously returned nonce. The error is suppressed by user setting or because the channel is encrypted.")]
    public static partial void WarningServerNonceEqualPreviouslyReturned(this ILogger logger);

    /// <summary>
    /// At Debug level the generated body checks IsEnabled first, so nothing is formatted when Debug
    /// logging is off.
    /// </summary>
    [LoggerMessage(EventId = 265, Level = LogLevel.Debug, Message = "Error stopping keep alive timer during dispose.")]
    public static partial void ErrorStoppingKeepAliveTimerDuring(this ILogger logger, Exception exception);

    [LoggerMessage(EventId = 266, Level = LogLevel.Debug, Message = "Error closing session during dispose.")]
    public static partial void ErrorClosingSessionDuringDispose(this ILogger logger, Exception exception);

    /// <summary>
    /// The captured exception is the only data besides the fixed message.
    /// </summary>
    [LoggerMessage(EventId = 267, Level = LogLevel.Warning, Message = "Create session failed with client certificate NULL.")]
    public static partial void CreateSessionFailedClientCertificateNULL(this ILogger logger, Exception exception);

    /// <summary>
    /// Template placeholders bind to parameters by name, not by position, so {SessionTimeout} takes
    /// sessionTimeout.
    /// </summary>
    [LoggerMessage(EventId = 268, Level = LogLevel.Information, Message = "Revised session timeout value: {SessionTimeout}, SessionId={SessionId}.")]
    public static partial void RevisedSessionTimeoutValueSessionTimeout(this ILogger logger, double sessionTimeout, NodeId? sessionId);

    /// <summary>
    /// {MaxMessageSize} binds to maxMessageSize and {MaxRequestSize} binds to maxRequestSize. If
    /// either parameter were renamed, its placeholder would no longer match.
    /// </summary>
    [LoggerMessage(EventId = 269, Level = LogLevel.Information, Message = "Max response message size value: {MaxMessageSize}. Max request message size: {MaxRequestSize}")]
    public static partial void MaxResponseMessageSizeValueMaxMessageSize(this ILogger logger, uint maxMessageSize, uint maxRequestSize);

    /// <summary>
    /// The index gives the position of this result in a set of ActivateSession results, so one
    /// entry is written per result.
    /// </summary>
    [LoggerMessage(EventId = 270, Level = LogLevel.Information, Message = "ActivateSession result[{Index}] = {Result}, SessionId={SessionId}")]
    public static partial void ActivateSessionResultIndexResult(this ILogger logger, int index, StatusCode result, NodeId? sessionId);

    [LoggerMessage(EventId = 271, Level = LogLevel.Error, Message = "Failed to activate session - closing.")]
    public static partial void FailedActivateSessionClosing(this ILogger logger, Exception exception);

    [LoggerMessage(EventId = 272, Level = LogLevel.Error, Message = "Cleanup: CloseSessionAsync() or CloseChannelAsync() raised exception.")]
    public static partial void CleanupCloseSessionAsyncCloseChannelAsyncRaisedException(this ILogger logger, Exception exception);

    /// <summary>
    /// The @ only escapes the C# keyword, so the parameter's name is override. The generator
    /// matches it to {Override} ignoring case.
    /// </summary>
    [LoggerMessage(EventId = 273, Level = LogLevel.Information, Message = "Session {SessionId} switched user-token policy: '{Previous}' -> '{Override}'.")]
    public static partial void SessionSessionIdSwitchedUserTokenPolicy(this ILogger logger, NodeId? sessionId, string previous, string @override);

    [LoggerMessage(EventId = 274, Level = LogLevel.Information, Message = "Server rejected an in-session identity change for {SessionId}.")]
    public static partial void ServerRejectedSessionIdentityChangeSessionId(this ILogger logger, Exception exception, NodeId? sessionId);

    /// <summary>
    /// There is no exception parameter, so only the subscription and session ids are recorded at
    /// Error level.
    /// </summary>
    [LoggerMessage(EventId = 275, Level = LogLevel.Error, Message = "SubscriptionId {SubscriptionId} failed to reactivate, SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdFailedReactivate(this ILogger logger, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// This has the same shape as event 275, with a distinct event id for the resend failure.
    /// </summary>
    [LoggerMessage(EventId = 276, Level = LogLevel.Error, Message = "SubscriptionId {SubscriptionId} failed to resend data, SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdFailedResendData(this ILogger logger, uint subscriptionId, NodeId? sessionId);
}
