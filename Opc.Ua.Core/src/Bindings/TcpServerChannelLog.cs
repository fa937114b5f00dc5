/*
 * Declares compile-time generated logging methods for the server side of the TCP secure channel.
 * They cover hello and open/close secure channel processing, reconnects, token renewal, service
 * faults and request failures. Each method is an extension on ILogger whose body the LoggerMessage
 * source generator emits. The generator binds each {Placeholder} in the message to the parameter
 * of the same name, and passes any Exception parameter as the log entry's exception rather than as
 * text. Event ids run from 390 to 409, with 403 and 404 not used here, plus one method on id 14.
 */
using System;
using System.Net;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Bindings
{
    internal static partial class TcpServerChannelLog
    {
        /// <summary>
        /// The remote endpoint carries the NetworkAddress attribute from the redaction namespace,
        /// as does every EndPoint parameter in this class, while {Channel} is a string label the
        /// caller supplies.
        /// </summary>
        [LoggerMessage(
            EventId = 390,
            Level = LogLevel.Information,
            Message =
                "{Channel} TRANSPORT RECONNECTED: {RemoteEndpoint}, ChannelId={ChannelId}")]
        public static partial void TransportReconnected(
            this ILogger logger,
            string channel,
            [NetworkAddress] EndPoint remoteEndpoint,
            uint channelId);

        /// <summary>
        /// The generated body checks whether the logger is enabled for Debug before formatting, so
        /// disabled Debug logging skips building the message for this and the other Debug entries.
        /// </summary>
        [LoggerMessage(
            EventId = 391,
            Level = LogLevel.Debug,
            Message = "ChannelId {Id}: ProcessHelloMessage")]
        public static partial void ProcessHelloMessage(
            this ILogger logger,
            uint id);

        [LoggerMessage(
            EventId = 392,
            Level = LogLevel.Debug,
            Message = "ChannelId {Id}: ProcessOpenSecureChannelRequest")]
        public static partial void ProcessOpenSecureChannelRequest(
            this ILogger logger,
            uint id);

        [LoggerMessage(
            EventId = 393,
            Level = LogLevel.Debug,
            Message = "ChannelId {Id}: ProcessCloseSecureChannelRequest")]
        public static partial void ProcessCloseSecureChannelRequest(
            this ILogger logger,
            uint id);

        /// <summary>
        /// The exception is not a template placeholder: the generator recognises the
        /// Exception-typed parameter and attaches it to the entry, leaving only {Id} bound to id.
        /// </summary>
        [LoggerMessage(
            EventId = 394,
            Level = LogLevel.Error,
            Message = "Unexpected error re-sending request (ID={Id}).")]
        public static partial void ResendRequestFailed(
            this ILogger logger,
            Exception exception,
            uint id);

        /// <summary>
        /// Same shape as event 390, with the token id added as a fourth value.
        /// </summary>
        [LoggerMessage(
            EventId = 395,
            Level = LogLevel.Information,
            Message =
                "{Channel} ReconnectToExistingChannel Transport={RemoteEndpoint}, " +
                "ChannelId={ChannelId}, TokenId={TokenId}")]
        public static partial void ReconnectToExistingChannel(
            this ILogger logger,
            string channel,
            [NetworkAddress] EndPoint remoteEndpoint,
            uint channelId,
            uint tokenId);

        [LoggerMessage(
            EventId = 396,
            Level = LogLevel.Error,
            Message = "Error raising StatusChanged event.")]
        public static partial void StatusChangedEventFailed(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// The StatusCode value is rendered through its own formatting when the message text is
        /// produced.
        /// </summary>
        [LoggerMessage(
            EventId = 397,
            Level = LogLevel.Debug,
            Message =
                "ChannelId {Id}: Request {RequestId}: SendServiceFault={ServiceFault}")]
        public static partial void SendServiceFault(
            this ILogger logger,
            uint id,
            uint requestId,
            StatusCode serviceFault);

        /// <summary>
        /// Error-level counterpart of event 397, taking the same three values plus the exception
        /// raised while sending the fault.
        /// </summary>
        [LoggerMessage(
            EventId = 398,
            Level = LogLevel.Error,
            Message =
                "ChannelId {Id}: Request {RequestId}: SendServiceFault={ServiceFault}: " +
                "Unexpected error.")]
        public static partial void SendServiceFaultFailed(
            this ILogger logger,
            Exception exception,
            uint id,
            uint requestId,
            StatusCode serviceFault);

        [LoggerMessage(
            EventId = 399,
            Level = LogLevel.Debug,
            Message = "ChannelId {Id}: SendOpenSecureChannelResponse()")]
        public static partial void SendOpenSecureChannelResponse(
            this ILogger logger,
            uint id);

        [LoggerMessage(
            EventId = 400,
            Level = LogLevel.Error,
            Message = "Unexpected error processing CloseSecureChannel request.")]
        public static partial void CloseSecureChannelRequestFailed(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// channelId and tokenId are nullable, and a null value appears as "(null)" in the
        /// formatted text. Note that the endpoint here comes last, after the ids, unlike in events
        /// 390 and 395.
        /// </summary>
        [LoggerMessage(
            EventId = 401,
            Level = LogLevel.Information,
            Message =
                "{Channel} ProcessCloseSecureChannelRequest success, ChannelId={ChannelId}, " +
                "TokenId={TokenId}, Transport={RemoteEndpoint}")]
        public static partial void CloseSecureChannelRequestSucceeded(
            this ILogger logger,
            string channel,
            uint? channelId,
            uint? tokenId,
            [NetworkAddress]EndPoint remoteEndpoint);

        /// <summary>
        /// Takes two token numbers: the first is logged as the current token and the second as the
        /// revoked one, so argument order decides which label each number gets.
        /// </summary>
        [LoggerMessage(
            EventId = 402,
            Level = LogLevel.Information,
            Message =
                "ChannelId {Id}: Server Current Token #{CurrentToken}, " +
                "Revoked Token #{PreviousToken}.")]
        public static partial void ServerTokenRenewed(
            this ILogger logger,
            uint id,
            uint currentToken,
            uint previousToken);

        /// <summary>
        /// Logged at Warning rather than Error, and it carries no exception, only the channel and
        /// request ids.
        /// </summary>
        [LoggerMessage(
            EventId = 405,
            Level = LogLevel.Warning,
            Message =
                "ChannelId {Id}: ProcessRequestMessage RequestId {RequestId} was aborted.")]
        public static partial void RequestAborted(
            this ILogger logger,
            uint id,
            uint requestId);

        [LoggerMessage(
            EventId = 406,
            Level = LogLevel.Error,
            Message = "Unexpected error processing request.")]
        public static partial void ProcessRequestFailed(
            this ILogger logger,
            Exception exception);

        [LoggerMessage(
            EventId = 407,
            Level = LogLevel.Error,
            Message = "Could not verify security on OpenSecureChannel request.")]
        public static partial void OpenSecureChannelRequestNotVerified(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// The placeholder here is {ChannelId} rather than the {Id} used by most other channel-id
        /// messages, so structured queries keyed on one property name will not match both.
        /// </summary>
        [LoggerMessage(
            EventId = 408,
            Level = LogLevel.Error,
            Message =
                "ChannelId {ChannelId}: reconnect handoff failed; " +
                "closing the unadopted connection.")]
        public static partial void TcpServerReconnectFailed(
            this ILogger logger,
            Exception exception,
            uint channelId);

        /// <summary>
        /// Logged at Debug even though it carries an exception, so it is hidden at default
        /// Information-level filtering.
        /// </summary>
        [LoggerMessage(
            EventId = 409,
            Level = LogLevel.Debug,
            Message =
                "ChannelId {ChannelId}: Could not report exhausted reassembly " +
                "capacity; closing the channel.")]
        public static partial void TcpServerReassemblyErrorNotSent(
            this ILogger logger,
            Exception exception,
            uint channelId);

        /// <summary>
        /// Unlike the other methods, this one sets EventName explicitly, logs at Trace and takes
        /// int channel and request ids. Callers holding uint ids must convert them, and its event
        /// id 14 lies outside the 390 to 409 range used by the rest.
        /// </summary>
        [LoggerMessage(
            EventId = 14,
            EventName = "SendResponse",
            Level = LogLevel.Trace,
            Message = "ChannelId {ChannelId}: SendResponse {RequestId}")]
        public static partial void CoreSendResponse(
            this ILogger logger,
            int channelId,
            int requestId);
    }
}
