/*
 * Defines structured log events for the binary client secure channel as ILogger extension methods;
 * the Microsoft.Extensions.Logging source generator writes each method body from its LoggerMessage
 * attribute. Each placeholder in a message template binds by name, ignoring case, to the method
 * parameter with the same name. Renaming a parameter without also renaming its placeholder
 * therefore breaks generation. A parameter of type Exception is passed to the logger as the
 * event's exception rather than formatted into the text. Event IDs run from 490 to 527, one per
 * method, so log filters can key on them, and the class holds no state.
 */
namespace Opc.Ua.Bindings
{
    using System;
    using System.Net;
    using Microsoft.Extensions.Logging;
    using Opc.Ua;

    internal static partial class UaSCBinaryClientChannelLog
    {
        /// <summary>
        /// Used when the connection goes through a proxy. The proxy is passed as a plain string, so
        /// the caller decides how it is rendered, and event 491 differs only by leaving the proxy
        /// out.
        /// </summary>
        [LoggerMessage(EventId = 490, Level = LogLevel.Information,
            Message = "CLIENTCHANNEL SOCKET CONNECTING to {Url} via {Proxy}: ChannelId={ChannelId}")]
        public static partial void SocketConnectingViaProxy(this ILogger logger, Uri url, string proxy, uint channelId);

        [LoggerMessage(EventId = 491, Level = LogLevel.Information,
            Message = "CLIENTCHANNEL SOCKET CONNECTING to {Url}: ChannelId={ChannelId}")]
        public static partial void SocketConnecting(this ILogger logger, Uri url, uint channelId);

