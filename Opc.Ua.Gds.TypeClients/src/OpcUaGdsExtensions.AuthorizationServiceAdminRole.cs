using Opc.Ua.Gds;
#if NET9_0_OR_GREATER
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.RoleState CreateWellKnownRole_AuthorizationServiceAdmin(
            this Opc.Ua.ISystemContext context,
            bool forInstance = true)
        {
            var instance = new Opc.Ua.RoleState(null);
            instance.SymbolicName = "WellKnownRole_AuthorizationServiceAdmin";
            instance.NodeId = Opc.Ua.NodeId.Create(1737, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.BrowseName = new Opc.Ua.QualifiedName("AuthorizationServiceAdmin", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            instance.DisplayName = new Opc.Ua.LocalizedText("WellKnownRole_AuthorizationServiceAdmin_DisplayName", string.Empty, "AuthorizationServiceAdmin");
            instance.Description = new Opc.Ua.LocalizedText("WellKnownRole_AuthorizationServiceAdmin_Description", string.Empty, "This Role grants rights to request or revoke any KeyCredential.");
            instance.WriteMask = Opc.Ua.AttributeWriteMask.None;
            instance.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            instance.NumericId = 1737;
            instance.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.RoleType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.EventNotifier = Opc.Ua.EventNotifiers.None;
            instance.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Browse},

                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                ];
            instance.AddReference(Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), true, Opc.Ua.NodeId.Create(15606, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));

            if (!forInstance)
            {
                instance.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            instance.CreateOrReplaceIdentities(context, CreateWellKnownRole_AuthorizationServiceAdmin_Identities(context, instance, true));
            instance.CreateOrReplaceApplicationsExclude(context, CreateWellKnownRole_AuthorizationServiceAdmin_ApplicationsExclude(context, instance, true));
            instance.CreateOrReplaceApplications(context, CreateWellKnownRole_AuthorizationServiceAdmin_Applications(context, instance, true));
            instance.CreateOrReplaceEndpointsExclude(context, CreateWellKnownRole_AuthorizationServiceAdmin_EndpointsExclude(context, instance, true));
            instance.CreateOrReplaceEndpoints(context, CreateWellKnownRole_AuthorizationServiceAdmin_Endpoints(context, instance, true));
            instance.CreateOrReplaceAddIdentity(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity(context, instance, true));
            instance.CreateOrReplaceRemoveIdentity(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveIdentity(context, instance, true));
            instance.CreateOrReplaceAddApplication(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddApplication(context, instance, true));
            instance.CreateOrReplaceRemoveApplication(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveApplication(context, instance, true));
            instance.CreateOrReplaceAddEndpoint(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddEndpoint(context, instance, true));
            instance.CreateOrReplaceRemoveEndpoint(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveEndpoint(context, instance, true));

            return instance;
        }

        #region Child Builders
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.IdentityMappingRuleType>> CreateWellKnownRole_AuthorizationServiceAdmin_Identities(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.IdentityMappingRuleType>>.With<Opc.Ua.StructureBuilder<Opc.Ua.IdentityMappingRuleType>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Identities;
            child.NodeId = Opc.Ua.NodeId.Create(1738, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Identities, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText("RoleType_Identities_DisplayName", string.Empty, Opc.Ua.BrowseNames.Identities);
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1738;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            child.ArrayDimensions = new Opc.Ua.ArrayOf<uint>(new uint[] { 0 });
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.Empty<Opc.Ua.IdentityMappingRuleType>());
            child.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            child.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                ];

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<bool> CreateWellKnownRole_AuthorizationServiceAdmin_ApplicationsExclude(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<bool>.With<Opc.Ua.VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.ApplicationsExclude;
            child.NodeId = Opc.Ua.NodeId.Create(1739, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ApplicationsExclude, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText("RoleType_ApplicationsExclude_DisplayName", string.Empty, Opc.Ua.BrowseNames.ApplicationsExclude);
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1739;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.Scalar;
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentReadOrWrite;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentReadOrWrite;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.From(false);
            child.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            child.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                ];

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<string>> CreateWellKnownRole_AuthorizationServiceAdmin_Applications(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<string>>.With<Opc.Ua.VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Applications;
            child.NodeId = Opc.Ua.NodeId.Create(1740, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Applications, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText("RoleType_Applications_DisplayName", string.Empty, Opc.Ua.BrowseNames.Applications);
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1740;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            child.ArrayDimensions = new Opc.Ua.ArrayOf<uint>(new uint[] { 0 });
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.From(Opc.Ua.ArrayOf.Empty<string>());
            child.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            child.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                ];

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<bool> CreateWellKnownRole_AuthorizationServiceAdmin_EndpointsExclude(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<bool>.With<Opc.Ua.VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.EndpointsExclude;
            child.NodeId = Opc.Ua.NodeId.Create(1741, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.EndpointsExclude, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText("RoleType_EndpointsExclude_DisplayName", string.Empty, Opc.Ua.BrowseNames.EndpointsExclude);
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1741;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.Scalar;
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentReadOrWrite;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentReadOrWrite;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.From(false);
            child.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            child.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                ];

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.EndpointType>> CreateWellKnownRole_AuthorizationServiceAdmin_Endpoints(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.EndpointType>>.With<Opc.Ua.StructureBuilder<Opc.Ua.EndpointType>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Endpoints;
            child.NodeId = Opc.Ua.NodeId.Create(1742, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Endpoints, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText("RoleType_Endpoints_DisplayName", string.Empty, Opc.Ua.BrowseNames.Endpoints);
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1742;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.EndpointType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            child.ArrayDimensions = new Opc.Ua.ArrayOf<uint>(new uint[] { 0 });
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.Empty<Opc.Ua.EndpointType>());
            child.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            child.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                ];

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static AddIdentityMethodState CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new AddIdentityMethodState(parent);

            method.SymbolicName = "AddIdentity";
            method.NodeId = Opc.Ua.NodeId.Create(1744, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(15624, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Opc.Ua.QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            method.NumericId = 1744;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            if (forInstance)
            {
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                    ];
            }

            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity_InputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            child.NodeId = Opc.Ua.NodeId.Create(1745, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1745;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            child.ArrayDimensions = new Opc.Ua.ArrayOf<uint>(new uint[] { 1 });
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(
            [
                new Opc.Ua.Argument() { Name = "Rule", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar }
            ]));
            child.Specification = "Part5";

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity_OutputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            child.NodeId = Opc.Ua.NodeId.Create(243, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 243;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            child.ArrayDimensions = new Opc.Ua.ArrayOf<uint>(new uint[] { 0 });
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>([]));

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static RemoveIdentityMethodState CreateWellKnownRole_AuthorizationServiceAdmin_RemoveIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new RemoveIdentityMethodState(parent);

            method.SymbolicName = "RemoveIdentity";
            method.NodeId = Opc.Ua.NodeId.Create(1746, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(15626, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Opc.Ua.QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            method.NumericId = 1746;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            if (forInstance)
            {
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = [
                    new() {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)Opc.Ua.PermissionType.Read | (uint)Opc.Ua.PermissionType.Write | (uint)Opc.Ua.PermissionType.Browse | (uint)Opc.Ua.PermissionType.ReadRolePermissions | (uint)Opc.Ua.PermissionType.WriteAttribute | (uint)Opc.Ua.PermissionType.WriteRolePermissions | (uint)Opc.Ua.PermissionType.Call | (uint)Opc.Ua.PermissionType.ReadHistory | (uint)Opc.Ua.PermissionType.InsertHistory | (uint)Opc.Ua.PermissionType.ModifyHistory | (uint)Opc.Ua.PermissionType.DeleteHistory | (uint)Opc.Ua.PermissionType.ReceiveEvents | (uint)Opc.Ua.PermissionType.AddReference | (uint)Opc.Ua.PermissionType.RemoveReference | (uint)Opc.Ua.PermissionType.DeleteNode | (uint)Opc.Ua.PermissionType.AddNode | (uint)Opc.Ua.PermissionType.WriteHistorizing},
                    ];
            }

            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveIdentity_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveIdentity_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_RemoveIdentity_InputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            child.NodeId = Opc.Ua.NodeId.Create(1747, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1747;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            child.ArrayDimensions = new Opc.Ua.ArrayOf<uint>(new uint[] { 1 });
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(
            [
                new Opc.Ua.Argument() { Name = "Rule", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar }
            ]));
            child.Specification = "Part5";

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_RemoveIdentity_OutputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var child = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            child.NodeId = Opc.Ua.NodeId.Create(244, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            child.WriteMask = Opc.Ua.AttributeWriteMask.None;
            child.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 244;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            child.ArrayDimensions = new Opc.Ua.ArrayOf<uint>(new uint[] { 0 });
            child.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0;
            child.Historizing = false;
            child.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>([]));

            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return child;
        }
        #endregion
    }
}
#endif
