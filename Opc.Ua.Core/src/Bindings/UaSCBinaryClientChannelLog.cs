/*
 * Defines strongly typed log calls for the client side of a binary secure channel. Each is an
 * ILogger extension method whose body the LoggerMessage source generator writes from its
 * attribute. Callers use them as logger.Method(...) at each stage of the channel's life: socket
 * connect, hello and acknowledge, the open-secure-channel response, token renewal, reconnect,
 * close and response handling. Each method has a fixed level and its own event ID from 490 to 527,
 * so output can be filtered by severity or by ID. The methods keep no state and need no call
 * order.
 */
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;
using System;

namespace Opc.Ua.Bindings
{
    internal static partial class UaSCBinaryClientChannelLog
    {
        /// <summary>
        /// Event IDs run in sequence from here, so a new method should take an ID not used
        /// elsewhere in this class; the generator warns when two methods share one. Each
        /// placeholder such as {Url} binds to the parameter of the same name, ignoring case, and a
        /// placeholder with no matching parameter is reported by the generator. Here the proxy
        /// arrives as a string while the target is a Uri.
        /// </summary>
        [LoggerMessage(490, LogLevel.Information,
            "CLIENTCHANNEL SOCKET CONNECTING to {Url} via {Proxy}: ChannelId={ChannelId}")]
        public static partial void SocketConnectingViaProxy(this ILogger logger,
            [NetworkAddress] Uri url, [NetworkAddress] string proxy, uint channelId);

        [LoggerMessage(491, LogLevel.Information,
            "CLIENTCHANNEL SOCKET CONNECTING to {Url}: ChannelId={ChannelId}")]
        public static partial void SocketConnecting(this ILogger logger,
            [NetworkAddress] Uri url, uint channelId);

