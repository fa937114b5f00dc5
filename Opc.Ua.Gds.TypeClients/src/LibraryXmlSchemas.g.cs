using System;
using System.IO;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Contains the xml schemas as spans of UTF8 encoded chars.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class XmlSchemas
    {
        /// <summary>
        /// The schema UA.BSD as UTF8-encoded text.
        /// </summary>
        public static ReadOnlySpan<byte> TypesBsd
        {
            get
            {
                return "<opc:TypeDictionary\r\n  xmlns:opc=\"http://opcfoundation.org/BinarySchema/\"\r\n  xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"\r\n  xmlns:ua=\"http://opcfoundation.org/UA/\"\r\n  xmlns:tns=\"http://opcfoundation.org/UA/GDS/\"\r\n  DefaultByteOrder=\"LittleEndian\"\r\n  TargetNamespace=\"http://opcfoundation.org/UA/GDS/\"\r\n>\r\n  <opc:Import Namespace=\"http://opcfoundation.org/UA/\" Location=\"Opc.Ua.BinarySchema.bsd\"/>\r\n  <opc:StructuredType Name=\"ApplicationRecordDataType\" BaseType=\"ua:ExtensionObject\">\r\n    <opc:Field Name=\"ApplicationId\" TypeName=\"ua:NodeId\" />\r\n    <opc:Field Name=\"ApplicationUri\" TypeName=\"opc:CharArray\" />\r\n    <opc:Field Name=\"ApplicationType\" TypeName=\"ua:ApplicationType\" />\r\n    <opc:Field Name=\"NoOfApplicationNames\" TypeName=\"opc:Int32\" />\r\n    <opc:Field Name=\"ApplicationNames\" TypeName=\"ua:LocalizedText\" LengthField=\"NoOfApplicationNames\" />\r\n    <opc:Field Name=\"ProductUri\" TypeName=\"opc:CharArray\" />\r\n    <opc:Field Name=\"NoOfDiscoveryUrls\" TypeName=\"opc:Int32\" />\r\n    <opc:Field Name=\"DiscoveryUrls\" TypeName=\"opc:CharArray\" LengthField=\"NoOfDiscoveryUrls\" />\r\n    <opc:Field Name=\"NoOfServerCapabilities\" TypeName=\"opc:Int32\" />\r\n    <opc:Field Name=\"ServerCapabilities\" TypeName=\"opc:CharArray\" LengthField=\"NoOfServerCapabilities\" />\r\n  </opc:StructuredType>\r\n</opc:TypeDictionary>"u8;
            }
        }

        /// <summary>
        /// The schema UA.BSD as stream.
        /// </summary>
        public static Stream TypesBsdAsStream => new MemoryStream(TypesBsd.ToArray(), false);

        /// <summary>
        /// The schema UA.XSD as UTF8-encoded text.
        /// </summary>
        public static ReadOnlySpan<byte> TypesXsd
        {
            get
            {
                return "<xs:schema\r\n  xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"\r\n  xmlns:ua=\"http://opcfoundation.org/UA/2008/02/Types.xsd\"\r\n  xmlns:tns=\"http://opcfoundation.org/UA/GDS/Types.xsd\"\r\n  targetNamespace=\"http://opcfoundation.org/UA/GDS/Types.xsd\"\r\n  elementFormDefault=\"qualified\"\r\n>\r\n  <xs:annotation>\r\n    <xs:appinfo>\r\n      <ua:Model ModelUri=\"http://opcfoundation.org/UA/GDS/\" Version=\"1.05.07\" PublicationDate=\"2026-04-15T00:00:00Z\" />\r\n    </xs:appinfo>\r\n  </xs:annotation>\r\n  <xs:import namespace=\"http://opcfoundation.org/UA/2008/02/Types.xsd\" />\r\n  <xs:complexType name=\"ApplicationRecordDataType\">\r\n    <xs:sequence>\r\n      <xs:element name=\"ApplicationId\" type=\"ua:NodeId\" minOccurs=\"0\" nillable=\"true\" />\r\n      <xs:element name=\"ApplicationUri\" type=\"xs:string\" minOccurs=\"0\" nillable=\"true\" />\r\n      <xs:element name=\"ApplicationType\" type=\"ua:ApplicationType\" minOccurs=\"0\" />\r\n      <xs:element name=\"ApplicationNames\" type=\"ua:ListOfLocalizedText\" minOccurs=\"0\" nillable=\"true\" />\r\n      <xs:element name=\"ProductUri\" type=\"xs:string\" minOccurs=\"0\" nillable=\"true\" />\r\n      <xs:element name=\"DiscoveryUrls\" type=\"ua:ListOfString\" minOccurs=\"0\" nillable=\"true\" />\r\n      <xs:element name=\"ServerCapabilities\" type=\"ua:ListOfString\" minOccurs=\"0\" nillable=\"true\" />\r\n    </xs:sequence>\r\n  </xs:complexType>\r\n  <xs:element name=\"ApplicationRecordDataType\" type=\"tns:ApplicationRecordDataType\" />\r\n\r\n  <xs:complexType name=\"ListOfApplicationRecordDataType\">\r\n    <xs:sequence>\r\n      <xs:element name=\"ApplicationRecordDataType\" type=\"tns:ApplicationRecordDataType\" minOccurs=\"0\" maxOccurs=\"unbounded\" nillable=\"true\" />\r\n    </xs:sequence>\r\n  </xs:complexType>\r\n  <xs:element name=\"ListOfApplicationRecordDataType\" type=\"tns:ListOfApplicationRecordDataType\" nillable=\"true\"></xs:element>\r\n\r\n</xs:schema>"u8;
            }
        }

        /// <summary>
        /// The schema UA.XSD as stream.
        /// </summary>
        public static Stream TypesXsdAsStream => new MemoryStream(TypesXsd.ToArray(), false);

    }
}
