using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerRegistration Class

    /// <summary>
    /// A server that a discovery server registers, with the discovery URLs it is also reachable at.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ServerRegistration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServerRegistration()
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
        /// Further discovery URLs of the server.
        /// </summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<string> AlternateDiscoveryUrls { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ServerRegistration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("ApplicationUri", ApplicationUri);
            encoder.WriteStringArray("AlternateDiscoveryUrls", AlternateDiscoveryUrls!);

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

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AlternateDiscoveryUrls"))
            {
                AlternateDiscoveryUrls = decoder.ReadStringArray("AlternateDiscoveryUrls")!;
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

            if (encodeable is not ServerRegistration value)
            {
                return false;
            }

            if (ApplicationUri != value.ApplicationUri) return false;
            if (!ConfigurationUtils.IsEqual(AlternateDiscoveryUrls, value.AlternateDiscoveryUrls)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ServerRegistration)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ServerRegistration)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
