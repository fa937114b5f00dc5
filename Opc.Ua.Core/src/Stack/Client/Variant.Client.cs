namespace Opc.Ua
{
    /// <summary>
    /// The forms in which the client library reads structures out of values.
    /// </summary>
    public readonly partial struct Variant
    {
        /// <summary>
        /// Returns the structures held in an array of extension objects.
        /// </summary>
        public bool TryGetStructure<T>(out ArrayOf<T> value) where T : IEncodeable => TryGetValue(out value);

        /// <summary>
        /// Returns the structure held in an extension object, decoding an encoded body with the
        /// factory of the context.
        /// </summary>
        public bool TryGetStructure<T>(IServiceMessageContext context, out T value) where T : IEncodeable => TryGetValue(out value, context);

        /// <summary>
        /// Returns the structures held in an array of extension objects, decoding encoded bodies
        /// with the factory of the context.
        /// </summary>
        public bool TryGetStructure<T>(IServiceMessageContext context, out ArrayOf<T> value) where T : IEncodeable => TryGetValue(out value, context);
    }
}
