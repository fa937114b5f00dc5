/*
 * Listens for UA TCP connections on one or two sockets chosen from the URL's host and starts a
 * TcpServerChannel for each accepted connection. Open binds the sockets and then starts one
 * AcceptAsync loop per socket. Each loop wraps a connection in a TcpByteTransport, refuses it with
 * an ERR when the channel limit is reached, and otherwise registers a new channel and runs it in
 * the background. Channels stay in m_channels by id until they are removed through ChannelClosed.
 * Close cancels the accept loops, disposes the sockets and closes every channel still registered.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// Accepts UA TCP connections on an opc.tcp URL and serves each with a
    /// <see cref="TcpServerChannel"/>.
    /// </summary>
    public sealed class TcpTransportListener : ITransportListener
    {
        /// <summary>
        /// Static, so channel ids are unique across every listener in the process; Interlocked
        /// keeps concurrent accept loops from drawing the same id.
        /// </summary>
        private static int s_lastChannelId;
        private readonly ITelemetryContext m_telemetry;
        /// <summary>
        /// Concurrent because accept loops add to it while closing channels remove from other
        /// threads; its count drives the channel limit.
        /// </summary>
        private readonly ConcurrentDictionary<uint, TcpServerChannel> m_channels = new();
        private readonly List<Socket> m_sockets = [];
        /// <summary>
        /// Cancelled by Close to end every accept loop.
        /// </summary>
        private readonly CancellationTokenSource m_cts = new();
        private TransportListenerSettings? m_settings;
        private ITransportListenerCallback? m_callback;

        /// <summary>
        /// Creates a listener that logs through the telemetry context.
        /// </summary>
        public TcpTransportListener(ITelemetryContext telemetry)
        {
            // A null context falls back to TelemetryContext.Null, so the loggers created from it
            // are never null.
            m_telemetry = telemetry ?? TelemetryContext.Null;
            Logger = m_telemetry.CreateLogger<TcpTransportListener>();
        }

        /// <inheritdoc/>
        public string UriScheme => "opc.tcp";

        /// <inheritdoc/>
        public Uri EndpointUrl { get; private set; }

        internal ILogger Logger { get; }

        /// <summary>
        /// Binds to the URL's port (a free one for port 0) on the address its host names: that
        /// address for an IP address, the loopback addresses for localhost, all addresses for
        /// another host name. The URL with the bound port becomes <see cref="EndpointUrl"/>.
        /// </summary>
        public void Open(Uri baseAddress, TransportListenerSettings settings, ITransportListenerCallback callback)
        {
            m_settings = settings ?? throw new ArgumentNullException(nameof(settings));
            m_callback = callback ?? throw new ArgumentNullException(nameof(callback));
            // IPAddress.Any and IPv6Any together cover every interface; the IPv6 socket is kept
            // single-stack below so that both can bind the same port.
            IPAddress[] addresses = IPAddress.TryParse(baseAddress.IdnHost, out IPAddress? address)
                ? [address]
                : string.Equals(baseAddress.IdnHost, "localhost", StringComparison.OrdinalIgnoreCase)
                    ? [IPAddress.Loopback, IPAddress.IPv6Loopback]
                    : [IPAddress.Any, IPAddress.IPv6Any];
            // Uri reports -1 when the URL has no port and its scheme has no default, so such URLs
            // fall back to 4840.
            int port = baseAddress.Port >= 0 ? baseAddress.Port : 4840;
            foreach (IPAddress bindAddress in addresses)
            {
                var socket = new Socket(bindAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    if (bindAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        // Without dual mode the IPv6 socket does not also claim the IPv4 port, so
                        // it does not collide with the IPv4 socket bound just before on the same
                        // port.
                        socket.DualMode = false;
                    }
                    socket.Bind(new IPEndPoint(bindAddress, port));
                    // int.MaxValue asks for the largest backlog the operating system allows.
                    socket.Listen(int.MaxValue);
                    // With port 0 the first socket picks the port; the others take the same one.
                    port = ((IPEndPoint)socket.LocalEndPoint!).Port;
                    m_sockets.Add(socket);
                }
                catch (SocketException e)
                {
                    // A failed bind only skips that address; Open fails only when no socket could
                    // be bound at all.
                    socket.Dispose();
                    if (bindAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        Logger.CreateIPv6SocketFailed(e, port);
                    }
                    else
                    {
                        Logger.CreateIPv4SocketFailed(e, port);
                    }
                }
            }
            if (m_sockets.Count == 0)
            {
                throw ServiceResultException.Create(StatusCodes.BadCommunicationError, "Could not listen on {0}.", baseAddress);
            }
            // With port 0 the URL now shows the port the system gave the first socket.
            EndpointUrl = new UriBuilder(baseAddress) { Port = port }.Uri;
            foreach (Socket socket in m_sockets)
            {
                // Accept loops start only after EndpointUrl is set, one per bound socket, and are
                // not awaited.
                _ = Task.Run(() => AcceptAsync(socket));
            }
        }

        /// <inheritdoc/>
        public void Close()
        {
            // Cancelling first lets the accept loops treat the disposal of their sockets as a
            // normal end.
            m_cts.Cancel();
            foreach (Socket socket in m_sockets)
            {
                socket.Dispose();
            }
            m_sockets.Clear();
            // Enumerating a ConcurrentDictionary tolerates entries being removed while the loop
            // runs.
            foreach (TcpServerChannel channel in m_channels.Values)
            {
                channel.Close("listener closed");
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Forgets a channel that closed.
        /// </summary>
        internal void ChannelClosed(uint channelId)
        {
            // Both outcomes are only logged, so reporting the same id twice just logs the second
            // call as not found.
            if (m_channels.TryRemove(channelId, out _))
            {
                Logger.ClosedChannelRemoved(channelId);
            }
            else
            {
                Logger.ClosedChannelNotFound(channelId);
            }
        }

        private async Task AcceptAsync(Socket listenSocket)
        {
            while (!m_cts.IsCancellationRequested)
            {
                Socket socket;
                try
                {
                    // An accept cancelled by Close, or failing on the disposed socket, ends the
                    // loop; any other error is logged and the loop tries again.
                    socket = await listenSocket.AcceptAsync(m_cts.Token).ConfigureAwait(false);
                }
                catch (Exception e) when (e is OperationCanceledException or ObjectDisposedException || m_cts.IsCancellationRequested)
                {
                    return;
                }
                catch (Exception e)
                {
                    Logger.ListenFailed(e);
                    continue;
                }
                try
                {
                    var transport = new TcpByteTransport(socket, m_telemetry.CreateLogger<TcpByteTransport>());
                    int maxChannelCount = m_settings!.MaxChannelCount;
                    // A limit of 0 or less means no limit. For example, with 100 channels open and
                    // a limit of 100, the new connection is refused.
                    if (maxChannelCount > 0 && m_channels.Count >= maxChannelCount)
                    {
                        Logger.MaxChannelCountReached(m_channels.Count, maxChannelCount);
                        // Not awaited, so accepting continues while the ERR is being sent.
                        _ = RefuseAsync(transport);
                        continue;
                    }
                    // Pre-incremented, so the first id is 1.
                    uint channelId = (uint)Interlocked.Increment(ref s_lastChannelId);
                    var channel = new TcpServerChannel(this, transport, channelId, m_settings, m_callback!, m_telemetry);
                    // Registered before RunAsync starts, so both ChannelClosed and Close can find
                    // the channel.
                    m_channels[channelId] = channel;
                    _ = Task.Run(channel.RunAsync);
                }
                catch (Exception e)
                {
                    // If creating the transport or the channel throws, the accepted socket is
                    // disposed and the loop goes on accepting.
                    Logger.AcceptFailed(e);
                    socket.Dispose();
                }
            }
        }

        /// <summary>
        /// Tells a client over the channel limit that the server lacks resources, then closes.
        /// </summary>
        private async Task RefuseAsync(TcpByteTransport transport)
        {
            try
            {
                // The ERR gets at most five seconds, so a client that does not read cannot hold
                // the refusal open; the transport is closed whether or not the send succeeded.
                using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(5));
                byte[] error = TcpMessageCodec.Encode(new ErrorMessage(StatusCodes.BadTcpNotEnoughResources, "Too many channels."));
                await transport.SendAsync([error], timeout.Token).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.TcpResourceRejectionFailed(e);
            }
            transport.Close();
        }
    }
}
