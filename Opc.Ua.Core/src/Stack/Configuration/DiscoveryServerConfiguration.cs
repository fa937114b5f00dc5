using System;
using System.Xml;

namespace Opc.Ua
{
    #region DiscoveryServerConfiguration Class

    /// <summary>
    /// The names and registrations of a discovery server.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class DiscoveryServerConfiguration : ServerBaseConfiguration
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DiscoveryServerConfiguration()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The names of the discovery server.
        /// </summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<LocalizedText> ServerNames { get; set; }

        /// <summary>
        /// The file the registrations are cached in.
        /// </summary>
        [DataTypeField(Order = 8)]
        public string? DiscoveryServerCacheFile { get; set; }

        /// <summary>
        /// The servers registered by configuration.
        /// </summary>
        [DataTypeField(Order = 9)]
        public ArrayOf<ServerRegistration> ServerRegistrations { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => new("DiscoveryServerConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);

            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteLocalizedTextArray("ServerNames", ServerNames);
            encoder.WriteString("DiscoveryServerCacheFile", DiscoveryServerCacheFile);
            encoder.WriteEncodeableArray("ServerRegistrations", ServerRegistrations);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);

            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ServerNames"))
            {
                ServerNames = decoder.ReadLocalizedTextArray("ServerNames");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DiscoveryServerCacheFile"))
            {
                DiscoveryServerCacheFile = decoder.ReadString("DiscoveryServerCacheFile");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ServerRegistrations"))
            {
                ServerRegistrations = decoder.ReadEncodeableArray<ServerRegistration>("ServerRegistrations");
            }

            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DiscoveryServerConfiguration value)
            {
                return false;
            }

            if (!base.IsEqual(encodeable)) return false;

            if (!ConfigurationUtils.IsEqual(ServerNames, value.ServerNames)) return false;
            if (DiscoveryServerCacheFile != value.DiscoveryServerCacheFile) return false;
            if (!ConfigurationUtils.IsEqual(ServerRegistrations, value.ServerRegistrations)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (DiscoveryServerConfiguration)base.Clone();
            clone.ServerRegistrations = ConfigurationUtils.Clone(ServerRegistrations);
            return clone;
        }
        #endregion
    }
    #endregion
}
