namespace Opc.Ua
{
    /// <summary>
    /// Server-side state of a node to read; not encoded.
    /// </summary>
    public partial class ReadValueId
    {
        /// <summary>
        /// Whether a node manager has handled the operation.
        /// </summary>
        public bool Processed { get; set; }
    }

    /// <summary>
    /// Server-side state of a node to read history of; not encoded.
    /// </summary>
    public partial class HistoryReadValueId
    {
        /// <summary>
        /// Whether a node manager has handled the operation.
        /// </summary>
        public bool Processed { get; set; }
    }

    /// <summary>
    /// Server-side state of a history update; not encoded.
    /// </summary>
    public partial class HistoryUpdateDetails
    {
        /// <summary>
        /// Whether a node manager has handled the operation.
        /// </summary>
        public bool Processed { get; set; }
    }

    /// <summary>
    /// Server-side state of a method call; not encoded.
    /// </summary>
    public partial class CallMethodRequest
    {
        /// <summary>
        /// Whether a node manager has handled the operation.
        /// </summary>
        public bool Processed { get; set; }
    }

    /// <summary>
    /// Server-side state of a monitored item to create; not encoded.
    /// </summary>
    public partial class MonitoredItemCreateRequest
    {
        /// <summary>
        /// Whether a node manager has handled the operation.
        /// </summary>
        public bool Processed { get; set; }
    }

    /// <summary>
    /// Server-side state of a monitored item to modify; not encoded.
    /// </summary>
    public partial class MonitoredItemModifyRequest
    {
        /// <summary>
        /// Whether a node manager has handled the operation.
        /// </summary>
        public bool Processed { get; set; }
    }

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
    /// Setting the target attributes a browse result mask asks for.
    /// </summary>
    public partial class ReferenceDescription
    {
        /// <summary>
        /// True until the reference has been checked against the browse filters; not encoded.
        /// </summary>
        public bool Unfiltered { get; set; }

        /// <summary>
        /// Sets the attributes of the target that the mask asks for and clears the others.
        /// </summary>
        public void SetTargetAttributes(
            BrowseResultMask resultMask,
            NodeClass nodeClass,
            QualifiedName browseName,
            LocalizedText displayName,
            ExpandedNodeId typeDefinition)
        {
            NodeClass = (resultMask & BrowseResultMask.NodeClass) != 0 ? nodeClass : NodeClass.Unspecified;
            BrowseName = (resultMask & BrowseResultMask.BrowseName) != 0 ? browseName : QualifiedName.Null;
            DisplayName = (resultMask & BrowseResultMask.DisplayName) != 0 ? displayName : LocalizedText.Null;
            TypeDefinition = (resultMask & BrowseResultMask.TypeDefinition) != 0 ? typeDefinition : ExpandedNodeId.Null;
        }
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