        /// <summary>
        /// Events 492 and 493 share the same template shape, so a success and a failure for the
        /// same URL, remote endpoint and channel id line up in the logs. The failure variant is
        /// logged at Error and carries the exception.
        /// </summary>
        [LoggerMessage(EventId = 492, Level = LogLevel.Information,
            Message = "CLIENTCHANNEL CONNECTED via {Url}: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ChannelConnected(this ILogger logger, Uri url, EndPoint remoteEndpoint, uint channelId);

        [LoggerMessage(EventId = 493, Level = LogLevel.Error,
            Message = "CLIENTCHANNEL CONNECT FAILED via {Url}: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ChannelConnectFailed(this ILogger logger, Exception exception, Uri url, EndPoint remoteEndpoint, uint channelId);

        /// <summary>
        /// Logged at Error with an exception. Event 506 reports the same close failure at Warning,
        /// with a ServiceResult reason instead of an exception.
        /// </summary>
        [LoggerMessage(EventId = 494, Level = LogLevel.Error,
            Message = "ChannelId {ChannelId}: Could not gracefully close the channel.")]
        public static partial void GracefulCloseFailed(this ILogger logger, Exception exception, uint channelId);

        /// <summary>
        /// The Debug events trace entry into individual channel steps. The generated body checks
        /// whether the level is enabled before formatting, but the caller still evaluates the
        /// channel id argument.
        /// </summary>
        [LoggerMessage(EventId = 495, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: BeginSendRequest()")]
        public static partial void BeginSendRequest(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 496, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: SendHelloMessage()")]
        public static partial void SendHelloMessage(this ILogger logger, uint channelId);

        /// <summary>
        /// The text differs from event 502 only by the trailing parentheses, so the separate event
        /// id is what lets a filter tell the two call sites apart. Events 498 and 504, and events
        /// 501 and 525, are paired the same way.
        /// </summary>
        [LoggerMessage(EventId = 497, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessAcknowledgeMessage()")]
        public static partial void ProcessAcknowledgeMessageCall(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 498, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessOpenSecureChannelResponse()")]
        public static partial void ProcessOpenSecureChannelResponseCall(this ILogger logger, uint channelId);

        /// <summary>
        /// Kept at Debug even though it carries an exception. Event 500 logs a failure to process
        /// the same response at Error.
        /// </summary>
        [LoggerMessage(EventId = 499, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: Could not verify security on OpenSecureChannel response")]
        public static partial void OpenSecureChannelResponseNotVerified(this ILogger logger, Exception exception, uint channelId);

        [LoggerMessage(EventId = 500, Level = LogLevel.Error,
            Message = "ChannelId {ChannelId}: Could not process OpenSecureChannelResponse")]
        public static partial void OpenSecureChannelResponseFailed(this ILogger logger, Exception exception, uint channelId);

        [LoggerMessage(EventId = 501, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessResponseMessage")]
        public static partial void ProcessResponseMessage(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 502, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessAcknowledgeMessage")]
        public static partial void ProcessAcknowledgeMessage(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 503, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessErrorMessage")]
        public static partial void ProcessErrorMessage(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 504, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessOpenSecureChannelResponse")]
        public static partial void ProcessOpenSecureChannelResponse(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 505, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessResponseMessage (close)")]
        public static partial void ProcessCloseResponseMessage(this ILogger logger, uint channelId);

        /// <summary>
        /// Logged at Warning, so it still appears when a filter at Information hides the Debug
        /// trace events.
        /// </summary>
        [LoggerMessage(EventId = 506, Level = LogLevel.Warning,
            Message = "ChannelId {ChannelId}: Could not gracefully close the channel. Reason={ServiceResult}")]
        public static partial void GracefulCloseFailedWithReason(this ILogger logger, uint channelId, ServiceResult serviceResult);

        /// <summary>
        /// TokenId is a nullable uint, so this event and event 508 can be logged while no token id
        /// is available.
        /// </summary>
        [LoggerMessage(EventId = 507, Level = LogLevel.Information,
            Message = "ChannelId {ChannelId}: Scheduled Handshake Starting: TokenId={TokenId}")]
        public static partial void ScheduledHandshakeStarting(this ILogger logger, uint channelId, uint? tokenId);

        [LoggerMessage(EventId = 508, Level = LogLevel.Information,
            Message = "ChannelId {ChannelId}: Attempting Renew Token Now: TokenId={TokenId}")]
        public static partial void RenewingToken(this ILogger logger, uint channelId, uint? tokenId);

        [LoggerMessage(EventId = 509, Level = LogLevel.Information,
            Message = "ChannelId {ChannelId}: Attempting Reconnect Now.")]
        public static partial void ReconnectingNow(this ILogger logger, uint channelId);

        /// <summary>
        /// Event 510 (scheduled handshake) and event 517 (shutdown) put the channel id first. The
        /// connect and reconnect events 492, 493, 511 and 512 put the remote endpoint first.
        /// Parameter order follows each template and matters only to callers.
        /// </summary>
        [LoggerMessage(EventId = 510, Level = LogLevel.Information,
            Message = "ChannelId {ChannelId}: CLIENTCHANNEL TRANSPORT CLOSED ON SCHEDULED HANDSHAKE: {RemoteEndpoint}")]
        public static partial void TransportClosedOnScheduledHandshake(this ILogger logger, uint channelId, EndPoint remoteEndpoint);

        [LoggerMessage(EventId = 511, Level = LogLevel.Information,
            Message = "CLIENTCHANNEL TRANSPORT RECONNECTED: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ClientTransportReconnected(this ILogger logger, EndPoint remoteEndpoint, uint channelId);

        [LoggerMessage(EventId = 512, Level = LogLevel.Error,
            Message = "CLIENTCHANNEL TRANSPORT RECONNECT FAILED: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ClientTransportReconnectFailed(this ILogger logger, Exception exception, EndPoint remoteEndpoint, uint channelId);

        /// <summary>
        /// Reports a whole-channel reconnect failure with only the channel id. Event 512 is the
        /// transport-level failure and also names the remote endpoint.
        /// </summary>
        [LoggerMessage(EventId = 513, Level = LogLevel.Error,
            Message = "ChannelId {ChannelId}: Reconnect Failed.")]
        public static partial void ChannelReconnectFailed(this ILogger logger, Exception exception, uint channelId);

        [LoggerMessage(EventId = 514, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: OnHandshakeComplete")]
        public static partial void HandshakeComplete(this ILogger logger, uint channelId);

        /// <summary>
        /// This is the Error counterpart of the Debug event 514 and includes the exception that
        /// ended the handshake.
        /// </summary>
        [LoggerMessage(EventId = 515, Level = LogLevel.Error,
            Message = "ChannelId {ChannelId}: Handshake Failed")]
        public static partial void HandshakeFailed(this ILogger logger, Exception exception, uint channelId);

        /// <summary>
        /// Logged at Error with no exception parameter, so only the channel id is recorded.
        /// </summary>
        [LoggerMessage(EventId = 516, Level = LogLevel.Error,
            Message = "ChannelId {ChannelId}: Cannot Recover Channel")]
        public static partial void CannotRecoverChannel(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 517, Level = LogLevel.Information,
            Message = "ChannelId {ChannelId}: CLIENTCHANNEL TRANSPORT CLOSED SHUTDOWN: {RemoteEndpoint}")]
        public static partial void TransportClosedOnShutdown(this ILogger logger, uint channelId, EndPoint remoteEndpoint);

        /// <summary>
        /// Logged at Warning with the ServiceResult that forced the reconnect.
        /// </summary>
        [LoggerMessage(EventId = 518, Level = LogLevel.Warning,
            Message = "ChannelId {ChannelId}: Force reconnect reason={ServiceResult}")]
        public static partial void ForceReconnect(this ILogger logger, uint channelId, ServiceResult serviceResult);

        /// <summary>
        /// Unlike events 506, 518 and 523, this event takes its reason as a string, so the caller
        /// converts the ServiceResult before the call. Delay is an int in milliseconds; for
        /// example, 1000 renders as "Attempting Reconnect in 1000 ms."
        /// </summary>
        [LoggerMessage(EventId = 519, Level = LogLevel.Information,
            Message = "ChannelId {ChannelId}: Attempting Reconnect in {Delay} ms. Reason: {ServiceResult}")]
        public static partial void ReconnectScheduled(this ILogger logger, uint channelId, int delay, string serviceResult);

        /// <summary>
        /// The HH:mm:ss.fff format specifiers render only the time of day with milliseconds, such
        /// as 14:03:07.250, and drop the date. Duration is the int number of milliseconds until
        /// renewal.
        /// </summary>
        [LoggerMessage(EventId = 520, Level = LogLevel.Information,
            Message = "ChannelId {ChannelId}: Token Expiry {Expiration:HH:mm:ss.fff}, renewal scheduled at {Renewal:HH:mm:ss.fff} in {Duration} ms.")]
        public static partial void TokenRenewalScheduled(this ILogger logger, uint channelId, DateTime expiration, DateTime renewal, int duration);

        /// <summary>
        /// Carries a request id instead of a channel id, so this event alone does not identify the
        /// channel.
        /// </summary>
        [LoggerMessage(EventId = 521, Level = LogLevel.Debug,
            Message = "Could not remove requestId {RequestId} from list of pending operations.")]
        public static partial void PendingRequestNotRemoved(this ILogger logger, uint requestId);

        [LoggerMessage(EventId = 522, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: Close")]
        public static partial void ChannelClosing(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 523, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessErrorMessage({ServiceResult})")]
        public static partial void ProcessErrorMessageResult(this ILogger logger, uint channelId, ServiceResult serviceResult);

        [LoggerMessage(EventId = 524, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: SendCloseSecureChannelRequest()")]
        public static partial void SendCloseSecureChannelRequest(this ILogger logger, uint channelId);

        [LoggerMessage(EventId = 525, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: ProcessResponseMessage()")]
        public static partial void ProcessResponseMessageCall(this ILogger logger, uint channelId);

        /// <summary>
        /// Carries no channel id or other context besides the exception.
        /// </summary>
        [LoggerMessage(EventId = 526, Level = LogLevel.Error,
            Message = "Unexpected error processing response.")]
        public static partial void ProcessResponseFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Logged at Error. The offending sequence number is recorded with the channel id so it can
        /// be compared against neighbouring traffic on that channel.
        /// </summary>
        [LoggerMessage(EventId = 527, Level = LogLevel.Error,
            Message = "ChannelId {ChannelId}: BadSequenceNumberInvalid in response (sequence {SequenceNumber}).")]
        public static partial void InvalidResponseSequence(
            this ILogger logger,
            uint channelId,
            uint sequenceNumber);
    }
}
