namespace Opc.Ua
{
    /// <summary>
    /// Server-side state of a view; not encoded.
    /// </summary>
    public partial class ViewDescription
    {
        /// <summary>
        /// The handle the node manager that owns the view gave it.
        /// </summary>
        public object? Handle { get; set; }
    }

    /// <summary>
    /// The proxy an endpoint is reached through.
    /// </summary>
    public partial class EndpointDescription
    {
        /// <summary>
        /// The URL of the proxy to connect through; not encoded.
        /// </summary>
        public string? ProxyUrl { get; set; }
    }

    /// <summary>
    /// The encoding limits beyond the specification fields and the default configuration.
    /// </summary>
    public partial class EndpointConfiguration
    {
        /// <summary>
        /// The deepest nesting a message may have; not encoded.
        /// </summary>
        public int MaxEncodingNestingLevels { get; set; }

        /// <summary>
        /// How often the decoder may recover from a bad field; not encoded.
        /// </summary>
        public int MaxDecoderRecoveries { get; set; }

        /// <summary>
        /// Creates a configuration with the default limits and timeouts.
        /// </summary>
        public static EndpointConfiguration Create()
        {
            return new EndpointConfiguration
            {
                OperationTimeout = 120000,
                UseBinaryEncoding = true,
                MaxStringLength = DefaultEncodingLimits.MaxStringLength,
                MaxByteStringLength = DefaultEncodingLimits.MaxByteStringLength,
                MaxArrayLength = DefaultEncodingLimits.MaxArrayLength,
                MaxMessageSize = DefaultEncodingLimits.MaxMessageSize,
                MaxBufferSize = ushort.MaxValue,
                ChannelLifetime = 30000,
                SecurityTokenLifetime = 3600000,
                MaxEncodingNestingLevels = DefaultEncodingLimits.MaxEncodingNestingLevels,
                MaxDecoderRecoveries = DefaultEncodingLimits.MaxDecoderRecoveries
            };
        }
    }

    /// <summary>
    /// Where the fields of the structure itself begin.
    /// </summary>
    public partial class StructureDefinition
    {
        /// <summary>
        /// The index of the first field the structure adds to those of its base type; not
        /// encoded.
        /// </summary>
        public int FirstExplicitFieldIndex { get; set; }
    }

    /// <summary>
    /// Whether the enumeration is a set of flags.
    /// </summary>
    public partial class EnumDefinition
    {
        /// <summary>
        /// True when the values are bits that combine; not encoded.
        /// </summary>
        public bool IsOptionSet { get; set; }
    }
}
