using System;

namespace Opc.Ua.Gds.Client
{
    /// <summary>
    /// The forms in which the Pull DCA code copies bytes and searches arrays.
    /// </summary>
    internal static class PullDcaExtensions
    {
        /// <summary>
        /// A byte string that owns a copy of the bytes.
        /// </summary>
        public static ByteString ToByteString(this ReadOnlySpan<byte> bytes)
        {
            return ByteString.From(bytes);
        }

        /// <summary>
        /// Whether any element matches the predicate; a null array holds none.
        /// </summary>
        public static bool Contains<T>(this ArrayOf<T> values, Func<T, bool> predicate)
        {
            for (int ii = 0; ii < values.Count; ii++)
            {
                if (predicate(values[ii]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
