/*
 * Defines the log events of a session reconnect handler as ILogger extension methods whose bodies
 * the LoggerMessage source generator produces from each attribute. Each method fixes one event id
 * in the range 340 to 352, a level, and a message template whose named placeholders bind to the
 * parameters with matching names. Free-text messages carry the SensitiveText attribute, while ids,
 * periods and results are passed as typed values.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Client;

#pragma warning disable CA1303 // Do not pass literals as localized parameters
internal static partial class SessionReconnectHandlerLog
{
    /// <summary>
    /// The session id is nullable, so this event can still be logged when no session id is
    /// available.
    /// </summary>
    [LoggerMessage(
        EventId = 340,
        Level = LogLevel.Information,
        Message = "Reconnect {SessionId} aborted, KeepAlive recovered.")]
    public static partial void ReconnectSessionIdAbortedKeepAliveRecovered(
        this ILogger logger,
        NodeId? sessionId);

    [LoggerMessage(
        EventId = 341,
        Level = LogLevel.Information,
        Message = "Reconnect {SessionId}.")]
    public static partial void ReconnectSessionId(
        this ILogger logger,
        NodeId? sessionId);

    /// <summary>
    /// The {Message} placeholder binds to the message parameter by name, ignoring case.
    /// </summary>
    [LoggerMessage(
        EventId = 342,
        Level = LogLevel.Error,
        Message = "Unexpected error during reconnect: {Message}")]
    public static partial void UnexpectedErrorDuringReconnectMessage(
        this ILogger logger,
        [SensitiveText] string message);

    /// <summary>
    /// Both values are milliseconds; a period of 5000 with 1200 elapsed renders as "Reconnect
    /// period is 5000 ms, 1200 ms elapsed in reconnect."
    /// </summary>
    [LoggerMessage(
        EventId = 343,
        Level = LogLevel.Information,
        Message = "Reconnect period is {ReconnectPeriod} ms, {Elapsed} ms elapsed in reconnect.")]
    public static partial void ReconnectPeriodReconnectPeriodMsElapsedMs(
        this ILogger logger,
        int reconnectPeriod,
        int elapsed);

    [LoggerMessage(
        EventId = 344,
        Level = LogLevel.Information,
        Message = "Next adjusted reconnect scheduled in {ReconnectPeriod} ms.")]
    public static partial void NextAdjustedReconnectScheduledReconnectPeriodMs(
        this ILogger logger,
        int reconnectPeriod);

    /// <summary>
    /// Warning level, below the Error events; the ServiceResult fills the {Reason} placeholder.
    /// </summary>
    [LoggerMessage(
        EventId = 345,
        Level = LogLevel.Warning,
        Message = "Reconnect failed. Reason={Reason}.")]
    public static partial void ReconnectFailedReasonReason(
        this ILogger logger,
        ServiceResult reason);

    [LoggerMessage(
        EventId = 346,
        Level = LogLevel.Information,
        Message = "Retry to reactivate, est. session timeout in {Timeout} ms.")]
    public static partial void RetryReactivateEstSessionTimeoutTimeout(
        this ILogger logger,
        int timeout);

    [LoggerMessage(
        EventId = 347,
        Level = LogLevel.Information,
        Message =
            "Reconnect failed due to security check. Request endpoint update from server. {Message}")]
    public static partial void ReconnectFailedSecurityCheckRequestEndpoint(
        this ILogger logger,
        [SensitiveText] string message);

    /// <summary>
    /// The Exception parameter is not a placeholder; the generator attaches it as the entry's
    /// exception, so the template needs no slot for it.
    /// </summary>
    [LoggerMessage(
        EventId = 348,
        Level = LogLevel.Error,
        Message = "Reconnect failed.")]
    public static partial void ReconnectFailed(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(
        EventId = 349,
        Level = LogLevel.Error,
        Message =
            "Could not reconnect due to failed security check. Request endpoint update from server. {Message}")]
    public static partial void CouldNotReconnectFailedSecurityCheck(
        this ILogger logger,
        [SensitiveText] string message);

    [LoggerMessage(
        EventId = 350,
        Level = LogLevel.Error,
        Message = "Could not reconnect the Session. Request endpoint update from server. {Message}")]
    public static partial void CouldNotReconnectSessionRequestEndpoint(
        this ILogger logger,
        [SensitiveText] string message);

    /// <summary>
    /// The placeholder is {ErrorMessage}, so renaming the errorMessage parameter would break the
    /// binding.
    /// </summary>
    [LoggerMessage(
        EventId = 351,
        Level = LogLevel.Error,
        Message = "Could not reconnect the Session. {ErrorMessage}")]
    public static partial void CouldNotReconnectSessionErrorMessage(
        this ILogger logger,
        [SensitiveText] string errorMessage);

    /// <summary>
    /// Ids 340 to 352 are each used once here, so a new event needs an id outside that range to
    /// stay distinct.
    /// </summary>
    [LoggerMessage(
        EventId = 352,
        Level = LogLevel.Error,
        Message = "Original endpoint security configuration not available; refusing to change security. {Message}")]
    public static partial void RequiredEndpointSecurityConfigurationNotAvailable(
        this ILogger logger,
        [SensitiveText] string message);
}
#pragma warning restore CA1303 // Do not pass literals as localized parameters
