using System;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// A structure that encodes and decodes itself.
    /// </summary>
    public partial interface IEncodeable
    {
        /// <summary>
        /// The id of the data type.
        /// </summary>
        ExpandedNodeId TypeId { get; }

        /// <summary>
        /// The id of the binary encoding.
        /// </summary>
        ExpandedNodeId BinaryEncodingId { get; }

        /// <summary>
        /// The id of the XML encoding.
        /// </summary>
        ExpandedNodeId XmlEncodingId { get; }

        /// <summary>
        /// Writes the fields.
        /// </summary>
        void Encode(IEncoder encoder);

        /// <summary>
        /// Reads the fields.
        /// </summary>
        void Decode(IDecoder decoder);

        /// <summary>
        /// True when the other holds the same field values.
        /// </summary>
        bool IsEqual(IEncodeable? encodeable);
    }

    /// <summary>
    /// Describes an encodeable (or enumerated) type and creates instances of it.
    /// </summary>
    public partial interface IEncodeableType
    {
        /// <summary>
        /// The CLR type.
        /// </summary>
        Type Type { get; }

        /// <summary>
        /// The XML name of the type.
        /// </summary>
        XmlQualifiedName XmlName { get; }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        IEncodeable CreateInstance();
    }

    /// <summary>
    /// Finds encodeable types by their type or encoding ids.
    /// </summary>
    public partial interface IEncodeableFactory
    {
        /// <summary>
        /// Finds the type of a type id or encoding id.
        /// </summary>
        bool TryGetEncodeableType(ExpandedNodeId typeId, out IEncodeableType? encodeableType);
    }

    /// <summary>
    /// What encoders and decoders need: the tables that give indexes their meaning, the factory
    /// that finds structure types and the limits.
    /// </summary>
    public partial interface IServiceMessageContext
    {
        /// <summary>
        /// The namespace table.
        /// </summary>
        NamespaceTable NamespaceUris { get; }

        /// <summary>
        /// The server table.
        /// </summary>
        StringTable ServerUris { get; }

        /// <summary>
        /// The factory of structure types.
        /// </summary>
        IEncodeableFactory Factory { get; }

        /// <summary>
        /// The telemetry context.
        /// </summary>
        ITelemetryContext Telemetry { get; }

        /// <summary>
        /// The largest string.
        /// </summary>
        int MaxStringLength { get; }

        /// <summary>
        /// The largest byte string.
        /// </summary>
        int MaxByteStringLength { get; }

        /// <summary>
        /// The largest array.
        /// </summary>
        int MaxArrayLength { get; }

        /// <summary>
        /// The largest message.
        /// </summary>
        int MaxMessageSize { get; }

        /// <summary>
        /// The deepest nesting.
        /// </summary>
        int MaxEncodingNestingLevels { get; }

        /// <summary>
        /// How often the decoder may recover from a bad field.
        /// </summary>
        int MaxDecoderRecoveries { get; }
    }
}
