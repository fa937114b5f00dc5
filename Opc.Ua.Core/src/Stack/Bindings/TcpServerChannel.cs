/*
 * Runs the server side of one UA TCP connection. RunAsync handles the Hello, then loops over the
 * chunks it receives and routes them by message type. OPN chunks go to token issue or renewal, and
 * MSG and CLO chunks go to chunk reassembly. Whole service requests are decoded and handed to the
 * callback on separate tasks, so several can be in flight while the loop keeps receiving. The
 * policy, the current and renewed tokens, the SecureChannelContext and the discovery-only flag are
 * set while the first OPN is processed, and later requests read them. OnClosed cancels m_cts,
 * which stops both the receive loop and the request work that holds its token.
 */
using System;
using System.Buffers.Binary;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// The server end of a secure channel: it opens and renews the channel, takes requests apart
    /// from their chunks, hands them to the callback and sends the responses back.
    /// </summary>
    public sealed class TcpServerChannel : TcpListenerChannel
    {
        /// <summary>
        /// Receives every decoded request together with m_context; the channel itself only checks
        /// security and moves the bytes around that call.
        /// </summary>
        private readonly ITransportListenerCallback m_callback;
        /// <summary>
        /// Cancelled by OnClosed; its token stops the receive loop and reaches each service call
        /// through RequestLifetime, so calls in flight see the channel closing.
        /// </summary>
        private readonly CancellationTokenSource m_cts = new();
        /// <summary>
        /// Last token id handed out; it is pre-incremented, so the first issued token gets id 1 and
        /// each renewal gets the next number.
        /// </summary>
        private uint m_lastTokenId;
        /// <summary>
        /// Set when the first OPN issues a token and passed to the callback with every request
        /// afterwards.
        /// </summary>
        private SecureChannelContext? m_context;
        /// <summary>
        /// Set by FindEndpoint when an unsecured channel matched no listed endpoint; from then on
        /// ProcessRequestAsync rejects everything but GetEndpoints and FindServers.
        /// </summary>
        private bool m_discoveryOnly;

        /// <summary>
        /// Creates the channel for an accepted connection.
        /// </summary>
        public TcpServerChannel(
            TcpTransportListener listener,
            TcpByteTransport transport,
            uint channelId,
            TransportListenerSettings settings,
            ITransportListenerCallback callback,
            ITelemetryContext telemetry)
            : base(
                "TCPSERVERCHANNEL",
                listener,
                transport,
                channelId,
                settings,
                telemetry.CreateLogger<TcpServerChannel>(),
                telemetry.CreateLogger<TcpListenerChannel>())
        {
            m_callback = callback;
        }

        /// <summary>
        /// The endpoint the client chose in OpenSecureChannel; null before.
        /// </summary>
        private EndpointDescription? EndpointDescription { get; set; }

        /// <summary>
        /// Serves the connection until it closes: a Hello first, then OPN, MSG and CLO chunks.
        /// A failure is sent to the client as an ERR message and ends the channel.
        /// </summary>
        public async Task RunAsync()
        {
            // Taken once so every receive and the Hello handling observe the same cancellation
            // that OnClosed triggers.
            CancellationToken ct = m_cts.Token;
            try
            {
                Logger.ProcessHelloMessage(ChannelId);
                // The first chunk received is given to the Hello handling before the loop starts,
                // so OPN, MSG and CLO are only routed after it.
                await ProcessHelloMessageAsync(await Transport!.ReceiveAsync(ReceiveBufferSize, ct).ConfigureAwait(false), ct).ConfigureAwait(false);
                while (!IsClosed)
                {
                    byte[] chunk = await Transport.ReceiveAsync(ReceiveBufferSize, ct).ConfigureAwait(false);
                    // Masked to the message type, so chunks of any chunk type (final, intermediate
                    // or abort) reach the same case.
                    switch (BinaryPrimitives.ReadUInt32LittleEndian(chunk) & TcpMessageType.MessageTypeMask)
                    {
                        case TcpMessageType.Open:
                            await ProcessOpenSecureChannelRequestAsync(chunk, ct).ConfigureAwait(false);
                            break;
                        // MSG and CLO share the symmetric path; ProcessRequestChunk tells them
                        // apart once the message is whole.
                        case TcpMessageType.Message:
                        case TcpMessageType.Close:
                            ProcessRequestChunk(chunk);
                            break;
                        default:
                            // Any other type, a second Hello included, falls to the general catch
                            // and ends the channel with an ERR.
                            throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Unexpected message type.");
                    }
                }
            }
            catch (ServiceResultException e) when (e.StatusCode == StatusCodes.BadConnectionClosed || IsClosed)
            {
                Close(e.Message);
            }
            catch (OperationCanceledException)
            {
                Close("cancelled");
            }
            catch (Exception e)
            {
                Logger.ProcessRequestFailed(e);
                // A ServiceResultException keeps its own status in the ERR; any other exception is
                // reported as BadTcpInternalError.
                await ForceChannelFaultAsync(e is ServiceResultException sre ? sre.Result : new ServiceResult(e, StatusCodes.BadTcpInternalError)).ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        protected override void OnClosed()
        {
            // Stops the receive loop and every request task that holds the token.
            m_cts.Cancel();
        }

        /// <summary>
        /// Issues a token for a new channel or renews it: checks the policy, the certificates,
        /// the signature and the security mode, then derives the keys from both nonces.
        /// </summary>
        private async Task ProcessOpenSecureChannelRequestAsync(byte[] chunk, CancellationToken ct)
        {
            Logger.ProcessOpenSecureChannelRequest(ChannelId);
            (string? policyUri, byte[]? senderCertificate, byte[]? receiverThumbprint, int headerLength) = ReadAsymmetricHeader(chunk);
            // A current token means this OPN renews the channel; without one it is the first OPN
            // and must issue a token.
            bool renew = CurrentToken != null;
            if (!renew)
            {
                // The policy is fixed by the first OPN; renewals are checked against it below.
                Policy = GetPolicy(policyUri);
                if (!Policy.IsNone)
                {
                    if (LocalCertificate == null)
                    {
                        throw new ServiceResultException(StatusCodes.BadSecurityPolicyRejected, "The server has no certificate.");
                    }
                    if (senderCertificate == null)
                    {
                        throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The client sent no certificate.");
                    }
                    RemoteCertificateBlob = senderCertificate;
                    RemoteCertificate = LoadLeafCertificate(senderCertificate);
                    // The thumbprint the client names must match the hash of this server's own
                    // certificate, or the request is refused.
                    if (receiverThumbprint == null || !receiverThumbprint.AsSpan().SequenceEqual(LocalCertificate.GetCertHash()))
                    {
                        throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The channel is not secured with the server's certificate.");
                    }
                }
            }
            else if (policyUri != Policy.Uri ||
                !(senderCertificate ?? []).AsSpan().SequenceEqual(Policy.IsNone ? [] : RemoteCertificateBlob) ||
                BinaryPrimitives.ReadUInt32LittleEndian(chunk.AsSpan(8)) != ChannelId)
            {
                // A renewal must repeat the policy URI and the same client certificate bytes (none
                // for the None policy), and the channel id at offset 8 must be this channel's.
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "A renewal must use the channel's policy and certificates.");
            }

            // Declared before the try because both are used after it; a failed check while reading
            // the chunk is logged and rethrown, so RunAsync ends the channel.
            uint requestId;
            byte[] body;
            try
            {
                (requestId, body) = ReadAsymmetricChunk(chunk, headerLength);
            }
            catch (ServiceResultException e)
            {
                Logger.OpenSecureChannelRequestNotVerified(e);
                throw;
            }
            // A null result means the message is not yet whole, so this chunk is only kept and
            // nothing is answered yet.
            byte[]? message = AddChunk(requestId, BinaryPrimitives.ReadUInt32LittleEndian(chunk) & TcpMessageType.ChunkTypeMask, body);
            if (message == null)
            {
                return;
            }
            // The client certificate is validated only once the whole first OPN has been read;
            // renewals reuse the certificate accepted then.
            if (!renew && !Policy.IsNone)
            {
                if (Settings.CertificateValidator == null)
                {
                    throw new ServiceResultException(StatusCodes.BadCertificateUntrusted, "The server has no means to trust client certificates.");
                }
                // Any exception from the validator propagates, and RunAsync answers it with an
                // ERR.
                await Settings.CertificateValidator(RemoteCertificate!, ct).ConfigureAwait(false);
            }

            var request = (OpenSecureChannelRequest)DecodeMessage(message, typeof(OpenSecureChannelRequest));
            // A fresh channel requires Issue, and a channel with a token requires Renew; any other
            // pairing is rejected.
            if (request.RequestType != (renew ? SecurityTokenRequestType.Renew : SecurityTokenRequestType.Issue))
            {
                throw new ServiceResultException(StatusCodes.BadRequestTypeInvalid, "The request type does not fit the state of the channel.");
            }
            if (!renew)
            {
                // Endpoint and mode are fixed by the first request; FindEndpoint may also switch
                // the channel to discovery-only.
                EndpointDescription = FindEndpoint(request.SecurityMode);
                SecurityMode = request.SecurityMode;
            }
            else if (request.SecurityMode != SecurityMode)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityModeRejected, "A renewal cannot change the security mode.");
            }
            byte[] clientNonce = request.ClientNonce.ToArray() ?? [];
            // The required length comes from the policy; for example, a policy with a 32-byte
            // nonce length rejects a 16-byte client nonce.
            if (clientNonce.Length != Policy.SecureChannelNonceLength)
            {
                throw new ServiceResultException(StatusCodes.BadNonceInvalid, "The client nonce has the wrong length.");
            }

            byte[] serverNonce = RandomNumberGenerator.GetBytes(Policy.SecureChannelNonceLength);
            int maxLifetime = Quotas.SecurityTokenLifetime;
            // Zero or anything above the quota gets the quota. For example, with a quota of
            // 3600000, requests of 0 and 5000000 both get 3600000, while a request of 600000 keeps
            // 600000.
            int lifetime = request.RequestedLifetime == 0 || request.RequestedLifetime > maxLifetime ? maxLifetime : (int)request.RequestedLifetime;
            var token = new ChannelToken(++m_lastTokenId, DateTime.UtcNow, lifetime);
            // Keys come from both nonces, so the client can derive the same keys once it reads the
            // server nonce from the response.
            token.DeriveKeys(Policy, clientNonce, serverNonce);
            if (renew)
            {
                // The server keeps sending with the old token until the client uses the new one.
                RenewedToken = token;
            }
            else
            {
                // A first token becomes current at once, since there is no older token to keep
                // using.
                ActivateToken(token);
                // Holds the channel id as text, the chosen endpoint and, for secured policies, the
                // client certificate; the callback receives it with every request.
                m_context = new SecureChannelContext(
                    ChannelId.ToString(CultureInfo.InvariantCulture),
                    EndpointDescription!,
                    Policy.IsNone ? ByteString.Empty : ByteString.From(RemoteCertificateBlob));
            }

            // RevisedLifetime reports the lifetime after the quota clamp, so the client renews
            // against the value actually applied.
            var response = new OpenSecureChannelResponse
            {
                ResponseHeader = new ResponseHeader
                {
                    RequestHandle = request.RequestHeader?.RequestHandle ?? 0,
                    Timestamp = DateTimeUtc.Now
                },
                ServerProtocolVersion = TcpMessageLimits.ProtocolVersion,
                SecurityToken = new ChannelSecurityToken
                {
                    ChannelId = ChannelId,
                    TokenId = token.TokenId,
                    CreatedAt = DateTimeUtc.From(token.CreatedAt),
                    RevisedLifetime = (uint)lifetime
                },
                ServerNonce = serverNonce
            };
            Logger.SendOpenSecureChannelResponse(ChannelId);
            // Sent as an OPN message under the OPN request's own id, so the client can pair the
            // response with its request.
            await SendMessageAsync(TcpMessageType.Open, requestId, response, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// The endpoint the listener offers with the channel's policy and the requested mode; an
        /// unsecured channel to a listener that offers no None endpoint serves discovery alone.
        /// </summary>
        private EndpointDescription FindEndpoint(MessageSecurityMode securityMode)
        {
            // The first description whose policy URI and mode both match wins, so the order of
            // Settings.Descriptions decides between duplicates.
            foreach (EndpointDescription endpoint in Settings.Descriptions)
            {
                if (endpoint.SecurityPolicyUri == Policy.Uri && endpoint.SecurityMode == securityMode)
                {
                    return endpoint;
                }
            }
            if (Policy.IsNone && securityMode == MessageSecurityMode.None)
            {
                m_discoveryOnly = true;
                return new EndpointDescription { SecurityMode = securityMode, SecurityPolicyUri = Policy.Uri };
            }
            throw ServiceResultException.Create(StatusCodes.BadSecurityModeRejected, "No endpoint offers {0} with {1}.", securityMode, Policy.Uri);
        }

        /// <summary>
        /// Adds a MSG or CLO chunk to its message; a whole request is dispatched in the background
        /// so that the channel goes on receiving.
        /// </summary>
        private void ProcessRequestChunk(byte[] chunk)
        {
            uint header = BinaryPrimitives.ReadUInt32LittleEndian(chunk);
            (uint requestId, byte[] body, ChannelToken token) = ReadSymmetricChunk(chunk);
            // The first chunk protected by the renewed token activates it; the previous id is read
            // before ActivateToken replaces CurrentToken, so it can be logged.
            if (token == RenewedToken)
            {
                uint previous = CurrentToken!.TokenId;
                ActivateToken(token);
                Logger.ServerTokenRenewed(ChannelId, token.TokenId, previous);
            }
            uint chunkType = header & TcpMessageType.ChunkTypeMask;
            // An abort chunk is only logged here; it still goes to AddChunk with its chunk type
            // like any other chunk.
            if (chunkType == TcpMessageType.Abort)
            {
                Logger.RequestAborted(ChannelId, requestId);
            }
            byte[]? message = AddChunk(requestId, chunkType, body);
            if (message == null)
            {
                return;
            }
            // CLO is handled inline on the receive loop because it ends the channel and has no
            // response.
            if ((header & TcpMessageType.MessageTypeMask) == TcpMessageType.Close)
            {
                ProcessCloseSecureChannelRequest(message);
                return;
            }
            // Run on the thread pool and not awaited, so a slow service call does not hold up
            // later chunks; ProcessRequestAsync handles its own failures.
            _ = Task.Run(() => ProcessRequestAsync(requestId, message));
        }

        /// <summary>
        /// Ends the channel at the client's request; no response is sent.
        /// </summary>
        private void ProcessCloseSecureChannelRequest(byte[] message)
        {
            Logger.ProcessCloseSecureChannelRequest(ChannelId);
            try
            {
                // The body is decoded only to check it; a decoding failure is logged, and the
                // channel is closed either way.
                DecodeMessage(message, typeof(CloseSecureChannelRequest));
            }
            catch (Exception e)
            {
                Logger.CloseSecureChannelRequestFailed(e);
            }
            Logger.CloseSecureChannelRequestSucceeded(ContextId, ChannelId, CurrentToken?.TokenId, RemoteEndpoint);
            Close("closed by the client");
        }

        /// <summary>
        /// Decodes a request, has the callback process it and sends the response; a failure is
        /// answered with a ServiceFault, a response too large for the client with an abort chunk.
        /// </summary>
        private async Task ProcessRequestAsync(uint requestId, byte[] message)
        {
            CancellationToken ct = m_cts.Token;
            IServiceRequest? request = null;
            IServiceResponse response;
            try
            {
                request = (IServiceRequest)DecodeMessage(message, typeof(IServiceRequest));
                // On a discovery-only channel any other service becomes a ServiceFault through the
                // catch below.
                if (m_discoveryOnly && request is not (GetEndpointsRequest or FindServersRequest))
                {
                    throw new ServiceResultException(StatusCodes.BadSecurityPolicyRejected, "An unsecured channel serves only the discovery services.");
                }
                response = await m_callback.ProcessRequestAsync(m_context!, request, new RequestLifetime(ct)).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // request is still null when decoding failed; the fault is built in either case.
                ServiceFault fault = EndpointBase.CreateFault(request, e);
                Logger.SendServiceFault(ChannelId, requestId, fault.ResponseHeader.ServiceResult);
                response = fault;
            }
            try
            {
                Logger.CoreSendResponse((int)ChannelId, (int)requestId);
                try
                {
                    // A response larger than the client accepts is answered with an abort chunk
                    // that carries the error, and the channel stays open.
                    await SendMessageAsync(TcpMessageType.Message, requestId, response, ct).ConfigureAwait(false);
                }
                catch (ServiceResultException e) when (e.StatusCode == StatusCodes.BadResponseTooLarge)
                {
                    await SendAbortAsync(requestId, e.Result, ct).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                // A send failure after the channel closed is only logged; otherwise the channel is
                // ended with an ERR of BadTcpInternalError.
                if (IsClosed)
                {
                    Listener.Logger.ResponseNotSentChannelClosed();
                }
                else
                {
                    Logger.SendServiceFaultFailed(e, ChannelId, requestId, StatusCodes.BadTcpInternalError);
                    await ForceChannelFaultAsync(new ServiceResult(e, StatusCodes.BadTcpInternalError)).ConfigureAwait(false);
                }
            }
        }
    }
}
