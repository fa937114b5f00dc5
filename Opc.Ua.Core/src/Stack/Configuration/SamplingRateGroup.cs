using System;
using System.Xml;

namespace Opc.Ua
{
    #region SamplingRateGroup Class

    /// <summary>
    /// A group of sampling rates a server supports: Count rates from Start, Increment apart.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class SamplingRateGroup : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SamplingRateGroup()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The first sampling rate in milliseconds.
        /// </summary>
        [DataTypeField(Order = 0)]
        public double Start { get; set; }

        /// <summary>
        /// The distance between two sampling rates in milliseconds.
        /// </summary>
        [DataTypeField(Order = 1)]
        public double Increment { get; set; }

        /// <summary>
        /// The number of sampling rates in the group.
        /// </summary>
        [DataTypeField(Order = 2)]
        public int Count { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("SamplingRateGroup", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteDouble("Start", Start);
            encoder.WriteDouble("Increment", Increment);
            encoder.WriteInt32("Count", Count);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Start"))
            {
                Start = decoder.ReadDouble("Start");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Increment"))
            {
                Increment = decoder.ReadDouble("Increment");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Count"))
            {
                Count = decoder.ReadInt32("Count");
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

            if (encodeable is not SamplingRateGroup value)
            {
                return false;
            }

            if (Start != value.Start) return false;
            if (Increment != value.Increment) return false;
            if (Count != value.Count) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SamplingRateGroup)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (SamplingRateGroup)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
