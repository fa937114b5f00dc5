using System;

namespace Opc.Ua
{
    /// <summary>
    /// The operators of a content filter element.
    /// </summary>
    public enum FilterOperator
    {
        Equals = 0,
        IsNull = 1,
        GreaterThan = 2,
        LessThan = 3,
        GreaterThanOrEqual = 4,
        LessThanOrEqual = 5,
        Like = 6,
        Not = 7,
        Between = 8,
        InList = 9,
        And = 10,
        Or = 11,
        Cast = 12,
        InView = 13,
        OfType = 14,
        RelatedTo = 15,
        BitwiseAnd = 16,
        BitwiseOr = 17
    }

    /// <summary>
    /// The base of the operands of a content filter element.
    /// </summary>
    public abstract class FilterOperand : IEncodeable
    {
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.FilterOperand;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.FilterOperand_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.FilterOperand_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            return ReferenceEquals(this, encodeable) || encodeable?.GetType() == GetType();
        }
    }

    /// <summary>
    /// An operand that refers to another element of the content filter by its index.
    /// </summary>
    public class ElementOperand : FilterOperand
    {
        /// <summary>
        /// The index of the element in the content filter.
        /// </summary>
        public uint Index { get; set; }

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.ElementOperand;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.ElementOperand_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.ElementOperand_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("Index", Index);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Index = decoder.ReadUInt32("Index");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            return ReferenceEquals(this, encodeable) || (encodeable is ElementOperand other && Index == other.Index);
        }
    }

    /// <summary>
    /// An operand that holds a literal value.
    /// </summary>
    public class LiteralOperand : FilterOperand
    {
        /// <summary>
        /// The value.
        /// </summary>
        public Variant Value { get; set; }

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.LiteralOperand;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.LiteralOperand_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.LiteralOperand_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteVariant("Value", Value);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Value = decoder.ReadVariant("Value");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            return ReferenceEquals(this, encodeable) || (encodeable is LiteralOperand other && Value == other.Value);
        }
    }

    /// <summary>
    /// An operand that selects an attribute of a node reached by a relative path from a node.
    /// </summary>
    public class AttributeOperand : FilterOperand
    {
        /// <summary>
        /// The node the path starts at.
        /// </summary>
        public NodeId NodeId { get; set; }

        /// <summary>
        /// The alias of the operand.
        /// </summary>
        public string? Alias { get; set; }

        /// <summary>
        /// The path from the node.
        /// </summary>
        public RelativePath BrowsePath { get; set; } = new();

        /// <summary>
        /// The attribute of the node at the end of the path.
        /// </summary>
        public uint AttributeId { get; set; }

        /// <summary>
        /// The part of an array value.
        /// </summary>
        public string? IndexRange { get; set; }

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.AttributeOperand;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.AttributeOperand_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.AttributeOperand_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteString("Alias", Alias);
            encoder.WriteEncodeable("BrowsePath", BrowsePath);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            Alias = decoder.ReadString("Alias");
            BrowsePath = decoder.ReadEncodeable<RelativePath>("BrowsePath");
            AttributeId = decoder.ReadUInt32("AttributeId");
            IndexRange = decoder.ReadString("IndexRange");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            return ReferenceEquals(this, encodeable) ||
                (encodeable is AttributeOperand other &&
                NodeId == other.NodeId &&
                Alias == other.Alias &&
                (BrowsePath?.IsEqual(other.BrowsePath) ?? other.BrowsePath == null) &&
                AttributeId == other.AttributeId &&
                IndexRange == other.IndexRange);
        }
    }

    /// <summary>
    /// An operand that selects an attribute of a node reached from an event (or a node of a
    /// type) by a path of browse names; the empty path selects the node itself.
    /// </summary>
    public class SimpleAttributeOperand : FilterOperand
    {
        /// <summary>
        /// The type the path starts at.
        /// </summary>
        public NodeId TypeDefinitionId { get; set; }

        /// <summary>
        /// The browse names of the path.
        /// </summary>
        public ArrayOf<QualifiedName> BrowsePath { get; set; }

        /// <summary>
        /// The attribute of the node at the end of the path.
        /// </summary>
        public uint AttributeId { get; set; }

        /// <summary>
        /// The part of an array value.
        /// </summary>
        public string? IndexRange { get; set; }

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.SimpleAttributeOperand;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.SimpleAttributeOperand_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.SimpleAttributeOperand_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("TypeDefinitionId", TypeDefinitionId);
            encoder.WriteQualifiedNameArray("BrowsePath", BrowsePath);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TypeDefinitionId = decoder.ReadNodeId("TypeDefinitionId");
            BrowsePath = decoder.ReadQualifiedNameArray("BrowsePath");
            AttributeId = decoder.ReadUInt32("AttributeId");
            IndexRange = decoder.ReadString("IndexRange");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            return ReferenceEquals(this, encodeable) ||
                (encodeable is SimpleAttributeOperand other &&
                TypeDefinitionId == other.TypeDefinitionId &&
                BrowsePath == other.BrowsePath &&
                AttributeId == other.AttributeId &&
                IndexRange == other.IndexRange);
        }
    }
}
