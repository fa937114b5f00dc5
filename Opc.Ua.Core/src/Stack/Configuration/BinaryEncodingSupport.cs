namespace Opc.Ua
{
    /// <summary>
    /// Whether a client uses the binary encoding with an endpoint.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    public enum BinaryEncodingSupport
    {
        /// <summary>
        /// The binary encoding is used when the server offers it.
        /// </summary>
        Optional = 0,

        /// <summary>
        /// The binary encoding must be used.
        /// </summary>
        Required = 1,

        /// <summary>
        /// The binary encoding is not used.
        /// </summary>
        None = 2
    }
}
