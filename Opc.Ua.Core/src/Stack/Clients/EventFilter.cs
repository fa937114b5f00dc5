using System;

namespace Opc.Ua
{
    /// <summary>
    /// The filter of an event monitored item: the fields each event notification carries, in
    /// order, and the condition an event must meet to be reported.
    /// </summary>
    public partial class EventFilter : MonitoringFilter
    {
        /// <summary>
        /// The fields to report, one value per clause in each notification.
        /// </summary>
        public ArrayOf<SimpleAttributeOperand> SelectClauses { get; set; }

        /// <summary>
        /// The condition events must meet.
        /// </summary>
        public ContentFilter WhereClause { get; set; } = new();

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.EventFilter;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.EventFilter_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.EventFilter_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("SelectClauses", SelectClauses);
            encoder.WriteEncodeable("WhereClause", WhereClause);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SelectClauses = decoder.ReadEncodeableArray<SimpleAttributeOperand>("SelectClauses");
            WhereClause = decoder.ReadEncodeable<ContentFilter>("WhereClause");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not EventFilter other || !base.IsEqual(encodeable) || SelectClauses.Count != other.SelectClauses.Count)
            {
                return false;
            }
            for (int ii = 0; ii < SelectClauses.Count; ii++)
            {
                if (!SelectClauses[ii].IsEqual(other.SelectClauses[ii]))
                {
                    return false;
                }
            }
            return WhereClause?.IsEqual(other.WhereClause) ?? other.WhereClause == null;
        }
    }
}
