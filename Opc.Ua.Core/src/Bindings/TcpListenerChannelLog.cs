/*
 * Declares the channel's log events as LoggerMessage extension methods on ILogger; the logging
 * source generator supplies their bodies, and the event ids run from 360 to 369. The listener
 * channel writes TransportAttached from its constructor and ChannelCleanup from Close. It writes
 * SendErrorMessage before each ERR it sends. While faulting, it writes ForceChannelFault, then
 * ForceChannelFaultException if sending the ERR throws. An Exception parameter is attached to the
 * log entry rather than formatted into the text.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Security.Cryptography;
using BitFaster.Caching.Lru;
using BitFaster.Caching;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Bindings
{
    internal static partial class TcpListenerChannelLog
    {
        /// <summary>
        /// Debug event written once per channel by the constructor, after the endpoint and id are
        /// stored; the concatenated template pieces form one string.
        /// </summary>
        [LoggerMessage(
            EventId = 360,
            Level = LogLevel.Debug,
            Message = "{Channel} TRANSPORT ATTACHED: {RemoteEndpoint}, ChannelId="
            + "{ChannelId}")]
        public static partial void TransportAttached(
            this ILogger logger,
            string channel,
            EndPoint remoteEndpoint,
            uint channelId);

        /// <summary>
        /// Logged at Information rather than Error, since it records a planned close; the
        /// thumbprint arrives already as text.
        /// </summary>
        [LoggerMessage(
            EventId = 361,
            Level = LogLevel.Information,
            Message = "{Channel} ChannelId={ChannelId}: closing for certificate "
            + "rotation (thumbprint {Thumbprint}).")]
        public static partial void ClosingForCertificateRotation(
            this ILogger logger,
            string channel,
            uint channelId,
            string thumbprint);

        /// <summary>
        /// Shares its template with event 363 and differs only in carrying no exception, so the two
        /// are told apart by event id.
        /// </summary>
        [LoggerMessage(
            EventId = 362,
            Level = LogLevel.Error,
            Message = "ChannelId {Id}: ForceChannelFault due to {Message}.")]
        public static partial void ForceChannelFaultReason(
            this ILogger logger,
            uint id,
            string message);

        /// <summary>
        /// The channel passes the exception thrown while sending the ERR, with a fixed message
        /// text.
        /// </summary>
        [LoggerMessage(
            EventId = 363,
            Level = LogLevel.Error,
            Message = "ChannelId {Id}: ForceChannelFault due to {Message}.")]
        public static partial void ForceChannelFaultException(
            this ILogger logger,
            Exception exception,
            uint id,
            string message);

        /// <summary>
        /// Written at the start of ForceChannelFaultAsync, before the ERR is sent; TokenId is 0
        /// when no token is current.
        /// </summary>
        [LoggerMessage(
            EventId = 364,
            Level = LogLevel.Error,
            Message = "{Channel} ForceChannelFault Transport={RemoteEndpoint}, "
            + "ChannelId={ChannelId}, TokenId={TokenId}, Reason={Reason}")]
        public static partial void ForceChannelFault(
            this ILogger logger,
            string channel,
            EndPoint remoteEndpoint,
            uint channelId,
            uint tokenId,
            ServiceResult reason);

        /// <summary>
        /// Written by Close only on its first call, because later calls return before logging;
        /// Dispose passes "disposed" as the reason.
        /// </summary>
        [LoggerMessage(
            EventId = 365,
            Level = LogLevel.Information,
            Message = "{Channel} Cleanup Transport={RemoteEndpoint}, ChannelId="
            + "{ChannelId}, TokenId={TokenId}, Reason={Reason}")]
        public static partial void ChannelCleanup(
            this ILogger logger,
            string channel,
            EndPoint remoteEndpoint,
            uint channelId,
            uint tokenId,
            string reason);

        /// <summary>
        /// Written before the ERR is encoded, so it appears even when the send then fails.
        /// </summary>
        [LoggerMessage(
            EventId = 366,
            Level = LogLevel.Debug,
            Message = "ChannelId {ChannelId}: SendErrorMessage={Status}")]
        public static partial void SendErrorMessage(
            this ILogger logger,
            uint channelId,
            StatusCode status);

        /// <summary>
        /// Debug trace of a fault returned for one request, identified by channel id and request
        /// id.
        /// </summary>
        [LoggerMessage(
            EventId = 367,
            Level = LogLevel.Debug,
            Message = "ChannelId {Id}: Request {RequestId}: SendServiceFault="
            + "{ServiceFault}")]
        public static partial void ServiceFaultSent(
            this ILogger logger,
            uint id,
            uint requestId,
            StatusCode serviceFault);

        /// <summary>
        /// Error counterpart of event 367, with the same identifiers plus the exception that
        /// stopped the fault from being sent.
        /// </summary>
        [LoggerMessage(
            EventId = 368,
            Level = LogLevel.Error,
            Message = "ChannelId {Id}: Request {RequestId}: SendServiceFault="
            + "{ServiceFault}: Unexpected error.")]
        public static partial void ServiceFaultSendFailed(
            this ILogger logger,
            Exception exception,
            uint id,
            uint requestId,
            StatusCode serviceFault);

        /// <summary>
        /// Information event whose arguments name only the channel, with no certificate details.
        /// </summary>
        [LoggerMessage(
            EventId = 369,
            Level = LogLevel.Information,
            Message = "{Channel} ChannelId={ChannelId}: closing because the peer "
            + "certificate is no longer trusted.")]
        public static partial void ClosingForUntrustedPeer(
            this ILogger logger,
            string channel,
            uint channelId);
    }
}
