using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectClient Class

    /// <summary>
    /// A client that a server connects to through reverse connect.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ReverseConnectClient : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReverseConnectClient()
        {
            Enabled = true;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The URL of the client endpoint.
        /// </summary>
        [DataTypeField(Order = 0)]
        public string? EndpointUrl { get; set; }

        /// <summary>
        /// The time in milliseconds the client has to accept a reverse connection; 0 uses the
        /// server default.
        /// </summary>
        [DataTypeField(Order = 1)]
        public int Timeout { get; set; }

        /// <summary>
        /// The largest number of sessions the server opens to this client; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 2)]
        public int MaxSessionCount { get; set; }

        /// <summary>
        /// Whether the server connects to this client.
        /// </summary>
        [DataTypeField(Order = 3)]
        public bool Enabled { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ReverseConnectClient", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("EndpointUrl", EndpointUrl);
            encoder.WriteInt32("Timeout", Timeout);
            encoder.WriteInt32("MaxSessionCount", MaxSessionCount);
            encoder.WriteBoolean("Enabled", Enabled);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("EndpointUrl"))
            {
                EndpointUrl = decoder.ReadString("EndpointUrl");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Timeout"))
            {
                Timeout = decoder.ReadInt32("Timeout");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxSessionCount"))
            {
                MaxSessionCount = decoder.ReadInt32("MaxSessionCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Enabled"))
            {
                Enabled = decoder.ReadBoolean("Enabled");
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

            if (encodeable is not ReverseConnectClient value)
            {
                return false;
            }

            if (EndpointUrl != value.EndpointUrl) return false;
            if (Timeout != value.Timeout) return false;
            if (MaxSessionCount != value.MaxSessionCount) return false;
            if (Enabled != value.Enabled) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ReverseConnectClient)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ReverseConnectClient)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
