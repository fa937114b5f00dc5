/*
 * Declares ILogger extension methods for TCP server channel events. The
 * Microsoft.Extensions.Logging source generator supplies each partial body, which checks whether
 * the level is enabled before formatting anything. Named placeholders in each Message bind to the
 * same-named parameters. An Exception parameter has no placeholder; it is attached to the entry
 * rather than formatted into the text.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// Log messages of the TCP server channel.
    /// </summary>
    internal static partial class TcpServerChannelLog
    {
        /// <summary>
        /// The EndPoint argument is rendered through its own string form, so its exact text depends
        /// on the endpoint type passed in.
        /// </summary>
        [LoggerMessage(EventId = 390, Level = LogLevel.Information,
            Message = "{Channel} TRANSPORT RECONNECTED: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void TransportReconnected(
            this ILogger logger, string channel, System.Net.EndPoint remoteEndpoint, uint channelId);

        /// <summary>
        /// This and the next two Debug entries carry only the channel id, so they are dropped when
        /// the minimum level is Information or higher.
        /// </summary>
        [LoggerMessage(EventId = 391, Level = LogLevel.Debug, Message = "ChannelId {Id}: ProcessHelloMessage")]
        public static partial void ProcessHelloMessage(this ILogger logger, uint id);

        [LoggerMessage(EventId = 392, Level = LogLevel.Debug, Message = "ChannelId {Id}: ProcessOpenSecureChannelRequest")]
        public static partial void ProcessOpenSecureChannelRequest(this ILogger logger, uint id);

        [LoggerMessage(EventId = 393, Level = LogLevel.Debug, Message = "ChannelId {Id}: ProcessCloseSecureChannelRequest")]
        public static partial void ProcessCloseSecureChannelRequest(this ILogger logger, uint id);

        /// <summary>
        /// The exception follows the logger directly and has no placeholder, so only the request id
        /// appears in the message text.
        /// </summary>
        [LoggerMessage(EventId = 394, Level = LogLevel.Error, Message = "Unexpected error re-sending request (ID={Id}).")]
        public static partial void ResendRequestFailed(
            this ILogger logger, Exception exception, uint id);

        /// <summary>
        /// Carries the token id alongside the channel id and endpoint, so all three values land in
        /// one Information entry.
        /// </summary>
        [LoggerMessage(EventId = 395, Level = LogLevel.Information,
            Message = "{Channel} ReconnectToExistingChannel Transport={RemoteEndpoint}, ChannelId={ChannelId}, TokenId={TokenId}")]
        public static partial void ReconnectToExistingChannel(
            this ILogger logger, string channel, System.Net.EndPoint remoteEndpoint, uint channelId, uint tokenId);

        [LoggerMessage(EventId = 396, Level = LogLevel.Error, Message = "Error raising StatusChanged event.")]
        public static partial void StatusChangedEventFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// The StatusCode is formatted through its own string form; the entry pairs the fault with
        /// the channel and request it was sent for.
        /// </summary>
        [LoggerMessage(EventId = 397, Level = LogLevel.Debug,
            Message = "ChannelId {Id}: Request {RequestId}: SendServiceFault={ServiceFault}")]
        public static partial void SendServiceFault(
            this ILogger logger, uint id, uint requestId, StatusCode serviceFault);

        /// <summary>
        /// Uses the same template as SendServiceFault plus a suffix, at Error level with the
        /// exception attached.
        /// </summary>
        [LoggerMessage(EventId = 398, Level = LogLevel.Error,
            Message = "ChannelId {Id}: Request {RequestId}: SendServiceFault={ServiceFault}: Unexpected error.")]
        public static partial void SendServiceFaultFailed(
            this ILogger logger, Exception exception, uint id, uint requestId, StatusCode serviceFault);

        [LoggerMessage(EventId = 399, Level = LogLevel.Debug,
            Message = "ChannelId {Id}: SendOpenSecureChannelResponse()")]
        public static partial void SendOpenSecureChannelResponse(this ILogger logger, uint id);

        [LoggerMessage(EventId = 400, Level = LogLevel.Error,
            Message = "Unexpected error processing CloseSecureChannel request.")]
        public static partial void CloseSecureChannelRequestFailed(
            this ILogger logger, Exception exception);

        /// <summary>
        /// channelId and tokenId are nullable, so this entry can still be written when either value
        /// is not available.
        /// </summary>
        [LoggerMessage(EventId = 401, Level = LogLevel.Information,
            Message = "{Channel} ProcessCloseSecureChannelRequest success, ChannelId={ChannelId}, TokenId={TokenId}, Transport={RemoteEndpoint}")]
        public static partial void CloseSecureChannelRequestSucceeded(
            this ILogger logger, string channel, uint? channelId, uint? tokenId, System.Net.EndPoint remoteEndpoint);

        /// <summary>
        /// The new token id comes before the revoked one in both the parameters and the message.
        /// </summary>
        [LoggerMessage(EventId = 402, Level = LogLevel.Information,
            Message = "ChannelId {Id}: Server Current Token #{CurrentToken}, Revoked Token #{PreviousToken}.")]
        public static partial void ServerTokenRenewed(
            this ILogger logger, uint id, uint currentToken, uint previousToken);

        /// <summary>
        /// Warning level marks an aborted request as notable but not a failure.
        /// </summary>
        [LoggerMessage(EventId = 405, Level = LogLevel.Warning,
            Message = "ChannelId {Id}: ProcessRequestMessage RequestId {RequestId} was aborted.")]
        public static partial void RequestAborted(this ILogger logger, uint id, uint requestId);

        [LoggerMessage(EventId = 406, Level = LogLevel.Error, Message = "Unexpected error processing request.")]
        public static partial void ProcessRequestFailed(this ILogger logger, Exception exception);

        [LoggerMessage(EventId = 407, Level = LogLevel.Error,
            Message = "Could not verify security on OpenSecureChannel request.")]
        public static partial void OpenSecureChannelRequestNotVerified(this ILogger logger, Exception exception);

        /// <summary>
        /// The exception carries the handoff failure, while the text states that the unadopted
        /// connection is being closed.
        /// </summary>
        [LoggerMessage(EventId = 408, Level = LogLevel.Error,
            Message = "ChannelId {ChannelId}: reconnect handoff failed; closing the unadopted connection.")]
        public static partial void TcpServerReconnectFailed(
            this ILogger logger, Exception exception, uint channelId);

        /// <summary>
        /// Logged at Debug even though an exception is attached.
        /// </summary>
        [LoggerMessage(EventId = 409, Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: Could not report exhausted reassembly capacity; closing the channel.")]
        public static partial void TcpServerReassemblyErrorNotSent(
            this ILogger logger, Exception exception, uint channelId);

        /// <summary>
        /// Unlike the others, this sets EventName explicitly ("SendResponse" rather than the method
        /// name) and uses EventId 14. Its ids are int rather than uint, and Trace is the most
        /// verbose level.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Trace,
            EventId = 14,
            EventName = "SendResponse",
            Message = "ChannelId {ChannelId}: SendResponse {RequestId}")]
        public static partial void CoreSendResponse(
            this ILogger logger, int channelId, int requestId);
    }
}
