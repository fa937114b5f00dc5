using System;
using System.IO;
using Opc.Ua.Gds;
using Opc.Ua;
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region Private Static Methods
        internal static DataTypeEncodingState CreateApplicationRecordDataType_Encoding_DefaultXml(this ISystemContext context,bool forInstance = true)
        {
            var encoding = new DataTypeEncodingState(null);
            encoding.SymbolicName = "DefaultXml";
            encoding.NodeId = NodeId.Create(127, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            encoding.NumericId = 127;
            encoding.BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            encoding.DisplayName = new LocalizedText(String.Empty, String.Empty, "Default XML");
            encoding.WriteMask = AttributeWriteMask.None;
            encoding.UserWriteMask = AttributeWriteMask.None;
            encoding.TypeDefinitionId = NodeId.Create(76, "http://opcfoundation.org/UA/", context.NamespaceUris);
            encoding.ReferenceTypeId = NodeId.Null;
            encoding.EventNotifier = EventNotifiers.None;
            encoding.AddReference(NodeId.Create(38, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            encoding.AddReference(NodeId.Create(39, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(131, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            if (!forInstance)
            {
               encoding.ModellingRuleId = new NodeId(78);
            }
            return encoding;
        }
        
        internal static DataTypeDictionaryState CreateOpcUaGds_XmlSchema(this ISystemContext context,bool forInstance = true)
        {
            var dictionary = new DataTypeDictionaryState(null);
            dictionary.SymbolicName = "OpcUaGds_XmlSchema";
            dictionary.NodeId = NodeId.Create(128, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            dictionary.NumericId = 128;
            dictionary.BrowseName = new QualifiedName("Opc.Ua.Gds", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            dictionary.DisplayName = new LocalizedText(String.Empty, String.Empty, "Opc.Ua.Gds");
            dictionary.WriteMask = AttributeWriteMask.None;
            dictionary.UserWriteMask = AttributeWriteMask.None;
            dictionary.TypeDefinitionId = NodeId.Create(72, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dictionary.ReferenceTypeId = NodeId.Null;
            dictionary.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dictionary.ValueRank = ValueRanks.Scalar;
            dictionary.AccessLevel = AccessLevels.CurrentRead;
            dictionary.UserAccessLevel = AccessLevels.CurrentRead;
            dictionary.MinimumSamplingInterval = 0;
            dictionary.Historizing = false;
            dictionary.WrappedValue = Variant.From(ByteString.From(XmlSchemas.TypesXsd.ToArray()));
            dictionary.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;
            dictionary.AddReference(NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(92, "http://opcfoundation.org/UA/", context.NamespaceUris));
            dictionary.CreateOrReplaceNamespaceUri(context, CreateOpcUaGds_XmlSchema_NamespaceUri(context, dictionary, true), false);
            dictionary.CreateOrReplaceDeprecated(context, CreateOpcUaGds_XmlSchema_Deprecated(context, dictionary, true), false);
            dictionary.AddChild(CreateOpcUaGds_XmlSchema_ApplicationRecordDataType(context, dictionary, true));
            if (!forInstance)
            {
                dictionary.ModellingRuleId = new NodeId(78);
            }
            return dictionary;
        }
        internal static PropertyState<string> CreateOpcUaGds_XmlSchema_NamespaceUri(this ISystemContext context, NodeState parent,bool forInstance = false)
        {
            var node = PropertyState<System.String>.With<VariantBuilder>(parent);
            node.SymbolicName = "NamespaceUri";
            node.NodeId = NodeId.Create(130, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 130;
            node.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("DataTypeDictionaryType_NamespaceUri_DisplayName", String.Empty, "NamespaceUri");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            node.WrappedValue = Variant.From("http://opcfoundation.org/UA/GDS/Types.xsd");
            node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;
            if (!forInstance)
            {
               node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }
        internal static PropertyState<bool> CreateOpcUaGds_XmlSchema_Deprecated(this ISystemContext context, NodeState parent,bool forInstance = false)
        {
            var node = PropertyState<System.Boolean>.With<VariantBuilder>(parent);
            node.SymbolicName = "Deprecated";
            node.NodeId = NodeId.Create(8004, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 8004;
            node.BrowseName = new QualifiedName("Deprecated", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("DataTypeDictionaryType_Deprecated_DisplayName", String.Empty, "Deprecated");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            node.WrappedValue = Variant.From(true);
            node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;
            if (!forInstance)
            {
               node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }
        internal static DataTypeDescriptionState CreateOpcUaGds_XmlSchema_ApplicationRecordDataType(this ISystemContext context, NodeState parent,bool forInstance = false)
        {
            var node = new DataTypeDescriptionState(parent);
            node.SymbolicName = "ApplicationRecordDataType";
            node.NodeId = NodeId.Create(131, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 131;
            node.BrowseName = new QualifiedName("ApplicationRecordDataType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText(String.Empty, String.Empty, "ApplicationRecordDataType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            node.WrappedValue = Variant.From("//xs:element[@name='ApplicationRecordDataType']");
            node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;
            if (!forInstance)
            {
               node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Registers the encodeable types defined in the information model.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public static IEncodeableFactoryBuilder AddOpcUaGds(
            this IEncodeableFactoryBuilder builder)
        {
            builder = builder.AddEncodeableType(DataTypeIds.ApplicationRecordDataType, ApplicationRecordDataTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.ApplicationRecordDataType_Encoding_DefaultBinary, ApplicationRecordDataTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.ApplicationRecordDataType_Encoding_DefaultXml, ApplicationRecordDataTypeActivator.Instance);
            return builder;
        }
        #endregion
    }
}
