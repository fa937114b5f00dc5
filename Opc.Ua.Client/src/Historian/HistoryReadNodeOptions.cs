namespace Opc.Ua.Client.Historian
{
    /// <summary>
    /// Provides node-specific strongly-typed <c>HistoryRead</c> options.
    /// </summary>
    public sealed record class HistoryReadNodeOptions
    {
        /// <summary>
        /// The numeric range to apply when reading array values.
        /// </summary>
        public NumericRange IndexRange { get; init; }

        /// <summary>
        /// Specifies the required data encoding for extension object and
        /// encodeable data value results.
        /// </summary>
        public QualifiedName DataEncoding { get; init; } = QualifiedName.Null;
    }
}
