using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectEndpoint Class

    /// <summary>
    /// The reverse connect settings of a configured endpoint.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ReverseConnectEndpoint : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReverseConnectEndpoint()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Whether the endpoint is reached through reverse connect.
        /// </summary>
        [DataTypeField(Order = 0)]
        public bool Enabled { get; set; }

        /// <summary>
        /// The application URI of the server that connects.
        /// </summary>
        [DataTypeField(Order = 1)]
        public string? ServerUri { get; set; }

        /// <summary>
        /// The thumbprint of the certificate the server must present.
        /// </summary>
        [DataTypeField(Order = 2)]
        public string? Thumbprint { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ReverseConnectEndpoint", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteBoolean("Enabled", Enabled);
            encoder.WriteString("ServerUri", ServerUri);
            encoder.WriteString("Thumbprint", Thumbprint);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Enabled"))
            {
                Enabled = decoder.ReadBoolean("Enabled");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ServerUri"))
            {
                ServerUri = decoder.ReadString("ServerUri");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Thumbprint"))
            {
                Thumbprint = decoder.ReadString("Thumbprint");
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

            if (encodeable is not ReverseConnectEndpoint value)
            {
                return false;
            }

            if (Enabled != value.Enabled) return false;
            if (ServerUri != value.ServerUri) return false;
            if (Thumbprint != value.Thumbprint) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ReverseConnectEndpoint)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ReverseConnectEndpoint)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
