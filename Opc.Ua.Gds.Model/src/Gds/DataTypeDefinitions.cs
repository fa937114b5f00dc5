namespace Opc.Ua.Gds
{
    using System;

    #region DataTypeDefinitions Class
#if (!OPCUA_EXCLUDE_DataTypeDefinitions)
    /// <summary>
    /// The data type definition for some types.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class DataTypeDefinitions
    {
        /// <summary>
        /// Creates the definition for the ApplicationRecordDataType data type.
        /// </summary>
        /// <param name="namespaceUris">The namespace uris.</param>
        /// <returns>The data type definition.</returns>
        public static StructureDefinition CreateApplicationRecordDataType(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = NodeId.Create(DataTypes.ExtensionObject, Namespaces.OpcUa, namespaceUris),
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                        // Fields for ApplicationId
                        new StructureField { 
                            Name = "ApplicationId", 
                            DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, namespaceUris), 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default, 
                            IsOptional = false, 
                            Description = LocalizedText.Null 
                        },
                        // Fields for ApplicationUri
                        new StructureField { 
                            Name = "ApplicationUri", 
                            DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, namespaceUris), 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default, 
                            IsOptional = false, 
                            Description = LocalizedText.Null 
                        },
                        // Fields for ApplicationType
                        new StructureField { 
                            Name = "ApplicationType", 
                            DataType = NodeId.Create(DataTypes.ApplicationType, Namespaces.OpcUa, namespaceUris), 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default, 
                            IsOptional = false, 
                            Description = LocalizedText.Null 
                        },
                        // Fields for ApplicationNames
                        new StructureField { 
                            Name = "ApplicationNames", 
                            DataType = NodeId.Create(DataTypes.LocalizedText, Namespaces.OpcUa, namespaceUris), 
                            ValueRank = ValueRanks.OneDimension, 
                            ArrayDimensions = [ 0 ], 
                            IsOptional = false, 
                            Description = LocalizedText.Null 
                        },
                        // Fields for ProductUri
                        new StructureField { 
                            Name = "ProductUri", 
                            DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, namespaceUris), 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default, 
                            IsOptional = false, 
                            Description = LocalizedText.Null 
                        },
                        // Fields for DiscoveryUrls
                        new StructureField { 
                            Name = "DiscoveryUrls", 
                            DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, namespaceUris), 
                            ValueRank = ValueRanks.OneDimension, 
                            ArrayDimensions = [ 0 ], 
                            IsOptional = false, 
                            Description = LocalizedText.Null 
                        },
                        // Fields for ServerCapabilities
                        new StructureField { 
                            Name = "ServerCapabilities", 
                            DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, namespaceUris), 
                            ValueRank = ValueRanks.OneDimension, 
                            ArrayDimensions = [ 0 ], 
                            IsOptional = false, 
                            Description = LocalizedText.Null 
                        }
                ]
            };
        }
    }
#endif
    #endregion DataTypeDefinitions Class
}
