/*
 * Defines two OPC UA structures and registers them, along with filter and operand types, in the
 * encodeable factory's lookup table. QueryFirstRequest implements the codec members directly.
 * ReadEventDetails extends HistoryReadDetails and delegates to the base class before handling its
 * own fields. Each structure writes its fields through an IEncoder and reads them back through an
 * IDecoder in one fixed order, inside the OpcUaXsd namespace. Each also compares itself field by
 * field, and clones itself with a memberwise copy followed by fresh copies of the nested
 * structures. AddFilterTypes adds the seven types to a dictionary keyed by ExpandedNodeId.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Opc.Ua
{
    #region QueryFirstRequest Class
    /// <summary>
    /// The QueryFirstRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class QueryFirstRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public QueryFirstRequest()
        {
            // RequestHeader, View and Filter get fresh instances, so all three are non-null on a
            // new request; NodeTypes and the two counts keep their default values until assigned
            // or decoded.
            RequestHeader = new RequestHeader();
            View = new ViewDescription();
            Filter = new ContentFilter();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The View field.</summary>
        [DataTypeField(Order = 1)]
        public ViewDescription View { get; set; }

        /// <summary>The NodeTypes field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<NodeTypeDescription> NodeTypes { get; set; }

        /// <summary>The Filter field.</summary>
        [DataTypeField(Order = 3)]
        public ContentFilter Filter { get; set; }

        /// <summary>The MaxDataSetsToReturn field.</summary>
        [DataTypeField(Order = 4)]
        public uint MaxDataSetsToReturn { get; set; }

        /// <summary>The MaxReferencesToReturn field.</summary>
        [DataTypeField(Order = 5)]
        public uint MaxReferencesToReturn { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.QueryFirstRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.QueryFirstRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.QueryFirstRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Fields are written in their DataTypeField Order, 0 through 5, under the OpcUaXsd
            // namespace. Decode reads the same sequence, so moving or inserting a field here
            // without the same change there shifts every later field.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeable("View", View);
            // NodeTypes goes out as an array of nested structures, and each element is written by
            // its own Encode.
            encoder.WriteEncodeableArray("NodeTypes", NodeTypes);
            encoder.WriteEncodeable("Filter", Filter);
            encoder.WriteUInt32("MaxDataSetsToReturn", MaxDataSetsToReturn);
            encoder.WriteUInt32("MaxReferencesToReturn", MaxReferencesToReturn);
            // The pop balances the push above; without it OpcUaXsd would stay on the encoder's
            // namespace stack for whatever the caller writes next.
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decoding follows Encode field for field and replaces the three instances the
            // constructor allocated with the decoded ones.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            View = decoder.ReadEncodeable<ViewDescription>("View");
            NodeTypes = decoder.ReadEncodeableArray<NodeTypeDescription>("NodeTypes");
            Filter = decoder.ReadEncodeable<ContentFilter>("Filter");
            MaxDataSetsToReturn = decoder.ReadUInt32("MaxDataSetsToReturn");
            MaxReferencesToReturn = decoder.ReadUInt32("MaxReferencesToReturn");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance compared with itself returns true without visiting any field.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null, or an object of another type, fails this pattern and yields false. A subclass
            // instance passes, and then only the fields declared here are compared.
            if (encodeable is not QueryFirstRequest value)
            {
                return false;
            }

            // Nested structures and the NodeTypes array go through DataTypeUtils.IsEqual, and the
            // two counts are plain uint comparisons; the first difference returns false.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(View, value.View)) return false;
            if (!DataTypeUtils.IsEqual(NodeTypes, value.NodeTypes)) return false;
            if (!DataTypeUtils.IsEqual(Filter, value.Filter)) return false;
            if (MaxDataSetsToReturn != value.MaxDataSetsToReturn) return false;
            if (MaxReferencesToReturn != value.MaxReferencesToReturn) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // MemberwiseClone carries the two uint counts over as they are. RequestHeader, View,
            // NodeTypes and Filter are then replaced by what DataTypeUtils.Clone returns, rather
            // than left as the memberwise copy made them.
            var clone = (QueryFirstRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.View = DataTypeUtils.Clone(View);
            clone.NodeTypes = DataTypeUtils.Clone(NodeTypes);
            clone.Filter = DataTypeUtils.Clone(Filter);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReadEventDetails Class
    /// <summary>
    /// The ReadEventDetails structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReadEventDetails : HistoryReadDetails
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReadEventDetails()
        {
            // Only Filter is allocated. NumValuesPerNode starts at 0, and StartTime and EndTime
            // keep DateTimeUtc's default until they are set or decoded.
            Filter = new EventFilter();
        }
        #endregion

        #region Public Properties
        /// <summary>The NumValuesPerNode field.</summary>
        [DataTypeField(Order = 0)]
        public uint NumValuesPerNode { get; set; }

        /// <summary>The StartTime field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc StartTime { get; set; }

        /// <summary>The EndTime field.</summary>
        [DataTypeField(Order = 2)]
        public DateTimeUtc EndTime { get; set; }

        /// <summary>The Filter field.</summary>
        [DataTypeField(Order = 3)]
        public EventFilter Filter { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.ReadEventDetails;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.ReadEventDetails_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.ReadEventDetails_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            // The inherited fields are written first, outside this namespace push, followed by
            // this type's four fields in Order 0 to 3. Decode calls base.Decode first for the same
            // reason, which keeps both directions aligned.
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("NumValuesPerNode", NumValuesPerNode);
            encoder.WriteDateTime("StartTime", StartTime);
            encoder.WriteDateTime("EndTime", EndTime);
            encoder.WriteEncodeable("Filter", Filter);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            // The base fields are read before this type's own fields, matching the order in which
            // Encode wrote them.
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NumValuesPerNode = decoder.ReadUInt32("NumValuesPerNode");
            StartTime = decoder.ReadDateTime("StartTime");
            EndTime = decoder.ReadDateTime("EndTime");
            Filter = decoder.ReadEncodeable<EventFilter>("Filter");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            // The base comparison runs first. A difference in the inherited fields, or any
            // argument the base rejects, returns false before the type check below.
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            // Even when the base accepts the argument, it must also be a ReadEventDetails or a
            // subclass before the fields declared here are compared.
            if (encodeable is not ReadEventDetails value)
            {
                return false;
            }

            if (NumValuesPerNode != value.NumValuesPerNode) return false;
            // The two timestamps use DateTimeUtc's inequality operator, while the nested Filter
            // goes through DataTypeUtils.IsEqual.
            if (StartTime != value.StartTime) return false;
            if (EndTime != value.EndTime) return false;
            if (!DataTypeUtils.IsEqual(Filter, value.Filter)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            // The cast requires base.Clone to return an object of the runtime type; if it returned
            // any other type, the cast would throw InvalidCastException. After the cast only
            // Filter is replaced, and the count and both times carry over from the base copy.
            var clone = (ReadEventDetails)base.Clone();
            clone.Filter = DataTypeUtils.Clone(Filter);
            return clone;
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// The structure types of namespace 0 that are or carry event filters and their operands.
    /// </summary>
    public partial class EncodeableFactory
    {
        static partial void AddFilterTypes(Dictionary<ExpandedNodeId, IEncodeableType> types)
        {
            // Each call adds one type to the table, seven in all: the two structures defined above
            // plus the event filter and the four operand types.
            Add<QueryFirstRequest>(types);
            Add<ReadEventDetails>(types);
            Add<EventFilter>(types);
            Add<AttributeOperand>(types);
            Add<ElementOperand>(types);
            Add<LiteralOperand>(types);
            Add<SimpleAttributeOperand>(types);
        }
    }
}
