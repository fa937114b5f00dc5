#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using OpcUa = Opc.Ua;

namespace Opc.Ua.Onboarding
{
    #region Reflection Definitions
    /// <summary>
    /// Creates the structure definitions for the encodeable DataTypes.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static class DataTypeDefinitions
    {
        public static StructureDefinition CreateCertificateAuthorityType(NamespaceTable namespaceUris)
        {
            return new StructureDefinition
            {
                BaseDataType = NodeId.Create(OpcUa.DataTypes.Structure, OpcUa.Namespaces.OpcUa, namespaceUris),
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = new StructureField[]
                {
                    new StructureField { Name = "AuthorityCertificate", DataType = NodeId.Create(OpcUa.DataTypes.ByteString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "IssuerCertificates", DataType = NodeId.Create(OpcUa.DataTypes.ByteString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null }
                }
            };
        }

        public static StructureDefinition CreateBaseTicketType(NamespaceTable namespaceUris)
        {
            return new StructureDefinition
            {
                BaseDataType = NodeId.Create(OpcUa.DataTypes.Structure, OpcUa.Namespaces.OpcUa, namespaceUris),
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = new StructureField[]
                {
                    new StructureField { Name = "ManufacturerName", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ModelName", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ModelVersion", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "HardwareRevision", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SoftwareRevision", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SerialNumber", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ManufactureDate", DataType = NodeId.Create(OpcUa.DataTypes.DateTime, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Authorities", DataType = NodeId.Create(1164u, "http://opcfoundation.org/UA/Onboarding/", namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null }
                }
            };
        }

        public static StructureDefinition CreateDeviceIdentityTicketType(NamespaceTable namespaceUris)
        {
            return new StructureDefinition
            {
                BaseDataType = NodeId.Create(1165u, "http://opcfoundation.org/UA/Onboarding/", namespaceUris),
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 8,
                Fields = new StructureField[]
                {
                    new StructureField { Name = "ManufacturerName", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ModelName", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ModelVersion", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "HardwareRevision", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SoftwareRevision", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SerialNumber", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ManufactureDate", DataType = NodeId.Create(OpcUa.DataTypes.DateTime, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Authorities", DataType = NodeId.Create(1164u, "http://opcfoundation.org/UA/Onboarding/", namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ProductInstanceUri", DataType = NodeId.Create(OpcUa.DataTypes.UriString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                }
            };
        }

        public static StructureDefinition CreateCompositeIdentityTicketType(NamespaceTable namespaceUris)
        {
            return new StructureDefinition
            {
                BaseDataType = NodeId.Create(1165u, "http://opcfoundation.org/UA/Onboarding/", namespaceUris),
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 8,
                Fields = new StructureField[]
                {
                    new StructureField { Name = "ManufacturerName", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ModelName", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ModelVersion", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "HardwareRevision", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SoftwareRevision", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SerialNumber", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ManufactureDate", DataType = NodeId.Create(OpcUa.DataTypes.DateTime, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Authorities", DataType = NodeId.Create(1164u, "http://opcfoundation.org/UA/Onboarding/", namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "CompositeInstanceUri", DataType = NodeId.Create(OpcUa.DataTypes.UriString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Devices", DataType = NodeId.Create(OpcUa.DataTypes.UriString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Composites", DataType = NodeId.Create(OpcUa.DataTypes.UriString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null }
                }
            };
        }

        public static StructureDefinition CreateTicketListType(NamespaceTable namespaceUris)
        {
            return new StructureDefinition
            {
                BaseDataType = NodeId.Create(OpcUa.DataTypes.Structure, OpcUa.Namespaces.OpcUa, namespaceUris),
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = new StructureField[]
                {
                    new StructureField { Name = "Devices", DataType = NodeId.Create(25726u, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Composites", DataType = NodeId.Create(25726u, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null }
                }
            };
        }

        public static StructureDefinition CreateManagerDescription(NamespaceTable namespaceUris)
        {
            return new StructureDefinition
            {
                BaseDataType = NodeId.Create(OpcUa.DataTypes.Structure, OpcUa.Namespaces.OpcUa, namespaceUris),
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = new StructureField[]
                {
                    new StructureField { Name = "Name", DataType = NodeId.Create(OpcUa.DataTypes.LocalizedText, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "IsRequired", DataType = NodeId.Create(OpcUa.DataTypes.Boolean, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "PurposeUri", DataType = NodeId.Create(OpcUa.DataTypes.UriString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ProtocolUri", DataType = NodeId.Create(OpcUa.DataTypes.UriString, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "EndpointUrls", DataType = NodeId.Create(OpcUa.DataTypes.String, OpcUa.Namespaces.OpcUa, namespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], IsOptional = false, Description = LocalizedText.Null }
                }
            };
        }
    }
    #endregion
}
#pragma warning restore 1591
