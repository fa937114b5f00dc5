/*
 * Declares source-generated, debug-level ILogger extension methods that record socket connect and
 * close failures together with the caught exception.
 */
using System;

using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    internal static partial class TcpByteTransportLog
    {
        /// <summary>
        /// The exception is attached to the log entry rather than formatted into the message, which
        /// is filled only from host and port.
        /// </summary>
        [LoggerMessage(
            EventId = 350,
            Level = LogLevel.Debug,
            Message = "Failed to connect socket to {IdnHost}:{Port}.")]
        public static partial void SocketConnectFailed(
            this ILogger logger,
            Exception exception,
            string idnHost,
            int port);

        /// <summary>
        /// Takes no message arguments, so only the exception carries detail.
        /// </summary>
        [LoggerMessage(
            EventId = 351,
            Level = LogLevel.Debug,
            Message = "Unexpected error closing socket.")]
        public static partial void SocketCloseFailed(
            this ILogger logger,
            Exception exception);
    }
}
