namespace Opc.Ua.Gds
{
	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_InputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_InputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
			variable.NodeId = NodeId.Create(691u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 691u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
			{
				new Argument()
				{
					Name = "Mode",
					DataType = NodeId.Create(Opc.Ua.DataTypes.Byte, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				}
			}), false);
			variable.Specification = "Part5";

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_OutputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_OutputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
			variable.NodeId = NodeId.Create(692u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 692u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
			{
				new Argument()
				{
					Name = "FileHandle",
					DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				}
			}), false);
			variable.Specification = "Part5";

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close)
	public static partial class OpcUaGdsExtensions
	{
		internal static CloseMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			CloseMethodState method = new CloseMethodState(parent);

			method.SymbolicName = Opc.Ua.BrowseNames.Close;
			method.NodeId = NodeId.Create(693u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Close, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Close, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			method.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, Opc.Ua.BrowseNames.Close);
			method.NumericId = 693u;
			method.WriteMask = Opc.Ua.AttributeWriteMask.None;
			method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.Executable = true;
			method.UserExecutable = true;
			method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_InputArguments(context, method, forInstance), false);
			method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_OutputArguments(context, method, forInstance), false);

			if (!forInstance)
			{
				method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return method;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_InputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_InputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
			variable.NodeId = NodeId.Create(694u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 694u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
			{
				new Argument()
				{
					Name = "FileHandle",
					DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				}
			}), false);
			variable.Specification = "Part5";

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_OutputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_OutputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
			variable.NodeId = NodeId.Create(1148u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1148u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText("FileType_Close_OutputArguments_(1)_DisplayName", string.Empty, Opc.Ua.BrowseNames.OutputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[0]), false);

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read)
	public static partial class OpcUaGdsExtensions
	{
		internal static ReadMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			ReadMethodState method = new ReadMethodState(parent);

			method.SymbolicName = Opc.Ua.BrowseNames.Read;
			method.NodeId = NodeId.Create(695u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Read, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Read, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			method.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, Opc.Ua.BrowseNames.Read);
			method.NumericId = 695u;
			method.WriteMask = Opc.Ua.AttributeWriteMask.None;
			method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.Executable = true;
			method.UserExecutable = true;
			method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_InputArguments(context, method, forInstance), false);
			method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_OutputArguments(context, method, forInstance), false);

			if (!forInstance)
			{
				method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return method;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_InputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_InputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
			variable.NodeId = NodeId.Create(696u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 696u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
			{
				new Argument()
				{
					Name = "FileHandle",
					DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				},
				new Argument()
				{
					Name = "Length",
					DataType = NodeId.Create(Opc.Ua.DataTypes.Int32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				}
			}), false);
			variable.Specification = "Part5";

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_OutputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_OutputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
			variable.NodeId = NodeId.Create(697u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 697u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
			{
				new Argument()
				{
					Name = "Data",
					DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				}
			}), false);
			variable.Specification = "Part5";

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write)
	public static partial class OpcUaGdsExtensions
	{
		internal static WriteMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			WriteMethodState method = new WriteMethodState(parent);

			method.SymbolicName = Opc.Ua.BrowseNames.Write;
			method.NodeId = NodeId.Create(698u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Write, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Write, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			method.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, Opc.Ua.BrowseNames.Write);
			method.NumericId = 698u;
			method.WriteMask = Opc.Ua.AttributeWriteMask.None;
			method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.Executable = true;
			method.UserExecutable = true;
			method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_InputArguments(context, method, forInstance), false);
			method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_OutputArguments(context, method, forInstance), false);

			if (!forInstance)
			{
				method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return method;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_InputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_InputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
			variable.NodeId = NodeId.Create(699u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 699u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
			{
				new Argument()
				{
					Name = "FileHandle",
					DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				},
				new Argument()
				{
					Name = "Data",
					DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				}
			}), false);
			variable.Specification = "Part5";

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_OutputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_OutputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
			variable.NodeId = NodeId.Create(1149u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1149u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText("FileType_Write_OutputArguments_(1)_DisplayName", string.Empty, Opc.Ua.BrowseNames.OutputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[0]), false);

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition)
	public static partial class OpcUaGdsExtensions
	{
		internal static GetPositionMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			GetPositionMethodState method = new GetPositionMethodState(parent);

			method.SymbolicName = Opc.Ua.BrowseNames.GetPosition;
			method.NodeId = NodeId.Create(700u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_GetPosition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.GetPosition, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			method.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", string.Empty, Opc.Ua.BrowseNames.GetPosition);
			method.NumericId = 700u;
			method.WriteMask = Opc.Ua.AttributeWriteMask.None;
			method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			method.Executable = true;
			method.UserExecutable = true;
			method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_InputArguments(context, method, forInstance), false);
			method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_OutputArguments(context, method, forInstance), false);

			if (!forInstance)
			{
				method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return method;
		}
	}
	#endif
	#endregion

	#region CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_InputArguments Class
	#if (!OPCUA_EXCLUDE_CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_InputArguments)
	public static partial class OpcUaGdsExtensions
	{
		internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

			variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
			variable.NodeId = NodeId.Create(701u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 701u;
			variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
			variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
			variable.Historizing = false;
			variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
			{
				new Argument()
				{
					Name = "FileHandle",
					DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					ValueRank = Opc.Ua.ValueRanks.Scalar,
					ArrayDimensions = default,
					Description = LocalizedText.Null
				}
			}), false);
			variable.Specification = "Part5";

			if (!forInstance)
			{
				variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
	}
	#endif
	#endregion

}
