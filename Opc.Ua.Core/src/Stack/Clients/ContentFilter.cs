using System;

namespace Opc.Ua
{
    /// <summary>
    /// An element of a content filter: an operator applied to its operands, each a filter
    /// operand (element, literal, attribute or simple attribute operand) in an extension object.
    /// </summary>
    public class ContentFilterElement : IEncodeable
    {
        /// <summary>
        /// The operator.
        /// </summary>
        public FilterOperator FilterOperator { get; set; }

        /// <summary>
        /// The operands.
        /// </summary>
        public ArrayOf<ExtensionObject> FilterOperands { get; set; }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ContentFilterElement;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ContentFilterElement_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ContentFilterElement_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEnumerated("FilterOperator", FilterOperator);
            encoder.WriteExtensionObjectArray("FilterOperands", FilterOperands);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            FilterOperator = decoder.ReadEnumerated<FilterOperator>("FilterOperator");
            FilterOperands = decoder.ReadExtensionObjectArray("FilterOperands");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            return ReferenceEquals(this, encodeable) ||
                (encodeable is ContentFilterElement other &&
                FilterOperator == other.FilterOperator &&
                FilterOperands == other.FilterOperands);
        }
    }

    /// <summary>
    /// A filter made of elements; the first element is the root of the expression and the
    /// others are reached from it through element operands, which point down the list.
    /// </summary>
    public class ContentFilter : IEncodeable
    {
        /// <summary>
        /// The elements.
        /// </summary>
        public ArrayOf<ContentFilterElement> Elements { get; set; }

        /// <summary>
        /// Puts an element with an operator and its operands in front, as the new root of the
        /// filter, and returns it. The elements already there move one place down (their
        /// element operands follow). An operand that holds an element of this filter becomes an
        /// element operand pointing to it, one that holds a filter operand is used as it is, and
        /// any other value becomes a literal operand.
        /// </summary>
        public ContentFilterElement Push(FilterOperator filterOperator, params Variant[] operands)
        {
            var elements = new ContentFilterElement[Elements.Count + 1];
            for (int ii = 0; ii < Elements.Count; ii++)
            {
                ContentFilterElement element = Elements[ii];
                element.FilterOperands = element.FilterOperands.ConvertAll(MoveDown);
                elements[ii + 1] = element;
            }
            var filterOperands = new ExtensionObject[operands?.Length ?? 0];
            for (int ii = 0; ii < filterOperands.Length; ii++)
            {
                Variant operand = operands![ii];
                object? body = operand.Value is ExtensionObject extension ? extension.Body : null;
                filterOperands[ii] = body switch
                {
                    ContentFilterElement element => new ExtensionObject(new ElementOperand { Index = (uint)IndexOf(elements, element) }, false),
                    ElementOperand element => MoveDown(new ExtensionObject(element, false)),
                    FilterOperand filterOperand => new ExtensionObject(filterOperand, false),
                    _ => new ExtensionObject(new LiteralOperand { Value = operand }, false)
                };
            }
            var added = new ContentFilterElement
            {
                FilterOperator = filterOperator,
                FilterOperands = filterOperands
            };
            elements[0] = added;
            Elements = elements;
            return added;
        }

        /// <summary>
        /// The operand with its element index one place further down.
        /// </summary>
        private static ExtensionObject MoveDown(ExtensionObject operand)
        {
            return operand.Body is ElementOperand element
                ? new ExtensionObject(new ElementOperand { Index = element.Index + 1 }, false)
                : operand;
        }

        private static int IndexOf(ContentFilterElement[] elements, ContentFilterElement element)
        {
            int index = Array.IndexOf(elements, element);
            if (index < 0)
            {
                throw new ArgumentException("The operand is an element of another filter.", nameof(element));
            }
            return index;
        }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ContentFilter;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ContentFilter_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ContentFilter_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("Elements", Elements);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Elements = decoder.ReadEncodeableArray<ContentFilterElement>("Elements");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not ContentFilter other || Elements.Count != other.Elements.Count || Elements.IsNull != other.Elements.IsNull)
            {
                return false;
            }
            for (int ii = 0; ii < Elements.Count; ii++)
            {
                if (!Elements[ii].IsEqual(other.Elements[ii]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
