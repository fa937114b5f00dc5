namespace Opc.Ua
{
    /// <summary>
    /// Copies of byte strings.
    /// </summary>
    public readonly partial struct ByteString
    {
        /// <summary>
        /// A byte string over a copy of the bytes; the null byte string stays null.
        /// </summary>
        public ByteString Copy() => From(m_bytes);
    }
}
