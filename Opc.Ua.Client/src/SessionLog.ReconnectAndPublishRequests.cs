/*
 * Declares source-generated logging entry points, as ILogger extension methods, for session
 * reconnect, republish, subscription transfer and the wait on outstanding publish requests. Each
 * partial method carries a LoggerMessage attribute, and the Microsoft.Extensions.Logging source
 * generator supplies its body, which checks whether the level is enabled before formatting the
 * template. Event ids here run consecutively from 293 to 309, so a new entry should take an id
 * that no other SessionLog part uses. Callers invoke them as logger.Method(args), with no shared
 * state or required call order.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Provides Client extension methods for ILogger.
    /// </summary>
    internal static partial class SessionLog
    {
        [LoggerMessage(
            EventId = 293,
            Level = LogLevel.Warning,
            Message = "Session is already attempting to reconnect.")]
        public static partial void SessionAlreadyAttemptingReconnect(
            this ILogger logger);

        /// <summary>
        /// Template placeholders bind to parameters by name, ignoring case, so {SessionId} takes
        /// sessionId, and a null value is written as "(null)".
        /// </summary>
        [LoggerMessage(
            EventId = 294,
            Level = LogLevel.Information,
            Message = "Session RECONNECT {SessionId} starting...")]
        public static partial void SessionRECONNECTSessionIdStarting(
            this ILogger logger,
            NodeId? sessionId);

        [LoggerMessage(
            EventId = 295,
            Level = LogLevel.Error,
            Message = "Reconnect: Endpoint does not support the user identity type provided.")]
        public static partial void ReconnectEndpointDoesNotSupportUser(
            this ILogger logger);

        [LoggerMessage(
            EventId = 296,
            Level = LogLevel.Information,
            Message = "Session REPLACING channel for {SessionId}.")]
        public static partial void SessionREPLACINGChannelSessionId(
            this ILogger logger,
            NodeId? sessionId);

        [LoggerMessage(
            EventId = 297,
            Level = LogLevel.Information,
            Message = "Session RE-ACTIVATING {SessionId}.")]
        public static partial void SessionREACTIVATINGSessionId(
            this ILogger logger,
            NodeId? sessionId);

        [LoggerMessage(
            EventId = 298,
            Level = LogLevel.Information,
            Message = "Session RECONNECT {SessionId} completed successfully.")]
        public static partial void SessionRECONNECTSessionIdCompletedSuccessfully(
            this ILogger logger,
            NodeId? sessionId);

        /// <summary>
        /// The two counts print as a ratio, so goodRequestCount 3 with outstandingRequestCount 5
        /// renders "timed out. 3/5, SessionId=...".
        /// </summary>
        [LoggerMessage(
            EventId = 299,
            Level = LogLevel.Warning,
            Message = "ACTIVATE SESSION ASYNC timed out. {GoodRequestCount}/{OutstandingRequestCount}, SessionId={SessionId}")]
        public static partial void ACTIVATESESSIONASYNCTimedOutGoodRequestCount(
            this ILogger logger,
            int goodRequestCount,
            int outstandingRequestCount,
            NodeId? sessionId);

        /// <summary>
        /// The identifiers are joined by a hyphen, so subscription 12 with sequence number 40
        /// renders "Requesting RepublishAsync for 12-40, SessionId=...".
        /// </summary>
        [LoggerMessage(
            EventId = 300,
            Level = LogLevel.Information,
            Message = "Requesting RepublishAsync for {SubscriptionId}-{SequenceNumber}, SessionId={SessionId}")]
        public static partial void RequestingRepublishAsyncSubscriptionIdSequenceNumber(
            this ILogger logger,
            uint subscriptionId,
            uint sequenceNumber,
            NodeId? sessionId);

        /// <summary>
        /// Adds the service result as a third hyphenated segment, formatted through StatusCode's
        /// string conversion, such as 12-40 followed by the status text.
        /// </summary>
        [LoggerMessage(
            EventId = 301,
            Level = LogLevel.Information,
            Message = "Received RepublishAsync for {SubscriptionId}-{SequenceNumber}-{ServiceResult}, SessionId={SessionId}")]
        public static partial void ReceivedRepublishAsyncSubscriptionIdSequenceNumberServiceResult(
            this ILogger logger,
            uint subscriptionId,
            uint sequenceNumber,
            StatusCode serviceResult,
            NodeId? sessionId);

        /// <summary>
        /// The Exception parameter is not named in the template, so it is attached as the log
        /// entry's exception rather than inserted into the text.
        /// </summary>
        [LoggerMessage(
            EventId = 302,
            Level = LogLevel.Error,
            Message = "Transfer subscriptions failed.")]
        public static partial void TransferSubscriptionsFailed(
            this ILogger logger,
            Exception exception);

        [LoggerMessage(
            EventId = 303,
            Level = LogLevel.Error,
            Message = "Unexpected Transfer subscriptions error.")]
        public static partial void UnexpectedTransferSubscriptionsError(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// Logged at Debug, so the exception is recorded only when Debug is enabled for the
        /// logger's category.
        /// </summary>
        [LoggerMessage(
            EventId = 304,
            Level = LogLevel.Debug,
            Message = "Keep alive task did not stop cleanly.")]
        public static partial void KeepAliveTaskDidNotStop(
            this ILogger logger,
            Exception exception);

        [LoggerMessage(
            EventId = 305,
            Level = LogLevel.Debug,
            Message = "No outstanding publish requests to cancel.")]
        public static partial void NoOutstandingPublishRequestsCancel(
            this ILogger logger);

        /// <summary>
        /// {Count} takes count, so 4 renders "Waiting for 4 outstanding publish requests to
        /// complete before closing session."
        /// </summary>
        [LoggerMessage(
            EventId = 306,
            Level = LogLevel.Information,
            Message = "Waiting for {Count} outstanding publish requests to complete before closing session.")]
        public static partial void WaitingCountOutstandingPublishRequestsComplete(
            this ILogger logger,
            int count);

        [LoggerMessage(
            EventId = 307,
            Level = LogLevel.Debug,
            Message = "All outstanding publish requests completed.")]
        public static partial void AllOutstandingPublishRequestsCompleted(
            this ILogger logger);

        /// <summary>
        /// Uses the same count binding at Warning, and only reports the cancellation; calling it
        /// cancels nothing.
        /// </summary>
        [LoggerMessage(
            EventId = 308,
            Level = LogLevel.Warning,
            Message = "Timeout waiting for {Count} publish requests to complete. Cancelling them.")]
        public static partial void TimeoutWaitingCountPublishRequestsComplete(
            this ILogger logger,
            int count);

        /// <summary>
        /// Carries no count or exception, so the entry records only that cancellation ended the
        /// wait.
        /// </summary>
        [LoggerMessage(
            EventId = 309,
            Level = LogLevel.Warning,
            Message = "Cancellation requested while waiting for publish requests.")]
        public static partial void CancellationRequestedWhileWaitingPublishRequests(
            this ILogger logger);
    }
}
