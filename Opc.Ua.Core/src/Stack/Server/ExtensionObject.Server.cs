namespace Opc.Ua
{
    public readonly partial struct ExtensionObject
    {
        /// <summary>
        /// Returns the body as the encodeable type; with a context, an encoded body is decoded.
        /// </summary>
        public bool TryGetValue<T>(out T value, IServiceMessageContext? context = null)
            where T : IEncodeable
        {
            return context == null
                ? TryGetEncodeable(out value)
                : TryGetEncodeable(context, out value);
        }

        /// <summary>
        /// Returns the body when it is binary encoded.
        /// </summary>
        public bool TryGetAsBinary(out ByteString body)
        {
            if (m_body is ByteString bytes)
            {
                body = bytes;
                return true;
            }

            body = default;
            return false;
        }
    }
}