        /// <summary>
        /// Pairs with ChannelConnectFailed below: both use the same Url, RemoteEndpoint and
        /// ChannelId shape, so a success and a failure for one endpoint line up in the logs.
        /// </summary>
        [LoggerMessage(492, LogLevel.Information,
            "CLIENTCHANNEL CONNECTED via {Url}: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ChannelConnected(this ILogger logger, [NetworkAddress] Uri url,
            [NetworkAddress] System.Net.EndPoint remoteEndpoint, uint channelId);

        /// <summary>
        /// An Exception parameter is not a template placeholder. The generator hands it to the
        /// logger as the entry's exception, so its stack trace stays out of the message text.
        /// </summary>
        [LoggerMessage(493, LogLevel.Error,
            "CLIENTCHANNEL CONNECT FAILED via {Url}: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ChannelConnectFailed(this ILogger logger, Exception exception,
            [NetworkAddress] Uri url, [NetworkAddress] System.Net.EndPoint remoteEndpoint, uint channelId);

        /// <summary>
        /// Logged at Error with the exception that broke the close. GracefulCloseFailedWithReason
        /// (506) covers the same event at Warning when only a ServiceResult is known.
        /// </summary>
        [LoggerMessage(494, LogLevel.Error,
            "ChannelId {ChannelId}: Could not gracefully close the channel.")]
        public static partial void GracefulCloseFailed(this ILogger logger, Exception exception, uint channelId);

        /// <summary>
        /// At Debug level the generated body checks IsEnabled before formatting, so these trace
        /// calls cost little when Debug is off. Arguments are still evaluated at the call site.
        /// </summary>
        [LoggerMessage(495, LogLevel.Debug,
            "ChannelId {ChannelId}: BeginSendRequest()")]
        public static partial void BeginSendRequest(this ILogger logger, uint channelId);

        [LoggerMessage(496, LogLevel.Debug,
            "ChannelId {ChannelId}: SendHelloMessage()")]
        public static partial void SendHelloMessage(this ILogger logger, uint channelId);

        /// <summary>
        /// Shares its wording with ProcessAcknowledgeMessage (502), except for the trailing
        /// parentheses. The separate event IDs let the two call sites be told apart.
        /// </summary>
        [LoggerMessage(497, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessAcknowledgeMessage()")]
        public static partial void ProcessAcknowledgeMessageCall(this ILogger logger, uint channelId);

        [LoggerMessage(498, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessOpenSecureChannelResponse()")]
        public static partial void ProcessOpenSecureChannelResponseCall(this ILogger logger, uint channelId);

        /// <summary>
        /// A security check failure on the response is only logged at Debug here. The Error-level
        /// record for a failed response is OpenSecureChannelResponseFailed (500).
        /// </summary>
        [LoggerMessage(499, LogLevel.Debug,
            "ChannelId {ChannelId}: Could not verify security on OpenSecureChannel response")]
        public static partial void OpenSecureChannelResponseNotVerified(this ILogger logger, Exception exception, uint channelId);

        [LoggerMessage(500, LogLevel.Error,
            "ChannelId {ChannelId}: Could not process OpenSecureChannelResponse")]
        public static partial void OpenSecureChannelResponseFailed(this ILogger logger, Exception exception, uint channelId);

        [LoggerMessage(501, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessResponseMessage")]
        public static partial void ProcessResponseMessage(this ILogger logger, uint channelId);

        [LoggerMessage(502, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessAcknowledgeMessage")]
        public static partial void ProcessAcknowledgeMessage(this ILogger logger, uint channelId);

        [LoggerMessage(503, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessErrorMessage")]
        public static partial void ProcessErrorMessage(this ILogger logger, uint channelId);

        [LoggerMessage(504, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessOpenSecureChannelResponse")]
        public static partial void ProcessOpenSecureChannelResponse(this ILogger logger, uint channelId);

        /// <summary>
        /// Same method name as 501 and 525 in the text, marked "(close)" so the close path can be
        /// distinguished.
        /// </summary>
        [LoggerMessage(505, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessResponseMessage (close)")]
        public static partial void ProcessCloseResponseMessage(this ILogger logger, uint channelId);

        [LoggerMessage(506, LogLevel.Warning,
            "ChannelId {ChannelId}: Could not gracefully close the channel. Reason={ServiceResult}")]
        public static partial void GracefulCloseFailedWithReason(this ILogger logger, uint channelId,
            ServiceResult serviceResult);

        /// <summary>
        /// TokenId is nullable; a null value is written as "(null)" in the formatted message.
        /// </summary>
        [LoggerMessage(507, LogLevel.Information,
            "ChannelId {ChannelId}: Scheduled Handshake Starting: TokenId={TokenId}")]
        public static partial void ScheduledHandshakeStarting(this ILogger logger, uint channelId, uint? tokenId);

        [LoggerMessage(508, LogLevel.Information,
            "ChannelId {ChannelId}: Attempting Renew Token Now: TokenId={TokenId}")]
        public static partial void RenewingToken(this ILogger logger, uint channelId, uint? tokenId);

        [LoggerMessage(509, LogLevel.Information,
            "ChannelId {ChannelId}: Attempting Reconnect Now.")]
        public static partial void ReconnectingNow(this ILogger logger, uint channelId);

        /// <summary>
        /// Distinct from TransportClosedOnShutdown (517): this one records a transport that closed
        /// while a scheduled handshake was underway.
        /// </summary>
        [LoggerMessage(510, LogLevel.Information,
            "ChannelId {ChannelId}: CLIENTCHANNEL TRANSPORT CLOSED ON SCHEDULED HANDSHAKE: {RemoteEndpoint}")]
        public static partial void TransportClosedOnScheduledHandshake(this ILogger logger, uint channelId,
            [NetworkAddress] System.Net.EndPoint remoteEndpoint);

        [LoggerMessage(511, LogLevel.Information,
            "CLIENTCHANNEL TRANSPORT RECONNECTED: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ClientTransportReconnected(this ILogger logger,
            [NetworkAddress] System.Net.EndPoint remoteEndpoint, uint channelId);

        [LoggerMessage(512, LogLevel.Error,
            "CLIENTCHANNEL TRANSPORT RECONNECT FAILED: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void ClientTransportReconnectFailed(this ILogger logger, Exception exception,
            [NetworkAddress] System.Net.EndPoint remoteEndpoint, uint channelId);

        [LoggerMessage(513, LogLevel.Error,
            "ChannelId {ChannelId}: Reconnect Failed.")]
        public static partial void ChannelReconnectFailed(this ILogger logger, Exception exception, uint channelId);

        [LoggerMessage(514, LogLevel.Debug,
            "ChannelId {ChannelId}: OnHandshakeComplete")]
        public static partial void HandshakeComplete(this ILogger logger, uint channelId);

        [LoggerMessage(515, LogLevel.Error,
            "ChannelId {ChannelId}: Handshake Failed")]
        public static partial void HandshakeFailed(this ILogger logger, Exception exception,
            uint channelId);

        /// <summary>
        /// Carries no exception, only the channel ID, so the cause must be logged by a neighbouring
        /// call if it is needed.
        /// </summary>
        [LoggerMessage(516, LogLevel.Error,
            "ChannelId {ChannelId}: Cannot Recover Channel")]
        public static partial void CannotRecoverChannel(this ILogger logger, uint channelId);

        [LoggerMessage(517, LogLevel.Information,
            "ChannelId {ChannelId}: CLIENTCHANNEL TRANSPORT CLOSED SHUTDOWN: {RemoteEndpoint}")]
        public static partial void TransportClosedOnShutdown(this ILogger logger, uint channelId,
            [NetworkAddress] System.Net.EndPoint remoteEndpoint);

        /// <summary>
        /// Logged at Warning with the ServiceResult that forced the reconnect; the value is
        /// formatted into the message text.
        /// </summary>
        [LoggerMessage(518, LogLevel.Warning,
            "ChannelId {ChannelId}: Force reconnect reason={ServiceResult}")]
        public static partial void ForceReconnect(this ILogger logger, uint channelId,
            ServiceResult serviceResult);

        /// <summary>
        /// Unlike the other reason parameters, serviceResult is a string here, so the caller
        /// converts the result before the call. Delay is in milliseconds, for example 5000 prints
        /// "in 5000 ms".
        /// </summary>
        [LoggerMessage(519, LogLevel.Information,
            "ChannelId {ChannelId}: Attempting Reconnect in {Delay} ms. Reason: {ServiceResult}")]
        public static partial void ReconnectScheduled(this ILogger logger, uint channelId,
            int delay, [SensitiveText] string serviceResult);

        /// <summary>
        /// The format specifiers print only hours, minutes, seconds and milliseconds of each
        /// DateTime, with no date part. Duration is the wait in milliseconds until renewal.
        /// </summary>
        [LoggerMessage(520, LogLevel.Information,
            "ChannelId {ChannelId}: Token Expiry {Expiration:HH:mm:ss.fff}, renewal scheduled at {Renewal:HH:mm:ss.fff} in {Duration} ms.")]
        public static partial void TokenRenewalScheduled(this ILogger logger, uint channelId,
            System.DateTime expiration, System.DateTime renewal, int duration);

        /// <summary>
        /// Carries only the request ID, with no channel ID, so this entry cannot be tied to a
        /// channel by its fields alone.
        /// </summary>
        [LoggerMessage(521, LogLevel.Debug,
            "Could not remove requestId {RequestId} from list of pending operations.")]
        public static partial void PendingRequestNotRemoved(this ILogger logger, uint requestId);

        [LoggerMessage(522, LogLevel.Debug,
            "ChannelId {ChannelId}: Close")]
        public static partial void ChannelClosing(this ILogger logger, uint channelId);

        [LoggerMessage(523, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessErrorMessage({ServiceResult})")]
        public static partial void ProcessErrorMessageResult(this ILogger logger, uint channelId,
            ServiceResult serviceResult);

        [LoggerMessage(524, LogLevel.Debug,
            "ChannelId {ChannelId}: SendCloseSecureChannelRequest()")]
        public static partial void SendCloseSecureChannelRequest(this ILogger logger, uint channelId);

        [LoggerMessage(525, LogLevel.Debug,
            "ChannelId {ChannelId}: ProcessResponseMessage()")]
        public static partial void ProcessResponseMessageCall(this ILogger logger, uint channelId);

        /// <summary>
        /// Has no placeholders; all detail comes from the attached exception.
        /// </summary>
        [LoggerMessage(526, LogLevel.Error,
            "Unexpected error processing response.")]
        public static partial void ProcessResponseFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Records the sequence number that was rejected on the response, alongside the channel it
        /// arrived on.
        /// </summary>
        [LoggerMessage(527, LogLevel.Error,
            "ChannelId {ChannelId}: BadSequenceNumberInvalid in response (sequence {SequenceNumber}).")]
        public static partial void InvalidResponseSequence(this ILogger logger, uint channelId,
            uint sequenceNumber);
    }
}
