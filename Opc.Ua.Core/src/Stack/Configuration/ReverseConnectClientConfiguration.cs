using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectClientConfiguration Class

    /// <summary>
    /// The endpoints on which a client accepts reverse connections, and how long it waits.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ReverseConnectClientConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReverseConnectClientConfiguration()
        {
            HoldTime = 15000;
            WaitTimeout = 20000;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The endpoints the client listens on.
        /// </summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<ReverseConnectClientEndpoint> ClientEndpoints { get; set; }

        /// <summary>
        /// The time in milliseconds an unused reverse connection is held open.
        /// </summary>
        [DataTypeField(Order = 1)]
        public int HoldTime { get; set; }

        /// <summary>
        /// The time in milliseconds the client waits for a server to connect.
        /// </summary>
        [DataTypeField(Order = 2)]
        public int WaitTimeout { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ReverseConnectClientConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteEncodeableArray("ClientEndpoints", ClientEndpoints);
            encoder.WriteInt32("HoldTime", HoldTime);
            encoder.WriteInt32("WaitTimeout", WaitTimeout);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ClientEndpoints"))
            {
                ClientEndpoints = decoder.ReadEncodeableArray<ReverseConnectClientEndpoint>("ClientEndpoints");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("HoldTime"))
            {
                HoldTime = decoder.ReadInt32("HoldTime");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("WaitTimeout"))
            {
                WaitTimeout = decoder.ReadInt32("WaitTimeout");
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

            if (encodeable is not ReverseConnectClientConfiguration value)
            {
                return false;
            }

            if (!ConfigurationUtils.IsEqual(ClientEndpoints, value.ClientEndpoints)) return false;
            if (HoldTime != value.HoldTime) return false;
            if (WaitTimeout != value.WaitTimeout) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ReverseConnectClientConfiguration)MemberwiseClone();
            clone.ClientEndpoints = ConfigurationUtils.Clone(ClientEndpoints);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ReverseConnectClientConfiguration)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
