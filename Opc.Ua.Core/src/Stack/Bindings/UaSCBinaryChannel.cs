using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// What both ends of a UA secure channel share: the negotiated buffer and message limits, the
    /// security policy and tokens, signing and encryption of chunks, sequence numbers, and the
    /// splitting of messages into chunks and their reassembly.
    /// </summary>
    public abstract class UaSCBinaryChannel : IDisposable
    {
        private readonly SemaphoreSlim m_sendLock = new(1, 1);
        private readonly Dictionary<uint, List<byte[]>> m_partialMessages = [];
        private uint m_sendSequenceNumber;
        private uint? m_receiveSequenceNumber;

        /// <summary>
        /// Creates a channel that encodes with the context and takes its limits from the quotas.
        /// </summary>
        protected UaSCBinaryChannel(
            IServiceMessageContext messageContext,
            TransportQuotas quotas,
            X509Certificate2? localCertificate,
            ILogger logger)
        {
            MessageContext = messageContext ?? throw new ArgumentNullException(nameof(messageContext));
            Quotas = quotas ?? new TransportQuotas();
            LocalCertificate = localCertificate;
            Logger = logger;
            ReceiveBufferSize = Math.Max(Quotas.MaxBufferSize, TcpMessageLimits.MinBufferSize);
            SendBufferSize = ReceiveBufferSize;
            MaxMessageSize = Quotas.MaxMessageSize;
        }

        /// <summary>
        /// The context messages are encoded and decoded with.
        /// </summary>
        public IServiceMessageContext MessageContext { get; }

        /// <summary>
        /// The id the server gave the channel; 0 until it is open.
        /// </summary>
        public uint ChannelId { get; protected set; }

        /// <summary>
        /// The security mode of the channel.
        /// </summary>
        public MessageSecurityMode SecurityMode { get; protected set; } = MessageSecurityMode.None;

        /// <summary>
        /// The security policy of the channel.
        /// </summary>
        public SecurityPolicyInfo Policy { get; protected set; } = GetPolicy(SecurityPolicies.None);

        /// <summary>
        /// The limits of this side.
        /// </summary>
        protected TransportQuotas Quotas { get; }

        /// <summary>
        /// The logger of the concrete channel.
        /// </summary>
        protected ILogger Logger { get; }

        /// <summary>
        /// The connection; null while there is none.
        /// </summary>
        protected TcpByteTransport? Transport { get; set; }

        /// <summary>
        /// The largest chunk this side accepts.
        /// </summary>
        protected int ReceiveBufferSize { get; set; }

        /// <summary>
        /// The largest chunk this side may send.
        /// </summary>
        protected int SendBufferSize { get; set; }

        /// <summary>
        /// The largest message this side accepts (0: no limit).
        /// </summary>
        protected int MaxMessageSize { get; set; }

        /// <summary>
        /// The largest message the peer accepts (0: no limit).
        /// </summary>
        protected int PeerMaxMessageSize { get; set; }

        /// <summary>
        /// The most chunks the peer accepts in one message (0: no limit).
        /// </summary>
        protected int PeerMaxChunkCount { get; set; }

        /// <summary>
        /// The application instance certificate of this side, with its private key.
        /// </summary>
        protected X509Certificate2? LocalCertificate { get; set; }

        /// <summary>
        /// The certificate of the peer; null with the None policy.
        /// </summary>
        protected X509Certificate2? RemoteCertificate { get; set; }

        /// <summary>
        /// The certificate (or chain) the peer sent in OpenSecureChannel.
        /// </summary>
        protected byte[] RemoteCertificateBlob { get; set; } = [];

        /// <summary>
        /// The token messages are sent with.
        /// </summary>
        internal ChannelToken? CurrentToken { get; set; }

        /// <summary>
        /// The token before the last renewal, accepted until it expires.
        /// </summary>
        internal ChannelToken? PreviousToken { get; set; }

        /// <summary>
        /// A token the server issued that the client has not used yet.
        /// </summary>
        internal ChannelToken? RenewedToken { get; set; }

        /// <summary>
        /// True on the server side, which sends with the server keys.
        /// </summary>
        protected abstract bool IsServer { get; }

        /// <summary>
        /// Finds the policy of a URI; BadSecurityPolicyRejected if it is not supported.
        /// </summary>
        protected static SecurityPolicyInfo GetPolicy(string? securityPolicyUri)
        {
            if (!SecurityPolicies.Default.TryGet(securityPolicyUri, out SecurityPolicyInfo? policy) || policy == null)
            {
                throw ServiceResultException.Create(StatusCodes.BadSecurityPolicyRejected, "Security policy {0} is not supported.", securityPolicyUri);
            }
            return policy;
        }

        /// <summary>
        /// Makes a token the one messages are sent with.
        /// </summary>
        internal void ActivateToken(ChannelToken token)
        {
            if (CurrentToken != null && CurrentToken != token)
            {
                PreviousToken = CurrentToken;
            }
            CurrentToken = token;
            if (RenewedToken == token)
            {
                RenewedToken = null;
            }
        }

        /// <summary>
        /// Encodes a message and sends it in as many chunks as the peer's buffer needs: OPN chunks
        /// secured with the certificates, MSG and CLO chunks with the current token.
        /// </summary>
        protected async Task SendMessageAsync(uint messageType, uint requestId, IEncodeable message, CancellationToken ct)
        {
            byte[] body = BinaryEncoder.EncodeMessage(message, MessageContext);
            StatusCode tooLarge = IsServer ? StatusCodes.BadResponseTooLarge : StatusCodes.BadRequestTooLarge;
            if (PeerMaxMessageSize > 0 && body.Length > PeerMaxMessageSize)
            {
                throw ServiceResultException.Create(tooLarge, "Message of {0} bytes exceeds the peer's limit of {1} bytes.", body.Length, PeerMaxMessageSize);
            }
            await m_sendLock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                TcpByteTransport transport = Transport ?? throw new ServiceResultException(StatusCodes.BadConnectionClosed);
                bool asymmetric = messageType == TcpMessageType.Open;
                ChannelToken? token = asymmetric ? null : CurrentToken ?? throw new ServiceResultException(StatusCodes.BadSecureChannelClosed);
                byte[] asymmetricHeader = asymmetric ? EncodeAsymmetricHeader() : [];
                int maxBody = asymmetric ? GetMaxAsymmetricBody(asymmetricHeader.Length) : GetMaxSymmetricBody();
                int count = Math.Max(1, (body.Length + maxBody - 1) / maxBody);
                if (PeerMaxChunkCount > 0 && count > PeerMaxChunkCount)
                {
                    throw ServiceResultException.Create(tooLarge, "Message needs {0} chunks; the peer takes {1}.", count, PeerMaxChunkCount);
                }
                var chunks = new ReadOnlyMemory<byte>[count];
                for (int ii = 0; ii < count; ii++)
                {
                    int start = ii * maxBody;
                    ReadOnlySpan<byte> slice = body.AsSpan(start, Math.Min(maxBody, body.Length - start));
                    uint type = messageType | (ii == count - 1 ? TcpMessageType.Final : TcpMessageType.Intermediate);
                    chunks[ii] = asymmetric
                        ? BuildAsymmetricChunk(type, asymmetricHeader, requestId, slice)
                        : BuildSymmetricChunk(type, token!, requestId, slice);
                }
                await transport.SendAsync(chunks, ct).ConfigureAwait(false);
            }
            finally
            {
                m_sendLock.Release();
            }
        }

        /// <summary>
        /// Sends an abort chunk: the peer drops the chunks it holds of the message and learns why.
        /// </summary>
        protected async Task SendAbortAsync(uint requestId, ServiceResult error, CancellationToken ct)
        {
            using var stream = new MemoryStream();
            byte[] code = new byte[4];
            BinaryPrimitives.WriteUInt32LittleEndian(code, error.Code);
            stream.Write(code);
            TcpMessageCodec.WriteString(stream, error.LocalizedText.Text ?? error.StatusCode.SymbolicId);
            await m_sendLock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                TcpByteTransport transport = Transport ?? throw new ServiceResultException(StatusCodes.BadConnectionClosed);
                byte[] chunk = BuildSymmetricChunk(TcpMessageType.Message | TcpMessageType.Abort, CurrentToken!, requestId, stream.ToArray());
                await transport.SendAsync([chunk], ct).ConfigureAwait(false);
            }
            finally
            {
                m_sendLock.Release();
            }
        }

        /// <summary>
        /// Sends a message that is not secured (HEL, ACK, ERR).
        /// </summary>
        protected async Task SendRawAsync(byte[] message, CancellationToken ct)
        {
            await m_sendLock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                TcpByteTransport transport = Transport ?? throw new ServiceResultException(StatusCodes.BadConnectionClosed);
                await transport.SendAsync([message], ct).ConfigureAwait(false);
            }
            finally
            {
                m_sendLock.Release();
            }
        }

        /// <summary>
        /// Checks and unwraps a MSG or CLO chunk: channel id, token, decryption, signature,
        /// padding and sequence number. Returns the body and the token it came under.
        /// </summary>
        internal (uint RequestId, byte[] Body, ChannelToken Token) ReadSymmetricChunk(byte[] chunk)
        {
            if (chunk.Length < TcpMessageLimits.SymmetricHeaderSize + TcpMessageLimits.SequenceHeaderSize)
            {
                throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Chunk is too short.");
            }
            uint channelId = BinaryPrimitives.ReadUInt32LittleEndian(chunk.AsSpan(8));
            if (channelId != ChannelId)
            {
                throw ServiceResultException.Create(StatusCodes.BadTcpSecureChannelUnknown, "Chunk names channel {0}, not {1}.", channelId, ChannelId);
            }
            uint tokenId = BinaryPrimitives.ReadUInt32LittleEndian(chunk.AsSpan(12));
            ChannelToken token = FindToken(tokenId)
                ?? throw ServiceResultException.Create(StatusCodes.BadSecureChannelTokenUnknown, "Token {0} is not known or has expired.", tokenId);
            SymmetricKeys? keys = IsServer ? token.ClientKeys : token.ServerKeys;
            int end = chunk.Length;
            if (SecurityMode == MessageSecurityMode.SignAndEncrypt)
            {
                keys!.Decrypt(chunk.AsSpan(TcpMessageLimits.SymmetricHeaderSize)).CopyTo(chunk, TcpMessageLimits.SymmetricHeaderSize);
            }
            if (SecurityMode != MessageSecurityMode.None)
            {
                end -= SecurityPolicyInfo.SymmetricSignatureLength;
                if (end < TcpMessageLimits.SymmetricHeaderSize || !keys!.Verify(chunk.AsSpan(0, end), chunk.AsSpan(end)))
                {
                    throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The signature of the chunk is not valid.");
                }
            }
            if (SecurityMode == MessageSecurityMode.SignAndEncrypt)
            {
                end = RemovePadding(chunk, TcpMessageLimits.SymmetricHeaderSize, end, false);
            }
            return (ReadSequenceHeader(chunk, TcpMessageLimits.SymmetricHeaderSize, end), chunk[(TcpMessageLimits.SymmetricHeaderSize + TcpMessageLimits.SequenceHeaderSize)..end], token);
        }

        /// <summary>
        /// Reads the security header of an OPN chunk: policy URI, sender certificate, receiver
        /// certificate thumbprint, and where the secured part starts.
        /// </summary>
        internal static (string? PolicyUri, byte[]? SenderCertificate, byte[]? ReceiverThumbprint, int HeaderLength) ReadAsymmetricHeader(byte[] chunk)
        {
            int position = 12;
            byte[]? uri = TcpMessageCodec.ReadByteString(chunk, ref position, 256);
            byte[]? certificate = TcpMessageCodec.ReadByteString(chunk, ref position, chunk.Length);
            byte[]? thumbprint = TcpMessageCodec.ReadByteString(chunk, ref position, 20);
            return (uri == null ? null : System.Text.Encoding.UTF8.GetString(uri), certificate, thumbprint, position);
        }

        /// <summary>
        /// Decrypts an OPN chunk with the local private key and checks the peer's signature;
        /// Policy and RemoteCertificate must be set.
        /// </summary>
        protected (uint RequestId, byte[] Body) ReadAsymmetricChunk(byte[] chunk, int headerLength)
        {
            if (Policy.IsNone)
            {
                return (ReadSequenceHeader(chunk, headerLength, chunk.Length), chunk[(headerLength + TcpMessageLimits.SequenceHeaderSize)..]);
            }
            using RSA receiverKey = LocalCertificate!.GetRSAPrivateKey()!;
            using RSA senderKey = RemoteCertificate!.GetRSAPublicKey()!;
            byte[] plain;
            try
            {
                plain = [.. chunk.AsSpan(0, headerLength), .. Policy.AsymmetricDecrypt(receiverKey, chunk.AsSpan(headerLength))];
            }
            catch (CryptographicException e)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "Could not decrypt the OpenSecureChannel chunk.", e);
            }
            int end = plain.Length - senderKey.KeySize / 8;
            if (end < headerLength || !Policy.AsymmetricVerify(senderKey, plain.AsSpan(0, end), plain.AsSpan(end)))
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The signature of the OpenSecureChannel chunk is not valid.");
            }
            end = RemovePadding(plain, headerLength, end, receiverKey.KeySize > 2048);
            return (ReadSequenceHeader(plain, headerLength, end), plain[(headerLength + TcpMessageLimits.SequenceHeaderSize)..end]);
        }

        /// <summary>
        /// Adds the body of a chunk to the message of its request; returns the whole message body
        /// after the final chunk and null before. Enforces this side's message and chunk limits.
        /// </summary>
        protected byte[]? AddChunk(uint requestId, uint chunkType, byte[] body)
        {
            if (chunkType == TcpMessageType.Abort)
            {
                m_partialMessages.Remove(requestId);
                return null;
            }
            if (chunkType != TcpMessageType.Final && chunkType != TcpMessageType.Intermediate)
            {
                throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Unknown chunk type.");
            }
            if (!m_partialMessages.TryGetValue(requestId, out List<byte[]>? chunks))
            {
                m_partialMessages[requestId] = chunks = [];
            }
            chunks.Add(body);
            int total = 0;
            foreach (byte[] chunk in chunks)
            {
                total += chunk.Length;
            }
            if (MaxMessageSize > 0 && total > MaxMessageSize)
            {
                m_partialMessages.Remove(requestId);
                throw ServiceResultException.Create(IsServer ? StatusCodes.BadRequestTooLarge : StatusCodes.BadResponseTooLarge,
                    "Message exceeds the limit of {0} bytes.", MaxMessageSize);
            }
            if (chunkType == TcpMessageType.Intermediate)
            {
                return null;
            }
            m_partialMessages.Remove(requestId);
            byte[] message = new byte[total];
            int position = 0;
            foreach (byte[] chunk in chunks)
            {
                chunk.CopyTo(message, position);
                position += chunk.Length;
            }
            return message;
        }

        /// <summary>
        /// Decodes a message body of the expected type.
        /// </summary>
        protected IEncodeable DecodeMessage(byte[] body, Type? expectedType)
        {
            return BinaryDecoder.DecodeMessage(body, expectedType, MessageContext);
        }

        /// <summary>
        /// Starts the sequence numbers over, for a new connection.
        /// </summary>
        protected void ResetSequenceNumbers()
        {
            m_sendSequenceNumber = 0;
            m_receiveSequenceNumber = null;
            m_partialMessages.Clear();
        }

        /// <summary>
        /// Loads the first certificate of a DER blob that may hold a chain.
        /// </summary>
        protected static X509Certificate2 LoadLeafCertificate(byte[] blob)
        {
            try
            {
                AsnDecoder.ReadEncodedValue(blob, AsnEncodingRules.DER, out _, out _, out int length);
                return X509CertificateLoader.LoadCertificate(blob.AsSpan(0, length));
            }
            catch (Exception e) when (e is AsnContentException or CryptographicException)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The certificate cannot be read.", e);
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public virtual void Dispose()
        {
            Transport?.Close();
            GC.SuppressFinalize(this);
        }

        private ChannelToken? FindToken(uint tokenId)
        {
            foreach (ChannelToken? token in new[] { CurrentToken, RenewedToken, PreviousToken })
            {
                if (token != null && token.TokenId == tokenId && !token.Expired)
                {
                    return token;
                }
            }
            return null;
        }

        private byte[] EncodeAsymmetricHeader()
        {
            using var stream = new MemoryStream();
            stream.Write(new byte[12]);
            TcpMessageCodec.WriteString(stream, Policy.Uri);
            TcpMessageCodec.WriteByteString(stream, Policy.IsNone ? null : LocalCertificate!.RawData);
            TcpMessageCodec.WriteByteString(stream, Policy.IsNone ? null : RemoteCertificate!.GetCertHash());
            byte[] header = stream.ToArray();
            BinaryPrimitives.WriteUInt32LittleEndian(header.AsSpan(8), ChannelId);
            return header;
        }

        private int GetMaxAsymmetricBody(int headerLength)
        {
            if (Policy.IsNone)
            {
                return SendBufferSize - headerLength - TcpMessageLimits.SequenceHeaderSize;
            }
            using RSA senderKey = LocalCertificate!.GetRSAPrivateKey()!;
            using RSA receiverKey = RemoteCertificate!.GetRSAPublicKey()!;
            int blocks = (SendBufferSize - headerLength) / (receiverKey.KeySize / 8);
            int extra = receiverKey.KeySize > 2048 ? 1 : 0;
            return blocks * Policy.GetPlainTextBlockSize(receiverKey) - TcpMessageLimits.SequenceHeaderSize - 1 - extra - senderKey.KeySize / 8;
        }

        private int GetMaxSymmetricBody()
        {
            int signature = SecurityMode == MessageSecurityMode.None ? 0 : SecurityPolicyInfo.SymmetricSignatureLength;
            if (SecurityMode != MessageSecurityMode.SignAndEncrypt)
            {
                return SendBufferSize - TcpMessageLimits.SymmetricHeaderSize - TcpMessageLimits.SequenceHeaderSize - signature;
            }
            int blockSize = SecurityPolicyInfo.SymmetricBlockSize;
            int encrypted = (SendBufferSize - TcpMessageLimits.SymmetricHeaderSize) / blockSize * blockSize;
            return encrypted - TcpMessageLimits.SequenceHeaderSize - signature - 1;
        }

        private byte[] BuildSymmetricChunk(uint type, ChannelToken token, uint requestId, ReadOnlySpan<byte> body)
        {
            SymmetricKeys? keys = IsServer ? token.ServerKeys : token.ClientKeys;
            bool sign = SecurityMode != MessageSecurityMode.None;
            bool encrypt = SecurityMode == MessageSecurityMode.SignAndEncrypt;
            int signature = sign ? SecurityPolicyInfo.SymmetricSignatureLength : 0;
            int length = TcpMessageLimits.SequenceHeaderSize + body.Length + signature + (encrypt ? 1 : 0);
            int padding = encrypt ? (SecurityPolicyInfo.SymmetricBlockSize - length % SecurityPolicyInfo.SymmetricBlockSize) % SecurityPolicyInfo.SymmetricBlockSize : 0;
            byte[] chunk = new byte[TcpMessageLimits.SymmetricHeaderSize + length + padding];
            Span<byte> span = chunk;
            BinaryPrimitives.WriteUInt32LittleEndian(span, type);
            BinaryPrimitives.WriteUInt32LittleEndian(span[4..], (uint)chunk.Length);
            BinaryPrimitives.WriteUInt32LittleEndian(span[8..], ChannelId);
            BinaryPrimitives.WriteUInt32LittleEndian(span[12..], token.TokenId);
            int position = WriteSequenceHeader(span, TcpMessageLimits.SymmetricHeaderSize, requestId);
            body.CopyTo(span[position..]);
            position += body.Length;
            if (encrypt)
            {
                span.Slice(position, padding + 1).Fill((byte)padding);
                position += padding + 1;
            }
            if (sign)
            {
                keys!.Sign(span[..position]).CopyTo(span[position..]);
            }
            if (encrypt)
            {
                keys!.Encrypt(span[TcpMessageLimits.SymmetricHeaderSize..]).CopyTo(span[TcpMessageLimits.SymmetricHeaderSize..]);
            }
            return chunk;
        }

        private byte[] BuildAsymmetricChunk(uint type, byte[] header, uint requestId, ReadOnlySpan<byte> body)
        {
            if (Policy.IsNone)
            {
                byte[] message = [.. header, .. new byte[TcpMessageLimits.SequenceHeaderSize], .. body];
                WriteMessageHeader(message, type, message.Length);
                WriteSequenceHeader(message, header.Length, requestId);
                return message;
            }
            using RSA senderKey = LocalCertificate!.GetRSAPrivateKey()!;
            using RSA receiverKey = RemoteCertificate!.GetRSAPublicKey()!;
            int signature = senderKey.KeySize / 8;
            int plainBlock = Policy.GetPlainTextBlockSize(receiverKey);
            bool extra = receiverKey.KeySize > 2048;
            int length = TcpMessageLimits.SequenceHeaderSize + body.Length + 1 + (extra ? 1 : 0) + signature;
            int padding = (plainBlock - length % plainBlock) % plainBlock;
            length += padding;
            byte[] plain = new byte[header.Length + length];
            header.CopyTo(plain, 0);
            WriteMessageHeader(plain, type, header.Length + length / plainBlock * (receiverKey.KeySize / 8));
            int position = WriteSequenceHeader(plain, header.Length, requestId);
            body.CopyTo(plain.AsSpan(position));
            position += body.Length;
            plain.AsSpan(position, padding + 1).Fill((byte)padding);
            position += padding + 1;
            if (extra)
            {
                plain[position++] = (byte)(padding >> 8);
            }
            Policy.AsymmetricSign(senderKey, plain.AsSpan(0, position)).CopyTo(plain, position);
            return [.. plain.AsSpan(0, header.Length), .. Policy.AsymmetricEncrypt(receiverKey, plain.AsSpan(header.Length))];
        }

        private static void WriteMessageHeader(byte[] message, uint type, int size)
        {
            BinaryPrimitives.WriteUInt32LittleEndian(message, type);
            BinaryPrimitives.WriteUInt32LittleEndian(message.AsSpan(4), (uint)size);
        }

        private int WriteSequenceHeader(Span<byte> buffer, int position, uint requestId)
        {
            BinaryPrimitives.WriteUInt32LittleEndian(buffer[position..], ++m_sendSequenceNumber);
            BinaryPrimitives.WriteUInt32LittleEndian(buffer[(position + 4)..], requestId);
            return position + TcpMessageLimits.SequenceHeaderSize;
        }

        /// <summary>
        /// Reads the sequence header and checks that the sequence number follows the last one.
        /// </summary>
        private uint ReadSequenceHeader(byte[] buffer, int position, int end)
        {
            if (end - position < TcpMessageLimits.SequenceHeaderSize)
            {
                throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Chunk has no sequence header.");
            }
            uint sequenceNumber = BinaryPrimitives.ReadUInt32LittleEndian(buffer.AsSpan(position));
            uint requestId = BinaryPrimitives.ReadUInt32LittleEndian(buffer.AsSpan(position + 4));
            // After UInt32.MaxValue - 1024 the numbers may wrap around to below 1024.
            bool wrapped = m_receiveSequenceNumber > uint.MaxValue - 1024 && sequenceNumber < 1024;
            if (m_receiveSequenceNumber != null && sequenceNumber != m_receiveSequenceNumber + 1 && !wrapped)
            {
                OnInvalidSequenceNumber(sequenceNumber);
                throw ServiceResultException.Create(StatusCodes.BadSequenceNumberInvalid, "Sequence number {0} does not follow {1}.", sequenceNumber, m_receiveSequenceNumber);
            }
            m_receiveSequenceNumber = sequenceNumber;
            return requestId;
        }

        /// <summary>
        /// Called before a chunk out of sequence is refused.
        /// </summary>
        protected virtual void OnInvalidSequenceNumber(uint sequenceNumber)
        {
        }

        /// <summary>
        /// Checks the padding before end and returns where the body ends.
        /// </summary>
        private static int RemovePadding(byte[] buffer, int start, int end, bool extraPadding)
        {
            int padding = 0;
            if (extraPadding)
            {
                padding = buffer[--end] << 8;
            }
            padding |= buffer[end - 1];
            int paddingStart = end - padding - 1;
            if (paddingStart < start + TcpMessageLimits.SequenceHeaderSize)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The padding of the chunk is not valid.");
            }
            for (int ii = paddingStart; ii < end; ii++)
            {
                if (buffer[ii] != (byte)padding)
                {
                    throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The padding of the chunk is not valid.");
                }
            }
            return paddingStart;
        }
    }

    /// <summary>
    /// A security token of a channel with the keys derived for it.
    /// </summary>
    internal sealed class ChannelToken
    {
        public ChannelToken(uint tokenId, DateTime createdAt, int lifetime)
        {
            TokenId = tokenId;
            CreatedAt = createdAt;
            Lifetime = lifetime;
        }

        public uint TokenId { get; }

        public DateTime CreatedAt { get; }

        /// <summary>
        /// The revised lifetime in milliseconds.
        /// </summary>
        public int Lifetime { get; }

        /// <summary>
        /// Secures what the client sends.
        /// </summary>
        public SymmetricKeys? ClientKeys { get; private set; }

        /// <summary>
        /// Secures what the server sends.
        /// </summary>
        public SymmetricKeys? ServerKeys { get; private set; }

        /// <summary>
        /// A token is honoured for 25 % past its lifetime, so a late renewal still gets through.
        /// </summary>
        public bool Expired => DateTime.UtcNow > CreatedAt.AddMilliseconds(Lifetime * 1.25);

        /// <summary>
        /// Derives the keys: the client's from P_SHA256(server nonce, client nonce), the server's
        /// from P_SHA256(client nonce, server nonce).
        /// </summary>
        public void DeriveKeys(SecurityPolicyInfo policy, byte[] clientNonce, byte[] serverNonce)
        {
            if (!policy.IsNone)
            {
                ClientKeys = policy.DeriveKeys(serverNonce, clientNonce);
                ServerKeys = policy.DeriveKeys(clientNonce, serverNonce);
            }
        }
    }
}
