using System;
using System.Xml;

namespace Opc.Ua
{
    #region ConfiguredEndpointCollection Class

    /// <summary>
    /// The endpoints a client knows, with the hosts it discovers servers on.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ConfiguredEndpointCollection : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ConfiguredEndpointCollection()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The hosts servers are discovered on.
        /// </summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<string> KnownHosts { get; set; }

        /// <summary>
        /// The endpoints.
        /// </summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<ConfiguredEndpoint> Endpoints { get; set; }

        /// <summary>
        /// The URL of a proxy opc.tcp connections go through.
        /// </summary>
        [DataTypeField(Order = 2)]
        public Uri? TcpProxyUrl { get; set; }

        /// <summary>
        /// Adds an endpoint and makes this its collection.
        /// </summary>
        public ConfiguredEndpoint Add(ConfiguredEndpoint endpoint)
        {
            ArgumentNullException.ThrowIfNull(endpoint);
            endpoint.Collection = this;
            Endpoints = Endpoints.AddItem(endpoint);
            return endpoint;
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ConfiguredEndpointCollection", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteStringArray("KnownHosts", KnownHosts!);
            encoder.WriteEncodeableArray("Endpoints", Endpoints);
            encoder.WriteString("TcpProxyUrl", TcpProxyUrl?.ToString());

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("KnownHosts"))
            {
                KnownHosts = decoder.ReadStringArray("KnownHosts")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Endpoints"))
            {
                Endpoints = decoder.ReadEncodeableArray<ConfiguredEndpoint>("Endpoints");
                foreach (ConfiguredEndpoint endpoint in Endpoints)
                {
                    endpoint.Collection = this;
                }
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TcpProxyUrl"))
            {
                TcpProxyUrl = Uri.TryCreate(decoder.ReadString("TcpProxyUrl"), UriKind.Absolute, out Uri? url) ? url : null;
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

            if (encodeable is not ConfiguredEndpointCollection value)
            {
                return false;
            }

            if (!ConfigurationUtils.IsEqual(KnownHosts, value.KnownHosts)) return false;
            if (!ConfigurationUtils.IsEqual(Endpoints, value.Endpoints)) return false;
            if (TcpProxyUrl != value.TcpProxyUrl) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ConfiguredEndpointCollection)MemberwiseClone();
            clone.Endpoints = ConfigurationUtils.Clone(Endpoints);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ConfiguredEndpointCollection)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
