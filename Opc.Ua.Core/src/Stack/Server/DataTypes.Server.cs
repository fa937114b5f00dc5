/*
 * Declares two structures the server exchanges, a data change filter built on the monitoring
 * filter and a key paired with its signature, along with the trigger enumeration the filter uses
 * and the numeric ids naming each type and its encodings. Each structure encodes and decodes its
 * fields in one fixed order inside a pushed and popped namespace, so a decoder reads back what an
 * encoder wrote. The filter passes each encode, decode, compare and clone through its base class
 * first, so the inherited part comes before its own fields. The id classes turn the numeric
 * constants at the end into the node ids that the TypeId and encoding id properties return.
 */
using System;

namespace Opc.Ua
{
    #region DataChangeTrigger Enumeration
    /// <summary>
    /// The DataChangeTrigger enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum DataChangeTrigger
    {
        /// <summary>The Status value.</summary>
        Status = 0,

        /// <summary>The StatusValue value.</summary>
        StatusValue = 1,

        /// <summary>The StatusValueTimestamp value.</summary>
        StatusValueTimestamp = 2
    }
    #endregion

    #region DataChangeFilter Class
    /// <summary>
    /// The DataChangeFilter structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DataChangeFilter : MonitoringFilter
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataChangeFilter()
        {
            // A new filter starts with the StatusValue trigger (value 1); the deadband type and
            // deadband value keep their default of zero.
            Trigger = DataChangeTrigger.StatusValue;
        }
        #endregion

        #region Public Properties
        /// <summary>The Trigger field.</summary>
        [DataTypeField(Order = 0)]
        public DataChangeTrigger Trigger { get; set; }

        /// <summary>The DeadbandType field.</summary>
        [DataTypeField(Order = 1)]
        public uint DeadbandType { get; set; }

        /// <summary>The DeadbandValue field.</summary>
        [DataTypeField(Order = 2)]
        public double DeadbandValue { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.DataChangeFilter;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.DataChangeFilter_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.DataChangeFilter_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            // The base part is written before the own fields, and Decode reads it first as well;
            // changing the order in only one of the two methods breaks the round trip.
            base.Encode(encoder);
            // Field names are qualified by this namespace until the matching pop, so every push
            // needs its pop before the method returns.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEnumerated("Trigger", Trigger);
            encoder.WriteUInt32("DeadbandType", DeadbandType);
            encoder.WriteDouble("DeadbandValue", DeadbandValue);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            // Reads in exactly the order Encode writes: base part, then trigger, deadband type and
            // deadband value.
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Trigger = decoder.ReadEnumerated<DataChangeTrigger>("Trigger");
            DeadbandType = decoder.ReadUInt32("DeadbandType");
            DeadbandValue = decoder.ReadDouble("DeadbandValue");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            // The inherited part must match before the filter's own fields are compared at all.
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not DataChangeFilter value)
            {
                return false;
            }

            // All three own fields must be equal, checked in their declared order.
            if (Trigger != value.Trigger) return false;
            if (DeadbandType != value.DeadbandType) return false;
            // Uses exact double equality, so a NaN deadband makes a filter unequal even to its own
            // clone, and 0.0 equals -0.0.
            if (DeadbandValue != value.DeadbandValue) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            // The cast throws unless the base clone returns an instance of this class; the three
            // own fields are value types and need no copying of their own.
            var clone = (DataChangeFilter)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EphemeralKeyType Class
    /// <summary>
    /// The EphemeralKeyType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EphemeralKeyType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EphemeralKeyType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The PublicKey field.</summary>
        [DataTypeField(Order = 0)]
        public ByteString PublicKey { get; set; }

        /// <summary>The Signature field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString Signature { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.EphemeralKeyType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.EphemeralKeyType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.EphemeralKeyType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // No base part here: the two byte strings are the only fields, written public key
            // first.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteByteString("PublicKey", PublicKey);
            encoder.WriteByteString("Signature", Signature);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Reads the fields in the order Encode writes them, inside the same namespace.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            PublicKey = decoder.ReadByteString("PublicKey");
            Signature = decoder.ReadByteString("Signature");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal at once, before any field is compared.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not EphemeralKeyType value)
            {
                return false;
            }

            // Both the public key and the signature must match for the keys to be equal.
            if (PublicKey != value.PublicKey) return false;
            if (Signature != value.Signature) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // A shallow copy: the two byte string fields are taken over as field values, not
            // cloned one by one.
            var clone = (EphemeralKeyType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    /// <summary>The ids of the server data types' encodings.</summary>
    public static partial class ObjectIds
    {
        /// <summary>The id of the DataChangeFilter_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataChangeFilter_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataChangeFilter_Encoding_DefaultXml);
        /// <summary>The id of the DataChangeFilter_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataChangeFilter_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataChangeFilter_Encoding_DefaultBinary);
        /// <summary>The id of the EphemeralKeyType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EphemeralKeyType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EphemeralKeyType_Encoding_DefaultXml);
        /// <summary>The id of the EphemeralKeyType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EphemeralKeyType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EphemeralKeyType_Encoding_DefaultBinary);
    }

    /// <summary>The ids of the server data types.</summary>
    public static partial class DataTypeIds
    {
        /// <summary>The id of the DataChangeFilter DataType.</summary>
        public static readonly NodeId DataChangeFilter = new NodeId(Opc.Ua.DataTypes.DataChangeFilter);
        /// <summary>The id of the EphemeralKeyType DataType.</summary>
        public static readonly NodeId EphemeralKeyType = new NodeId(Opc.Ua.DataTypes.EphemeralKeyType);
    }

    /// <summary>The numbers of the server data types' encodings.</summary>
    public static partial class Objects
    {
        /// <summary>The DataChangeFilter_Encoding_DefaultXml Object.</summary>
        public const uint DataChangeFilter_Encoding_DefaultXml = 723;
        /// <summary>The DataChangeFilter_Encoding_DefaultBinary Object.</summary>
        public const uint DataChangeFilter_Encoding_DefaultBinary = 724;
        /// <summary>The EphemeralKeyType_Encoding_DefaultXml Object.</summary>
        public const uint EphemeralKeyType_Encoding_DefaultXml = 17553;
        /// <summary>The EphemeralKeyType_Encoding_DefaultBinary Object.</summary>
        public const uint EphemeralKeyType_Encoding_DefaultBinary = 17549;
    }

    /// <summary>The numbers of the server data types.</summary>
    public static partial class DataTypes
    {
        /// <summary>The DataChangeFilter DataType.</summary>
        public const uint DataChangeFilter = 722;
        /// <summary>The EphemeralKeyType DataType.</summary>
        public const uint EphemeralKeyType = 17548;
    }
}
