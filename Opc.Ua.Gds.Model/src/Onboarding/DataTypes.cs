using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Opc.Ua.Onboarding
{
    #region CertificateAuthorityType Class
    /// <summary>
    /// A certificate authority named by a ticket.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    [DataContract(Namespace = Namespaces.OpcUaOnboardingXsd)]
    public partial class CertificateAuthorityType : IEncodeable, ICloneable
    {
        private ByteString m_authorityCertificate;
        private ArrayOf<ByteString> m_issuerCertificates;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CertificateAuthorityType()
        {
            ClearPooledSentinel();
        }

        /// <summary>
        /// Resets every field to its default, as a new or freshly rented instance has them.
        /// </summary>
        public void ClearPooledSentinel()
        {
            AuthorityCertificate = default;
            IssuerCertificates = default;
        }

        /// <summary>
        /// The certificate of the authority.
        /// </summary>
        [DataMember(Name = "AuthorityCertificate", IsRequired = false)]
        public ByteString AuthorityCertificate
        {
            get => m_authorityCertificate;
            set => m_authorityCertificate = value;
        }

        /// <summary>
        /// The issuers of the authority certificate.
        /// </summary>
        [DataMember(Name = "IssuerCertificates", IsRequired = false)]
        public ArrayOf<ByteString> IssuerCertificates
        {
            get => m_issuerCertificates;
            set => m_issuerCertificates = value;
        }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CertificateAuthorityType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CertificateAuthorityType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CertificateAuthorityType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            encoder.WriteByteString("AuthorityCertificate", AuthorityCertificate);
            encoder.WriteByteStringArray("IssuerCertificates", IssuerCertificates);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            AuthorityCertificate = decoder.ReadByteString("AuthorityCertificate");
            IssuerCertificates = decoder.ReadByteStringArray("IssuerCertificates");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not CertificateAuthorityType that || that.GetType() != GetType())
            {
                return false;
            }
            if (!AuthorityCertificate.Equals(that.AuthorityCertificate))
            {
                return false;
            }
            if (!IssuerCertificates.Equals(that.IssuerCertificates))
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (CertificateAuthorityType)MemberwiseClone();
            clone.AuthorityCertificate = AuthorityCertificate;
            clone.IssuerCertificates = IssuerCertificates;
            return clone;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is IEncodeable encodeable && IsEqual(encodeable);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(GetType(), TypeId);
    }
    #endregion

    #region BaseTicketType Class
    /// <summary>
    /// The fields every ticket holds.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    [DataContract(Namespace = Namespaces.OpcUaOnboardingXsd)]
    public partial class BaseTicketType : IEncodeable, ICloneable
    {
        private string m_manufacturerName;
        private string m_modelName;
        private string m_modelVersion;
        private string m_hardwareRevision;
        private string m_softwareRevision;
        private string m_serialNumber;
        private DateTimeUtc m_manufactureDate;
        private ArrayOf<CertificateAuthorityType> m_authorities;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BaseTicketType()
        {
            ClearPooledSentinel();
        }

        /// <summary>
        /// Resets every field to its default, as a new or freshly rented instance has them.
        /// </summary>
        public void ClearPooledSentinel()
        {
            ManufacturerName = default;
            ModelName = default;
            ModelVersion = default;
            HardwareRevision = default;
            SoftwareRevision = default;
            SerialNumber = default;
            ManufactureDate = default;
            Authorities = default;
        }

        /// <summary>
        /// The name of the manufacturer.
        /// </summary>
        [DataMember(Name = "ManufacturerName", IsRequired = false)]
        public string ManufacturerName
        {
            get => m_manufacturerName;
            set => m_manufacturerName = value;
        }

        /// <summary>
        /// The model name.
        /// </summary>
        [DataMember(Name = "ModelName", IsRequired = false)]
        public string ModelName
        {
            get => m_modelName;
            set => m_modelName = value;
        }

        /// <summary>
        /// The model version.
        /// </summary>
        [DataMember(Name = "ModelVersion", IsRequired = false)]
        public string ModelVersion
        {
            get => m_modelVersion;
            set => m_modelVersion = value;
        }

        /// <summary>
        /// The hardware revision.
        /// </summary>
        [DataMember(Name = "HardwareRevision", IsRequired = false)]
        public string HardwareRevision
        {
            get => m_hardwareRevision;
            set => m_hardwareRevision = value;
        }

        /// <summary>
        /// The software revision.
        /// </summary>
        [DataMember(Name = "SoftwareRevision", IsRequired = false)]
        public string SoftwareRevision
        {
            get => m_softwareRevision;
            set => m_softwareRevision = value;
        }

        /// <summary>
        /// The serial number.
        /// </summary>
        [DataMember(Name = "SerialNumber", IsRequired = false)]
        public string SerialNumber
        {
            get => m_serialNumber;
            set => m_serialNumber = value;
        }

        /// <summary>
        /// The date of manufacture.
        /// </summary>
        [DataMember(Name = "ManufactureDate", IsRequired = false)]
        public DateTimeUtc ManufactureDate
        {
            get => m_manufactureDate;
            set => m_manufactureDate = value;
        }

        /// <summary>
        /// The authorities that issued the device identities.
        /// </summary>
        [DataMember(Name = "Authorities", IsRequired = false)]
        public ArrayOf<CertificateAuthorityType> Authorities
        {
            get => m_authorities;
            set => m_authorities = value;
        }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BaseTicketType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            encoder.WriteString("ManufacturerName", ManufacturerName);
            encoder.WriteString("ModelName", ModelName);
            encoder.WriteString("ModelVersion", ModelVersion);
            encoder.WriteString("HardwareRevision", HardwareRevision);
            encoder.WriteString("SoftwareRevision", SoftwareRevision);
            encoder.WriteString("SerialNumber", SerialNumber);
            encoder.WriteDateTime("ManufactureDate", ManufactureDate);
            encoder.WriteEncodeableArray("Authorities", Authorities);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            ManufacturerName = decoder.ReadString("ManufacturerName");
            ModelName = decoder.ReadString("ModelName");
            ModelVersion = decoder.ReadString("ModelVersion");
            HardwareRevision = decoder.ReadString("HardwareRevision");
            SoftwareRevision = decoder.ReadString("SoftwareRevision");
            SerialNumber = decoder.ReadString("SerialNumber");
            ManufactureDate = decoder.ReadDateTime("ManufactureDate");
            Authorities = decoder.ReadEncodeableArray<CertificateAuthorityType>("Authorities");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not BaseTicketType that || that.GetType() != GetType())
            {
                return false;
            }
            if (!ManufacturerName.Equals(that.ManufacturerName))
            {
                return false;
            }
            if (!ModelName.Equals(that.ModelName))
            {
                return false;
            }
            if (!ModelVersion.Equals(that.ModelVersion))
            {
                return false;
            }
            if (!HardwareRevision.Equals(that.HardwareRevision))
            {
                return false;
            }
            if (!SoftwareRevision.Equals(that.SoftwareRevision))
            {
                return false;
            }
            if (!SerialNumber.Equals(that.SerialNumber))
            {
                return false;
            }
            if (!ManufactureDate.Equals(that.ManufactureDate))
            {
                return false;
            }
            if (!Authorities.Equals(that.Authorities))
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (BaseTicketType)MemberwiseClone();
            clone.ManufacturerName = ManufacturerName;
            clone.ModelName = ModelName;
            clone.ModelVersion = ModelVersion;
            clone.HardwareRevision = HardwareRevision;
            clone.SoftwareRevision = SoftwareRevision;
            clone.SerialNumber = SerialNumber;
            clone.ManufactureDate = ManufactureDate;
            clone.Authorities = Authorities;
            return clone;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is IEncodeable encodeable && IsEqual(encodeable);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(GetType(), TypeId);
    }
    #endregion

    #region DeviceIdentityTicketType Class
    /// <summary>
    /// A ticket that identifies one device.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    [DataContract(Namespace = Namespaces.OpcUaOnboardingXsd)]
    public partial class DeviceIdentityTicketType : BaseTicketType
    {
        private string m_productInstanceUri;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeviceIdentityTicketType()
        {
            ClearPooledSentinel();
        }

        /// <summary>
        /// Resets every field to its default, as a new or freshly rented instance has them.
        /// </summary>
        public new void ClearPooledSentinel()
        {
            base.ClearPooledSentinel();
            ProductInstanceUri = default;
        }

        /// <summary>
        /// The product instance URI of the device.
        /// </summary>
        [DataMember(Name = "ProductInstanceUri", IsRequired = false)]
        public string ProductInstanceUri
        {
            get => m_productInstanceUri;
            set => m_productInstanceUri = value;
        }

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.DeviceIdentityTicketType;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.DeviceIdentityTicketType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.DeviceIdentityTicketType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            encoder.WriteString("ProductInstanceUri", ProductInstanceUri);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            ProductInstanceUri = decoder.ReadString("ProductInstanceUri");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not DeviceIdentityTicketType that || that.GetType() != GetType())
            {
                return false;
            }
            if (!base.IsEqual(encodeable))
            {
                return false;
            }
            if (!ProductInstanceUri.Equals(that.ProductInstanceUri))
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (DeviceIdentityTicketType)base.Clone();
            clone.ProductInstanceUri = ProductInstanceUri;
            return clone;
        }
    }
    #endregion

    #region CompositeIdentityTicketType Class
    /// <summary>
    /// A ticket that identifies a composite of devices.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    [DataContract(Namespace = Namespaces.OpcUaOnboardingXsd)]
    public partial class CompositeIdentityTicketType : BaseTicketType
    {
        private string m_compositeInstanceUri;
        private ArrayOf<string> m_devices;
        private ArrayOf<string> m_composites;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CompositeIdentityTicketType()
        {
            ClearPooledSentinel();
        }

        /// <summary>
        /// Resets every field to its default, as a new or freshly rented instance has them.
        /// </summary>
        public new void ClearPooledSentinel()
        {
            base.ClearPooledSentinel();
            CompositeInstanceUri = default;
            Devices = default;
            Composites = default;
        }

        /// <summary>
        /// The instance URI of the composite.
        /// </summary>
        [DataMember(Name = "CompositeInstanceUri", IsRequired = false)]
        public string CompositeInstanceUri
        {
            get => m_compositeInstanceUri;
            set => m_compositeInstanceUri = value;
        }

        /// <summary>
        /// The product instance URIs of the devices in the composite.
        /// </summary>
        [DataMember(Name = "Devices", IsRequired = false)]
        public ArrayOf<string> Devices
        {
            get => m_devices;
            set => m_devices = value;
        }

        /// <summary>
        /// The instance URIs of the composites in the composite.
        /// </summary>
        [DataMember(Name = "Composites", IsRequired = false)]
        public ArrayOf<string> Composites
        {
            get => m_composites;
            set => m_composites = value;
        }

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.CompositeIdentityTicketType;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.CompositeIdentityTicketType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.CompositeIdentityTicketType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            encoder.WriteString("CompositeInstanceUri", CompositeInstanceUri);
            encoder.WriteStringArray("Devices", Devices);
            encoder.WriteStringArray("Composites", Composites);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            CompositeInstanceUri = decoder.ReadString("CompositeInstanceUri");
            Devices = decoder.ReadStringArray("Devices");
            Composites = decoder.ReadStringArray("Composites");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not CompositeIdentityTicketType that || that.GetType() != GetType())
            {
                return false;
            }
            if (!base.IsEqual(encodeable))
            {
                return false;
            }
            if (!CompositeInstanceUri.Equals(that.CompositeInstanceUri))
            {
                return false;
            }
            if (!Devices.Equals(that.Devices))
            {
                return false;
            }
            if (!Composites.Equals(that.Composites))
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (CompositeIdentityTicketType)base.Clone();
            clone.CompositeInstanceUri = CompositeInstanceUri;
            clone.Devices = Devices;
            clone.Composites = Composites;
            return clone;
        }
    }
    #endregion

    #region TicketListType Class
    /// <summary>
    /// A list of device and composite tickets.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    [DataContract(Namespace = Namespaces.OpcUaOnboardingXsd)]
    public partial class TicketListType : IEncodeable, ICloneable
    {
        private ArrayOf<DeviceIdentityTicketType> m_devices;
        private ArrayOf<CompositeIdentityTicketType> m_composites;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TicketListType()
        {
            ClearPooledSentinel();
        }

        /// <summary>
        /// Resets every field to its default, as a new or freshly rented instance has them.
        /// </summary>
        public void ClearPooledSentinel()
        {
            Devices = default;
            Composites = default;
        }

        /// <summary>
        /// The device tickets.
        /// </summary>
        [DataMember(Name = "Devices", IsRequired = false)]
        public ArrayOf<DeviceIdentityTicketType> Devices
        {
            get => m_devices;
            set => m_devices = value;
        }

        /// <summary>
        /// The composite tickets.
        /// </summary>
        [DataMember(Name = "Composites", IsRequired = false)]
        public ArrayOf<CompositeIdentityTicketType> Composites
        {
            get => m_composites;
            set => m_composites = value;
        }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TicketListType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TicketListType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TicketListType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            encoder.WriteEncodeableArray("Devices", Devices);
            encoder.WriteEncodeableArray("Composites", Composites);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            Devices = decoder.ReadEncodeableArray<DeviceIdentityTicketType>("Devices");
            Composites = decoder.ReadEncodeableArray<CompositeIdentityTicketType>("Composites");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not TicketListType that || that.GetType() != GetType())
            {
                return false;
            }
            if (!Devices.Equals(that.Devices))
            {
                return false;
            }
            if (!Composites.Equals(that.Composites))
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (TicketListType)MemberwiseClone();
            clone.Devices = Devices;
            clone.Composites = Composites;
            return clone;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is IEncodeable encodeable && IsEqual(encodeable);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(GetType(), TypeId);
    }
    #endregion

    #region ManagerDescription Class
    /// <summary>
    /// A manager that a registrar offers to devices.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    [DataContract(Namespace = Namespaces.OpcUaOnboardingXsd)]
    public partial class ManagerDescription : IEncodeable, ICloneable
    {
        private LocalizedText m_name;
        private bool m_isRequired;
        private string m_purposeUri;
        private string m_protocolUri;
        private ArrayOf<string> m_endpointUrls;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ManagerDescription()
        {
            ClearPooledSentinel();
        }

        /// <summary>
        /// Resets every field to its default, as a new or freshly rented instance has them.
        /// </summary>
        public void ClearPooledSentinel()
        {
            Name = default;
            IsRequired = default;
            PurposeUri = default;
            ProtocolUri = default;
            EndpointUrls = default;
        }

        /// <summary>
        /// The name of the manager.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = false)]
        public LocalizedText Name
        {
            get => m_name;
            set => m_name = value;
        }

        /// <summary>
        /// True when the device must use the manager.
        /// </summary>
        [DataMember(Name = "IsRequired", IsRequired = false)]
        public bool IsRequired
        {
            get => m_isRequired;
            set => m_isRequired = value;
        }

        /// <summary>
        /// The purpose of the manager.
        /// </summary>
        [DataMember(Name = "PurposeUri", IsRequired = false)]
        public string PurposeUri
        {
            get => m_purposeUri;
            set => m_purposeUri = value;
        }

        /// <summary>
        /// The protocol the manager speaks.
        /// </summary>
        [DataMember(Name = "ProtocolUri", IsRequired = false)]
        public string ProtocolUri
        {
            get => m_protocolUri;
            set => m_protocolUri = value;
        }

        /// <summary>
        /// The endpoints of the manager.
        /// </summary>
        [DataMember(Name = "EndpointUrls", IsRequired = false)]
        public ArrayOf<string> EndpointUrls
        {
            get => m_endpointUrls;
            set => m_endpointUrls = value;
        }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ManagerDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ManagerDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ManagerDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            encoder.WriteLocalizedText("Name", Name);
            encoder.WriteBoolean("IsRequired", IsRequired);
            encoder.WriteString("PurposeUri", PurposeUri);
            encoder.WriteString("ProtocolUri", ProtocolUri);
            encoder.WriteStringArray("EndpointUrls", EndpointUrls);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaOnboardingXsd);
            Name = decoder.ReadLocalizedText("Name");
            IsRequired = decoder.ReadBoolean("IsRequired");
            PurposeUri = decoder.ReadString("PurposeUri");
            ProtocolUri = decoder.ReadString("ProtocolUri");
            EndpointUrls = decoder.ReadStringArray("EndpointUrls");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }
            if (encodeable is not ManagerDescription that || that.GetType() != GetType())
            {
                return false;
            }
            if (!Name.Equals(that.Name))
            {
                return false;
            }
            if (!IsRequired.Equals(that.IsRequired))
            {
                return false;
            }
            if (!PurposeUri.Equals(that.PurposeUri))
            {
                return false;
            }
            if (!ProtocolUri.Equals(that.ProtocolUri))
            {
                return false;
            }
            if (!EndpointUrls.Equals(that.EndpointUrls))
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ManagerDescription)MemberwiseClone();
            clone.Name = Name;
            clone.IsRequired = IsRequired;
            clone.PurposeUri = PurposeUri;
            clone.ProtocolUri = ProtocolUri;
            clone.EndpointUrls = EndpointUrls;
            return clone;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is IEncodeable encodeable && IsEqual(encodeable);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(GetType(), TypeId);
    }
    #endregion

    #region CertificateAuthorityTypeActivator Class
    /// <summary>
    /// An activator for creating new instances of CertificateAuthorityType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class CertificateAuthorityTypeActivator : PooledEncodeableType<CertificateAuthorityType>
    {
        /// <summary>
        /// An activator instance for CertificateAuthorityType.
        /// </summary>
        public static readonly CertificateAuthorityTypeActivator Instance = new CertificateAuthorityTypeActivator();

        /// <inheritdoc/>
        public override System.Xml.XmlQualifiedName XmlName { get; } =
            new System.Xml.XmlQualifiedName("CertificateAuthorityType", Namespaces.OpcUaOnboarding);

        /// <inheritdoc/>
        protected override void InitializeRent(CertificateAuthorityType instance)
        {
            instance.ClearPooledSentinel();
        }

        /// <inheritdoc/>
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return DataTypeDefinitions.CreateCertificateAuthorityType(namespaceUris);
        }
    }
    #endregion

    #region DeviceIdentityTicketTypeActivator Class
    /// <summary>
    /// An activator for creating new instances of DeviceIdentityTicketType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class DeviceIdentityTicketTypeActivator : PooledEncodeableType<DeviceIdentityTicketType>
    {
        /// <summary>
        /// An activator instance for DeviceIdentityTicketType.
        /// </summary>
        public static readonly DeviceIdentityTicketTypeActivator Instance = new DeviceIdentityTicketTypeActivator();

        /// <inheritdoc/>
        public override System.Xml.XmlQualifiedName XmlName { get; } =
            new System.Xml.XmlQualifiedName("DeviceIdentityTicketType", Namespaces.OpcUaOnboarding);

        /// <inheritdoc/>
        protected override void InitializeRent(DeviceIdentityTicketType instance)
        {
            instance.ClearPooledSentinel();
        }

        /// <inheritdoc/>
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return DataTypeDefinitions.CreateDeviceIdentityTicketType(namespaceUris);
        }
    }
    #endregion

    #region CompositeIdentityTicketTypeActivator Class
    /// <summary>
    /// An activator for creating new instances of CompositeIdentityTicketType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class CompositeIdentityTicketTypeActivator : PooledEncodeableType<CompositeIdentityTicketType>
    {
        /// <summary>
        /// An activator instance for CompositeIdentityTicketType.
        /// </summary>
        public static readonly CompositeIdentityTicketTypeActivator Instance = new CompositeIdentityTicketTypeActivator();

        /// <inheritdoc/>
        public override System.Xml.XmlQualifiedName XmlName { get; } =
            new System.Xml.XmlQualifiedName("CompositeIdentityTicketType", Namespaces.OpcUaOnboarding);

        /// <inheritdoc/>
        protected override void InitializeRent(CompositeIdentityTicketType instance)
        {
            instance.ClearPooledSentinel();
        }

        /// <inheritdoc/>
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return DataTypeDefinitions.CreateCompositeIdentityTicketType(namespaceUris);
        }
    }
    #endregion

    #region TicketListTypeActivator Class
    /// <summary>
    /// An activator for creating new instances of TicketListType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class TicketListTypeActivator : PooledEncodeableType<TicketListType>
    {
        /// <summary>
        /// An activator instance for TicketListType.
        /// </summary>
        public static readonly TicketListTypeActivator Instance = new TicketListTypeActivator();

        /// <inheritdoc/>
        public override System.Xml.XmlQualifiedName XmlName { get; } =
            new System.Xml.XmlQualifiedName("TicketListType", Namespaces.OpcUaOnboarding);

        /// <inheritdoc/>
        protected override void InitializeRent(TicketListType instance)
        {
            instance.ClearPooledSentinel();
        }

        /// <inheritdoc/>
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return DataTypeDefinitions.CreateTicketListType(namespaceUris);
        }
    }
    #endregion

    #region ManagerDescriptionActivator Class
    /// <summary>
    /// An activator for creating new instances of ManagerDescription.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class ManagerDescriptionActivator : PooledEncodeableType<ManagerDescription>
    {
        /// <summary>
        /// An activator instance for ManagerDescription.
        /// </summary>
        public static readonly ManagerDescriptionActivator Instance = new ManagerDescriptionActivator();

        /// <inheritdoc/>
        public override System.Xml.XmlQualifiedName XmlName { get; } =
            new System.Xml.XmlQualifiedName("ManagerDescription", Namespaces.OpcUaOnboarding);

        /// <inheritdoc/>
        protected override void InitializeRent(ManagerDescription instance)
        {
            instance.ClearPooledSentinel();
        }

        /// <inheritdoc/>
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return DataTypeDefinitions.CreateManagerDescription(namespaceUris);
        }
    }
    #endregion
}
