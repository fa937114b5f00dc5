/*
 * Declares the log events for accepting TCP connections, blocking and tracking client addresses,
 * closing secure channels and idle cleanup, as extension methods on ILogger whose bodies the
 * LoggerMessage source generator emits at compile time. Each partial method pairs a fixed event
 * id, running from 430 to 465, with a level and a message template. The generator binds template
 * placeholders to parameters by name, ignoring case. Exception parameters are attached to the
 * entry rather than formatted into the text. Several parameters carry NetworkAddress or
 * ApplicationIdentity markers from Opc.Ua.Redaction.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// LoggerMessage source-generated logging for <see cref="TcpTransportListener"/>.
    /// </summary>
    internal static partial class TcpTransportListenerLog
    {
        /// <summary>
        /// Error entry for a blocked client address; duration 30000, actionCOunt 10 and
        /// actionInterval 1000 read "blocked for 30000 ms due to exceeding 10 actions under 1000
        /// ms". Parameter names must keep matching the placeholders, case aside, or the generator
        /// cannot bind them.
        /// </summary>
        [LoggerMessage(
            EventId = 430,
            Level = LogLevel.Error,
            Message = "RemoteClient IPAddress: {IpAddress} blocked for {Duration} ms due to exceeding {ActionCOunt} actions under {ActionInterval} ms ")]
        public static partial void ClientBlocked(this ILogger logger, [NetworkAddress] System.Net.IPAddress ipAddress, int duration, int actionCOunt, int actionInterval);

        /// <summary>
        /// Debug entry for an address whose block, lasting blockDurationMs, has passed; it is
        /// formatted only when Debug is enabled for the logger.
        /// </summary>
        [LoggerMessage(
            EventId = 431,
            Level = LogLevel.Debug,
            Message = "Active Client with IP {IpAddress} is now unblocked, blocking duration of {BlockDurationMs} ms has been exceeded")]
        public static partial void ClientUnblocked(this ILogger logger, [NetworkAddress] System.Net.IPAddress ipAddress, int blockDurationMs);

        /// <summary>
        /// Reports an address no longer tracked after expirationMs without actions; ExpirationMs
        /// binds to expirationMs ignoring case.
        /// </summary>
        [LoggerMessage(
            EventId = 432,
            Level = LogLevel.Debug,
            Message = "Active Client with IP {IpAddress} is not tracked any longer, hasn't had actions for more than {ExpirationMs} ms")]
        public static partial void ClientUntracked(this ILogger logger, [NetworkAddress] System.Net.IPAddress ipAddress, int expirationMs);

        /// <summary>
        /// Information entry keyed only by the numeric channel id, so id 7 gives "ChannelId 7:
        /// reconnected".
        /// </summary>
        [LoggerMessage(
            EventId = 433,
            Level = LogLevel.Information,
            Message = "ChannelId {Id}: reconnected")]
        public static partial void ChannelReconnected(this ILogger logger, uint id);

        /// <summary>
        /// Logged when a closed channel is removed; the text says only "closed", so event id 434 is
        /// what sets it apart from 435.
        /// </summary>
        [LoggerMessage(
            EventId = 434,
            Level = LogLevel.Information,
            Message = "ChannelId {Id}: closed")]
        public static partial void ClosedChannelRemoved(this ILogger logger, uint id);

        /// <summary>
        /// Differs from 434 only by its trailing clause, which marks a close for an id with no
        /// channel found.
        /// </summary>
        [LoggerMessage(
            EventId = 435,
            Level = LogLevel.Information,
            Message = "ChannelId {Id}: closed, but channel was not found")]
        public static partial void ClosedChannelNotFound(this ILogger logger, uint id);

        /// <summary>
        /// Warning with the socket exception attached; the port is the only formatted value and
        /// carries a NetworkAddress marker.
        /// </summary>
        [LoggerMessage(
            EventId = 436,
            Level = LogLevel.Warning,
            Message = "Failed to create IPv4 listening socket on port {Port}")]
        public static partial void CreateIPv4SocketFailed(this ILogger logger, Exception exception, [NetworkAddress] int port);

        /// <summary>
        /// IPv6 twin of event 436, with its own id so the two address families can be filtered
        /// apart.
        /// </summary>
        [LoggerMessage(
            EventId = 437,
            Level = LogLevel.Warning,
            Message = "Failed to create IPv6 listening socket on port {Port}")]
        public static partial void CreateIPv6SocketFailed(this ILogger logger, Exception exception, [NetworkAddress] int port);

        /// <summary>
        /// Warning for one channel that could not be closed during certificate rotation; the
        /// exception is attached and the thumbprint carries an ApplicationIdentity marker.
        /// </summary>
        [LoggerMessage(
            EventId = 438,
            Level = LogLevel.Warning,
            Message = "Failed to close channel for certificate rotation (thumbprint {Thumbprint}).")]
        public static partial void CertificateRotationCloseFailed(
            this ILogger logger,
            Exception exception,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// Summary of a rotation pass; count 3 gives "Closed 3 SecureChannel(s)", the "(s)" letting
        /// one template cover singular and plural.
        /// </summary>
        [LoggerMessage(
            EventId = 439,
            Level = LogLevel.Information,
            Message = "Closed {Count} SecureChannel(s) for certificate rotation (thumbprint {Thumbprint}).")]
        public static partial void CertificateRotationChannelsClosed(
            this ILogger logger,
            int count,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// Debug entry; despite the placeholder name RemoteEndpoint the value is an IPAddress, so
        /// no port appears.
        /// </summary>
        [LoggerMessage(
            EventId = 440,
            Level = LogLevel.Debug,
            Message = "MarkClientAsPotentialProblematic address: {RemoteEndpoint} ")]
        public static partial void ClientMarkedProblematic(this ILogger logger, [NetworkAddress] System.Net.IPAddress remoteEndpoint);

        /// <summary>
        /// Debug entry for an accept refused because the address was marked problematic, the
        /// follow-up to event 440.
        /// </summary>
        [LoggerMessage(
            EventId = 441,
            Level = LogLevel.Debug,
            Message = "OnAccept: RemoteEndpoint address: {IpAddress} refused access for behaving as potential problematic ")]
        public static partial void ProblematicClientRefused(this ILogger logger, [NetworkAddress] System.Net.IPAddress ipAddress);

        /// <summary>
        /// Has no parameters, so the generator emits a fixed message with nothing to format.
        /// </summary>
        [LoggerMessage(
            EventId = 442,
            Level = LogLevel.Error,
            Message = "OnAccept: Listensocket was null.")]
        public static partial void ListenSocketNull(this ILogger logger);

        /// <summary>
        /// Takes the whole EndPoint rather than an IPAddress, unlike events 440 and 441; retryAfter
        /// may be null.
        /// </summary>
        [LoggerMessage(
            EventId = 443,
            Level = LogLevel.Warning,
            Message = "OnAccept: connection from {RemoteEndPoint} rejected by the connection rate limiter; server is too busy (retry after {RetryAfter}).")]
        public static partial void ConnectionRateLimited(this ILogger logger, [NetworkAddress] System.Net.EndPoint remoteEndPoint, TimeSpan? retryAfter);

        /// <summary>
        /// Start of idle cleanup for one channel; 444 and 445 bracket a single channel, while 449
        /// and 450 carry totals for a pass.
        /// </summary>
        [LoggerMessage(
            EventId = 444,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: Channel Id {Id} scheduled for IdleCleanup - Oldest without established session.")]
        public static partial void ChannelIdleCleanupScheduled(this ILogger logger, uint id);

        /// <summary>
        /// End of the cleanup begun under event 444, matched to it by the same channel id.
        /// </summary>
        [LoggerMessage(
            EventId = 445,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: Channel Id {Id} finished IdleCleanup - Oldest without established session.")]
        public static partial void ChannelIdleCleanupFinished(this ILogger logger, uint id);

        /// <summary>
        /// Error with both counts; currentCount 100 and maxChannelCount 100 read "Maximum number of
        /// channels 100 reached ... lower or equal than 100".
        /// </summary>
        [LoggerMessage(
            EventId = 446,
            Level = LogLevel.Error,
            Message = "OnAccept: Maximum number of channels {CurrentCount} reached, serving channels is stopped until number is lower or equal than {MaxChannelCount} ")]
        public static partial void MaxChannelCountReached(this ILogger logger, int currentCount, int maxChannelCount);

        /// <summary>
        /// Fixed text with the exception attached, for accept failures not reported under a more
        /// specific event.
        /// </summary>
        [LoggerMessage(
            EventId = 447,
            Level = LogLevel.Error,
            Message = "Unexpected error accepting a new connection.")]
        public static partial void AcceptFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Same pattern as event 447, for the listening step rather than the accept.
        /// </summary>
        [LoggerMessage(
            EventId = 448,
            Level = LogLevel.Error,
            Message = "Unexpected error listening for a new connection.")]
        public static partial void ListenFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Total number of channels entering one cleanup pass; events 444 and 445 report each
        /// channel.
        /// </summary>
        [LoggerMessage(
            EventId = 449,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: {ChannelCount} channels scheduled for IdleCleanup.")]
        public static partial void IdleCleanupScheduled(this ILogger logger, int channelCount);

        /// <summary>
        /// Closing total of the pass announced by event 449.
        /// </summary>
        [LoggerMessage(
            EventId = 450,
            Level = LogLevel.Information,
            Message = "TCPLISTENER: {ChannelCount} channels finished IdleCleanup.")]
        public static partial void IdleCleanupFinished(this ILogger logger, int channelCount);

        /// <summary>
        /// Kept at Debug because the client closed the channel itself, while other request failures
        /// go to event 452 at Error.
        /// </summary>
        [LoggerMessage(
            EventId = 451,
            Level = LogLevel.Debug,
            Message = "TCPLISTENER - Could not send response; secure channel was closed by the client.")]
        public static partial void ResponseNotSentChannelClosed(this ILogger logger);

        /// <summary>
        /// Error with the exception attached, for request failures other than the closed-channel
        /// case of 451.
        /// </summary>
        [LoggerMessage(
            EventId = 452,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error processing request.")]
        public static partial void ListenerRequestFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Fault-response counterpart of event 451, also at Debug.
        /// </summary>
        [LoggerMessage(
            EventId = 453,
            Level = LogLevel.Debug,
            Message = "TCPLISTENER - Could not send fault response; secure channel was closed by the client.")]
        public static partial void FaultNotSentChannelClosed(this ILogger logger);

        /// <summary>
        /// Error counterpart of event 453 when a fault send fails for another reason.
        /// </summary>
        [LoggerMessage(
            EventId = 454,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Failed to send fault response to client.")]
        public static partial void SendFaultFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Audit failures for opening, closing and certificates each get their own id, although
        /// each carries only an exception.
        /// </summary>
        [LoggerMessage(
            EventId = 455,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error sending OpenSecureChannel Audit event.")]
        public static partial void OpenSecureChannelAuditFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Close-side counterpart of event 455.
        /// </summary>
        [LoggerMessage(
            EventId = 456,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error sending CloseSecureChannel Audit event.")]
        public static partial void CloseSecureChannelAuditFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Certificate counterpart of events 455 and 456.
        /// </summary>
        [LoggerMessage(
            EventId = 457,
            Level = LogLevel.Error,
            Message = "TCPLISTENER - Unexpected error sending Certificate Audit event.")]
        public static partial void CertificateAuditFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// channelId is a nullable string here, not the uint used by events 433 to 445 and 465; the
        /// text states the channel stays open.
        /// </summary>
        [LoggerMessage(
            EventId = 458,
            Level = LogLevel.Warning,
            Message = "Failed to re-validate peer certificate for channel {ChannelId}; leaving it open.")]
        public static partial void PeerCertificateRevalidationFailed(this ILogger logger, Exception exception, string? channelId);

        /// <summary>
        /// Same parameter shape as event 458, for a close that failed after a trust change.
        /// </summary>
        [LoggerMessage(
            EventId = 459,
            Level = LogLevel.Warning,
            Message = "Failed to close channel {ChannelId} for peer-certificate trust change.")]
        public static partial void TrustChangeCloseFailed(this ILogger logger, Exception exception, string? channelId);

        /// <summary>
        /// Summary count of channels closed because their peer certificate is no longer trusted.
        /// </summary>
        [LoggerMessage(
            EventId = 460,
            Level = LogLevel.Information,
            Message = "Closed {Count} SecureChannel(s) whose peer certificate is no longer trusted.")]
        public static partial void UntrustedChannelsClosed(this ILogger logger, int count);

        /// <summary>
        /// Fixed Debug text with no values, so it names no address.
        /// </summary>
        [LoggerMessage(
            EventId = 461,
            Level = LogLevel.Debug,
            Message = "TCP connection rejected by listener admission settings.")]
        public static partial void TcpAdmissionRejected(this ILogger logger);

        /// <summary>
        /// Warning with only the exception attached.
        /// </summary>
        [LoggerMessage(
            EventId = 462,
            Level = LogLevel.Warning,
            Message = "Failed to close admitted TCP connections while stopping the listener.")]
        public static partial void TcpAdmissionStopFailed(
            this ILogger logger,
            Exception exception);

        /// <summary>
        /// capacity fills the template, so 1024 reads "its fixed 1024-address limit".
        /// </summary>
        [LoggerMessage(
            EventId = 463,
            Level = LogLevel.Warning,
            Message = "Basic128Rsa15 abuse tracking reached its fixed {Capacity}-address limit; the least recently active unblocked addresses are evicted for new entries.")]
        public static partial void TcpActiveClientCapacityReached(this ILogger logger, int capacity);

        /// <summary>
        /// Debug with the exception attached, for a refused connection that closed before
        /// Bad_TcpNotEnoughResources went out.
        /// </summary>
        [LoggerMessage(
            EventId = 464,
            Level = LogLevel.Debug,
            Message = "Refused TCP connection closed before Bad_TcpNotEnoughResources could be sent.")]
        public static partial void TcpResourceRejectionFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// elapsedMs and queuedBytes are long; channelId 12, elapsedMs 5000 and queuedBytes 65536
        /// read "Closing channel 12: a send waited 5000 ms for the peer to read, with 65536 bytes
        /// of responses queued."
        /// </summary>
        [LoggerMessage(
            EventId = 465,
            Level = LogLevel.Warning,
            Message = "TCPLISTENER: Closing channel {ChannelId}: a send waited {ElapsedMs} ms for the peer to read, with {QueuedBytes} bytes of responses queued.")]
        public static partial void TcpTransportWriteStalled(this ILogger logger, uint channelId, long elapsedMs, long queuedBytes);
    }
}
