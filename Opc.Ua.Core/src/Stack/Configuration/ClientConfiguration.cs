using System;
using System.Xml;

namespace Opc.Ua
{
    #region ClientConfiguration Class

    /// <summary>
    /// The defaults a client uses for sessions and discovery.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ClientConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ClientConfiguration()
        {
            DefaultSessionTimeout = 60000;
            MinSubscriptionLifetime = 10000;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The session timeout requested in milliseconds.
        /// </summary>
        [DataTypeField(Order = 0)]
        public int DefaultSessionTimeout { get; set; }

        /// <summary>
        /// The URLs of the discovery servers tried first.
        /// </summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<string> WellKnownDiscoveryUrls { get; set; }

        /// <summary>
        /// The endpoints of known discovery servers.
        /// </summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<EndpointDescription> DiscoveryServers { get; set; }

        /// <summary>
        /// The file the configured endpoints are cached in.
        /// </summary>
        [DataTypeField(Order = 3)]
        public string? EndpointCacheFilePath { get; set; }

        /// <summary>
        /// The shortest subscription lifetime in milliseconds.
        /// </summary>
        [DataTypeField(Order = 4)]
        public int MinSubscriptionLifetime { get; set; }

        /// <summary>
        /// The reverse connect settings.
        /// </summary>
        [DataTypeField(Order = 5)]
        public ReverseConnectClientConfiguration? ReverseConnect { get; set; }

        /// <summary>
        /// The operation limits the client keeps to.
        /// </summary>
        [DataTypeField(Order = 6)]
        public OperationLimits? OperationLimits { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ClientConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteInt32("DefaultSessionTimeout", DefaultSessionTimeout);
            encoder.WriteStringArray("WellKnownDiscoveryUrls", WellKnownDiscoveryUrls!);
            encoder.WriteEncodeableArray("DiscoveryServers", DiscoveryServers);
            encoder.WriteString("EndpointCacheFilePath", EndpointCacheFilePath);
            encoder.WriteInt32("MinSubscriptionLifetime", MinSubscriptionLifetime);
            encoder.WriteEncodeable("ReverseConnect", ReverseConnect);
            encoder.WriteEncodeable("OperationLimits", OperationLimits);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DefaultSessionTimeout"))
            {
                DefaultSessionTimeout = decoder.ReadInt32("DefaultSessionTimeout");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("WellKnownDiscoveryUrls"))
            {
                WellKnownDiscoveryUrls = decoder.ReadStringArray("WellKnownDiscoveryUrls")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DiscoveryServers"))
            {
                DiscoveryServers = decoder.ReadEncodeableArray<EndpointDescription>("DiscoveryServers");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("EndpointCacheFilePath"))
            {
                EndpointCacheFilePath = decoder.ReadString("EndpointCacheFilePath");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MinSubscriptionLifetime"))
            {
                MinSubscriptionLifetime = decoder.ReadInt32("MinSubscriptionLifetime");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ReverseConnect"))
            {
                ReverseConnect = decoder.ReadEncodeable<ReverseConnectClientConfiguration>("ReverseConnect");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("OperationLimits"))
            {
                OperationLimits = decoder.ReadEncodeable<OperationLimits>("OperationLimits");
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

            if (encodeable is not ClientConfiguration value)
            {
                return false;
            }

            if (DefaultSessionTimeout != value.DefaultSessionTimeout) return false;
            if (!ConfigurationUtils.IsEqual(WellKnownDiscoveryUrls, value.WellKnownDiscoveryUrls)) return false;
            if (!ConfigurationUtils.IsEqual(DiscoveryServers, value.DiscoveryServers)) return false;
            if (EndpointCacheFilePath != value.EndpointCacheFilePath) return false;
            if (MinSubscriptionLifetime != value.MinSubscriptionLifetime) return false;
            if (!ConfigurationUtils.IsEqual(ReverseConnect, value.ReverseConnect)) return false;
            if (!ConfigurationUtils.IsEqual(OperationLimits, value.OperationLimits)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ClientConfiguration)MemberwiseClone();
            clone.DiscoveryServers = ConfigurationUtils.Clone(DiscoveryServers);
            clone.ReverseConnect = ConfigurationUtils.Clone(ReverseConnect);
            clone.OperationLimits = ConfigurationUtils.Clone(OperationLimits);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ClientConfiguration)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
