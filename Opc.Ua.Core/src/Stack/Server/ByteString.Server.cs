namespace Opc.Ua
{
    /// <summary>
    /// Conversions of byte arrays to byte strings.
    /// </summary>
    public static class ByteStringServerExtensions
    {
        /// <summary>A byte string over the bytes; null gives the null byte string.</summary>
        public static ByteString ToByteString(this byte[]? bytes)
        {
            return bytes;
        }

        /// <summary>A copy of the bytes of an optional byte string; null when it is absent or null.</summary>
        public static byte[]? ToArray(this ByteString? value)
        {
            return value?.ToArray();
        }
    }
}
