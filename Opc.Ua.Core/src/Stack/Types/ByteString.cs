using System;
using System.Globalization;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// An immutable sequence of bytes. The default value is the null byte string, which differs
    /// from an empty one.
    /// </summary>
    public readonly partial struct ByteString : IEquatable<ByteString>, IComparable<ByteString>, IFormattable
    {
        private readonly byte[]? m_bytes;

        /// <summary>
        /// Creates a byte string that owns the array.
        /// </summary>
        public ByteString(byte[]? bytes)
        {
            m_bytes = bytes;
        }

        /// <summary>
        /// The null byte string.
        /// </summary>
        public static readonly ByteString Null;

        /// <summary>
        /// The empty byte string.
        /// </summary>
        public static readonly ByteString Empty = new([]);

        /// <summary>
        /// Copies bytes into a new byte string.
        /// </summary>
        public static ByteString From(ReadOnlySpan<byte> bytes) => new(bytes.ToArray());

        /// <summary>
        /// Copies bytes into a new byte string.
        /// </summary>
        public static ByteString From(ref ReadOnlySpan<byte> bytes) => new(bytes.ToArray());

        /// <summary>
        /// Copies an array into a new byte string; null stays null.
        /// </summary>
        public static ByteString From(byte[]? bytes) => bytes == null ? Null : new((byte[])bytes.Clone());

        /// <summary>
        /// Decodes a base64 string.
        /// </summary>
        public static ByteString FromBase64(string? text) => text == null ? Null : new(Convert.FromBase64String(text));

        /// <summary>
        /// True for the null byte string.
        /// </summary>
        public bool IsNull => m_bytes == null;

        /// <summary>
        /// True for the null or the empty byte string.
        /// </summary>
        public bool IsEmpty => m_bytes == null || m_bytes.Length == 0;

        /// <summary>
        /// True for the null or the empty byte string.
        /// </summary>
        public bool IsNullOrEmpty => IsEmpty;

        /// <summary>
        /// The number of bytes.
        /// </summary>
        public int Length => m_bytes?.Length ?? 0;

        /// <summary>
        /// The bytes.
        /// </summary>
        public ReadOnlySpan<byte> Span => m_bytes;

        /// <summary>
        /// The bytes.
        /// </summary>
        public ReadOnlyMemory<byte> Memory => m_bytes;

        /// <summary>
        /// The byte at an index.
        /// </summary>
        public byte this[int index] => m_bytes![index];

        /// <summary>
        /// A copy of the bytes; null for the null byte string.
        /// </summary>
        public byte[]? ToArray() => m_bytes == null ? null : (byte[])m_bytes.Clone();

        /// <summary>
        /// The bytes as base64.
        /// </summary>
        public string ToBase64() => m_bytes == null ? string.Empty : Convert.ToBase64String(m_bytes);

        /// <summary>
        /// The bytes as upper case hex.
        /// </summary>
        public string ToHexString() => m_bytes == null ? string.Empty : Convert.ToHexString(m_bytes);

        /// <inheritdoc/>
        public bool Equals(ByteString other)
        {
            if (m_bytes == null || other.m_bytes == null)
            {
                return m_bytes == other.m_bytes;
            }
            return m_bytes.AsSpan().SequenceEqual(other.m_bytes);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj switch
            {
                ByteString other => Equals(other),
                byte[] bytes => Equals(new ByteString(bytes)),
                _ => false
            };
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            if (m_bytes == null)
            {
                return 0;
            }
            var hash = new HashCode();
            hash.AddBytes(m_bytes);
            return hash.ToHashCode();
        }

        /// <inheritdoc/>
        public int CompareTo(ByteString other) => Span.SequenceCompareTo(other.Span);

        /// <inheritdoc/>
        public override string ToString() => ToHexString();

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider) => ToHexString();

        public static bool operator ==(ByteString left, ByteString right) => left.Equals(right);
        public static bool operator !=(ByteString left, ByteString right) => !left.Equals(right);
        public static implicit operator ByteString(byte[]? bytes) => new(bytes);
        public static implicit operator ReadOnlySpan<byte>(ByteString value) => value.Span;
    }
}
