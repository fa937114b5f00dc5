/*
 * Carries whole UA TCP messages over one stream socket, made by ConnectAsync or wrapped around a
 * socket a listener accepted. ReceiveAsync reads the fixed header first to learn the message
 * length, then fills the rest with ReadExactlyAsync, which loops over partial reads. SendAsync
 * likewise loops until each buffer is fully sent. Socket and disposal errors from either direction
 * surface as BadConnectionClosed, while cancellation exceptions pass through unchanged.
 */
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// A TCP connection that sends and receives whole UA TCP messages (header and body).
    /// </summary>
    public sealed class TcpByteTransport : IDisposable
    {
        private readonly Socket m_socket;
        private readonly ILogger m_logger;
        /// <summary>
        /// 0 while open; Close sets it to 1 so the teardown runs once even when callers race.
        /// </summary>
        private int m_closed;

        /// <summary>
        /// Wraps a connected socket.
        /// </summary>
        public TcpByteTransport(Socket socket, ILogger logger)
        {
            m_socket = socket ?? throw new ArgumentNullException(nameof(socket));
            m_logger = logger;
            // Disables Nagle batching, so small messages are sent without waiting to coalesce.
            m_socket.NoDelay = true;
            // Captured once here, so it can still be read for logging after the socket is
            // disposed.
            RemoteEndpoint = socket.RemoteEndPoint!;
        }

        /// <summary>
        /// The address of the peer.
        /// </summary>
        public EndPoint RemoteEndpoint { get; }

        /// <summary>
        /// Connects to the host and port of an opc.tcp URL.
        /// </summary>
        public static async Task<TcpByteTransport> ConnectAsync(Uri url, ILogger logger, CancellationToken ct)
        {
            // A URL without an explicit port reports Port -1, so it connects to 4840.
            int port = url.Port > 0 ? url.Port : 4840;
            var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            try
            {
                await socket.ConnectAsync(url.IdnHost, port, ct).ConfigureAwait(false);
                return new TcpByteTransport(socket, logger);
            }
            catch (Exception e) when (e is SocketException or OperationCanceledException)
            {
                logger.SocketConnectFailed(e, url.IdnHost, port);
                socket.Dispose();
                // Cancellation is rethrown as is; only a socket failure becomes BadNotConnected.
                if (e is OperationCanceledException)
                {
                    throw;
                }
                throw new ServiceResultException(StatusCodes.BadNotConnected, e.Message, e);
            }
        }

        /// <summary>
        /// Reads the next message; refuses one longer than maxSize.
        /// </summary>
        public async Task<byte[]> ReceiveAsync(int maxSize, CancellationToken ct)
        {
            byte[] header = new byte[TcpMessageLimits.MessageHeaderSize];
            await ReadExactlyAsync(header, ct).ConfigureAwait(false);
            // The size field at bytes 4 to 7 counts the whole message, header included.
            uint size = BinaryPrimitives.ReadUInt32LittleEndian(header.AsSpan(4));
            // A size below 8 cannot hold its own header. Both that and a size over maxSize are
            // refused before anything is allocated.
            if (size < TcpMessageLimits.MessageHeaderSize || size > maxSize)
            {
                throw ServiceResultException.Create(StatusCodes.BadTcpMessageTooLarge,
                    "Message of {0} bytes exceeds the buffer of {1} bytes.", size, maxSize);
            }
            // For a size of 20, the 8 header bytes are copied in and the next read fills the
            // remaining 12.
            byte[] message = new byte[size];
            header.CopyTo(message, 0);
            await ReadExactlyAsync(message.AsMemory(TcpMessageLimits.MessageHeaderSize), ct).ConfigureAwait(false);
            return message;
        }

        /// <summary>
        /// Sends the buffers one after the other; the caller keeps two calls from overlapping.
        /// </summary>
        public async Task SendAsync(ReadOnlyMemory<byte>[] buffers, CancellationToken ct)
        {
            try
            {
                foreach (ReadOnlyMemory<byte> buffer in buffers)
                {
                    int sent = 0;
                    // One send may accept only part of the slice, so this resumes from the offset
                    // already sent.
                    while (sent < buffer.Length)
                    {
                        sent += await m_socket.SendAsync(buffer[sent..], SocketFlags.None, ct).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception e) when (e is SocketException or ObjectDisposedException)
            {
                throw new ServiceResultException(StatusCodes.BadConnectionClosed, e.Message, e);
            }
        }

        /// <summary>
        /// Closes the connection; safe to call more than once.
        /// </summary>
        public void Close()
        {
            // Only the caller that flips the flag from 0 to 1 proceeds; later calls return at
            // once.
            if (Interlocked.Exchange(ref m_closed, 1) != 0)
            {
                return;
            }
            try
            {
                // Shutdown is tried only on a connected socket. A failure is logged and does not
                // stop the Dispose below.
                if (m_socket.Connected)
                {
                    m_socket.Shutdown(SocketShutdown.Both);
                }
            }
            catch (Exception e)
            {
                m_logger.SocketCloseFailed(e);
            }
            m_socket.Dispose();
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Close();
        }

        private async Task ReadExactlyAsync(Memory<byte> buffer, CancellationToken ct)
        {
            try
            {
                int read = 0;
                while (read < buffer.Length)
                {
                    int count = await m_socket.ReceiveAsync(buffer[read..], SocketFlags.None, ct).ConfigureAwait(false);
                    // A read of zero bytes means the peer ended the stream. Without this check the
                    // loop would spin forever.
                    if (count == 0)
                    {
                        throw new ServiceResultException(StatusCodes.BadConnectionClosed, "The peer closed the connection.");
                    }
                    read += count;
                }
            }
            catch (Exception e) when (e is SocketException or ObjectDisposedException)
            {
                throw new ServiceResultException(StatusCodes.BadConnectionClosed, e.Message, e);
            }
        }
    }
}
