using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
#if NET7_0_OR_GREATER
#else
#endif

using System.Text.Json;
#if NET8_0_OR_GREATER
using System.Collections.Frozen;
#endif


using System.Text.Json;

using System.Text.Json;

using System.Text.Json;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region Variable Constructors
        #region ApplicationRecordDataType_Variable Class
#pragma warning disable CS1591 // Suppress warning for missing XML comments in public APIs

        /// <remarks />
        internal static DataTypeDescriptionState CreateOpcUaGds_BinarySchema_ApplicationRecordDataType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "ApplicationRecordDataType";
            variable.NodeId = NodeId.Create(138, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.DataTypeDescriptionType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 138U;
            variable.BrowseName = new QualifiedName("ApplicationRecordDataType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "ApplicationRecordDataType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasComponent, Namespaces.OpcUa, context.NamespaceUris);

            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From("ApplicationRecordDataType");
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region ApplicationRecordDataType_Encoding_DefaultXml Class
        /// <remarks />
        internal static DataTypeEncodingState CreateApplicationRecordDataType_Encoding_DefaultXml(
            this ISystemContext context,
            bool forInstance = true)
        {
            var variable = new DataTypeEncodingState(null);

            variable.SymbolicName = "DefaultXml";
            variable.NodeId = NodeId.Create(127, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.NumericId = 127U;
            variable.BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "Default XML");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.DataTypeEncodingType, Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Null;

            variable.EventNotifier = EventNotifiers.None;

            variable.AddReference(NodeId.Create(ReferenceTypes.HasEncoding, Namespaces.OpcUa, context.NamespaceUris), true, NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));

            variable.AddReference(NodeId.Create(ReferenceTypes.HasDescription, Namespaces.OpcUa, context.NamespaceUris), false, NodeId.Create(131, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region OpcUaGds_XmlSchema Class
        /// <remarks />
        internal static DataTypeDictionaryState CreateOpcUaGds_XmlSchema(
            this ISystemContext context,
            bool forInstance = true)
        {
            var variable = new DataTypeDictionaryState(null);

            variable.SymbolicName = "OpcUaGds_XmlSchema";
            variable.NodeId = NodeId.Create(128, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.NumericId = 128U;
            variable.BrowseName = new QualifiedName("Opc.Ua.Gds", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "Opc.Ua.Gds");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.DataTypeDictionaryType, Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Null;

            variable.DataType = NodeId.Create(DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(ByteString.From(XmlSchemas.TypesXsd.ToArray()));
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            variable.AddReference(NodeId.Create(ReferenceTypes.HasComponent, Namespaces.OpcUa, context.NamespaceUris), true, NodeId.Create(92, "http://opcfoundation.org/UA/", context.NamespaceUris));

            variable.CreateOrReplaceNamespaceUri(context, context.CreateOpcUaGds_XmlSchema_NamespaceUri(variable, true), false);
            variable.CreateOrReplaceDeprecated(context, context.CreateOpcUaGds_XmlSchema_Deprecated(variable, true), false);

            variable.AddChild(context.CreateOpcUaGds_XmlSchema_ApplicationRecordDataType(variable, true));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region OpcUaGds_XmlSchema_NamespaceUri Class
        /// <remarks />
        internal static PropertyState<string> CreateOpcUaGds_XmlSchema_NamespaceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "NamespaceUri";
            variable.NodeId = NodeId.Create(130, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 130U;
            variable.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("DataTypeDictionaryType_NamespaceUri_DisplayName", string.Empty, "NamespaceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);

            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From("http://opcfoundation.org/UA/GDS/Types.xsd");
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region OpcUaGds_XmlSchema_Deprecated Class
        /// <remarks />
        internal static PropertyState<bool> CreateOpcUaGds_XmlSchema_Deprecated(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Deprecated";
            variable.NodeId = NodeId.Create(8004, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 8004U;
            variable.BrowseName = new QualifiedName("Deprecated", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("DataTypeDictionaryType_Deprecated_DisplayName", string.Empty, "Deprecated");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);

            variable.DataType = NodeId.Create(DataTypes.Boolean, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(true);
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region ApplicationRecordDataType Class
        /// <remarks />
        internal static DataTypeDescriptionState CreateOpcUaGds_XmlSchema_ApplicationRecordDataType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "ApplicationRecordDataType";
            variable.NodeId = NodeId.Create(131, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.DataTypeDescriptionType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 131U;
            variable.BrowseName = new QualifiedName("ApplicationRecordDataType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "ApplicationRecordDataType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasComponent, Namespaces.OpcUa, context.NamespaceUris);

            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From("//xs:element[@name='ApplicationRecordDataType']");
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return variable;
        }
#pragma warning restore CS1591 // Suppress warning for missing XML comments in public APIs

        #endregion

        #endregion

        #region Add To Factory
        /// <remarks />
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
        [ExcludeFromCodeCoverage]
        public static IEncodeableFactoryBuilder AddOpcUaGds(this IEncodeableFactoryBuilder builder)
        {
            builder = builder
                .AddEncodeableType(DataTypeIds.ApplicationRecordDataType, ApplicationRecordDataTypeActivator.Instance)
                .AddEncodeableType(ObjectIds.ApplicationRecordDataType_Encoding_DefaultBinary, ApplicationRecordDataTypeActivator.Instance)
                .AddEncodeableType(ObjectIds.ApplicationRecordDataType_Encoding_DefaultXml, ApplicationRecordDataTypeActivator.Instance);
            return builder;
        }
        #endregion

    }
}
#nullable disable
