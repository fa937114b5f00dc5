using System;
using System.Xml;

namespace Opc.Ua
{
    #region OAuth2Credential Class

    /// <summary>
    /// How an application obtains OAuth2 access tokens from an authorization service.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class OAuth2Credential : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public OAuth2Credential()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The URL of the authority.
        /// </summary>
        [DataTypeField(Order = 0)]
        public string? AuthorityUrl { get; set; }

        /// <summary>
        /// The OAuth2 grant type.
        /// </summary>
        [DataTypeField(Order = 1)]
        public string? GrantType { get; set; }

        /// <summary>
        /// The client id registered at the authority.
        /// </summary>
        [DataTypeField(Order = 2)]
        public string? ClientId { get; set; }

        /// <summary>
        /// The client secret registered at the authority.
        /// </summary>
        [DataTypeField(Order = 3)]
        public string? ClientSecret { get; set; }

        /// <summary>
        /// The redirect URL of the client.
        /// </summary>
        [DataTypeField(Order = 4)]
        public string? RedirectUrl { get; set; }

        /// <summary>
        /// The path of the token endpoint.
        /// </summary>
        [DataTypeField(Order = 5)]
        public string? TokenEndpoint { get; set; }

        /// <summary>
        /// The path of the authorization endpoint.
        /// </summary>
        [DataTypeField(Order = 6)]
        public string? AuthorizationEndpoint { get; set; }

        /// <summary>
        /// The servers tokens are requested for.
        /// </summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<OAuth2ServerSettings> Servers { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("OAuth2Credential", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("AuthorityUrl", AuthorityUrl);
            encoder.WriteString("GrantType", GrantType);
            encoder.WriteString("ClientId", ClientId);
            encoder.WriteString("ClientSecret", ClientSecret);
            encoder.WriteString("RedirectUrl", RedirectUrl);
            encoder.WriteString("TokenEndpoint", TokenEndpoint);
            encoder.WriteString("AuthorizationEndpoint", AuthorizationEndpoint);
            encoder.WriteEncodeableArray("Servers", Servers);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AuthorityUrl"))
            {
                AuthorityUrl = decoder.ReadString("AuthorityUrl");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("GrantType"))
            {
                GrantType = decoder.ReadString("GrantType");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ClientId"))
            {
                ClientId = decoder.ReadString("ClientId");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ClientSecret"))
            {
                ClientSecret = decoder.ReadString("ClientSecret");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("RedirectUrl"))
            {
                RedirectUrl = decoder.ReadString("RedirectUrl");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TokenEndpoint"))
            {
                TokenEndpoint = decoder.ReadString("TokenEndpoint");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AuthorizationEndpoint"))
            {
                AuthorizationEndpoint = decoder.ReadString("AuthorizationEndpoint");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Servers"))
            {
                Servers = decoder.ReadEncodeableArray<OAuth2ServerSettings>("Servers");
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

            if (encodeable is not OAuth2Credential value)
            {
                return false;
            }

            if (AuthorityUrl != value.AuthorityUrl) return false;
            if (GrantType != value.GrantType) return false;
            if (ClientId != value.ClientId) return false;
            if (ClientSecret != value.ClientSecret) return false;
            if (RedirectUrl != value.RedirectUrl) return false;
            if (TokenEndpoint != value.TokenEndpoint) return false;
            if (AuthorizationEndpoint != value.AuthorizationEndpoint) return false;
            if (!ConfigurationUtils.IsEqual(Servers, value.Servers)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (OAuth2Credential)MemberwiseClone();
            clone.Servers = ConfigurationUtils.Clone(Servers);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (OAuth2Credential)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
