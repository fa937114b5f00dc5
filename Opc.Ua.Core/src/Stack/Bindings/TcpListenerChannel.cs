using System;
using System.Buffers.Binary;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// The server end of a connection the listener accepted: it negotiates the buffers with Hello
    /// and Acknowledge, reports errors with ERR messages and cleans up when the channel ends.
    /// </summary>
    public abstract class TcpListenerChannel : UaSCBinaryChannel
    {
        private readonly ILogger m_listenerLogger;
        private int m_closed;

        /// <summary>
        /// Creates the channel for an accepted connection.
        /// </summary>
        protected TcpListenerChannel(
            string contextId,
            TcpTransportListener listener,
            TcpByteTransport transport,
            uint channelId,
            TransportListenerSettings settings,
            ILogger logger,
            ILogger listenerLogger)
            : base(settings.MessageContext, settings.Quotas, settings.ServerCertificate, logger)
        {
            ContextId = contextId;
            Listener = listener;
            Settings = settings;
            Transport = transport;
            ChannelId = channelId;
            RemoteEndpoint = transport.RemoteEndpoint;
            m_listenerLogger = listenerLogger;
            m_listenerLogger.TransportAttached(ContextId, RemoteEndpoint, ChannelId);
        }

        /// <summary>
        /// Names the kind of channel in the log.
        /// </summary>
        public string ContextId { get; }

        /// <summary>
        /// The address of the client.
        /// </summary>
        public EndPoint RemoteEndpoint { get; }

        /// <summary>
        /// The listener that accepted the connection.
        /// </summary>
        protected TcpTransportListener Listener { get; }

        /// <summary>
        /// The endpoints, limits and certificates of the listener.
        /// </summary>
        protected TransportListenerSettings Settings { get; }

        /// <summary>
        /// True once the channel has been closed.
        /// </summary>
        protected bool IsClosed => Volatile.Read(ref m_closed) != 0;

        /// <inheritdoc/>
        protected override bool IsServer => true;

        /// <summary>
        /// Answers a Hello: the buffers shrink to what the client can take, the client's message
        /// and chunk limits bound the responses, and the Acknowledge tells the client ours.
        /// </summary>
        protected async Task ProcessHelloMessageAsync(byte[] message, CancellationToken ct)
        {
            if ((BinaryPrimitives.ReadUInt32LittleEndian(message) & TcpMessageType.MessageTypeMask) != TcpMessageType.Hello)
            {
                throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "The first message must be a Hello.");
            }
            HelloMessage hello;
            try
            {
                hello = TcpMessageCodec.DecodeHello(message);
            }
            catch (ServiceResultException e) when (e.StatusCode == StatusCodes.BadEncodingLimitsExceeded)
            {
                throw new ServiceResultException(StatusCodes.BadTcpEndpointUrlInvalid, "The endpoint URL is too long.");
            }
            if (hello.ReceiveBufferSize < TcpMessageLimits.MinBufferSize || hello.SendBufferSize < TcpMessageLimits.MinBufferSize)
            {
                throw ServiceResultException.Create(StatusCodes.BadTcpNotEnoughResources, "Buffers must hold at least {0} bytes.", TcpMessageLimits.MinBufferSize);
            }
            ReceiveBufferSize = (int)Math.Min(ReceiveBufferSize, hello.SendBufferSize);
            SendBufferSize = (int)Math.Min(SendBufferSize, hello.ReceiveBufferSize);
            PeerMaxMessageSize = (int)Math.Min(hello.MaxMessageSize, int.MaxValue);
            PeerMaxChunkCount = (int)Math.Min(hello.MaxChunkCount, int.MaxValue);
            var acknowledge = new AcknowledgeMessage(
                TcpMessageLimits.ProtocolVersion,
                (uint)ReceiveBufferSize,
                (uint)SendBufferSize,
                (uint)Math.Max(MaxMessageSize, 0),
                0);
            await SendRawAsync(TcpMessageCodec.Encode(acknowledge), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends an ERR message with the error.
        /// </summary>
        protected async Task SendErrorMessageAsync(ServiceResult error, CancellationToken ct)
        {
            m_listenerLogger.SendErrorMessage(ChannelId, error.StatusCode);
            string? reason = error.LocalizedText.Text;
            await SendRawAsync(TcpMessageCodec.Encode(new ErrorMessage(error.Code, reason ?? error.StatusCode.SymbolicId)), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Reports the error to the client with an ERR message and closes the channel.
        /// </summary>
        protected async Task ForceChannelFaultAsync(ServiceResult reason)
        {
            m_listenerLogger.ForceChannelFault(ContextId, RemoteEndpoint, ChannelId, CurrentToken?.TokenId ?? 0, reason);
            try
            {
                using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(5));
                await SendErrorMessageAsync(reason, timeout.Token).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                m_listenerLogger.ForceChannelFaultException(e, ChannelId, "sending the error message failed");
            }
            Close(reason.ToString());
        }

        /// <summary>
        /// Closes the connection and tells the listener; safe to call more than once.
        /// </summary>
        public void Close(string reason)
        {
            if (Interlocked.Exchange(ref m_closed, 1) != 0)
            {
                return;
            }
            m_listenerLogger.ChannelCleanup(ContextId, RemoteEndpoint, ChannelId, CurrentToken?.TokenId ?? 0, reason);
            OnClosed();
            Transport?.Close();
            Listener.ChannelClosed(ChannelId);
        }

        /// <summary>
        /// Called once when the channel closes, before the connection is closed.
        /// </summary>
        protected virtual void OnClosed()
        {
        }

        /// <inheritdoc/>
        public override void Dispose()
        {
            Close("disposed");
            base.Dispose();
        }
    }
}
