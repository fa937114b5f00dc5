/*
 * Defines the session client's log events as strongly typed extension methods on ILogger, each
 * pairing a fixed event id, level and message template. The LoggerMessage attribute supplies the
 * body of each partial method, so callers write logger.LogX(args) and the message is formatted
 * only when the logger has that level enabled. Each placeholder in a template binds to the
 * parameter of the same name, ignoring case, and is also kept as a named structured property that
 * sinks can filter on. A parameter of type Exception is not a placeholder; it is attached to the
 * entry as its exception.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    internal static partial class SessionLog
    {
        /// <summary>
        /// Takes only the exception, so the entry carries the stack trace and the message text
        /// stays constant for grouping.
        /// </summary>
        [LoggerMessage(
            EventId = 541,
            Level = LogLevel.Trace,
            Message = "Error closing session during dispose.")]
        public static partial void LogDebugErrorClosingSessionDuringDispose(this ILogger logger, Exception ex);

        /// <summary>
        /// Has no parameters besides the logger, so it always writes the same fixed text under
        /// event 542.
        /// </summary>
        [LoggerMessage(
            EventId = 542,
            Level = LogLevel.Trace,
            Message = "Create session failed with client certificate NULL.")]
        public static partial void LogCreateSessionFailedWithClientCertificateNull(this ILogger logger);

        /// <summary>
        /// The {RevisedSessionTimeout} placeholder binds to revisedSessionTimeout by
        /// case-insensitive name, for example a revised timeout of 60000 yields "Revised session
        /// timeout value: 60000".
        /// </summary>
        [LoggerMessage(
            EventId = 543,
            Level = LogLevel.Information,
            Message = "Revised session timeout value: {RevisedSessionTimeout}, SessionId={SessionId}.")]
        public static partial void LogInformationRevisedSessionTimeoutValue(
            this ILogger logger,
            int revisedSessionTimeout,
            string? sessionId);

        /// <summary>
        /// Takes both sizes in one entry so that both limits are logged as a pair rather than as
        /// two separate events.
        /// </summary>
        [LoggerMessage(
            EventId = 544,
            Level = LogLevel.Information,
            Message = "Max response message size value: {MaxResponseMessageSize}. Max request message size: {MaxRequestMessageSize}")]
        public static partial void LogInformationMaxResponseMessageSizeValue(
            this ILogger logger,
            int maxResponseMessageSize,
            int maxRequestMessageSize);

        /// <summary>
        /// The count and the currentLocaleId object fill the "result[{Count}] = ..." part, and a
        /// null sessionId is rendered by the standard formatter as "(null)" instead of throwing.
        /// </summary>
        [LoggerMessage(
            EventId = 545,
            Level = LogLevel.Information,
            Message = "ActivateSession result[{Count}] = {CurrentLocaleId}, SessionId={SessionId}")]
        public static partial void LogInformationActivateSessionForSession(
            this ILogger logger,
            int count,
            object currentLocaleId,
            string? sessionId);

        /// <summary>
        /// The exception is passed as the entry's exception, not formatted into the message, so the
        /// template has no placeholders.
        /// </summary>
        [LoggerMessage(
            EventId = 546,
            Level = LogLevel.Error,
            Message = "Failed to activate session - closing.")]
        public static partial void LogErrorFailedToActivateSessionForSession(this ILogger logger, Exception ex);

        /// <summary>
        /// Logs at Debug, so the exception is only recorded when Debug output is enabled for this
        /// logger's category.
        /// </summary>
        [LoggerMessage(
            EventId = 547,
            Level = LogLevel.Debug,
            Message = "Cleanup: CloseSessionAsync() or CloseChannelAsync() raised exception.")]
        public static partial void LogDebugErrorClosingTemporarySessionOrChannel(this ILogger logger, Exception e);

        /// <summary>
        /// Both policy ids are nullable objects, so a first assignment with no previous policy can
        /// still be logged, with the empty side rendered as "(null)".
        /// </summary>
        [LoggerMessage(
            EventId = 548,
            Level = LogLevel.Information,
            Message = "Session {SessionId} switched user-token policy: '{PreviousPolicyId}' -> '{NewPolicyId}'.")]
        public static partial void LogInformationSessionSwitchedUserIdentityPolicy(
            this ILogger logger,
            string? sessionId,
            object? previousPolicyId,
            object? newPolicyId);

        /// <summary>
        /// The exception parameter comes before sessionId here; order does not affect binding
        /// because placeholders match by name.
        /// </summary>
        [LoggerMessage(
            EventId = 549,
            Level = LogLevel.Warning,
            Message = "Server rejected an in-session identity change for {SessionId}.")]
        public static partial void LogWarningSessionRejectedIdentityChange(
            this ILogger logger,
            Exception ex,
            string? sessionId);

        /// <summary>
        /// subscriptionId is a uint, so the structured property keeps the numeric subscription id
        /// rather than a string.
        /// </summary>
        [LoggerMessage(
            EventId = 550,
            Level = LogLevel.Information,
            Message = "SubscriptionId {SubscriptionId} failed to reactivate, SessionId={SessionId}.")]
        public static partial void LogInformationSubscriptionIdFailedToReactivate(
            this ILogger logger,
            uint subscriptionId,
            string? sessionId);

        /// <summary>
        /// Pairs with event 550 and uses the same parameter shape, so one subscription id and
        /// session id identify which resend failed.
        /// </summary>
        [LoggerMessage(
            EventId = 551,
            Level = LogLevel.Information,
            Message = "SubscriptionId {SubscriptionId} failed to resend data, SessionId={SessionId}.")]
        public static partial void LogInformationSubscriptionIdFailedToResendData(
            this ILogger logger,
            uint subscriptionId,
            string? sessionId);

        /// <summary>
        /// Takes only the exception, so the entry does not say which subscriptions were involved.
        /// </summary>
        [LoggerMessage(
            EventId = 552,
            Level = LogLevel.Information,
            Message = "Failed to call resend data for subscriptions.")]
        public static partial void LogInformationResendDataForSubscriptionsFailedToCallResend(this ILogger logger, Exception e                                                                       );

        /// <summary>
        /// All three values are typed object, so callers can pass counters or ids of any type; each
        /// is turned into text only when the entry is written.
        /// </summary>
        [LoggerMessage(
            EventId = 553,
            Level = LogLevel.Information,
            Message = "Session REACTIVATE of {DisconnectCount} subscriptions completed. {DisconnectFailureCount} failed. SessionId={SessionId}.")]
        public static partial void LogInformationSessionReactivateSubscriptionsCompletedCounters(
            this ILogger logger,
            object disconnectCount,
            object disconnectFailureCount,
            object? sessionId);

        /// <summary>
        /// Has no arguments besides the logger, so the message text is fixed.
        /// </summary>
        [LoggerMessage(
            EventId = 554,
            Level = LogLevel.Information,
            Message = "No subscriptions. TransferSubscription skipped.")]
        public static partial void LogInformationTransferSubscriptionNoSubscriptions(this ILogger logger);

        /// <summary>
        /// The {CurrentLocaleId} placeholder binds to the currentLocaleId object, whose text form
        /// becomes the reported reason after "TransferSubscription failed:".
        /// </summary>
        [LoggerMessage(
            EventId = 555,
            Level = LogLevel.Information,
            Message = "TransferSubscription failed: {CurrentLocaleId}, SessionId={SessionId}")]
        public static partial void LogInformationTransferSubscriptionFailedDateTimeAttribute(
            this ILogger logger,
            object currentLocaleId,
            string? sessionId);

        /// <summary>
        /// The subscription id and the target session id are logged together, so the entry names
        /// both the subscription and the session it could not be moved to.
        /// </summary>
        [LoggerMessage(
            EventId = 556,
            Level = LogLevel.Information,
            Message = "SubscriptionId {SubscriptionId} could not be moved to session {SessionId}.")]
        public static partial void LogInformationTransferSubscriptionCannotMoveToOtherSession(
            this ILogger logger,
            uint subscriptionId,
            string? sessionId);

        /// <summary>
        /// Same parameter shape as event 556 but with its own event id, so the two outcomes can be
        /// filtered apart.
        /// </summary>
        [LoggerMessage(
            EventId = 557,
            Level = LogLevel.Information,
            Message = "SubscriptionId {SubscriptionId} is already member of the session {SessionId}.")]
        public static partial void LogInformationTransferSubscriptionAlreadyInThisSession(
            this ILogger logger,
            uint subscriptionId,
            string? sessionId);

        /// <summary>
        /// statusCode is an object, so a status value is logged through its own text form; for
        /// example subscription 7 yields "SubscriptionId 7 failed to transfer, StatusCode=...".
        /// </summary>
        [LoggerMessage(
            EventId = 558,
            Level = LogLevel.Information,
            Message = "SubscriptionId {SubscriptionId} failed to transfer, StatusCode={StatusCode}, SessionId={SessionId}")]
        public static partial void LogInformationTransferSubscriptionAsyncHasErrorCode(
            this ILogger logger,
            uint subscriptionId,
            object statusCode,
            string? sessionId);

        /// <summary>
        /// Combines the exception with the subscription count, so one Error entry records both the
        /// cause and how many subscriptions the transfer covered.
        /// </summary>
        [LoggerMessage(
            EventId = 559,
            Level = LogLevel.Error,
            Message = "Session TRANSFER ASYNC of {Count} subscriptions Failed due to unexpected Exception, SessionId={SessionId}")]
        public static partial void LogErrorSessionTransferAsyncSubscriptionsFailedDueToUnexpectedException(
            this ILogger logger,
            Exception exception,
            int count,
            string? sessionId);

        /// <summary>
        /// Logs the session id at the start of the recreate sequence; events 563 and 564 log how
        /// that sequence ended.
        /// </summary>
        [LoggerMessage(
            EventId = 560,
            Level = LogLevel.Information,
            Message = "Session RECREATE-IN-PLACE {SessionId} starting...")]
        public static partial void LogInformationSessionRecreateInPlaceStartingFromSessionConnectivityUpdate(this ILogger logger, string? sessionId);

        /// <summary>
        /// Records the success case of token-reuse failover; event 562 is logged when that path
        /// fails.
        /// </summary>
        [LoggerMessage(
            EventId = 561,
            Level = LogLevel.Information,
            Message = "Session TOKEN-REUSE FAILOVER {SessionId} succeeded.")]
        public static partial void LogInformationSessionTokenReuseFailoverSucceeded(this ILogger logger, string? sessionId);

        /// <summary>
        /// Takes only the exception, so the entry has no session id and the message text is the
        /// same for every session.
        /// </summary>
        [LoggerMessage(
            EventId = 562,
            Level = LogLevel.Warning,
            Message = "Token-reuse failover reactivation failed; falling back to re-authentication.")]
        public static partial void LogWarningTokenReuseFailoverFailed(this ILogger logger, Exception ex);

        /// <summary>
        /// Takes two ids, sessionId and id, so one entry records the session before and after the
        /// recreate.
        /// </summary>
        [LoggerMessage(
            EventId = 563,
            Level = LogLevel.Information,
            Message = "Session RECREATE-IN-PLACE completed: {SessionId} -> {Id}")]
        public static partial void LogInformationSessionRecreateInPlaceCompleted(this ILogger logger, string? sessionId, string? id);

        /// <summary>
        /// The exception is attached to the entry and the session id fills the message, at Error
        /// level.
        /// </summary>
        [LoggerMessage(
            EventId = 564,
            Level = LogLevel.Error,
            Message = "Session RECREATE-IN-PLACE {SessionId} failed.")]
        public static partial void LogErrorSessionRecreateInPlaceFailed(this ILogger logger, Exception ex, string? sessionId);

        /// <summary>
        /// Takes only an exception, and the message text is fixed.
        /// </summary>
        [LoggerMessage(
            EventId = 565,
            Level = LogLevel.Error,
            Message = "Session: Unexpected error raising SessionClosing event.")]
        public static partial void LogErrorFailedToConfigureSessionResources(this ILogger logger, Exception ex);

        /// <summary>
        /// Used together with event 567, so closing the session and closing the channel can fail
        /// and be logged separately.
        /// </summary>
        [LoggerMessage(
            EventId = 566,
            Level = LogLevel.Error,
            Message = "Error closing session during Close.")]
        public static partial void LogErrorErrorClosingSessionDuringClosing(this ILogger logger, Exception e);

        /// <summary>
        /// Takes only the exception, so the entry does not record which session the channel
        /// belonged to.
        /// </summary>
        [LoggerMessage(
            EventId = 567,
            Level = LogLevel.Error,
            Message = "Error closing channel during Close")]
        public static partial void LogErrorErrorClosingChannelDuringClose(this ILogger logger, Exception e);

        /// <summary>
        /// Has no parameters besides the logger, so the entry does not say which session was
        /// already reconnecting.
        /// </summary>
        [LoggerMessage(
            EventId = 568,
            Level = LogLevel.Information,
            Message = "Session is already attempting to reconnect.")]
        public static partial void LogInformationSessionIsAlreadyAttemptingToReconnect(this ILogger logger);

        /// <summary>
        /// Event 573 logs the same session id when the reconnect completes.
        /// </summary>
        [LoggerMessage(
            EventId = 569,
            Level = LogLevel.Information,
            Message = "Session RECONNECT {SessionId} starting...")]
        public static partial void LogInformationSessionReconnectStarting(this ILogger logger, string? sessionId);

        /// <summary>
        /// Has no parameters, so the message does not name the identity type or the endpoint.
        /// </summary>
        [LoggerMessage(
            EventId = 570,
            Level = LogLevel.Error,
            Message = "Reconnect: Endpoint does not support the user identity type provided.")]
        public static partial void LogInformationReconnectEndpointIdentitiyTypeNotSupported(this ILogger logger);

        /// <summary>
        /// Logs the session id while its channel is being replaced; event 572 follows for the
        /// reactivation.
        /// </summary>
        [LoggerMessage(
            EventId = 571,
            Level = LogLevel.Information,
            Message = "Session REPLACING channel for {SessionId}.")]
        public static partial void LogInformationSessionReplacingChannel(this ILogger logger, string? sessionId);

        /// <summary>
        /// Takes only the session id.
        /// </summary>
        [LoggerMessage(
            EventId = 572,
            Level = LogLevel.Information,
            Message = "Session RE-ACTIVATING {SessionId}.")]
        public static partial void LogInformationSessionReactivating(this ILogger logger, string? sessionId);

        /// <summary>
        /// The session id matches the one logged by event 569, which lets both ends of one
        /// reconnect be paired in the log.
        /// </summary>
        [LoggerMessage(
            EventId = 573,
            Level = LogLevel.Information,
            Message = "Session RECONNECT {SessionId} completed successfully.")]
        public static partial void LogInformationSessionReconnectCompletedSuccessfully(this ILogger logger, string? sessionId);

        /// <summary>
        /// Logs two counts, for example 3 and 5 render as "3/5", followed by the session id.
        /// </summary>
        [LoggerMessage(
            EventId = 575,
            Level = LogLevel.Information,
            Message = "ACTIVATE SESSION ASYNC timed out. {Count}/{NeedsReactivatedCount}, SessionId={SessionId}")]
        public static partial void LogInformationSessionReactivateSubscriptionTimeout(
            this ILogger logger,
            int count,
            int needsReactivatedCount,
            string? sessionId);

        /// <summary>
        /// sequenceNumber is a long, so the full range of a sequence number fits, and it renders
        /// after the subscription id, for example "12-40".
        /// </summary>
        [LoggerMessage(
            EventId = 576,
            Level = LogLevel.Information,
            Message = "Requesting RepublishAsync for {SubscriptionId}-{SequenceNumber}, SessionId={SessionId}")]
        public static partial void LogInformationRequestingRepublishAsync(
            this ILogger logger,
            uint subscriptionId,
            long sequenceNumber,
            string? sessionId);

        /// <summary>
        /// Extends event 576 with the sequence number of the received notification message, so a
        /// request and its reply can be matched by subscription and sequence number.
        /// </summary>
        [LoggerMessage(
            EventId = 577,
            Level = LogLevel.Information,
            Message = "Received RepublishAsync for {SubscriptionId}-{SequenceNumber}-{NotificationMessageSequenceNumber}, SessionId={SessionId}")]
        public static partial void LogInformationReceivedRepublishAsync(
            this ILogger logger,
            uint subscriptionId,
            long sequenceNumber,
            long notificationMessageSequenceNumber,
            string? sessionId);

        /// <summary>
        /// Has no parameters, so the message text is fixed.
        /// </summary>
        [LoggerMessage(
            EventId = 578,
            Level = LogLevel.Information,
            Message = "Transfer subscriptions failed.")]
        public static partial void LogInformationTransferSubscriptionsFailed(this ILogger logger);

        /// <summary>
        /// The exception parameter is nullable, so the entry can be written even when no exception
        /// object is available.
        /// </summary>
        [LoggerMessage(
            EventId = 579,
            Level = LogLevel.Error,
            Message = "Unexpected Transfer subscriptions error.")]
        public static partial void LogErrorUnexpectedTransferSubscriptionsError(this ILogger logger, Exception? ex);

        /// <summary>
        /// Has no parameters besides the logger, so the message text is fixed.
        /// </summary>
        [LoggerMessage(
            EventId = 580,
            Level = LogLevel.Information,
            Message = "Keep alive task did not stop cleanly.")]
        public static partial void LogInformationKeepAliveTaskDidNotStop(this ILogger logger);

        /// <summary>
        /// Has no parameters, so the message text is fixed.
        /// </summary>
        [LoggerMessage(
            EventId = 581,
            Level = LogLevel.Information,
            Message = "No outstanding publish requests to cancel.")]
        public static partial void LogInformationNoOutstandingPublishRequests(this ILogger logger);

        /// <summary>
        /// Takes the number of publish requests still outstanding before the session is closed;
        /// event 583 or 584 then logs the outcome of the wait.
        /// </summary>
        [LoggerMessage(
            EventId = 582,
            Level = LogLevel.Information,
            Message = "Waiting for {Count} outstanding publish requests to complete before closing session.")]
        public static partial void LogInformationWaitingForOutstandingPublishRequests(this ILogger logger, int count);

        /// <summary>
        /// Has no parameters, so the entry does not repeat the count from event 582.
        /// </summary>
        [LoggerMessage(
            EventId = 583,
            Level = LogLevel.Information,
            Message = "All outstanding publish requests completed.")]
        public static partial void LogInformationAllOutstandingPublishRequestsCompleted(this ILogger logger);

        /// <summary>
        /// Takes the count still pending when the wait timed out, which event 586 may log again as
        /// the requests are cancelled.
        /// </summary>
        [LoggerMessage(
            EventId = 584,
            Level = LogLevel.Information,
            Message = "Timeout waiting for {Count} publish requests to complete. Cancelling them.")]
        public static partial void LogInformationTimeoutWaitingForOutstandingPublishRequests(this ILogger logger, int count);

        /// <summary>
        /// Has no parameters, so the entry does not say how many publish requests were still
        /// pending.
        /// </summary>
        [LoggerMessage(
            EventId = 585,
            Level = LogLevel.Information,
            Message = "Cancellation requested while waiting for publish requests.")]
        public static partial void LogInformationCancellationRequestedWhileWaitingForPublishRequests(this ILogger logger);

        /// <summary>
        /// The count renders into the message, for example 4 gives "Cancelling 4 outstanding
        /// publish requests.".
        /// </summary>
        [LoggerMessage(
            EventId = 586,
            Level = LogLevel.Information,
            Message = "Cancelling {Count} outstanding publish requests.")]
        public static partial void LogInformationCancellingOutstandingPublishRequests(this ILogger logger, int count);
    }
}
