using System;
using System.Xml;

namespace Opc.Ua
{
    #region ConfiguredEndpoint Class

    /// <summary>
    /// An endpoint of a server a client connects to, with the transport settings, the user identity
    /// and the reverse connect settings used for it.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ConfiguredEndpoint : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ConfiguredEndpoint()
        {
            Description = new EndpointDescription();
            UpdateBeforeConnect = true;
        }

        /// <summary>
        /// Creates an endpoint of a description; the collection it belongs to may be null.
        /// </summary>
        public ConfiguredEndpoint(
            ConfiguredEndpointCollection? collection,
            EndpointDescription description,
            EndpointConfiguration? configuration = null)
        {
            Collection = collection;
            Description = description ?? throw new ArgumentNullException(nameof(description));
            Configuration = configuration;
            UpdateBeforeConnect = true;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The description of the endpoint.
        /// </summary>
        [DataTypeField(Order = 0)]
        public EndpointDescription Description { get; set; }

        /// <summary>
        /// The transport settings used with the endpoint.
        /// </summary>
        [DataTypeField(Order = 1)]
        public EndpointConfiguration? Configuration { get; set; }

        /// <summary>
        /// Whether the description is read from the server again before connecting.
        /// </summary>
        [DataTypeField(Order = 2)]
        public bool UpdateBeforeConnect { get; set; }

        /// <summary>
        /// Whether the binary encoding is used.
        /// </summary>
        [DataTypeField(Order = 3)]
        public BinaryEncodingSupport BinaryEncodingSupport { get; set; }

        /// <summary>
        /// The index of the user token policy used in the description.
        /// </summary>
        [DataTypeField(Order = 4)]
        public int SelectedUserTokenPolicyIndex { get; set; }

        /// <summary>
        /// The user identity used with the endpoint; null means anonymous.
        /// </summary>
        [DataTypeField(Order = 5)]
        public UserIdentityToken? UserIdentity { get; set; }

        /// <summary>
        /// The reverse connect settings.
        /// </summary>
        [DataTypeField(Order = 6)]
        public ReverseConnectEndpoint? ReverseConnect { get; set; }

        /// <summary>
        /// Further settings of components.
        /// </summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<XmlElement> Extensions { get; set; }

        /// <summary>
        /// The collection the endpoint belongs to.
        /// </summary>
        public ConfiguredEndpointCollection? Collection { get; set; }

        /// <summary>
        /// The endpoints of the discovery server the endpoint was found through.
        /// </summary>
        public ArrayOf<EndpointDescription> DiscoveryEndpoints { get; set; }

        /// <summary>
        /// The URL of the endpoint; null when the description holds no valid URL.
        /// </summary>
        public Uri? EndpointUrl
        {
            get => Uri.TryCreate(Description?.EndpointUrl, UriKind.Absolute, out Uri? url) ? url : null;
            set => Description.EndpointUrl = value?.ToString();
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ConfiguredEndpoint", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            // The binary encoding has no null structure: its mask tells whether Configuration
            // (bit 0) and ReverseConnect (bit 1) follow. The other encodings leave a null out.
            if (encoder.EncodingType == EncodingType.Binary)
            {
                encoder.WriteUInt32("EncodingMask", (Configuration != null ? 1u : 0u) | (ReverseConnect != null ? 2u : 0u));
            }
            encoder.WriteEncodeable("Endpoint", Description);
            if (Configuration != null) encoder.WriteEncodeable("Configuration", Configuration);
            encoder.WriteBoolean("UpdateBeforeConnect", UpdateBeforeConnect);
            encoder.WriteEnumerated("BinaryEncodingSupport", BinaryEncodingSupport);
            encoder.WriteInt32("SelectedUserTokenPolicy", SelectedUserTokenPolicyIndex);
            encoder.WriteExtensionObject("UserIdentity", UserIdentity == null ? ExtensionObject.Null : new ExtensionObject(UserIdentity));
            if (ReverseConnect != null) encoder.WriteEncodeable("ReverseConnect", ReverseConnect);
            encoder.WriteXmlElementArray("Extensions", Extensions!);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);
            bool binary = decoder.EncodingType == EncodingType.Binary;
            uint mask = binary ? decoder.ReadUInt32("EncodingMask") : 0;

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Endpoint"))
            {
                Description = decoder.ReadEncodeable<EndpointDescription>("Endpoint");
            }

            if (binary ? (mask & 1) != 0 : decoder.HasField("Configuration"))
            {
                Configuration = decoder.ReadEncodeable<EndpointConfiguration>("Configuration");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("UpdateBeforeConnect"))
            {
                UpdateBeforeConnect = decoder.ReadBoolean("UpdateBeforeConnect");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("BinaryEncodingSupport"))
            {
                BinaryEncodingSupport = decoder.ReadEnumerated<BinaryEncodingSupport>("BinaryEncodingSupport");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SelectedUserTokenPolicy"))
            {
                SelectedUserTokenPolicyIndex = decoder.ReadInt32("SelectedUserTokenPolicy");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("UserIdentity"))
            {
                ExtensionObject userIdentity = decoder.ReadExtensionObject("UserIdentity");
                UserIdentity = userIdentity.TryGetEncodeable(decoder.Context, out UserIdentityToken token) ? token : null;
            }

            if (binary ? (mask & 2) != 0 : decoder.HasField("ReverseConnect"))
            {
                ReverseConnect = decoder.ReadEncodeable<ReverseConnectEndpoint>("ReverseConnect");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Extensions"))
            {
                Extensions = decoder.ReadXmlElementArray("Extensions")!;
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

            if (encodeable is not ConfiguredEndpoint value)
            {
                return false;
            }

            if (!ConfigurationUtils.IsEqual(Description, value.Description)) return false;
            if (!ConfigurationUtils.IsEqual(Configuration, value.Configuration)) return false;
            if (UpdateBeforeConnect != value.UpdateBeforeConnect) return false;
            if (BinaryEncodingSupport != value.BinaryEncodingSupport) return false;
            if (SelectedUserTokenPolicyIndex != value.SelectedUserTokenPolicyIndex) return false;
            if (!ConfigurationUtils.IsEqual(UserIdentity, value.UserIdentity)) return false;
            if (!ConfigurationUtils.IsEqual(ReverseConnect, value.ReverseConnect)) return false;
            if (!ConfigurationUtils.IsEqual(Extensions, value.Extensions)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ConfiguredEndpoint)MemberwiseClone();
            clone.Description = ConfigurationUtils.Clone(Description);
            clone.Configuration = ConfigurationUtils.Clone(Configuration);
            clone.UserIdentity = ConfigurationUtils.Clone(UserIdentity);
            clone.ReverseConnect = ConfigurationUtils.Clone(ReverseConnect);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ConfiguredEndpoint)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
