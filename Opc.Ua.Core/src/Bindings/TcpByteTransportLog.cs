namespace Opc.Ua.Bindings
{
    using System;
    using Microsoft.Extensions.Logging;
    using Opc.Ua.Redaction;

    internal static partial class TcpByteTransportLog
    {
        /// <summary>
        /// Logs a failure to connect.
        /// </summary>
        /// <param name="logger">The logger instance to use.</param>
        /// <param name="exception">The exception that occurred during the connection attempt.</param>
        /// <param name="idnHost">The IDN hostname being connected to.</param>
        /// <param name="port">The port number.</param>
        [LoggerMessage(
            EventId = 350,
            Level = LogLevel.Debug,
            Message = "Failed to connect socket to {IdnHost}:{Port}.")]
        public static partial void SocketConnectFailed(
            this ILogger logger,
            Exception exception,
            [NetworkAddress] string idnHost,
            [NetworkAddress] int port);

        /// <summary>
        /// Logs when closing the socket fails.
        /// </summary>
        /// <param name="logger">The logger instance to use.</param>
        /// <param name="exception">The exception that occurred while closing the socket.</param>
        [LoggerMessage(
            EventId = 351,
            Level = LogLevel.Debug,
            Message = "Unexpected error closing socket.")]
        public static partial void SocketCloseFailed(
            this ILogger logger,
            Exception exception);
    }
}
