using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectServerConfiguration Class

    /// <summary>
    /// The clients a server connects to through reverse connect, and its timing.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ReverseConnectServerConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReverseConnectServerConfiguration()
        {
            ConnectInterval = 15000;
            ConnectTimeout = 30000;
            RejectTimeout = 60000;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The clients.
        /// </summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<ReverseConnectClient> Clients { get; set; }

        /// <summary>
        /// The time in milliseconds between two connection attempts.
        /// </summary>
        [DataTypeField(Order = 1)]
        public int ConnectInterval { get; set; }

        /// <summary>
        /// The time in milliseconds a client has to accept a connection.
        /// </summary>
        [DataTypeField(Order = 2)]
        public int ConnectTimeout { get; set; }

        /// <summary>
        /// The time in milliseconds before a client that rejected a connection is tried again.
        /// </summary>
        [DataTypeField(Order = 3)]
        public int RejectTimeout { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ReverseConnectServerConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteEncodeableArray("Clients", Clients);
            encoder.WriteInt32("ConnectInterval", ConnectInterval);
            encoder.WriteInt32("ConnectTimeout", ConnectTimeout);
            encoder.WriteInt32("RejectTimeout", RejectTimeout);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Clients"))
            {
                Clients = decoder.ReadEncodeableArray<ReverseConnectClient>("Clients");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ConnectInterval"))
            {
                ConnectInterval = decoder.ReadInt32("ConnectInterval");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ConnectTimeout"))
            {
                ConnectTimeout = decoder.ReadInt32("ConnectTimeout");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("RejectTimeout"))
            {
                RejectTimeout = decoder.ReadInt32("RejectTimeout");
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

            if (encodeable is not ReverseConnectServerConfiguration value)
            {
                return false;
            }

            if (!ConfigurationUtils.IsEqual(Clients, value.Clients)) return false;
            if (ConnectInterval != value.ConnectInterval) return false;
            if (ConnectTimeout != value.ConnectTimeout) return false;
            if (RejectTimeout != value.RejectTimeout) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ReverseConnectServerConfiguration)MemberwiseClone();
            clone.Clients = ConfigurationUtils.Clone(Clients);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ReverseConnectServerConfiguration)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
