/*
 * Defines the session's log events as ILogger extension methods, with event ids 310 to 325
 * covering publish-request cancellation, keep-alive checks, subscription deletion, ephemeral-key
 * requests and message padding. The LoggerMessage source generator writes each partial method's
 * body from its attribute. The generated call checks whether the level is enabled before it builds
 * the message, so a filtered-out call costs little. Each {Name} placeholder is filled from the
 * parameter of the same name, matched without regard to case.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Client
{
    internal static partial class SessionLog
    {
        /// <summary>
        /// The count placed in the message is whatever number of outstanding requests the caller
        /// passes in.
        /// </summary>
        [LoggerMessage(
            EventId = 310,
            Level = LogLevel.Information,
            Message = "Cancelling {Count} outstanding publish requests.")]
        public static partial void CancellingCountOutstandingPublishRequests(
            this ILogger logger, int count);

        /// <summary>
        /// When the session id is null, the formatter writes "(null)" where the placeholder was
        /// instead of failing.
        /// </summary>
        [LoggerMessage(
            EventId = 311,
            Level = LogLevel.Debug,
            Message = "Cancelled publish request with handle {Handle}, SessionId={SessionId}.")]
        public static partial void CancelledPublishRequestHandleHandle(
            this ILogger logger, uint handle, NodeId? sessionId);

        /// <summary>
        /// An Exception parameter has no placeholder in the template, so the generator attaches it
        /// to the entry as its exception.
        /// </summary>
        [LoggerMessage(
            EventId = 312,
            Level = LogLevel.Warning,
            Message = "Error cancelling publish request with handle {Handle}, SessionId={SessionId}.")]
        public static partial void ErrorCancellingPublishRequestHandleHandle(
            this ILogger logger, Exception exception, uint handle, NodeId? sessionId);

        /// <summary>
        /// Warning level, so a keep-alive that is dropped during a reconnect still shows up under a
        /// default Warning filter.
        /// </summary>
        [LoggerMessage(
            EventId = 313,
            Level = LogLevel.Warning,
            Message = "Session {SessionId}: KeepAlive ignored while reconnecting.")]
        public static partial void SessionSessionIdKeepAliveIgnoredWhileReconnecting(
            this ILogger logger, NodeId? sessionId);

        /// <summary>
        /// {Good}/{Outstanding} is filled from two separate int parameters. For example, good 12
        /// and outstanding 3 render as "RequestCount=12/3". The endpoint URL parameter carries the
        /// NetworkAddress attribute from Opc.Ua.Redaction.
        /// </summary>
        [LoggerMessage(
            EventId = 314,
            Level = LogLevel.Error,
            Message = "Keep alive read failed: {ServiceResult}, EndpointUrl={EndpointUrl}, RequestCount={Good}/{Outstanding}, SessionId={SessionId}")]
        public static partial void KeepAliveReadFailedServiceResultEndpointUrl(
            this ILogger logger,
            ServiceResult serviceResult,
            [NetworkAddress] string endpointUrl,
            int good,
            int outstanding,
            NodeId? sessionId);

        /// <summary>
        /// The message text parameter carries the SensitiveText attribute from Opc.Ua.Redaction,
        /// while the request type is logged as given.
        /// </summary>
        [LoggerMessage(
            EventId = 315,
            Level = LogLevel.Error,
            Message = "Could not send keep alive request: {RequestType} {Message}, SessionId={SessionId}")]
        public static partial void CouldNotSendKeepAliveRequest(
            this ILogger logger, string requestType, [SensitiveText] string message, NodeId? sessionId);

        /// <summary>
        /// Takes only the exception, and the template has no other fields, so the entry carries no
        /// session id.
        /// </summary>
        [LoggerMessage(
            EventId = 316,
            Level = LogLevel.Error,
            Message = "Session: Unexpected error invoking KeepAliveCallback.")]
        public static partial void SessionUnexpectedErrorInvokingKeepAliveCallback(
            this ILogger logger, Exception exception);

        /// <summary>
        /// The duration is a double in milliseconds. For example, 1534.5 renders as "KEEP ALIVE
        /// LATE: 1534.5ms", formatted with the current culture.
        /// </summary>
        [LoggerMessage(
            EventId = 317,
            Level = LogLevel.Information,
            Message = "KEEP ALIVE LATE: {Duration}ms, EndpointUrl={EndpointUrl}, RequestCount={Good}/{Outstanding}, SessionId={SessionId}")]
        public static partial void KEEPALIVELATEDurationMsEndpointUrl(
            this ILogger logger,
            double duration,
            [NetworkAddress] string endpointUrl,
            int good,
            int outstanding,
            NodeId? sessionId);

        /// <summary>
        /// Logged at Error level with only the status code. The text says the ServerArray read is
        /// skipped rather than treated as fatal.
        /// </summary>
        [LoggerMessage(
            EventId = 318,
            Level = LogLevel.Error,
            Message = "Cannot read ServerArray node: {StatusCode} - skipping.")]
        public static partial void CannotReadServerArrayNodeStatusCodeSkipping(
            this ILogger logger, StatusCode statusCode);

        /// <summary>
        /// Has no parameters, so the entry's text is always the same fixed message.
        /// </summary>
        [LoggerMessage(
            EventId = 319,
            Level = LogLevel.Information,
            Message = "Server signature is null or empty.")]
        public static partial void ServerSignatureNullEmpty(this ILogger logger);

        /// <summary>
        /// Information-level counterpart of event 321, and it takes the same subscription id and
        /// session id.
        /// </summary>
        [LoggerMessage(
            EventId = 320,
            Level = LogLevel.Information,
            Message = "Deleting server subscription for SubscriptionId={SubscriptionId}, SessionId={SessionId}")]
        public static partial void DeletingServerSubscriptionSubscriptionIdSubscriptionId(
            this ILogger logger, uint subscriptionId, NodeId? sessionId);

        /// <summary>
        /// Pairs with event 320, adding the exception as the entry's exception.
        /// </summary>
        [LoggerMessage(
            EventId = 321,
            Level = LogLevel.Error,
            Message = "Session: Unexpected error while deleting subscription for SubscriptionId={SubscriptionId}, SessionId={SessionId}.")]
        public static partial void SessionUnexpectedErrorWhileDeletingSubscription(
            this ILogger logger,
            Exception exception,
            uint subscriptionId,
            NodeId? sessionId);

        /// <summary>
        /// Only the exception is recorded; the template has no placeholders.
        /// </summary>
        [LoggerMessage(
            EventId = 322,
            Level = LogLevel.Error,
            Message = "Unexpected error calling SessionConfigurationChanged event handler.")]
        public static partial void UnexpectedErrorCallingSessionConfigurationChangedEventHandler(
            this ILogger logger, Exception exception);

        /// <summary>
        /// Logged at Warning, although the next event, which reports a similar request, is logged
        /// at Information.
        /// </summary>
        [LoggerMessage(
            EventId = 323,
            Level = LogLevel.Warning,
            Message = "Request EphemeralKey for {Policy}.")]
        public static partial void RequestEphemeralKeyPolicy(
            this ILogger logger, string policy);

        /// <summary>
        /// The placeholder name must keep matching the securityPolicyUri parameter, or the
        /// generator reports an error at build time.
        /// </summary>
        [LoggerMessage(
            EventId = 324,
            Level = LogLevel.Information,
            Message = "Requesting new EphmeralKey using {SecurityPolicyUri}.")]
        public static partial void RequestingNewEphmeralKeyUsingSecurityPolicyUri(
            this ILogger logger, string securityPolicyUri);

        /// <summary>
        /// Has no parameters, so nothing about the message itself appears in the entry.
        /// </summary>
        [LoggerMessage(
            EventId = 325,
            Level = LogLevel.Warning,
            Message = "Server returned invalid message padding. Ignored.")]
        public static partial void ServerReturnedInvalidMessagePaddingIgnored(
            this ILogger logger);
    }
}
