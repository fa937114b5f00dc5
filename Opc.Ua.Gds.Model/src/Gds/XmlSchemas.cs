namespace Opc.Ua.Gds
{
    using System;
    using System.IO;

    #region XmlSchemas Class
#if (!OPCUA_EXCLUDE_XmlSchemas)
    /// <summary>
    /// The OPC-UA XML schemas.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class XmlSchemas
    {
        /// <summary>
        /// The OPC UA XML schema (BSD) which describes the namespace.
        /// </summary>
        public static ReadOnlySpan<byte> TypesBsd =>
            """
            <opc:TypeDictionary
              xmlns:opc="http://opcfoundation.org/BinarySchema/"
              xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"
              xmlns:ua="http://opcfoundation.org/UA/"
              xmlns:tns="http://opcfoundation.org/UA/GDS/"
              DefaultByteOrder="LittleEndian"
              TargetNamespace="http://opcfoundation.org/UA/GDS/"
            >
              <opc:Import Namespace="http://opcfoundation.org/UA/" Location="Opc.Ua.BinarySchema.bsd"/>
              <opc:StructuredType Name="ApplicationRecordDataType" BaseType="ua:ExtensionObject">
                <opc:Field Name="ApplicationId" TypeName="ua:NodeId" />
                <opc:Field Name="ApplicationUri" TypeName="opc:CharArray" />
                <opc:Field Name="ApplicationType" TypeName="ua:ApplicationType" />
                <opc:Field Name="NoOfApplicationNames" TypeName="opc:Int32" />
                <opc:Field Name="ApplicationNames" TypeName="ua:LocalizedText" LengthField="NoOfApplicationNames" />
                <opc:Field Name="ProductUri" TypeName="opc:CharArray" />
                <opc:Field Name="NoOfDiscoveryUrls" TypeName="opc:Int32" />
                <opc:Field Name="DiscoveryUrls" TypeName="opc:CharArray" LengthField="NoOfDiscoveryUrls" />
                <opc:Field Name="NoOfServerCapabilities" TypeName="opc:Int32" />
                <opc:Field Name="ServerCapabilities" TypeName="opc:CharArray" LengthField="NoOfServerCapabilities" />
              </opc:StructuredType>
            </opc:TypeDictionary>
            """u8;

        /// <summary>
        /// The OPC UA XML schema (BSD) which describes the namespace as a stream.
        /// </summary>
        public static Stream TypesBsdAsStream => new MemoryStream(TypesBsd.ToArray(), false);

        /// <summary>
        /// The OPC UA XML schema (XSD) which describes the namespace.
        /// </summary>
        public static ReadOnlySpan<byte> TypesXsd =>
            """
            <xs:schema
              xmlns:xs="http://www.w3.org/2001/XMLSchema"
              xmlns:ua="http://opcfoundation.org/UA/2008/02/Types.xsd"
              xmlns:tns="http://opcfoundation.org/UA/GDS/Types.xsd"
              targetNamespace="http://opcfoundation.org/UA/GDS/Types.xsd"
              elementFormDefault="qualified"
            >
              <xs:annotation>
                <xs:appinfo>
                  <ua:Model ModelUri="http://opcfoundation.org/UA/GDS/" Version="1.05.07" PublicationDate="2026-04-15T00:00:00Z" />
                </xs:appinfo>
              </xs:annotation>
              <xs:import namespace="http://opcfoundation.org/UA/2008/02/Types.xsd" />
              <xs:complexType name="ApplicationRecordDataType">
                <xs:sequence>
                  <xs:element name="ApplicationId" type="ua:NodeId" minOccurs="0" nillable="true" />
                  <xs:element name="ApplicationUri" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="ApplicationType" type="ua:ApplicationType" minOccurs="0" />
                  <xs:element name="ApplicationNames" type="ua:ListOfLocalizedText" minOccurs="0" nillable="true" />
                  <xs:element name="ProductUri" type="xs:string" minOccurs="0" nillable="true" />
                  <xs:element name="DiscoveryUrls" type="ua:ListOfString" minOccurs="0" nillable="true" />
                  <xs:element name="ServerCapabilities" type="ua:ListOfString" minOccurs="0" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ApplicationRecordDataType" type="tns:ApplicationRecordDataType" />

              <xs:complexType name="ListOfApplicationRecordDataType">
                <xs:sequence>
                  <xs:element name="ApplicationRecordDataType" type="tns:ApplicationRecordDataType" minOccurs="0" maxOccurs="unbounded" nillable="true" />
                </xs:sequence>
              </xs:complexType>
              <xs:element name="ListOfApplicationRecordDataType" type="tns:ListOfApplicationRecordDataType" nillable="true"></xs:element>

            </xs:schema>
            """u8;

        /// <summary>
        /// The OPC UA XML schema (XSD) which describes the namespace as a stream.
        /// </summary>
        public static Stream TypesXsdAsStream => new MemoryStream(TypesXsd.ToArray(), false);
    }
#endif
    #endregion XmlSchemas Class
}
