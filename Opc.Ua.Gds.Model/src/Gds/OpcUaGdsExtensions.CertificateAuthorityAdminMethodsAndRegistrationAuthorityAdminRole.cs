namespace Opc.Ua.Gds
{
    using System.Collections.Immutable;
    using Opc.Ua;
    using Opc.Ua.Gds;
    
    
    #region RoleType_CertificateAuthorityAdmin_RemoveIdentity Methods
    #region Definition of Method RemoveIdentity
    #if (!OPCUA_EXCLUDE_RemoveIdentity)
    public static partial class OpcUaGdsExtensions
    {
        internal static RemoveIdentityMethodState CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            RemoveIdentityMethodState node = new RemoveIdentityMethodState(parent);
            node.SymbolicName = @"RemoveIdentity";
            node.NodeId = NodeId.Create(1689, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(15626, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(@"RemoveIdentity", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(@"RoleType_RemoveIdentity_DisplayName", string.Empty, @"RemoveIdentity");
            node.NumericId = 1689;
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            node.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity_InputArguments(context, node, forInstance),
                false);
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1690, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1690;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0F;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "Rule",
                    DataType = NodeId.Create(15634, @"http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            node.Specification = "Part5";
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
    }
    #endif
    #endregion
    #endregion
    
    #region RoleType_CertificateAuthorityAdmin_AddApplication Methods
    #region Definition of Method AddApplication
    #if (!OPCUA_EXCLUDE_AddApplication)
    public static partial class OpcUaGdsExtensions
    {
        internal static AddApplicationMethodState CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            AddApplicationMethodState node = new AddApplicationMethodState(parent);
            node.SymbolicName = @"AddApplication";
            node.NodeId = NodeId.Create(1691, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(16176, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(@"AddApplication", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(@"RoleType_AddApplication_DisplayName", string.Empty, @"AddApplication");
            node.NumericId = 1691;
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            node.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication_InputArguments(context, node, forInstance),
                false);
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1692, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1692;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0F;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, @"http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            node.Specification = "Part5";
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
    }
    #endif
    #endregion
    #endregion
    
    #region RoleType_CertificateAuthorityAdmin_RemoveApplication Methods
    #region Definition of Method RemoveApplication
    #if (!OPCUA_EXCLUDE_RemoveApplication)
    public static partial class OpcUaGdsExtensions
    {
        internal static RemoveApplicationMethodState CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            RemoveApplicationMethodState node = new RemoveApplicationMethodState(parent);
            node.SymbolicName = @"RemoveApplication";
            node.NodeId = NodeId.Create(1693, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(16178, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(@"RemoveApplication", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(@"RoleType_RemoveApplication_DisplayName", string.Empty, @"RemoveApplication");
            node.NumericId = 1693;
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            node.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication_InputArguments(context, node, forInstance),
                false);
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1694, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1694;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0F;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, @"http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            node.Specification = "Part5";
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
    }
    #endif
    #endregion
    #endregion
    
    #region RoleType_CertificateAuthorityAdmin_AddEndpoint Methods
    #region Definition of Method AddEndpoint
    #if (!OPCUA_EXCLUDE_AddEndpoint)
    public static partial class OpcUaGdsExtensions
    {
        internal static AddEndpointMethodState CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            AddEndpointMethodState node = new AddEndpointMethodState(parent);
            node.SymbolicName = @"AddEndpoint";
            node.NodeId = NodeId.Create(1695, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(16180, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(@"AddEndpoint", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(@"RoleType_AddEndpoint_DisplayName", string.Empty, @"AddEndpoint");
            node.NumericId = 1695;
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            node.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint_InputArguments(context, node, forInstance),
                false);
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1696, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1696;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0F;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "Endpoint",
                    DataType = NodeId.Create(15528, @"http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            node.Specification = "Part5";
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
    }
    #endif
    #endregion
    #endregion
    
    #region RoleType_CertificateAuthorityAdmin_RemoveEndpoint Methods
    #region Definition of Method RemoveEndpoint
    #if (!OPCUA_EXCLUDE_RemoveEndpoint)
    public static partial class OpcUaGdsExtensions
    {
        internal static RemoveEndpointMethodState CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            RemoveEndpointMethodState node = new RemoveEndpointMethodState(parent);
            node.SymbolicName = @"RemoveEndpoint";
            node.NodeId = NodeId.Create(1697, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(16182, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(@"RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(@"RoleType_RemoveEndpoint_DisplayName", string.Empty, @"RemoveEndpoint");
            node.NumericId = 1697;
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            node.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint_InputArguments(context, node, forInstance),
                false);
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1698, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1698;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0F;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "Endpoint",
                    DataType = NodeId.Create(15528, @"http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            node.Specification = "Part5";
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
    }
    #endif
    #endregion
    #endregion
    
    #region RegistrationAuthorityAdmin Methods
    #region Definition of WellKnown Role
    #if (!OPCUA_EXCLUDE_WellKnownRole_RegistrationAuthorityAdmin)
    public static partial class OpcUaGdsExtensions
    {
        internal static RoleState CreateWellKnownRole_RegistrationAuthorityAdmin(
            this ISystemContext context,
            bool forInstance = true)
        {
            RoleState node = new RoleState(null);
            node.SymbolicName = @"WellKnownRole_RegistrationAuthorityAdmin";
            node.NodeId = NodeId.Create(1699, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.NumericId = 1699;
            node.BrowseName = new QualifiedName(@"RegistrationAuthorityAdmin", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText(@"WellKnownRole_RegistrationAuthorityAdmin_DisplayName", string.Empty, @"RegistrationAuthorityAdmin");
            node.Description = new LocalizedText(@"WellKnownRole_RegistrationAuthorityAdmin_Description", string.Empty, @"This Role grants rights to approve Certificate Signing requests or NewKeyPair requests.");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.TypeDefinitionId = NodeId.Create(15620, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            node.EventNotifier = (byte)0;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)33
                },
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            node.AddReference(Opc.Ua.ReferenceTypeIds.HasComponent, true, NodeId.Create(15606, @"http://opcfoundation.org/UA/", context.NamespaceUris));
            
            node.CreateOrReplaceIdentities(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_Identities(context, node, true),
                false);
            
            node.CreateOrReplaceApplicationsExclude(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_ApplicationsExclude(context, node, true),
                false);
            
            node.CreateOrReplaceApplications(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_Applications(context, node, true),
                false);
            
            node.CreateOrReplaceEndpointsExclude(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_EndpointsExclude(context, node, true),
                false);
            
            node.CreateOrReplaceEndpoints(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_Endpoints(context, node, true),
                false);
            
            node.CreateOrReplaceAddIdentity(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity(context, node, true),
                false);
            
            node.CreateOrReplaceRemoveIdentity(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity(context, node, true),
                false);
            
            node.CreateOrReplaceAddApplication(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication(context, node, true),
                false);
            
            node.CreateOrReplaceRemoveApplication(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication(context, node, true),
                false);
            
            node.CreateOrReplaceAddEndpoint(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint(context, node, true),
                false);
            
            node.CreateOrReplaceRemoveEndpoint(
                context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint(context, node, true),
                false);
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
        internal static PropertyState<ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_RegistrationAuthorityAdmin_Identities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<IdentityMappingRuleType>> node = PropertyState<ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);
            node.SymbolicName = "Identities";
            node.NodeId = NodeId.Create(1700, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1700;
            node.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(@"RoleType_Identities_DisplayName", string.Empty, @"Identities");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(15634, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 0 };
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0F;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<IdentityMappingRuleType>(ArrayOf.Empty<IdentityMappingRuleType>(), false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
        internal static PropertyState<bool> CreateWellKnownRole_RegistrationAuthorityAdmin_ApplicationsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "ApplicationsExclude";
            node.NodeId = NodeId.Create(1701, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1701;
            node.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(@"RoleType_ApplicationsExclude_DisplayName", string.Empty, @"ApplicationsExclude");
            node.WriteMask = (AttributeWriteMask)0;
            node.UserWriteMask = (AttributeWriteMask)0;
            node.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(1, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = -1;
            node.AccessLevel = 3;
            node.UserAccessLevel = 3;
            node.MinimumSamplingInterval = 0F;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType()
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")),
                    Permissions = (uint)131071
                }
            };
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            
           return node;
        }
    }
    #endif
    #endregion
    #endregion
}
