#nullable enable

#pragma warning disable CS0419 // Ambiguous reference in cref attribute
#pragma warning disable CS1570 // XML comment has badly formed XML
#pragma warning disable CS8669 // annotations for nullable types outside of #nullable annotations context

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Static class for data type definitions.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class DataTypeDefinitions
    {
        /// <summary>
        /// Create an instance of the ApplicationRecordDataType definition.
        /// </summary>
        public static Opc.Ua.StructureDefinition CreateApplicationRecordDataType(Opc.Ua.NamespaceTable namespaceUris)
        {
            Opc.Ua.StructureDefinition definition = new()
            {
                BaseDataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ExtensionObject, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                StructureType = Opc.Ua.StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = (Opc.Ua.ArrayOf<Opc.Ua.StructureField>)new Opc.Ua.StructureField[]
                {
                    new()
                    {
                        Name = "ApplicationId",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        IsOptional = false,
                        Description = Opc.Ua.LocalizedText.Null,
                    },
                    new()
                    {
                        Name = "ApplicationUri",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        IsOptional = false,
                        Description = Opc.Ua.LocalizedText.Null,
                    },
                    new()
                    {
                        Name = "ApplicationType",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ApplicationType, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        IsOptional = false,
                        Description = Opc.Ua.LocalizedText.Null,
                    },
                    new()
                    {
                        Name = "ApplicationNames",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.LocalizedText, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                        ValueRank = 1,
                        ArrayDimensions = (Opc.Ua.ArrayOf<uint>)new uint[] { 0 },
                        IsOptional = false,
                        Description = Opc.Ua.LocalizedText.Null,
                    },
                    new()
                    {
                        Name = "ProductUri",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        IsOptional = false,
                        Description = Opc.Ua.LocalizedText.Null,
                    },
                    new()
                    {
                        Name = "DiscoveryUrls",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                        ValueRank = 1,
                        ArrayDimensions = (Opc.Ua.ArrayOf<uint>)new uint[] { 0 },
                        IsOptional = false,
                        Description = Opc.Ua.LocalizedText.Null,
                    },
                    new()
                    {
                        Name = "ServerCapabilities",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, namespaceUris),
                        ValueRank = 1,
                        ArrayDimensions = (Opc.Ua.ArrayOf<uint>)new uint[] { 0 },
                        IsOptional = false,
                        Description = Opc.Ua.LocalizedText.Null,
                    },
                },
            };
            return definition;
        }
    }
}

#pragma warning restore CS0419 // Ambiguous reference in cref attribute
#pragma warning restore CS1570 // XML comment has badly formed XML
#pragma warning restore CS8669 // annotations for nullable types outside of #nullable annotations context
