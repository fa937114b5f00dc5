using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Opc.Ua.Gds
{
    #region ApplicationRecordDataType Class
    /// <summary>
    /// An application registered in the directory.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    [DataContract(Namespace = Namespaces.OpcUaGdsXsd)]
    public partial class ApplicationRecordDataType : IEncodeable, ICloneable
    {
        private NodeId m_applicationId;
        private string m_applicationUri;
        private ApplicationType m_applicationType;
        private ArrayOf<LocalizedText> m_applicationNames;
        private string m_productUri;
        private ArrayOf<string> m_discoveryUrls;
        private ArrayOf<string> m_serverCapabilities;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ApplicationRecordDataType()
        {
            ClearPooledSentinel();
        }

        /// <summary>
        /// Resets every field to its default, as a new or freshly rented instance has them.
        /// </summary>
        public void ClearPooledSentinel()
        {
            ApplicationId = default;
            ApplicationUri = default;
            ApplicationType = default;
            ApplicationNames = default;
            ProductUri = default;
            DiscoveryUrls = default;
            ServerCapabilities = default;
        }

        /// <summary>
        /// The id of the application record.
        /// </summary>
        [DataMember(Name = "ApplicationId", IsRequired = false)]
        public NodeId ApplicationId
        {
            get => m_applicationId;
            set => m_applicationId = value;
        }

        /// <summary>
        /// The application URI.
        /// </summary>
        [DataMember(Name = "ApplicationUri", IsRequired = false)]
        public string ApplicationUri
        {
            get => m_applicationUri;
            set => m_applicationUri = value;
        }

        /// <summary>
        /// The type of the application.
        /// </summary>
        [DataMember(Name = "ApplicationType", IsRequired = false)]
        public ApplicationType ApplicationType
        {
            get => m_applicationType;
            set => m_applicationType = value;
        }

        /// <summary>
        /// The names of the application.
        /// </summary>
        [DataMember(Name = "ApplicationNames", IsRequired = false)]
        public ArrayOf<LocalizedText> ApplicationNames
        {
            get => m_applicationNames;
            set => m_applicationNames = value;
        }

        /// <summary>
        /// The product URI.
        /// </summary>
        [DataMember(Name = "ProductUri", IsRequired = false)]
        public string ProductUri
        {
            get => m_productUri;
            set => m_productUri = value;
        }

        /// <summary>
        /// The discovery URLs.
        /// </summary>
        [DataMember(Name = "DiscoveryUrls", IsRequired = false)]
        public ArrayOf<string> DiscoveryUrls
        {
            get => m_discoveryUrls;
            set => m_discoveryUrls = value;
        }

        /// <summary>
        /// The server capabilities.
        /// </summary>
        [DataMember(Name = "ServerCapabilities", IsRequired = false)]
        public ArrayOf<string> ServerCapabilities
        {
            get => m_serverCapabilities;
            set => m_serverCapabilities = value;
        }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ApplicationRecordDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ApplicationRecordDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ApplicationRecordDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaGdsXsd);
            encoder.WriteNodeId("ApplicationId", ApplicationId);
            encoder.WriteString("ApplicationUri", ApplicationUri);
            encoder.WriteEnumerated("ApplicationType", ApplicationType);
            encoder.WriteLocalizedTextArray("ApplicationNames", ApplicationNames);
            encoder.WriteString("ProductUri", ProductUri);
            encoder.WriteStringArray("DiscoveryUrls", DiscoveryUrls);
            encoder.WriteStringArray("ServerCapabilities", ServerCapabilities);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaGdsXsd);
            ApplicationId = decoder.ReadNodeId("ApplicationId");
            ApplicationUri = decoder.ReadString("ApplicationUri");
            ApplicationType = decoder.ReadEnumerated<ApplicationType>("ApplicationType");
            ApplicationNames = decoder.ReadLocalizedTextArray("ApplicationNames");
            ProductUri = decoder.ReadString("ProductUri");
            DiscoveryUrls = decoder.ReadStringArray("DiscoveryUrls");
            ServerCapabilities = decoder.ReadStringArray("ServerCapabilities");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not ApplicationRecordDataType that || that.GetType() != GetType())
            {
                return false;
            }
            if (!ApplicationId.Equals(that.ApplicationId))
            {
                return false;
            }
            if (!ApplicationUri.Equals(that.ApplicationUri))
            {
                return false;
            }
            if (!ApplicationType.Equals(that.ApplicationType))
            {
                return false;
            }
            if (!ApplicationNames.Equals(that.ApplicationNames))
            {
                return false;
            }
            if (!ProductUri.Equals(that.ProductUri))
            {
                return false;
            }
            if (!DiscoveryUrls.Equals(that.DiscoveryUrls))
            {
                return false;
            }
            if (!ServerCapabilities.Equals(that.ServerCapabilities))
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ApplicationRecordDataType)MemberwiseClone();
            clone.ApplicationId = ApplicationId;
            clone.ApplicationUri = ApplicationUri;
            clone.ApplicationType = ApplicationType;
            clone.ApplicationNames = ApplicationNames;
            clone.ProductUri = ProductUri;
            clone.DiscoveryUrls = DiscoveryUrls;
            clone.ServerCapabilities = ServerCapabilities;
            return clone;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is IEncodeable encodeable && IsEqual(encodeable);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(GetType(), TypeId);
    }
    #endregion
}
