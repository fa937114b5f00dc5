using System;
using System.Runtime.CompilerServices;

namespace Opc.Ua
{
    /// <summary>
    /// Collection expressions build byte strings: <c>ByteString value = [.. bytes];</c>.
    /// </summary>
    [CollectionBuilder(typeof(ByteString), nameof(Create))]
    public readonly partial struct ByteString
    {
        /// <summary>
        /// A byte string holding a copy of the bytes.
        /// </summary>
        public static ByteString Create(ReadOnlySpan<byte> bytes) => new(bytes.ToArray());

        /// <summary>
        /// Enumerates the bytes.
        /// </summary>
        public ReadOnlySpan<byte>.Enumerator GetEnumerator() => Span.GetEnumerator();
    }
}
