namespace Opc.Ua.Onboarding
{
    using System;
    using System.IO;

    #region XmlSchemas Class
#if (!OPCUA_EXCLUDE_XmlSchemas)
    /// <summary>
    /// The schemas of the Onboarding data types, served by the type dictionaries.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class XmlSchemas
    {
        /// <summary>
        /// The OPC UA binary schema (BSD) which describes the namespace.
        /// </summary>
        public static ReadOnlySpan<byte> TypesBsd =>
            """
            <opc:TypeDictionary
              xmlns:opc="http://opcfoundation.org/BinarySchema/"
              xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"
              xmlns:ua="http://opcfoundation.org/UA/"
              xmlns:tns="http://opcfoundation.org/UA/Onboarding/"
              DefaultByteOrder="LittleEndian"
              TargetNamespace="http://opcfoundation.org/UA/Onboarding/"
            >
              <opc:Import Namespace="http://opcfoundation.org/UA/" Location="Opc.Ua.BinarySchema.bsd"/>
              <opc:StructuredType Name="CertificateAuthorityType" BaseType="ua:ExtensionObject">
                <opc:Field Name="AuthorityCertificate" TypeName="opc:ByteString" />
                <opc:Field Name="NoOfIssuerCertificates" TypeName="opc:Int32" />
                <opc:Field Name="IssuerCertificates" TypeName="opc:ByteString" LengthField="NoOfIssuerCertificates" />
              </opc:StructuredType>
              <opc:StructuredType Name="BaseTicketType" BaseType="ua:ExtensionObject">
                <opc:Field Name="ManufacturerName" TypeName="opc:CharArray" />
                <opc:Field Name="ModelName" TypeName="opc:CharArray" />
                <opc:Field Name="ModelVersion" TypeName="opc:CharArray" />
                <opc:Field Name="HardwareRevision" TypeName="opc:CharArray" />
                <opc:Field Name="SoftwareRevision" TypeName="opc:CharArray" />
                <opc:Field Name="SerialNumber" TypeName="opc:CharArray" />
                <opc:Field Name="ManufactureDate" TypeName="opc:DateTime" />
                <opc:Field Name="NoOfAuthorities" TypeName="opc:Int32" />
                <opc:Field Name="Authorities" TypeName="tns:CertificateAuthorityType" LengthField="NoOfAuthorities" />
              </opc:StructuredType>
              <opc:StructuredType Name="DeviceIdentityTicketType" BaseType="tns:BaseTicketType">
                <opc:Field Name="ManufacturerName" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="ModelName" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="ModelVersion" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="HardwareRevision" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="SoftwareRevision" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="SerialNumber" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="ManufactureDate" TypeName="opc:DateTime" SourceType="tns:BaseTicketType" />
                <opc:Field Name="NoOfAuthorities" TypeName="opc:Int32" SourceType="tns:BaseTicketType" />
                <opc:Field Name="Authorities" TypeName="tns:CertificateAuthorityType" LengthField="NoOfAuthorities" SourceType="tns:BaseTicketType" />
                <opc:Field Name="ProductInstanceUri" TypeName="opc:CharArray" />
              </opc:StructuredType>
              <opc:StructuredType Name="CompositeIdentityTicketType" BaseType="tns:BaseTicketType">
                <opc:Field Name="ManufacturerName" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="ModelName" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="ModelVersion" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="HardwareRevision" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="SoftwareRevision" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="SerialNumber" TypeName="opc:CharArray" SourceType="tns:BaseTicketType" />
                <opc:Field Name="ManufactureDate" TypeName="opc:DateTime" SourceType="tns:BaseTicketType" />
                <opc:Field Name="NoOfAuthorities" TypeName="opc:Int32" SourceType="tns:BaseTicketType" />
                <opc:Field Name="Authorities" TypeName="tns:CertificateAuthorityType" LengthField="NoOfAuthorities" SourceType="tns:BaseTicketType" />
                <opc:Field Name="CompositeInstanceUri" TypeName="opc:CharArray" />
                <opc:Field Name="NoOfDevices" TypeName="opc:Int32" />
                <opc:Field Name="Devices" TypeName="opc:CharArray" LengthField="NoOfDevices" />
                <opc:Field Name="NoOfComposites" TypeName="opc:Int32" />
                <opc:Field Name="Composites" TypeName="opc:CharArray" LengthField="NoOfComposites" />
              </opc:StructuredType>
              <opc:StructuredType Name="TicketListType" BaseType="ua:ExtensionObject">
                <opc:Field Name="NoOfDevices" TypeName="opc:Int32" />
                <opc:Field Name="Devices" TypeName="tns:DeviceIdentityTicketType" LengthField="NoOfDevices" />
                <opc:Field Name="NoOfComposites" TypeName="opc:Int32" />
                <opc:Field Name="Composites" TypeName="tns:CompositeIdentityTicketType" LengthField="NoOfComposites" />
              </opc:StructuredType>
              <opc:StructuredType Name="ManagerDescription" BaseType="ua:ExtensionObject">
                <opc:Field Name="Name" TypeName="ua:LocalizedText" />
                <opc:Field Name="IsRequired" TypeName="opc:Boolean" />
                <opc:Field Name="PurposeUri" TypeName="opc:CharArray" />
                <opc:Field Name="ProtocolUri" TypeName="opc:CharArray" />
                <opc:Field Name="NoOfEndpointUrls" TypeName="opc:Int32" />
                <opc:Field Name="EndpointUrls" TypeName="opc:CharArray" LengthField="NoOfEndpointUrls" />
              </opc:StructuredType>
            </opc:TypeDictionary>
            """u8;

        /// <summary>
        /// The OPC UA XML schema (XSD) which describes the namespace.
        /// </summary>
        public static ReadOnlySpan<byte> TypesXsd =>
            """
            <xs:schema
              xmlns:xs="http://www.w3.org/2001/XMLSchema"
              xmlns:ua="http://opcfoundation.org/UA/2008/02/Types.xsd"
              xmlns:tns="http://opcfoundation.org/UA/Onboarding/Types.xsd"
              targetNamespace="http://opcfoundation.org/UA/Onboarding/Types.xsd"
              elementFormDefault="qualified"
            >
              <xs:import namespace="http://opcfoundation.org/UA/2008/02/Types.xsd" />
              <xs:complexType name="CertificateAuthorityType">
                <xs:sequence>
                  <xs:element name="AuthorityCertificate" type="xs:base64Binary" minOccurs="0" nillable="true" />
                  <xs:element name="IssuerCertificates" type="ua:ListOfByteString" minOccurs="0" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="CertificateAuthorityType" type="tns:CertificateAuthorityType" />

              <xs:complexType name="ListOfCertificateAuthorityType">
                <xs:sequence>
                  <xs:element name="CertificateAuthorityType" type="tns:CertificateAuthorityType" minOccurs="0" maxOccurs="unbounded" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ListOfCertificateAuthorityType" type="tns:ListOfCertificateAuthorityType" nillable="true"></xs:element>

              <xs:complexType name="BaseTicketType">
                <xs:sequence>
                  <xs:element name="ManufacturerName" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="ModelName" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="ModelVersion" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="HardwareRevision" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="SoftwareRevision" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="SerialNumber" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="ManufactureDate" type="xs:dateTime" minOccurs="0" />
                  <xs:element name="Authorities" type="tns:ListOfCertificateAuthorityType" minOccurs="0" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="BaseTicketType" type="tns:BaseTicketType" />

              <xs:complexType name="ListOfBaseTicketType">
                <xs:sequence>
                  <xs:element name="BaseTicketType" type="tns:BaseTicketType" minOccurs="0" maxOccurs="unbounded" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ListOfBaseTicketType" type="tns:ListOfBaseTicketType" nillable="true"></xs:element>

              <xs:complexType name="DeviceIdentityTicketType">
                <xs:complexContent mixed="false">
                  <xs:extension base="tns:BaseTicketType">
                    <xs:sequence>
                      <xs:element name="ProductInstanceUri" type="xs:string" minOccurs="0" nillable="true" />
                    </xs:sequence>
                  </xs:extension>
                </xs:complexContent>
              </xs:complexType>
              <xs:element name="DeviceIdentityTicketType" type="tns:DeviceIdentityTicketType" />

              <xs:complexType name="ListOfDeviceIdentityTicketType">
                <xs:sequence>
                  <xs:element name="DeviceIdentityTicketType" type="tns:DeviceIdentityTicketType" minOccurs="0" maxOccurs="unbounded" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ListOfDeviceIdentityTicketType" type="tns:ListOfDeviceIdentityTicketType" nillable="true"></xs:element>

              <xs:complexType name="CompositeIdentityTicketType">
                <xs:complexContent mixed="false">
                  <xs:extension base="tns:BaseTicketType">
                    <xs:sequence>
                      <xs:element name="CompositeInstanceUri" type="xs:string" minOccurs="0" nillable="true" />
                      <xs:element name="Devices" type="ua:ListOfString" minOccurs="0" nillable="true" />
                      <xs:element name="Composites" type="ua:ListOfString" minOccurs="0" nillable="true" />
                    </xs:sequence>
                  </xs:extension>
                </xs:complexContent>
              </xs:complexType>
              <xs:element name="CompositeIdentityTicketType" type="tns:CompositeIdentityTicketType" />

              <xs:complexType name="ListOfCompositeIdentityTicketType">
                <xs:sequence>
                  <xs:element name="CompositeIdentityTicketType" type="tns:CompositeIdentityTicketType" minOccurs="0" maxOccurs="unbounded" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ListOfCompositeIdentityTicketType" type="tns:ListOfCompositeIdentityTicketType" nillable="true"></xs:element>

              <xs:complexType name="TicketListType">
                <xs:sequence>
                  <xs:element name="Devices" type="tns:ListOfDeviceIdentityTicketType" minOccurs="0" nillable="true" />
                  <xs:element name="Composites" type="tns:ListOfCompositeIdentityTicketType" minOccurs="0" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="TicketListType" type="tns:TicketListType" />

              <xs:complexType name="ListOfTicketListType">
                <xs:sequence>
                  <xs:element name="TicketListType" type="tns:TicketListType" minOccurs="0" maxOccurs="unbounded" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ListOfTicketListType" type="tns:ListOfTicketListType" nillable="true"></xs:element>

              <xs:complexType name="ManagerDescription">
                <xs:sequence>
                  <xs:element name="Name" type="ua:LocalizedText" minOccurs="0" nillable="true" />
                  <xs:element name="IsRequired" type="xs:boolean" minOccurs="0" />
                  <xs:element name="PurposeUri" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="ProtocolUri" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="EndpointUrls" type="ua:ListOfString" minOccurs="0" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ManagerDescription" type="tns:ManagerDescription" />

              <xs:complexType name="ListOfManagerDescription">
                <xs:sequence>
                  <xs:element name="ManagerDescription" type="tns:ManagerDescription" minOccurs="0" maxOccurs="unbounded" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ListOfManagerDescription" type="tns:ListOfManagerDescription" nillable="true"></xs:element>

            </xs:schema>
            """u8;
    }
#endif
    #endregion XmlSchemas Class
}
