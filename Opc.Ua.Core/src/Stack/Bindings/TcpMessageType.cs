using System;
using System.Buffers.Binary;
using System.Text;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// The message and chunk types of UA TCP and the UA secure conversation, read as the first four
    /// bytes of a message in little endian order.
    /// </summary>
    internal static class TcpMessageType
    {
        public const uint MessageTypeMask = 0x00FFFFFF;
        public const uint ChunkTypeMask = 0xFF000000;

        public const uint Hello = 'H' | ('E' << 8) | ('L' << 16);
        public const uint Acknowledge = 'A' | ('C' << 8) | ('K' << 16);
        public const uint Error = 'E' | ('R' << 8) | ('R' << 16);
        public const uint Message = 'M' | ('S' << 8) | ('G' << 16);
        public const uint Open = 'O' | ('P' << 8) | ('N' << 16);
        public const uint Close = 'C' | ('L' << 8) | ('O' << 16);

        public const uint Final = (uint)'F' << 24;
        public const uint Intermediate = (uint)'C' << 24;
        public const uint Abort = (uint)'A' << 24;
    }

    /// <summary>
    /// Sizes fixed by the UA TCP protocol.
    /// </summary>
    internal static class TcpMessageLimits
    {
        /// <summary>
        /// The message type, chunk type and message size.
        /// </summary>
        public const int MessageHeaderSize = 8;

        /// <summary>
        /// The message header, the channel id and the token id of a symmetric chunk.
        /// </summary>
        public const int SymmetricHeaderSize = 16;

        /// <summary>
        /// The sequence number and the request id.
        /// </summary>
        public const int SequenceHeaderSize = 8;

        /// <summary>
        /// The smallest buffer either side may offer.
        /// </summary>
        public const int MinBufferSize = 8192;

        /// <summary>
        /// The longest endpoint URL a Hello may carry.
        /// </summary>
        public const int MaxEndpointUrlLength = 4096;

        /// <summary>
        /// The only protocol version there is.
        /// </summary>
        public const uint ProtocolVersion = 0;
    }

    /// <summary>
    /// Writes and reads the bodies of the HEL, ACK and ERR messages, each as a whole message
    /// with its header.
    /// </summary>
    internal static class TcpMessageCodec
    {
        public static byte[] Encode(HelloMessage message)
        {
            var writer = new Writer(TcpMessageType.Hello);
            writer.Write(message.ProtocolVersion);
            writer.Write(message.ReceiveBufferSize);
            writer.Write(message.SendBufferSize);
            writer.Write(message.MaxMessageSize);
            writer.Write(message.MaxChunkCount);
            writer.Write(message.EndpointUrl);
            return writer.ToArray();
        }

        public static byte[] Encode(AcknowledgeMessage message)
        {
            var writer = new Writer(TcpMessageType.Acknowledge);
            writer.Write(message.ProtocolVersion);
            writer.Write(message.ReceiveBufferSize);
            writer.Write(message.SendBufferSize);
            writer.Write(message.MaxMessageSize);
            writer.Write(message.MaxChunkCount);
            return writer.ToArray();
        }

        public static byte[] Encode(ErrorMessage message)
        {
            var writer = new Writer(TcpMessageType.Error);
            writer.Write(message.StatusCode);
            writer.Write(message.Reason);
            return writer.ToArray();
        }

        public static HelloMessage DecodeHello(byte[] message)
        {
            var reader = new Reader(message);
            return new HelloMessage(reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadString());
        }

        public static AcknowledgeMessage DecodeAcknowledge(byte[] message)
        {
            var reader = new Reader(message);
            return new AcknowledgeMessage(reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32());
        }

        /// <summary>
        /// Reads an ERR message, or the body of an abort chunk when start points past its headers.
        /// </summary>
        public static ErrorMessage DecodeError(byte[] message, int start = TcpMessageLimits.MessageHeaderSize)
        {
            var reader = new Reader(message, start);
            return new ErrorMessage(reader.ReadUInt32(), reader.ReadString());
        }

        /// <summary>
        /// Writes a UA binary string: an Int32 byte count (-1 for null) and UTF-8 bytes.
        /// </summary>
        public static void WriteString(System.IO.Stream stream, string? value)
        {
            Span<byte> length = stackalloc byte[4];
            if (value == null)
            {
                BinaryPrimitives.WriteInt32LittleEndian(length, -1);
                stream.Write(length);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            BinaryPrimitives.WriteInt32LittleEndian(length, bytes.Length);
            stream.Write(length);
            stream.Write(bytes);
        }

        /// <summary>
        /// Writes a UA binary byte string: an Int32 byte count (-1 for null) and the bytes.
        /// </summary>
        public static void WriteByteString(System.IO.Stream stream, byte[]? value)
        {
            Span<byte> length = stackalloc byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(length, value?.Length ?? -1);
            stream.Write(length);
            if (value != null)
            {
                stream.Write(value);
            }
        }

        /// <summary>
        /// Reads a length prefixed field; null for a negative length.
        /// </summary>
        public static byte[]? ReadByteString(ReadOnlySpan<byte> buffer, ref int position, int maxLength)
        {
            if (position + 4 > buffer.Length)
            {
                throw new ServiceResultException(StatusCodes.BadDecodingError, "Message ends inside a length field.");
            }
            int length = BinaryPrimitives.ReadInt32LittleEndian(buffer[position..]);
            position += 4;
            if (length < 0)
            {
                return null;
            }
            if (length > maxLength || position + length > buffer.Length)
            {
                throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded, "A field of the message is too long.");
            }
            byte[] value = buffer.Slice(position, length).ToArray();
            position += length;
            return value;
        }

        private sealed class Writer
        {
            private readonly System.IO.MemoryStream m_stream = new();

            public Writer(uint messageType)
            {
                Write(messageType | TcpMessageType.Final);
                Write(0u);
            }

            public void Write(uint value)
            {
                Span<byte> bytes = stackalloc byte[4];
                BinaryPrimitives.WriteUInt32LittleEndian(bytes, value);
                m_stream.Write(bytes);
            }

            public void Write(string? value) => WriteString(m_stream, value);

            public byte[] ToArray()
            {
                byte[] message = m_stream.ToArray();
                BinaryPrimitives.WriteUInt32LittleEndian(message.AsSpan(4), (uint)message.Length);
                return message;
            }
        }

        private sealed class Reader
        {
            private readonly byte[] m_buffer;
            private int m_position;

            public Reader(byte[] buffer, int start = TcpMessageLimits.MessageHeaderSize)
            {
                m_buffer = buffer;
                m_position = start;
            }

            public uint ReadUInt32()
            {
                if (m_position + 4 > m_buffer.Length)
                {
                    throw new ServiceResultException(StatusCodes.BadTcpMessageTypeInvalid, "Message is too short.");
                }
                uint value = BinaryPrimitives.ReadUInt32LittleEndian(m_buffer.AsSpan(m_position));
                m_position += 4;
                return value;
            }

            public string? ReadString()
            {
                byte[]? bytes = ReadByteString(m_buffer, ref m_position, TcpMessageLimits.MaxEndpointUrlLength);
                return bytes == null ? null : Encoding.UTF8.GetString(bytes);
            }
        }
    }
}
