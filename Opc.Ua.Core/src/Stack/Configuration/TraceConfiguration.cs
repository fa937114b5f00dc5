using System;
using System.Xml;

namespace Opc.Ua
{
    #region TraceConfiguration Class

    /// <summary>
    /// Specifies the file that traces are written to, whether it is emptied at start and which
    /// traces are written.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class TraceConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TraceConfiguration()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The path of the trace file.
        /// </summary>
        [DataTypeField(Order = 0)]
        public string? OutputFilePath { get; set; }

        /// <summary>
        /// Whether an existing trace file is deleted when the configuration is loaded.
        /// </summary>
        [DataTypeField(Order = 1)]
        public bool DeleteOnLoad { get; set; }

        /// <summary>
        /// The masks of the traces written.
        /// </summary>
        [DataTypeField(Order = 2)]
        public int TraceMasks { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("TraceConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("OutputFilePath", OutputFilePath);
            encoder.WriteBoolean("DeleteOnLoad", DeleteOnLoad);
            encoder.WriteInt32("TraceMasks", TraceMasks);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("OutputFilePath"))
            {
                OutputFilePath = decoder.ReadString("OutputFilePath");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DeleteOnLoad"))
            {
                DeleteOnLoad = decoder.ReadBoolean("DeleteOnLoad");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TraceMasks"))
            {
                TraceMasks = decoder.ReadInt32("TraceMasks");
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

            if (encodeable is not TraceConfiguration value)
            {
                return false;
            }

            if (OutputFilePath != value.OutputFilePath) return false;
            if (DeleteOnLoad != value.DeleteOnLoad) return false;
            if (TraceMasks != value.TraceMasks) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (TraceConfiguration)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (TraceConfiguration)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
