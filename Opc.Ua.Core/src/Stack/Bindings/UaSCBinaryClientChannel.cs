/*
 * Runs the client side of an opc.tcp secure channel. OpenAsync and ReconnectAsync both go through
 * ConnectAsync, which does the following in order: checks the policy against the mode, loads the
 * certificates, connects under one timeout, exchanges Hello and Acknowledge, sends an Issue OPN
 * and assembles its response, and applies the token. Only after all of that does it start the
 * background ReceiveAsync loop. Requests park a TaskCompletionSource in m_requests under their
 * request id, and the receive loop completes them through Complete. ApplyToken arms a one-shot
 * timer for RenewTokenAsync, whose response also arrives through the loop. Shutdown records the
 * first fault, stops the timer and loop, closes the transport and fails whatever is still pending.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// The client end of a UA secure channel over opc.tcp: it connects, negotiates the buffers,
    /// opens and renews the secure channel and matches responses to the requests it sent.
    /// </summary>
    public sealed class UaSCBinaryClientChannel : UaSCBinaryChannel, ITransportChannel
    {
        /// <summary>
        /// Supplies the endpoint description, the client certificate and the optional certificate
        /// validator that ConnectAsync reads on every connect.
        /// </summary>
        private readonly TransportChannelSettings m_settings;
        /// <summary>
        /// Pending requests keyed by request id. SendAndWaitAsync adds an entry before sending.
        /// Complete, SendAndWaitAsync's finally and Shutdown each remove it with TryRemove, so only
        /// the first of them gets to finish the task.
        /// </summary>
        private readonly ConcurrentDictionary<uint, TaskCompletionSource<IEncodeable>> m_requests = new();
        /// <summary>
        /// Set by OpenAsync; ConnectAsync and ReconnectAsync dereference it with '!', so OpenAsync
        /// must run before ReconnectAsync.
        /// </summary>
        private Uri? m_url;
        /// <summary>
        /// Remote endpoint of the last successful connect; it keeps its value after a close and is
        /// used only for logging.
        /// </summary>
        private EndPoint? m_remoteEndpoint;
        /// <summary>
        /// Cancels the receive loop of the current connection. Each successful connect creates a
        /// new one, and Shutdown cancels it so the loop exits without a second shutdown.
        /// </summary>
        private CancellationTokenSource? m_cts;
        private Timer? m_renewTimer;
        /// <summary>
        /// The first reason the channel was shut down. While it is set, SendRequestAsync refuses
        /// requests and CloseAsync skips the CLO message; ConnectAsync clears it.
        /// </summary>
        private ServiceResult? m_fault;
        /// <summary>
        /// Shared by the Issue and Renew OPN messages, the CLO and every service request; it is
        /// incremented atomically, so concurrent senders get distinct ids starting at 1.
        /// </summary>
        private uint m_lastRequestId;
        private uint m_lastRequestHandle;
        /// <summary>
        /// Stays empty until the first open; after that it is the SHA-256 of the encoded OPN
        /// request followed by the response message.
        /// </summary>
        private byte[] m_channelThumbprint = [];

        /// <summary>
        /// Creates a channel for the endpoint of the settings; <see cref="OpenAsync"/> connects it.
        /// </summary>
        public UaSCBinaryClientChannel(ITelemetryContext telemetry, TransportChannelSettings settings)
            : base(
                settings.MessageContext ?? telemetry.Create(),
                settings.Quotas,
                settings.ClientCertificate,
                telemetry.CreateLogger<UaSCBinaryClientChannel>())
        {
            m_settings = settings;
            // Read later as the connect timeout, the wait timeout for each request and the
            // TimeoutHint of each header; setting the property afterwards changes all three.
            OperationTimeout = Quotas.OperationTimeout;
        }

        /// <inheritdoc/>
        public TransportChannelFeatures SupportedFeatures => TransportChannelFeatures.Reconnect;

        /// <inheritdoc/>
        public EndpointDescription EndpointDescription => m_settings.Description;

        /// <inheritdoc/>
        public int OperationTimeout { get; set; }

        /// <inheritdoc/>
        public byte[] ChannelThumbprint => m_channelThumbprint;

        /// <inheritdoc/>
        public byte[] ClientChannelCertificate => Policy.IsNone || LocalCertificate == null ? [] : LocalCertificate.RawData;

        /// <inheritdoc/>
        public byte[] ServerChannelCertificate => RemoteCertificateBlob;

        /// <inheritdoc/>
        protected override bool IsServer => false;

        /// <summary>
        /// Connects to the URL (the endpoint's URL when null) and opens the secure channel with
        /// the endpoint's security policy and mode.
        /// </summary>
        public async ValueTask OpenAsync(Uri? url = null, CancellationToken ct = default)
        {
            m_url = url ?? new Uri(EndpointDescription.EndpointUrl);
            await ConnectAsync(ct).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async ValueTask<IServiceResponse> SendRequestAsync(IServiceRequest request, CancellationToken ct = default)
        {
            Logger.BeginSendRequest(ChannelId);
            // A channel that was never opened has no token, and a shut-down one has a fault, so
            // both fail here before anything is sent. The stored fault is reported when there is
            // one.
            if (m_fault != null || CurrentToken == null)
            {
                throw new ServiceResultException(m_fault ?? new ServiceResult(StatusCodes.BadSecureChannelClosed));
            }
            IEncodeable response = await SendAndWaitAsync(TcpMessageType.Message, request, ct).ConfigureAwait(false);
            // A ServiceFault arrives as an ordinary response; it is raised as an exception
            // carrying its header's status code.
            if (response is ServiceFault fault)
            {
                throw new ServiceResultException(new ServiceResult(fault.ResponseHeader.ServiceResult));
            }
            return (IServiceResponse)response;
        }

        /// <summary>
        /// Drops the connection and opens a new secure channel over a new one. Reverse connect
        /// (a waiting connection) is not supported.
        /// </summary>
        public async ValueTask ReconnectAsync(ITransportWaitingConnection? connection = null, CancellationToken ct = default)
        {
            // A waiting connection is refused before anything else happens, so the current
            // connection stays intact.
            if (connection != null)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported, "The channel cannot take over a waiting connection.");
            }
            Logger.ReconnectingNow(ChannelId);
            // Fails the pending requests with BadSecureChannelClosed and stops the old loop and
            // timer. The fault recorded here is cleared again by ConnectAsync.
            Shutdown(new ServiceResult(StatusCodes.BadSecureChannelClosed));
            try
            {
                await ConnectAsync(ct).ConfigureAwait(false);
                Logger.ClientTransportReconnected(m_remoteEndpoint!, ChannelId);
            }
            catch (Exception e)
            {
                // When the connect failed before a socket existed, m_remoteEndpoint is either the
                // previous connection's endpoint or null; in the null case the log falls back to
                // the host and port of the URL.
                Logger.ClientTransportReconnectFailed(e, m_remoteEndpoint ?? new DnsEndPoint(m_url!.IdnHost, m_url.Port), ChannelId);
                throw;
            }
        }

        /// <inheritdoc/>
        public async ValueTask CloseAsync(CancellationToken ct = default)
        {
            Logger.ChannelClosing(ChannelId);
            // The CLO is sent only over a channel that has a token, no fault and a transport.
            if (CurrentToken != null && m_fault == null && Transport != null)
            {
                try
                {
                    Logger.SendCloseSecureChannelRequest(ChannelId);
                    var request = new CloseSecureChannelRequest { RequestHeader = CreateRequestHeader() };
                    // The CLO is sent without waiting for an answer; a send failure is logged and
                    // dropped, so the shutdown below still runs.
                    await SendMessageAsync(TcpMessageType.Close, Interlocked.Increment(ref m_lastRequestId), request, ct).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    Logger.GracefulCloseFailed(e, ChannelId);
                }
            }
            Shutdown(new ServiceResult(StatusCodes.BadSecureChannelClosed));
            if (m_remoteEndpoint != null)
            {
                Logger.TransportClosedOnShutdown(ChannelId, m_remoteEndpoint);
            }
        }

        /// <inheritdoc/>
        public override void Dispose()
        {
            // Dispose shuts down without sending a CLO, unlike CloseAsync.
            Shutdown(new ServiceResult(StatusCodes.BadSecureChannelClosed));
            base.Dispose();
        }

        /// <inheritdoc/>
        protected override void OnInvalidSequenceNumber(uint sequenceNumber)
        {
            // A bad sequence number is only logged here; the channel is not shut down.
            Logger.InvalidResponseSequence(ChannelId, sequenceNumber);
        }

        /// <summary>
        /// Connects, exchanges Hello and Acknowledge, opens the secure channel and starts to
        /// receive.
        /// </summary>
        private async Task ConnectAsync(CancellationToken ct)
        {
            Policy = GetPolicy(EndpointDescription.SecurityPolicyUri);
            SecurityMode = EndpointDescription.SecurityMode;
            // Policy None must go with mode None and a secured policy with a secured mode; for
            // example, a secured policy with mode None is rejected here.
            if (Policy.IsNone != (SecurityMode == MessageSecurityMode.None))
            {
                throw new ServiceResultException(StatusCodes.BadSecurityModeRejected, "The security mode does not fit the security policy.");
            }
            if (!Policy.IsNone)
            {
                LocalCertificate = m_settings.ClientCertificate
                    ?? throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "A secured channel needs a client certificate.");
                byte[] serverCertificate = EndpointDescription.ServerCertificate.ToArray()
                    ?? throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The endpoint has no server certificate.");
                RemoteCertificate = LoadLeafCertificate(serverCertificate);
                if (m_settings.CertificateValidator != null)
                {
                    // The validator runs before any socket is opened, so a rejected server
                    // certificate throws without touching the network.
                    await m_settings.CertificateValidator(RemoteCertificate, ct).ConfigureAwait(false);
                }
            }

            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(ct);
            // A single linked token bounds the TCP connect, the Hello and Acknowledge exchange and
            // the OPN exchange together. For example, an OperationTimeout of 15000 gives the whole
            // handshake 15 s; zero or a negative value means no limit.
            timeout.CancelAfter(OperationTimeout > 0 ? OperationTimeout : Timeout.Infinite);
            Logger.SocketConnecting(m_url!, ChannelId);
            Transport = await TcpByteTransport.ConnectAsync(m_url!, Logger, timeout.Token).ConfigureAwait(false);
            m_remoteEndpoint = Transport.RemoteEndpoint;
            Logger.ChannelConnected(m_url!, m_remoteEndpoint, ChannelId);
            try
            {
                // Per-channel state is reset so that a reconnect starts with channel id 0, no
                // tokens, no fault and fresh sequence numbers.
                ChannelId = 0;
                CurrentToken = PreviousToken = null;
                m_fault = null;
                ResetSequenceNumbers();
                ReceiveBufferSize = SendBufferSize = Math.Max(Quotas.MaxBufferSize, TcpMessageLimits.MinBufferSize);

                Logger.SendHelloMessage(ChannelId);
                // Offers the two buffer sizes, the max message size (negative values clamped to 0)
                // and a max chunk count of 0, which in the opc.tcp Hello means no limit.
                var hello = new HelloMessage(TcpMessageLimits.ProtocolVersion, (uint)ReceiveBufferSize, (uint)SendBufferSize, (uint)Math.Max(MaxMessageSize, 0), 0, m_url!.ToString());
                await SendRawAsync(TcpMessageCodec.Encode(hello), timeout.Token).ConfigureAwait(false);
                // The Acknowledge is read as one message of at most the offered receive buffer.
                ProcessAcknowledgeMessage(await Transport.ReceiveAsync(ReceiveBufferSize, timeout.Token).ConfigureAwait(false), hello);

                (OpenSecureChannelRequest request, byte[] clientNonce) = CreateOpenRequest(SecurityTokenRequestType.Issue);
                uint requestId = Interlocked.Increment(ref m_lastRequestId);
                await SendMessageAsync(TcpMessageType.Open, requestId, request, timeout.Token).ConfigureAwait(false);
                byte[]? message = null;
                // AddChunk returns null until the final chunk arrives, so the loop keeps reading.
                // Anything other than OPN or ERR chunks aborts the handshake.
                while (message == null)
                {
                    byte[] chunk = await Transport.ReceiveAsync(ReceiveBufferSize, timeout.Token).ConfigureAwait(false);
                    uint type = BinaryPrimitives.ReadUInt32LittleEndian(chunk) & TcpMessageType.MessageTypeMask;
                    if (type == TcpMessageType.Error)
                    {
                        throw ProcessErrorMessage(chunk);
                    }
                    if (type != TcpMessageType.Open)
                    {
                        throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Expected the OpenSecureChannel response.");
                    }
                    message = ReadOpenChunk(chunk).Message;
                }
                OpenSecureChannelResponse response = DecodeOpenResponse(message);
                // The request is encoded again with the message context, and its bytes are
                // followed by the assembled response before hashing.
                m_channelThumbprint = SHA256.HashData([.. BinaryEncoder.EncodeMessage(request, MessageContext), .. message]);
                ApplyToken(response, clientNonce);
            }
            catch (Exception e)
            {
                // On any failure the new transport is closed and cleared so no half-open
                // connection remains; the exception then propagates to the caller.
                Logger.ChannelConnectFailed(e, m_url!, m_remoteEndpoint, ChannelId);
                Transport.Close();
                Transport = null;
                throw;
            }
            // The receive loop starts only after the handshake succeeds, because until then
            // ConnectAsync reads the transport itself. Its task is not awaited, and its own catch
            // handles its errors.
            m_cts = new CancellationTokenSource();
            CancellationToken loopToken = m_cts.Token;
            _ = Task.Run(() => ReceiveAsync(loopToken));
        }

        /// <summary>
        /// Takes the buffers the server revised, which may not exceed what the Hello offered.
        /// </summary>
        private void ProcessAcknowledgeMessage(byte[] message, HelloMessage hello)
        {
            Logger.ProcessAcknowledgeMessageCall(ChannelId);
            uint type = BinaryPrimitives.ReadUInt32LittleEndian(message) & TcpMessageType.MessageTypeMask;
            if (type == TcpMessageType.Error)
            {
                throw ProcessErrorMessage(message);
            }
            if (type != TcpMessageType.Acknowledge)
            {
                throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Expected an Acknowledge.");
            }
            AcknowledgeMessage acknowledge = TcpMessageCodec.DecodeAcknowledge(message);
            // Each size the server revises must be at least the minimum and at most what the Hello
            // offered in the opposite direction. For example, if the Hello offered 65536 as its
            // send size, an Acknowledge receive size of 131072 is rejected.
            if (acknowledge.ReceiveBufferSize < TcpMessageLimits.MinBufferSize || acknowledge.ReceiveBufferSize > hello.SendBufferSize ||
                acknowledge.SendBufferSize < TcpMessageLimits.MinBufferSize || acknowledge.SendBufferSize > hello.ReceiveBufferSize)
            {
                throw new ServiceResultException(StatusCodes.BadConnectionRejected, "The server revised the buffers out of range.");
            }
            // The sizes swap roles: the server's receive buffer bounds what this side sends, and
            // its send buffer bounds what this side receives.
            SendBufferSize = (int)acknowledge.ReceiveBufferSize;
            ReceiveBufferSize = (int)acknowledge.SendBufferSize;
            // The uint limits are clamped to int, so 0xFFFFFFFF becomes int.MaxValue and 0 stays
            // 0.
            PeerMaxMessageSize = (int)Math.Min(acknowledge.MaxMessageSize, int.MaxValue);
            PeerMaxChunkCount = (int)Math.Min(acknowledge.MaxChunkCount, int.MaxValue);
        }

        /// <summary>
        /// Returns the exception instead of throwing it, so callers write 'throw
        /// ProcessErrorMessage(...)' and the compiler sees the branch end.
        /// </summary>
        private ServiceResultException ProcessErrorMessage(byte[] message)
        {
            Logger.ProcessErrorMessage(ChannelId);
            ErrorMessage error = TcpMessageCodec.DecodeError(message);
            var result = new ServiceResult(error.StatusCode, error.Reason);
            Logger.ProcessErrorMessageResult(ChannelId, result);
            return new ServiceResultException(result);
        }

        private RequestHeader CreateRequestHeader()
        {
            return new RequestHeader
            {
                Timestamp = DateTimeUtc.Now,
                RequestHandle = Interlocked.Increment(ref m_lastRequestHandle),
                TimeoutHint = (uint)Math.Max(OperationTimeout, 0)
            };
        }

        private (OpenSecureChannelRequest, byte[]) CreateOpenRequest(SecurityTokenRequestType requestType)
        {
            // The nonce is returned alongside the request because ApplyToken needs the same bytes
            // to derive the keys once the response arrives.
            byte[] clientNonce = RandomNumberGenerator.GetBytes(Policy.SecureChannelNonceLength);
            var request = new OpenSecureChannelRequest
            {
                RequestHeader = CreateRequestHeader(),
                ClientProtocolVersion = TcpMessageLimits.ProtocolVersion,
                RequestType = requestType,
                SecurityMode = SecurityMode,
                ClientNonce = clientNonce,
                RequestedLifetime = (uint)Math.Max(Quotas.SecurityTokenLifetime, 0)
            };
            return (request, clientNonce);
        }

        /// <summary>
        /// Checks an OPN chunk from the server: same policy, the expected server certificate, our
        /// certificate as receiver; then unwraps it and adds it to its message.
        /// </summary>
        private (uint RequestId, byte[]? Message) ReadOpenChunk(byte[] chunk)
        {
            Logger.ProcessOpenSecureChannelResponse(ChannelId);
            (string? policyUri, byte[]? senderCertificate, byte[]? receiverThumbprint, int headerLength) = ReadAsymmetricHeader(chunk);
            // The policy URI must match the URI of the channel's policy exactly, by string
            // equality.
            if (policyUri != Policy.Uri)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The response uses another security policy.");
            }
            if (!Policy.IsNone)
            {
                // The leaf of the sender certificate must be byte-equal to the endpoint's server
                // certificate. The receiver thumbprint must equal GetCertHash of the client
                // certificate, which .NET computes as SHA-1.
                if (senderCertificate == null || !LoadLeafCertificate(senderCertificate).RawData.AsSpan().SequenceEqual(RemoteCertificate!.RawData) ||
                    receiverThumbprint == null || !receiverThumbprint.AsSpan().SequenceEqual(LocalCertificate!.GetCertHash()))
                {
                    throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The response is not secured with the expected certificates.");
                }
                // The sender certificate is stored exactly as received, and
                // ServerChannelCertificate returns these bytes.
                RemoteCertificateBlob = senderCertificate;
            }
            try
            {
                (uint requestId, byte[] body) = ReadAsymmetricChunk(chunk, headerLength);
                // The chunk type bits of the header tell AddChunk whether this is an intermediate
                // or a final chunk; it returns the whole message only on the final one.
                return (requestId, AddChunk(requestId, BinaryPrimitives.ReadUInt32LittleEndian(chunk) & TcpMessageType.ChunkTypeMask, body));
            }
            catch (ServiceResultException e)
            {
                Logger.OpenSecureChannelResponseNotVerified(e, ChannelId);
                throw;
            }
        }

        private OpenSecureChannelResponse DecodeOpenResponse(byte[] message)
        {
            Logger.ProcessOpenSecureChannelResponseCall(ChannelId);
            // An error from a fault response is raised here. Any body that is neither a fault nor
            // an OPN response is rejected below.
            IEncodeable response = DecodeMessage(message, null);
            if (response is ServiceFault fault)
            {
                throw new ServiceResultException(new ServiceResult(fault.ResponseHeader.ServiceResult));
            }
            return response as OpenSecureChannelResponse
                ?? throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Expected an OpenSecureChannel response.");
        }

        /// <summary>
        /// Derives the keys of the issued or renewed token, sends with it from now on and plans
        /// its renewal at three quarters of its lifetime.
        /// </summary>
        private void ApplyToken(OpenSecureChannelResponse response, byte[] clientNonce)
        {
            byte[] serverNonce = response.ServerNonce.ToArray() ?? [];
            // The server nonce must have the same length as the policy requires of the client
            // nonce; a missing nonce becomes an empty array and fails this check unless that
            // length is 0.
            if (serverNonce.Length != Policy.SecureChannelNonceLength)
            {
                throw new ServiceResultException(StatusCodes.BadNonceInvalid, "The server nonce has the wrong length.");
            }
            ChannelSecurityToken securityToken = response.SecurityToken;
            ChannelId = securityToken.ChannelId;
            // The revised lifetime is clamped to int milliseconds, and the creation time is taken
            // as the local clock at the moment the response is applied.
            var token = new ChannelToken(securityToken.TokenId, DateTime.UtcNow, (int)Math.Min(securityToken.RevisedLifetime, int.MaxValue));
            token.DeriveKeys(Policy, clientNonce, serverNonce);
            ActivateToken(token);
            Logger.HandshakeComplete(ChannelId);

            // Renewal is set for three quarters of the lifetime. For example, 3600000 ms gives a
            // delay of 2700000 ms (45 min), and a lifetime of 0 makes the timer fire at once.
            int delay = (int)(token.Lifetime * 0.75);
            Logger.TokenRenewalScheduled(ChannelId, token.CreatedAt.AddMilliseconds(token.Lifetime), token.CreatedAt.AddMilliseconds(delay), delay);
            m_renewTimer?.Dispose();
            // The timer fires once (period Infinite) and the earlier one is disposed above, so
            // only one renewal is ever pending. The returned task is discarded because
            // RenewTokenAsync catches its own errors.
            m_renewTimer = new Timer(_ => _ = RenewTokenAsync(), null, delay, Timeout.Infinite);
        }

        /// <summary>
        /// Asks the server for a new token over the open channel.
        /// </summary>
        private async Task RenewTokenAsync()
        {
            Logger.RenewingToken(ChannelId, CurrentToken?.TokenId);
            try
            {
                (OpenSecureChannelRequest request, byte[] clientNonce) = CreateOpenRequest(SecurityTokenRequestType.Renew);
                // The Renew OPN goes through the pending-request table, so its response is routed
                // by ReceiveAsync's Open case and Complete. A failure is only logged, and since
                // only ApplyToken sets the timer, none is set again.
                IEncodeable response = await SendAndWaitAsync(TcpMessageType.Open, request, default).ConfigureAwait(false);
                ApplyToken(response as OpenSecureChannelResponse
                    ?? throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Expected an OpenSecureChannel response."), clientNonce);
            }
            catch (Exception e)
            {
                Logger.HandshakeFailed(e, ChannelId);
            }
        }

        /// <summary>
        /// Sends a message and waits, up to the operation timeout, for the message that answers it.
        /// </summary>
        private async Task<IEncodeable> SendAndWaitAsync(uint messageType, IEncodeable request, CancellationToken ct)
        {
            uint requestId = Interlocked.Increment(ref m_lastRequestId);
            // RunContinuationsAsynchronously keeps the awaiting caller's continuation off the
            // receive loop's thread when Complete sets the result.
            var pending = new TaskCompletionSource<IEncodeable>(TaskCreationOptions.RunContinuationsAsynchronously);
            // The request is registered before sending so that a fast response still finds its
            // entry.
            m_requests[requestId] = pending;
            try
            {
                await SendMessageAsync(messageType, requestId, request, ct).ConfigureAwait(false);
                TimeSpan timeout = OperationTimeout > 0 ? TimeSpan.FromMilliseconds(OperationTimeout) : Timeout.InfiniteTimeSpan;
                // WaitAsync throws TimeoutException when the timeout elapses, which is turned into
                // BadRequestTimeout below. Cancellation of ct propagates as an
                // OperationCanceledException.
                return await pending.Task.WaitAsync(timeout, ct).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                throw new ServiceResultException(StatusCodes.BadRequestTimeout);
            }
            finally
            {
                // Always removes the entry, so a response that arrives after a timeout or
                // cancellation finds nothing and is only logged by Complete.
                m_requests.TryRemove(requestId, out _);
            }
        }

        /// <summary>
        /// Receives until the connection ends: responses complete their requests, OPN chunks the
        /// renewals, abort chunks fail their request, an ERR message fails the channel.
        /// </summary>
        private async Task ReceiveAsync(CancellationToken ct)
        {
            try
            {
                while (!ct.IsCancellationRequested)
                {
                    byte[] chunk = await Transport!.ReceiveAsync(ReceiveBufferSize, ct).ConfigureAwait(false);
                    uint header = BinaryPrimitives.ReadUInt32LittleEndian(chunk);
                    switch (header & TcpMessageType.MessageTypeMask)
                    {
                        case TcpMessageType.Message:
                            // The low header bits give the chunk type (intermediate, final or
                            // abort), which ProcessResponseChunk needs.
                            ProcessResponseChunk(chunk, header & TcpMessageType.ChunkTypeMask);
                            break;
                        case TcpMessageType.Open:
                            (uint requestId, byte[]? message) = ReadOpenChunk(chunk);
                            // A null message means more OPN chunks of this renewal are still to
                            // come.
                            if (message != null)
                            {
                                Complete(requestId, () => DecodeOpenResponse(message));
                            }
                            break;
                        case TcpMessageType.Error:
                            // An ERR message from the server ends the loop and reaches the catch
                            // below, which shuts the channel down with the server's status.
                            throw ProcessErrorMessage(chunk);
                        default:
                            throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Unexpected message type.");
                    }
                }
            }
            catch (Exception e)
            {
                // A cancelled token means Shutdown already ran, so the loop exits silently. Any
                // other error shuts the channel down, using the exception's own result or
                // BadConnectionClosed.
                if (!ct.IsCancellationRequested)
                {
                    Logger.ProcessResponseFailed(e);
                    Shutdown(e is ServiceResultException sre ? sre.Result : new ServiceResult(e, StatusCodes.BadConnectionClosed));
                }
            }
        }

        private void ProcessResponseChunk(byte[] chunk, uint chunkType)
        {
            Logger.ProcessResponseMessageCall(ChannelId);
            (uint requestId, byte[] body, _) = ReadSymmetricChunk(chunk);
            if (chunkType == TcpMessageType.Abort)
            {
                AddChunk(requestId, chunkType, body);
                ErrorMessage error = TcpMessageCodec.DecodeError(body, 0);
                // An abort chunk carries an error in its body; only the request it names fails,
                // and the channel stays open.
                Complete(requestId, () => throw new ServiceResultException(new ServiceResult(error.StatusCode, error.Reason)));
                return;
            }
            byte[]? message;
            try
            {
                message = AddChunk(requestId, chunkType, body);
            }
            catch (ServiceResultException e)
            {
                // A chunk assembly error also fails just that request, raised through Complete.
                Complete(requestId, () => throw e);
                return;
            }
            if (message != null)
            {
                // Decoding runs inside Complete, so a body that cannot be decoded fails only its
                // own request.
                Complete(requestId, () => DecodeMessage(message, null));
            }
        }

        /// <summary>
        /// Completes the pending request with what the function returns or throws.
        /// </summary>
        private void Complete(uint requestId, Func<IEncodeable> result)
        {
            // An unknown id (timed out, already failed by Shutdown, or never sent) is logged and
            // dropped, and the result delegate is not run.
            if (!m_requests.TryRemove(requestId, out TaskCompletionSource<IEncodeable>? pending))
            {
                Logger.PendingRequestNotRemoved(requestId);
                return;
            }
            try
            {
                // The delegate runs after removal, so whatever it throws becomes the task's
                // exception rather than ending the loop.
                pending.TrySetResult(result());
            }
            catch (Exception e)
            {
                pending.TrySetException(e);
            }
        }

        /// <summary>
        /// Stops receiving and renewing, closes the connection and fails the pending requests.
        /// </summary>
        private void Shutdown(ServiceResult reason)
        {
            // Only the first reason is kept, so a later Close or Dispose does not replace the
            // error that actually ended the channel.
            m_fault ??= reason;
            m_renewTimer?.Dispose();
            m_renewTimer = null;
            // Cancelling before closing the transport makes the receive loop see cancellation and
            // skip its own Shutdown.
            m_cts?.Cancel();
            Transport?.Close();
            // ConcurrentDictionary.Keys is a snapshot, so removing during the loop is allowed;
            // TryRemove guards against Complete racing for the same entry. Pending requests fail
            // with this call's reason, not necessarily the stored fault.
            foreach (uint requestId in m_requests.Keys)
            {
                if (m_requests.TryRemove(requestId, out TaskCompletionSource<IEncodeable>? pending))
                {
                    pending.TrySetException(new ServiceResultException(reason));
                }
            }
        }
    }
}
