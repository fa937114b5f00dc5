using System;
using System.Xml;

namespace Opc.Ua
{
    #region OAuth2ServerSettings Class

    /// <summary>
    /// The resource and scopes an OAuth2 authority grants for one server.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class OAuth2ServerSettings : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public OAuth2ServerSettings()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The application URI of the server.
        /// </summary>
        [DataTypeField(Order = 0)]
        public string? ApplicationUri { get; set; }

        /// <summary>
        /// The resource the tokens are issued for.
        /// </summary>
        [DataTypeField(Order = 1)]
        public string? ResourceId { get; set; }

        /// <summary>
        /// The scopes requested.
        /// </summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<string> Scopes { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("OAuth2ServerSettings", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("ApplicationUri", ApplicationUri);
            encoder.WriteString("ResourceId", ResourceId);
            encoder.WriteStringArray("Scopes", Scopes!);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ApplicationUri"))
            {
                ApplicationUri = decoder.ReadString("ApplicationUri");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ResourceId"))
            {
                ResourceId = decoder.ReadString("ResourceId");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Scopes"))
            {
                Scopes = decoder.ReadStringArray("Scopes")!;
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

            if (encodeable is not OAuth2ServerSettings value)
            {
                return false;
            }

            if (ApplicationUri != value.ApplicationUri) return false;
            if (ResourceId != value.ResourceId) return false;
            if (!ConfigurationUtils.IsEqual(Scopes, value.Scopes)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (OAuth2ServerSettings)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (OAuth2ServerSettings)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
