/*
 * Defines typed log calls for subscription transfer and reactivation, session recreate-in-place,
 * token-reuse failover and close, as ILogger extension methods whose bodies the
 * Microsoft.Extensions.Logging LoggerMessage generator builds from each attribute. Each
 * placeholder in a message template is bound to the method parameter of the same name. An
 * Exception parameter is attached to the entry rather than written into the text. The event ids in
 * this part run from 277 to 292 with no gaps.
 */
using System;
using Microsoft.Extensions.Logging;

#nullable enable

namespace Opc.Ua.Client
{
    /// <summary>
    /// ClientSession Log Messages.
    /// </summary>
    internal static partial class SessionLog
    {
        /// <summary>
        /// The exception is the only argument and travels with the entry, since the message has no
        /// placeholders.
        /// </summary>
        [LoggerMessage(EventId = 277, Level = LogLevel.Error, Message = "Failed to call resend data for subscriptions.")]
        public static partial void FailedCallResendDataSubscriptions(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// Count and failCount are reported side by side, so count 5 and failCount 1 renders as
        /// "Session REACTIVATE of 5 subscriptions completed. 1 failed.", followed by the session
        /// id.
        /// </summary>
        [LoggerMessage(EventId = 278, Level = LogLevel.Information, Message = "Session REACTIVATE of {Count} subscriptions completed. {FailCount} failed. SessionId={SessionId}")]
        public static partial void SessionREACTIVATECountSubscriptionsCompletedFailCount(
            this ILogger logger,
            int count,
            int failCount,
            NodeId? sessionId);

        [LoggerMessage(EventId = 279, Level = LogLevel.Information, Message = "No subscriptions. TransferSubscription skipped.")]
        public static partial void NoSubscriptionsTransferSubscriptionSkipped(
            this ILogger logger);

        /// <summary>
        /// The service result is taken as a StatusCode, so its text in the message comes from how
        /// StatusCode formats itself.
        /// </summary>
        [LoggerMessage(EventId = 280, Level = LogLevel.Error, Message = "TransferSubscription failed: {ServiceResult}, SessionId={SessionId}")]
        public static partial void TransferSubscriptionFailedServiceResult(
            this ILogger logger,
            StatusCode serviceResult,
            NodeId? sessionId);

        /// <summary>
        /// This and the next message log a single subscription's outcome at Information level. The
        /// per-subscription failure with a status code is logged at Error level.
        /// </summary>
        [LoggerMessage(EventId = 281, Level = LogLevel.Information, Message = "SubscriptionId {SubscriptionId} could not be moved to session {SessionId}.")]
        public static partial void SubscriptionIdSubscriptionIdCouldNotBeMoved(
            this ILogger logger,
            uint subscriptionId,
            NodeId? sessionId);

        [LoggerMessage(EventId = 282, Level = LogLevel.Information, Message = "SubscriptionId {SubscriptionId} is already member of the session {SessionId}.")]
        public static partial void SubscriptionIdSubscriptionIdAlreadyMemberSession(
            this ILogger logger,
            uint subscriptionId,
            NodeId? sessionId);

        /// <summary>
        /// Carries the per-subscription status code as well as the session id, so one failed item
        /// can be told apart from the others.
        /// </summary>
        [LoggerMessage(EventId = 283, Level = LogLevel.Error, Message = "SubscriptionId {SubscriptionId} failed to transfer, StatusCode={StatusCode}, SessionId={SessionId}")]
        public static partial void SubscriptionIdSubscriptionIdFailedTransferStatusCodeStatusCode(
            this ILogger logger,
            uint subscriptionId,
            StatusCode statusCode,
            NodeId? sessionId);

        /// <summary>
        /// The exception comes first but fills no placeholder; count and sessionId fill the
        /// template by name.
        /// </summary>
        [LoggerMessage(EventId = 284, Level = LogLevel.Error, Message = "Session TRANSFER ASYNC of {Count} subscriptions Failed due to unexpected Exception, SessionId={SessionId}")]
        public static partial void SessionTRANSFERASYNCCountSubscriptionsFailed(
            this ILogger logger,
            Exception exception,
            int count,
            NodeId? sessionId);

        [LoggerMessage(EventId = 285, Level = LogLevel.Information, Message = "Session RECREATE-IN-PLACE {SessionId} starting...")]
        public static partial void SessionRECREATEPLACESessionIdStarting(
            this ILogger logger,
            NodeId? sessionId);

        [LoggerMessage(EventId = 286, Level = LogLevel.Information, Message = "Session TOKEN-REUSE FAILOVER {SessionId} succeeded.")]
        public static partial void SessionTOKENREUSEFAILOVERSessionIdSucceeded(
            this ILogger logger,
            NodeId? sessionId);

        /// <summary>
        /// Logged at Information level even though it carries an exception, because the message
        /// itself reports a fallback rather than a final failure.
        /// </summary>
        [LoggerMessage(EventId = 287, Level = LogLevel.Information, Message = "Token-reuse failover reactivation failed; falling back to re-authentication.")]
        public static partial void TokenReuseFailoverReactivationFailedFalling(
            this ILogger logger, Exception exception);

        /// <summary>
        /// Logs both ids so the old and new session can be matched in the log. Either id may be
        /// null.
        /// </summary>
        [LoggerMessage(EventId = 288, Level = LogLevel.Information, Message = "Session RECREATE-IN-PLACE completed: {OldSessionId} -> {NewSessionId}")]
        public static partial void SessionRECREATEPLACECompletedOldSessionIdNewSessionId(
            this ILogger logger,
            NodeId? oldSessionId,
            NodeId? newSessionId);

        [LoggerMessage(EventId = 289, Level = LogLevel.Error, Message = "Session RECREATE-IN-PLACE {SessionId} failed.")]
        public static partial void SessionRECREATEPLACESessionIdFailed(
            this ILogger logger,
            Exception exception,
            NodeId? sessionId);

        [LoggerMessage(EventId = 290, Level = LogLevel.Error, Message = "Session: Unexpected error raising SessionClosing event.")]
        public static partial void SessionUnexpectedErrorRaisingSessionClosingEvent(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// Logged at Debug level, so the generated body returns without formatting unless Debug is
        /// enabled for this logger.
        /// </summary>
        [LoggerMessage(EventId = 291, Level = LogLevel.Debug, Message = "Error closing session during Close.")]
        public static partial void ErrorClosingSessionDuringClose(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// Also at Debug level, and it carries only the exception from closing the channel.
        /// </summary>
        [LoggerMessage(EventId = 292, Level = LogLevel.Debug, Message = "Error closing channel during Close")]
        public static partial void ErrorClosingChannelDuringClose(
            this ILogger logger,
            Exception exception);
    }
}
