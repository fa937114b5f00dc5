/*
 * Declares the TCP transport listener's structured log events as ILogger extension methods. The
 * Microsoft.Extensions.Logging source generator writes each method body from its LoggerMessage
 * attribute, which gives the event ID, level and message template. Callers write, for example,
 * logger.ClientBlocked(address, 30000, 5, 1000). The generated code checks whether the level is
 * enabled before it formats anything, so Debug events cost little when Debug is off. The events
 * cover client blocking and tracking, the channel lifecycle, socket creation, certificate rotation
 * and trust changes, admission and rate limiting, idle cleanup, and failures in requests, faults
 * and audits. The methods share no state and need no call order, and their IDs run from 430 to 464
 * with no repeats.
 */
using System;
using System.CodeDom.Compiler;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    internal static partial class TcpTransportListenerLog
    {
        /// <summary>
        /// Placeholders bind to parameters by name without regard to case, so {ActionCOunt} takes
        /// actionCOunt and {IpAddress} takes ipAddress. The durations arrive as int milliseconds;
        /// for example, duration 30000 renders as "blocked for 30000 ms".
        /// </summary>
        [LoggerMessage(
            EventId = 430,
            Level = LogLevel.Error,
            Message = "RemoteClient IPAddress: {IpAddress} blocked for {Duration} ms due to exceeding {ActionCOunt} actions under {ActionInterval} ms ")]
        public static partial void ClientBlocked(
            this ILogger logger,
            IPAddress ipAddress,
            int duration,
            int actionCOunt,
            int actionInterval);

        /// <summary>
        /// Logged at Debug, so it is skipped unless the logger enables Debug. blockDurationMs fills
        /// {BlockDurationMs} as a plain integer count of milliseconds.
        /// </summary>
        [LoggerMessage(
            EventId = 431,
            Level = LogLevel.Debug,
            Message = "Active Client with IP {IpAddress} is now unblocked, blocking duration of {BlockDurationMs} ms has been exceeded")]
        public static partial void ClientUnblocked(this ILogger logger, IPAddress ipAddress, int blockDurationMs);

        /// <summary>
        /// Takes the same address and int millisecond shape as ClientUnblocked, but the span here
        /// is the inactivity expiration, not a block length.
        /// </summary>
        [LoggerMessage(
            EventId = 432,
            Level = LogLevel.Debug,
            Message = "Active Client with IP {IpAddress} is not tracked any longer, hasn't had actions for more than {ExpirationMs} ms")]
        public static partial void ClientUntracked(this ILogger logger, IPAddress ipAddress, int expirationMs);

        /// <summary>
        /// The channel events take the id as a uint, which renders in decimal; for example, 17
        /// gives "ChannelId 17: reconnected".
        /// </summary>
        [LoggerMessage(
            EventId = 433,
            Level = LogLevel.Information,
            Message = "ChannelId {Id}: reconnected")]
        public static partial void ChannelReconnected(this ILogger logger, uint id);

        [LoggerMessage(
            EventId = 434,
            Level = LogLevel.Information,
            Message = "ChannelId {Id}: closed")]
        public static partial void ClosedChannelRemoved(this ILogger logger, uint id);

        /// <summary>
        /// Has the same shape as ClosedChannelRemoved but its own event ID, so log filters can tell
        /// a close for an unknown id from a normal removal.
        /// </summary>
        [LoggerMessage(
            EventId = 435,
            Level = LogLevel.Information,
            Message = "ChannelId {Id}: closed, but channel was not found")]
        public static partial void ClosedChannelNotFound(this ILogger logger, uint id);

        /// <summary>
        /// The Exception parameter is not a template placeholder. The generator passes it to the
        /// logger as the entry's exception, so the text carries only {Port} and the exception
        /// travels alongside it. The IPv6 variant follows the same rule.
        /// </summary>
        [LoggerMessage(
            EventId = 436,
            Level = LogLevel.Warning,
            Message = "Failed to create IPv4 listening socket on port {Port}")]
        public static partial void CreateIPv4SocketFailed(this ILogger logger, Exception exception, int port);

        [LoggerMessage(
            EventId = 437,
            Level = LogLevel.Warning,
            Message = "Failed to create IPv6 listening socket on port {Port}")]
        public static partial void CreateIPv6SocketFailed(this ILogger logger, Exception exception, int port);

        /// <summary>
        /// thumbprint is passed through as a string. The count event that follows uses the same
        /// {Thumbprint} property, so one rotation's entries can be matched by that value.
        /// </summary>
        [LoggerMessage(
            EventId = 438,
            Level = LogLevel.Warning,
            Message = "Failed to close channel for certificate rotation (thumbprint {Thumbprint}).")]
        public static partial void CertificateRotationCloseFailed(this ILogger logger, Exception exception, string thumbprint);

        [LoggerMessage(
            EventId = 439,
            Level = LogLevel.Information,
            Message = "Closed {Count} SecureChannel(s) for certificate rotation (thumbprint {Thumbprint}).")]
        public static partial void CertificateRotationChannelsClosed(this ILogger logger, int count, string thumbprint);

        /// <summary>
        /// The parameter is an IPAddress even though the placeholder reads RemoteEndpoint, so the
        /// rendered text is the address without a port.
        /// </summary>
        [LoggerMessage(
            EventId = 440,
            Level = LogLevel.Debug,
            Message = "MarkClientAsPotentialProblematic address: {RemoteEndpoint} ")]
        public static partial void ClientMarkedProblematic(this ILogger logger, IPAddress remoteEndpoint);

        [LoggerMessage(
            EventId = 441,
            Level = LogLevel.Debug,
            Message = "OnAccept: RemoteEndpoint address: {IpAddress} refused access for behaving as potential problematic ")]
        public static partial void ProblematicClientRefused(this ILogger logger, IPAddress ipAddress);

        /// <summary>
        /// Takes no arguments and has no placeholders, so the message text never changes.
        /// </summary>
        [LoggerMessage(
            EventId = 442,
            Level = LogLevel.Error,
            Message = "OnAccept: Listensocket was null.")]
        public static partial void ListenSocketNull(this ILogger logger);

        /// <summary>
        /// Takes an EndPoint rather than an IPAddress, so an IPEndPoint renders as address and
        /// port. retryAfter is nullable, so an entry may carry no retry interval.
        /// </summary>
        [LoggerMessage(
            EventId = 443,
            Level = LogLevel.Warning,
            Message = "OnAccept: connection from {RemoteEndPoint} rejected by the connection rate limiter; server is too busy (retry after {RetryAfter}).")]
        public static partial void ConnectionRateLimited(this ILogger logger, EndPoint remoteEndPoint, TimeSpan? retryAfter);

        /// <summary>
        /// The per-channel events 444 and 445 mirror the count events 449 and 450, which report how
        /// many channels a cleanup pass covered instead of a single id.
        /// </summary>
        [LoggerMessage(
            EventId = 444,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: Channel Id {Id} scheduled for IdleCleanup - Oldest without established session.")]
        public static partial void ChannelIdleCleanupScheduled(this ILogger logger, uint id);

        [LoggerMessage(
            EventId = 445,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: Channel Id {Id} finished IdleCleanup - Oldest without established session.")]
        public static partial void ChannelIdleCleanupFinished(this ILogger logger, uint id);

        /// <summary>
        /// Both values are ints; for example, 101 and 100 render as "Maximum number of channels 101
        /// reached ... lower or equal than 100".
        /// </summary>
        [LoggerMessage(
            EventId = 446,
            Level = LogLevel.Error,
            Message = "OnAccept: Maximum number of channels {CurrentCount} reached, serving channels is stopped until number is lower or equal than {MaxChannelCount} ")]
        public static partial void MaxChannelCountReached(this ILogger logger, int currentCount, int maxChannelCount);

        /// <summary>
        /// AcceptFailed and ListenFailed carry only the exception, and their fixed texts tell an
        /// accept-time fault from a listen-time one.
        /// </summary>
        [LoggerMessage(
            EventId = 447,
            Level = LogLevel.Error,
            Message = "Unexpected error accepting a new connection.")]
        public static partial void AcceptFailed(this ILogger logger, Exception exception);

        [LoggerMessage(
            EventId = 448,
            Level = LogLevel.Error,
            Message = "Unexpected error listening for a new connection.")]
        public static partial void ListenFailed(this ILogger logger, Exception exception);

        [LoggerMessage(
            EventId = 449,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: {ChannelCount} channels scheduled for IdleCleanup.")]
        public static partial void IdleCleanupScheduled(this ILogger logger, int channelCount);

        [LoggerMessage(
            EventId = 450,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: {ChannelCount} channels finished IdleCleanup.")]
        public static partial void IdleCleanupFinished(this ILogger logger, int channelCount);

        /// <summary>
        /// A response or fault that could not be sent because the client closed the channel is
        /// logged at Debug without an exception. Other processing and send failures (452, 454) go
        /// to Error with the exception attached.
        /// </summary>
        [LoggerMessage(
            EventId = 451,
            Level = LogLevel.Debug,
            Message = "TCPLISTENER - Could not send response; secure channel was closed by the client.")]
        public static partial void ResponseNotSentChannelClosed(this ILogger logger);

        [LoggerMessage(
            EventId = 452,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error processing request.")]
        public static partial void ListenerRequestFailed(this ILogger logger, Exception exception);

        [LoggerMessage(
            EventId = 453,
            Level = LogLevel.Debug,
            Message = "TCPLISTENER - Could not send fault response; secure channel was closed by the client.")]
        public static partial void FaultNotSentChannelClosed(this ILogger logger);

        [LoggerMessage(
            EventId = 454,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Failed to send fault response to client.")]
        public static partial void SendFaultFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// The three audit events share one shape: Error level, fixed text naming the audit kind,
        /// and the exception as the only argument.
        /// </summary>
        [LoggerMessage(
            EventId = 455,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error sending OpenSecureChannel Audit event.")]
        public static partial void OpenSecureChannelAuditFailed(this ILogger logger, Exception exception);

        [LoggerMessage(
            EventId = 456,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error sending CloseSecureChannel Audit event.")]
        public static partial void CloseSecureChannelAuditFailed(this ILogger logger, Exception exception);

        [LoggerMessage(
            EventId = 457,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error sending Certificate Audit event.")]
        public static partial void CertificateAuditFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// channelId is a string here, unlike the uint ids of the lifecycle events, so it renders
        /// exactly as the caller formatted it.
        /// </summary>
        [LoggerMessage(
            EventId = 458,
            Level = LogLevel.Warning,
            Message = "Failed to re-validate peer certificate for channel {ChannelId}; leaving it open.")]
        public static partial void PeerCertificateRevalidationFailed(this ILogger logger, Exception exception, string channelId);

        [LoggerMessage(
            EventId = 459,
            Level = LogLevel.Warning,
            Message = "Failed to close channel {ChannelId} for peer-certificate trust change.")]
        public static partial void TrustChangeCloseFailed(this ILogger logger, Exception exception, string channelId);

        /// <summary>
        /// Counterpart to the per-channel failure at 459. count is the number of channels closed,
        /// as a plain int.
        /// </summary>
        [LoggerMessage(
            EventId = 460,
            Level = LogLevel.Information,
            Message = "Closed {Count} SecureChannel(s) whose peer certificate is no longer trusted.")]
        public static partial void UntrustedChannelsClosed(this ILogger logger, int count);

        /// <summary>
        /// Has no parameters and logs at Debug, so a rejection records only the event itself with
        /// no detail.
        /// </summary>
        [LoggerMessage(
            EventId = 461,
            Level = LogLevel.Debug,
            Message = "TCP connection rejected by listener admission settings.")]
        public static partial void TcpAdmissionRejected(this ILogger logger);

        [LoggerMessage(
            EventId = 462,
            Level = LogLevel.Warning,
            Message = "Failed to close admitted TCP connections while stopping the listener.")]
        public static partial void TcpAdmissionStopFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// capacity fills {Capacity} inside a hyphenated word; for example, 1000 renders as "fixed
        /// 1000-address limit".
        /// </summary>
        [LoggerMessage(
            EventId = 463,
            Level = LogLevel.Warning,
            Message = "Basic128Rsa15 abuse tracking reached its fixed {Capacity}-address limit; the least recently active unblocked addresses are evicted for new entries.")]
        public static partial void TcpActiveClientCapacityReached(this ILogger logger, int capacity);

        /// <summary>
        /// The only event that carries an exception at Debug level, so this failure stays out of
        /// logs that are set to Information or above.
        /// </summary>
        [LoggerMessage(
            EventId = 464,
            Level = LogLevel.Debug,
            Message = "Refused TCP connection closed before Bad_TcpNotEnoughResources could be sent.")]
        public static partial void TcpResourceRejectionFailed(this ILogger logger, Exception exception);
    }
}
