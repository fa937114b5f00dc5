#nullable enable

using System;
using System.Xml;

namespace Opc.Ua
{
    #region TransportQuotas Class

    /// <summary>
    /// Stores a set of transport quotas
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class TransportQuotas : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TransportQuotas()
        {
            MaxMessageSize = DefaultEncodingLimits.MaxMessageSize;
            MaxStringLength = DefaultEncodingLimits.MaxStringLength;
            MaxByteStringLength = DefaultEncodingLimits.MaxByteStringLength;
            MaxArrayLength = DefaultEncodingLimits.MaxArrayLength;
            MaxEncodingNestingLevels = DefaultEncodingLimits.MaxEncodingNestingLevels;
            MaxDecoderRecoveries = DefaultEncodingLimits.MaxDecoderRecoveries;

            MaxBufferSize = 65535;
            OperationTimeout = 120000;
            ChannelLifetime = 30000;
            SecurityTokenLifetime = 3600000;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The timeout for an operation.
        /// </summary>
        [DataTypeField(Order = 0)]
        public int OperationTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum length for any string.
        /// </summary>
        [DataTypeField(Order = 1)]
        public int MaxStringLength
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum length is any byte string.
        /// </summary>
        [DataTypeField(Order = 2)]
        public int MaxByteStringLength
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum length for any collection.
        /// </summary>
        [DataTypeField(Order = 3)]
        public int MaxArrayLength
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum size of any buffer used for encoding or decoding messages.
        /// </summary>
        [DataTypeField(Order = 4)]
        public int MaxMessageSize
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum size of any buffer used for buffering.
        /// </summary>
        [DataTypeField(Order = 5)]
        public int MaxBufferSize
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum number of nesting levels permitted for an object.
        /// </summary>
        [DataTypeField(Order = 6)]
        public int MaxEncodingNestingLevels
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum number of recoveries to attempt while decoding.
        /// </summary>
        [DataTypeField(Order = 7)]
        public int MaxDecoderRecoveries
        {
            get;
            set;
        }

        /// <summary>
        /// The lifetime of a channel.
        /// </summary>
        [DataTypeField(Order = 8)]
        public int ChannelLifetime
        {
            get;
            set;
        }

        /// <summary>
        /// The lifetime of a security token.
        /// </summary>
        [DataTypeField(Order = 9)]
        public int SecurityTokenLifetime
        {
            get;
            set;
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("TransportQuotas", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteInt32("OperationTimeout", OperationTimeout);
            encoder.WriteInt32("MaxStringLength", MaxStringLength);
            encoder.WriteInt32("MaxByteStringLength", MaxByteStringLength);
            encoder.WriteInt32("MaxArrayLength", MaxArrayLength);
            encoder.WriteInt32("MaxMessageSize", MaxMessageSize);
            encoder.WriteInt32("MaxBufferSize", MaxBufferSize);
            encoder.WriteInt32("MaxEncodingNestingLevels", MaxEncodingNestingLevels);
            encoder.WriteInt32("MaxDecoderRecoveries", MaxDecoderRecoveries);
            encoder.WriteInt32("ChannelLifetime", ChannelLifetime);
            encoder.WriteInt32("SecurityTokenLifetime", SecurityTokenLifetime);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("OperationTimeout"))
            {
                OperationTimeout = decoder.ReadInt32("OperationTimeout");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxStringLength"))
            {
                MaxStringLength = decoder.ReadInt32("MaxStringLength");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxByteStringLength"))
            {
                MaxByteStringLength = decoder.ReadInt32("MaxByteStringLength");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxArrayLength"))
            {
                MaxArrayLength = decoder.ReadInt32("MaxArrayLength");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxMessageSize"))
            {
                MaxMessageSize = decoder.ReadInt32("MaxMessageSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxBufferSize"))
            {
                MaxBufferSize = decoder.ReadInt32("MaxBufferSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxEncodingNestingLevels"))
            {
                MaxEncodingNestingLevels = decoder.ReadInt32("MaxEncodingNestingLevels");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxDecoderRecoveries"))
            {
                MaxDecoderRecoveries = decoder.ReadInt32("MaxDecoderRecoveries");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ChannelLifetime"))
            {
                ChannelLifetime = decoder.ReadInt32("ChannelLifetime");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SecurityTokenLifetime"))
            {
                SecurityTokenLifetime = decoder.ReadInt32("SecurityTokenLifetime");
            }

            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not TransportQuotas value)
            {
                return false;
            }

            if (OperationTimeout != value.OperationTimeout) return false;
            if (MaxStringLength != value.MaxStringLength) return false;
            if (MaxByteStringLength != value.MaxByteStringLength) return false;
            if (MaxArrayLength != value.MaxArrayLength) return false;
            if (MaxMessageSize != value.MaxMessageSize) return false;
            if (MaxBufferSize != value.MaxBufferSize) return false;
            if (MaxEncodingNestingLevels != value.MaxEncodingNestingLevels) return false;
            if (MaxDecoderRecoveries != value.MaxDecoderRecoveries) return false;
            if (ChannelLifetime != value.ChannelLifetime) return false;
            if (SecurityTokenLifetime != value.SecurityTokenLifetime) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            return (TransportQuotas)MemberwiseClone();
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (TransportQuotas)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
