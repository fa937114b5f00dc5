/*
 * Value types for the bodies of the connection-level messages: HEL, ACK, ERR and reverse hello,
 * each a readonly struct of uint and string fields with init-only properties. They hold no
 * encoding logic. TcpMessageCodec converts them to and from bytes. TcpListenerChannel decodes a
 * Hello, derives its buffer sizes and peer limits from it, and answers with an Acknowledge, or
 * sends an ErrorMessage when it reports a failure. Each struct compares by value over every field,
 * builds ToString from its properties, and deconstructs in constructor order; a default instance
 * has zero numbers and null strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// A HEL message body.
    /// </summary>
    public readonly struct HelloMessage : System.IEquatable<HelloMessage>
    {
        /// <summary>
        /// The channel's Hello handling reads no value from this field and answers with its own
        /// TcpMessageLimits.ProtocolVersion instead.
        /// </summary>
        private readonly uint m_ProtocolVersion;
        /// <summary>
        /// Bytes the client can receive per chunk; the channel lowers its SendBufferSize to this
        /// and rejects a Hello where it is below TcpMessageLimits.MinBufferSize.
        /// </summary>
        private readonly uint m_ReceiveBufferSize;
        /// <summary>
        /// Bytes the client sends per chunk; the server's ReceiveBufferSize becomes the smaller of
        /// its own and this, e.g. own 65535 and client 8192 gives 8192.
        /// </summary>
        private readonly uint m_SendBufferSize;
        /// <summary>
        /// Stored as PeerMaxMessageSize after clamping to int.MaxValue, so 4294967295 becomes
        /// 2147483647 instead of a negative int.
        /// </summary>
        private readonly uint m_MaxMessageSize;
        /// <summary>
        /// Clamped to int.MaxValue the same way and stored as PeerMaxChunkCount.
        /// </summary>
        private readonly uint m_MaxChunkCount;
        /// <summary>
        /// When decoding hits the encoding limit, the channel reports it as
        /// BadTcpEndpointUrlInvalid; the struct itself accepts null here.
        /// </summary>
        private readonly string m_EndpointUrl;
        /// <summary>
        /// Creates a new instance of a struct.
        /// </summary>
        public HelloMessage(uint ProtocolVersion, uint ReceiveBufferSize, uint SendBufferSize, uint MaxMessageSize, uint MaxChunkCount, string EndpointUrl)
        {
            // Stores the arguments as given with no range checks; the channel enforces limits
            // after decoding.
            m_ProtocolVersion = ProtocolVersion;
            m_ReceiveBufferSize = ReceiveBufferSize;
            m_SendBufferSize = SendBufferSize;
            m_MaxMessageSize = MaxMessageSize;
            m_MaxChunkCount = MaxChunkCount;
            m_EndpointUrl = EndpointUrl;
        }
        /// <summary>
        /// Init accessors let a changed copy be built with a with expression or an object
        /// initializer, while each instance stays immutable.
        /// </summary>
        public uint ProtocolVersion { get => m_ProtocolVersion; init => m_ProtocolVersion = value; }
        public uint ReceiveBufferSize { get => m_ReceiveBufferSize; init => m_ReceiveBufferSize = value; }
        public uint SendBufferSize { get => m_SendBufferSize; init => m_SendBufferSize = value; }
        public uint MaxMessageSize { get => m_MaxMessageSize; init => m_MaxMessageSize = value; }
        public uint MaxChunkCount { get => m_MaxChunkCount; init => m_MaxChunkCount = value; }
        public string EndpointUrl { get => m_EndpointUrl; init => m_EndpointUrl = value; }
        /// <inheritdoc/>
        public override string ToString()
        {
            // PrintMembers returns true, so a space always precedes the closing brace, giving
            // "HelloMessage { ProtocolVersion = 0, ..., EndpointUrl = x }"; a null EndpointUrl
            // leaves nothing after "EndpointUrl = ".
            var builder = new System.Text.StringBuilder();
            builder.Append("HelloMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Appends the fields in declaration order; the bool only tells ToString whether to add the
        /// trailing space.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("ProtocolVersion = ");
            builder.Append(ProtocolVersion.ToString());
            builder.Append(", ReceiveBufferSize = ");
            builder.Append(ReceiveBufferSize.ToString());
            builder.Append(", SendBufferSize = ");
            builder.Append(SendBufferSize.ToString());
            builder.Append(", MaxMessageSize = ");
            builder.Append(MaxMessageSize.ToString());
            builder.Append(", MaxChunkCount = ");
            builder.Append(MaxChunkCount.ToString());
            builder.Append(", EndpointUrl = ");
            builder.Append(EndpointUrl);
            return true;
        }

        public static bool operator !=(HelloMessage left, HelloMessage right) => !(left == right);
        /// <summary>
        /// Both operators go through Equals(HelloMessage), so comparing two values boxes neither.
        /// </summary>
        public static bool operator ==(HelloMessage left, HelloMessage right) => left.Equals(right);
        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Folds each field into a running value in declaration order, multiplying by
            // -1521134295 before adding the next; equal messages hash alike because Equals
            // compares the same six fields.
            return (((((EqualityComparer<uint>.Default.GetHashCode(m_ProtocolVersion) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_ReceiveBufferSize)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_SendBufferSize)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_MaxMessageSize)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_MaxChunkCount)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(m_EndpointUrl));
        }

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is HelloMessage && Equals((HelloMessage)obj);
        /// <inheritdoc/>
        public bool Equals(HelloMessage other) => EqualityComparer<uint>.Default.Equals(m_ProtocolVersion, other.m_ProtocolVersion) && EqualityComparer<uint>.Default.Equals(m_ReceiveBufferSize, other.m_ReceiveBufferSize) && EqualityComparer<uint>.Default.Equals(m_SendBufferSize, other.m_SendBufferSize) && EqualityComparer<uint>.Default.Equals(m_MaxMessageSize, other.m_MaxMessageSize) && EqualityComparer<uint>.Default.Equals(m_MaxChunkCount, other.m_MaxChunkCount) && EqualityComparer<string>.Default.Equals(m_EndpointUrl, other.m_EndpointUrl);

        /// <summary>
        /// Outputs follow constructor order, so a positional deconstruction of a Hello lines up
        /// with the arguments of new HelloMessage(...).
        /// </summary>
        public void Deconstruct(out uint ProtocolVersion, out uint ReceiveBufferSize, out uint SendBufferSize, out uint MaxMessageSize, out uint MaxChunkCount, out string EndpointUrl)
        {
            ProtocolVersion = this.ProtocolVersion;
            ReceiveBufferSize = this.ReceiveBufferSize;
            SendBufferSize = this.SendBufferSize;
            MaxMessageSize = this.MaxMessageSize;
            MaxChunkCount = this.MaxChunkCount;
            EndpointUrl = this.EndpointUrl;
        }
    }
    /// <summary>
    /// The server's answer to a Hello: HelloMessage's numeric fields without the URL. The channel
    /// fills it with its protocol version, the reduced buffer sizes, its MaxMessageSize floored at
    /// 0, and 0 for MaxChunkCount.
    /// </summary>
    public readonly struct AcknowledgeMessage : System.IEquatable<AcknowledgeMessage>
    {
        private readonly uint m_ProtocolVersion;
        private readonly uint m_ReceiveBufferSize;
        private readonly uint m_SendBufferSize;
        /// <summary>
        /// The channel passes Math.Max(MaxMessageSize, 0), so a negative setting goes out as 0
        /// rather than wrapping to a large uint.
        /// </summary>
        private readonly uint m_MaxMessageSize;
        /// <summary>
        /// The channel's Hello handling passes 0 here.
        /// </summary>
        private readonly uint m_MaxChunkCount;
        /// <summary>
        /// Stores the values unchecked, as HelloMessage does.
        /// </summary>
        public AcknowledgeMessage(uint ProtocolVersion, uint ReceiveBufferSize, uint SendBufferSize, uint MaxMessageSize, uint MaxChunkCount)
        {
            m_ProtocolVersion = ProtocolVersion;
            m_ReceiveBufferSize = ReceiveBufferSize;
            m_SendBufferSize = SendBufferSize;
            m_MaxMessageSize = MaxMessageSize;
            m_MaxChunkCount = MaxChunkCount;
        }
        public uint ProtocolVersion { get => m_ProtocolVersion; init => m_ProtocolVersion = value; }
        public uint ReceiveBufferSize { get => m_ReceiveBufferSize; init => m_ReceiveBufferSize = value; }
        public uint SendBufferSize { get => m_SendBufferSize; init => m_SendBufferSize = value; }
        public uint MaxMessageSize { get => m_MaxMessageSize; init => m_MaxMessageSize = value; }
        public uint MaxChunkCount { get => m_MaxChunkCount; init => m_MaxChunkCount = value; }
        /// <inheritdoc/>
        public override string ToString()
        {
            // Same layout as HelloMessage's ToString minus EndpointUrl, so no null string can
            // appear in the output.
            var builder = new System.Text.StringBuilder();
            builder.Append("AcknowledgeMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("ProtocolVersion = ");
            builder.Append(ProtocolVersion.ToString());
            builder.Append(", ReceiveBufferSize = ");
            builder.Append(ReceiveBufferSize.ToString());
            builder.Append(", SendBufferSize = ");
            builder.Append(SendBufferSize.ToString());
            builder.Append(", MaxMessageSize = ");
            builder.Append(MaxMessageSize.ToString());
            builder.Append(", MaxChunkCount = ");
            builder.Append(MaxChunkCount.ToString());
            return true;
        }

        public static bool operator !=(AcknowledgeMessage left, AcknowledgeMessage right) => !(left == right);
        public static bool operator ==(AcknowledgeMessage left, AcknowledgeMessage right) => left.Equals(right);
        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The five-field form of the HelloMessage hash; because each step multiplies before
            // adding, swapped buffer sizes usually hash differently.
            return ((((EqualityComparer<uint>.Default.GetHashCode(m_ProtocolVersion) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_ReceiveBufferSize)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_SendBufferSize)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_MaxMessageSize)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(m_MaxChunkCount));
        }

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is AcknowledgeMessage && Equals((AcknowledgeMessage)obj);
        /// <inheritdoc/>
        public bool Equals(AcknowledgeMessage other) => EqualityComparer<uint>.Default.Equals(m_ProtocolVersion, other.m_ProtocolVersion) && EqualityComparer<uint>.Default.Equals(m_ReceiveBufferSize, other.m_ReceiveBufferSize) && EqualityComparer<uint>.Default.Equals(m_SendBufferSize, other.m_SendBufferSize) && EqualityComparer<uint>.Default.Equals(m_MaxMessageSize, other.m_MaxMessageSize) && EqualityComparer<uint>.Default.Equals(m_MaxChunkCount, other.m_MaxChunkCount);
        /// <summary>
        /// Outputs follow constructor order.
        /// </summary>
        public void Deconstruct(out uint ProtocolVersion, out uint ReceiveBufferSize, out uint SendBufferSize, out uint MaxMessageSize, out uint MaxChunkCount)
        {
            ProtocolVersion = this.ProtocolVersion;
            ReceiveBufferSize = this.ReceiveBufferSize;
            SendBufferSize = this.SendBufferSize;
            MaxMessageSize = this.MaxMessageSize;
            MaxChunkCount = this.MaxChunkCount;
        }
    }
    /// <summary>
    /// SendErrorMessageAsync fills StatusCode from ServiceResult.Code and Reason from the localized
    /// text, falling back to the status code's symbolic id when that text is null.
    /// </summary>
    public readonly struct ErrorMessage : System.IEquatable<ErrorMessage>
    {
        private readonly uint m_StatusCode;
        private readonly string m_Reason;
        public ErrorMessage(uint StatusCode, string Reason)
        {
            m_StatusCode = StatusCode;
            m_Reason = Reason;
        }
        public uint StatusCode { get => m_StatusCode; init => m_StatusCode = value; }
        public string Reason { get => m_Reason; init => m_Reason = value; }
        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("ErrorMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("StatusCode = ");
            // The code prints as a decimal uint, e.g. 0x80000000 shows as 2147483648, not in hex.
            builder.Append(this.StatusCode.ToString());
            builder.Append(", Reason = ");
            builder.Append(Reason);
            return true;
        }

        public static bool operator !=(ErrorMessage left, ErrorMessage right) => !(left == right);
        public static bool operator ==(ErrorMessage left, ErrorMessage right) => left.Equals(right);
        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Combined as in HelloMessage; a null Reason hashes to 0 through the default comparer.
            return (EqualityComparer<uint>.Default.GetHashCode(m_StatusCode) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(m_Reason));
        }

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is ErrorMessage && Equals((ErrorMessage)obj);
        /// <inheritdoc/>
        public bool Equals(ErrorMessage other) => EqualityComparer<uint>.Default.Equals(m_StatusCode, other.m_StatusCode) && EqualityComparer<string>.Default.Equals(m_Reason, other.m_Reason);
        /// <summary>
        /// Outputs follow constructor order: status first, then reason.
        /// </summary>
        public void Deconstruct(out uint StatusCode, out string Reason)
        {
            StatusCode = this.StatusCode;
            Reason = this.Reason;
        }
    }
    /// <summary>
    /// Holds a server URI and an endpoint URL; both may be null, and Equals compares them
    /// ordinally.
    /// </summary>
    public readonly struct ReverseHelloMessage : System.IEquatable<ReverseHelloMessage>
    {
        private readonly string m_ServerUri;
        private readonly string m_EndpointUrl;
        public ReverseHelloMessage(string ServerUri, string EndpointUrl)
        {
            m_ServerUri = ServerUri;
            m_EndpointUrl = EndpointUrl;
        }
        public string ServerUri { get => m_ServerUri; init => m_ServerUri = value; }
        public string EndpointUrl { get => m_EndpointUrl; init => m_EndpointUrl = value; }
        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("ReverseHelloMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("ServerUri = ");
            builder.Append(ServerUri);
            builder.Append(", EndpointUrl = ");
            builder.Append(EndpointUrl);
            return true;
        }
        public static bool operator !=(ReverseHelloMessage left, ReverseHelloMessage right) => !(left == right);
        public static bool operator ==(ReverseHelloMessage left, ReverseHelloMessage right) => left.Equals(right);

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // With both strings null, the result is 0 * -1521134295 + 0, which is 0.
            return (EqualityComparer<string>.Default.GetHashCode(m_ServerUri) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(m_EndpointUrl));
        }

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is ReverseHelloMessage && Equals((ReverseHelloMessage)obj);
        /// <inheritdoc/>
        public bool Equals(ReverseHelloMessage other) => EqualityComparer<string>.Default.Equals(m_ServerUri, other.m_ServerUri) && EqualityComparer<string>.Default.Equals(m_EndpointUrl, other.m_EndpointUrl);
        /// <summary>
        /// Outputs follow constructor order: server URI, then endpoint URL.
        /// </summary>
        public void Deconstruct(out string ServerUri, out string EndpointUrl)
        {
            ServerUri = this.ServerUri;
            EndpointUrl = this.EndpointUrl;
        }
    }
}
