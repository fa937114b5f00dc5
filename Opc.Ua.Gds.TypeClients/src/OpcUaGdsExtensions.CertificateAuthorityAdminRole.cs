/*
 * Builds an in-memory node tree for one role object in the GDS namespace: a RoleState typed as
 * RoleType, with five properties and six methods attached beneath it. The root factory sets the
 * role's identity, permissions and an inverse HasComponent reference. It then calls each child
 * factory with the role as parent and forInstance true, and hands each result to a matching
 * CreateOrReplace helper. The method factories build their input and output argument properties
 * the same way and pass their own forInstance flag down unchanged. Every factory resolves
 * namespace indexes through the NamespaceUris of the context it receives, and any factory called
 * with forInstance false marks its node Mandatory.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region OpcUaGdsExtensions Class
    #region Public Methods
    public static partial class OpcUaGdsExtensions
    {
        #region WellKnownRole_CertificateAuthorityAdmin CreateWellKnownRole_CertificateAuthorityAdmin Method
        /// <summary>
        /// Builds the role object. Its forInstance parameter defaults to true, while the child
        /// factories default to false, so a plain call yields a role with no ModellingRuleId. Every
        /// child factory is called with a literal true, not with this method's flag. As a result,
        /// the children never get the Mandatory modelling rule through this path, even when this
        /// method is called with false.
        /// </summary>
        internal static RoleState CreateWellKnownRole_CertificateAuthorityAdmin(this ISystemContext context, bool forInstance = true)
        {
            // A null parent makes the role the root of the tree built here. Every child created
            // below receives this node as its parent argument.
            var node = new RoleState(null);
            node.SymbolicName = "WellKnownRole_CertificateAuthorityAdmin";
            // NodeId.Create turns the GDS namespace URI into its index in context.NamespaceUris.
            // The identifier 1680 stays fixed, while the namespace index depends on the table held
            // by the context.
            node.NodeId = NodeId.Create(1680, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // NumericId repeats the identifier passed to NodeId.Create above. The two values must
            // be changed together, and every factory in this file follows the same pairing.
            node.NumericId = 1680;
            // GetIndexOrAppend adds the GDS URI to the context's namespace table if it is absent,
            // so this call can change a table the caller shares. The role's browse name uses the
            // GDS namespace, but its child properties and methods use the base OPC UA namespace
            // index.
            node.BrowseName = new QualifiedName("CertificateAuthorityAdmin", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The arguments are a resource key, an empty locale and the text shown as the name.
            node.DisplayName = new LocalizedText("WellKnownRole_CertificateAuthorityAdmin_DisplayName", string.Empty, "CertificateAuthorityAdmin");
            node.Description = new LocalizedText("WellKnownRole_CertificateAuthorityAdmin_Description", string.Empty, "This Role grants rights to request or revoke any Certificate, update any TrustList or assign CertificateGroups to OPC UA Applications.");
            // Both masks are None, so no attribute of the role is marked writable for any client
            // or user.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The role is typed as the standard RoleType. ReferenceTypeId records HasComponent as
            // the reference kind used when the node is linked to a parent.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.RoleType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The role is marked as not reporting events.
            node.EventNotifier = EventNotifiers.None;
            // The role lists two permission entries, each pairing a role NodeId in the base
            // namespace with a permission mask. Each property and each instance method below
            // carries only one entry, repeating the second role id and its mask.
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = NodeId.Create(15644, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = 33
                },
                new RolePermissionType() {
                    RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = 131071
                }
            };
            // The second argument, true, makes this an inverse reference. The role is recorded as
            // the target of a HasComponent reference from node 15606 in the base namespace, which
            // links it under that node even though its parent object is null.
            node.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), true, NodeId.Create(15606, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));

            // Identities
            node.CreateOrReplaceIdentities(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_Identities(node, true),
                false);

            // ApplicationsExclude
            node.CreateOrReplaceApplicationsExclude(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_ApplicationsExclude(node, true),
                false);

            // Applications
            node.CreateOrReplaceApplications(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_Applications(node, true),
                false);

            // EndpointsExclude
            node.CreateOrReplaceEndpointsExclude(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_EndpointsExclude(node, true),
                false);

            // Endpoints
            node.CreateOrReplaceEndpoints(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_Endpoints(node, true),
                false);

            // AddIdentity
            node.CreateOrReplaceAddIdentity(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_AddIdentity(node, true),
                false);

            // RemoveIdentity
            node.CreateOrReplaceRemoveIdentity(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity(node, true),
                false);

            // AddApplication
            node.CreateOrReplaceAddApplication(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication(node, true),
                false);

            // RemoveApplication
            node.CreateOrReplaceRemoveApplication(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication(node, true),
                false);

            // AddEndpoint
            node.CreateOrReplaceAddEndpoint(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint(node, true),
                false);

            // RemoveEndpoint
            node.CreateOrReplaceRemoveEndpoint(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint(node, true),
                false);


            // The role is flagged Mandatory only when built as a declaration with forInstance
            // false. With the default true it keeps no modelling rule.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            // The returned role already carries every child that was passed to the CreateOrReplace
            // helpers above, so the caller gets the whole subtree in one object.
            return node;
        }
        #endregion

        #region Identities Variable
        /// <summary>
        /// Builds the Identities property under the given parent: a read-only, one-dimensional
        /// array of IdentityMappingRuleType that starts empty. The role factory calls it with
        /// forInstance true. The Mandatory branch at the end is therefore reached only by callers
        /// that pass false or rely on this method's default.
        /// </summary>
        internal static PropertyState<ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_CertificateAuthorityAdmin_Identities(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // StructureBuilder is used for structure-typed values, here the
            // IdentityMappingRuleType elements. The boolean and string properties in this file use
            // VariantBuilder instead.
            var node = PropertyState<ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);
            node.SymbolicName = "Identities";
            node.NodeId = NodeId.Create(1681, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1681;
            // The browse name uses the base OPC UA namespace index, not the GDS index used by the
            // NodeId above. A lookup of this child by qualified name must therefore use the base
            // namespace.
            node.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_Identities_DisplayName", string.Empty, "Identities");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The base-namespace data type id 15634 is the same id given to the Rule argument of
            // AddIdentity and RemoveIdentity. The rules passed to those methods therefore have the
            // element type of this array.
            node.DataType = NodeId.Create(15634, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // In OPC UA a dimension length of 0 means the length is not fixed, so this list is not
            // bound to its empty starting size.
            node.ArrayDimensions = new uint[] { 0 };
            // CurrentRead only, so clients may read the list but the access level does not allow
            // writing it directly.
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The property starts as an empty array rather than null, so a read returns zero
            // entries instead of a missing value.
            node.WrappedValue = Variant.FromStructure(ArrayOf.Empty<IdentityMappingRuleType>(), false);
            // EncryptionRequired limits access to this value to encrypted connections. Every
            // property in this file sets the same restriction except the argument lists.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // There is one permission entry, using the second role id and mask from the role's
            // list. Each other property in this file repeats it unchanged.
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = 131071
                }
            };

            // A declaration build (forInstance false, this factory's default) gets the Mandatory
            // modelling rule. The Identities child built by the role factory gets none, because
            // that factory passes true.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region ApplicationsExclude Variable
        /// <summary>
        /// Builds the ApplicationsExclude property: a scalar boolean that starts false. Its shape
        /// matches the Identities factory except for the data type, the builder, the value and the
        /// access level, which here allows writing.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_CertificateAuthorityAdmin_ApplicationsExclude(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "ApplicationsExclude";
            node.NodeId = NodeId.Create(1682, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1682;
            node.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_ApplicationsExclude_DisplayName", string.Empty, "ApplicationsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            // Unlike the array properties, this flag grants CurrentWrite, so its value may be
            // changed through a Write. WriteMask None still marks every other attribute as not
            // writable.
            node.AccessLevel = (byte)(AccessLevels.CurrentRead | AccessLevels.CurrentWrite);
            node.UserAccessLevel = (byte)(AccessLevels.CurrentRead | AccessLevels.CurrentWrite);
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Variant.From wraps the plain boolean; only structure-typed values in this file go
            // through Variant.FromStructure.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = 131071
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region Applications Variable
        /// <summary>
        /// Builds the Applications property: a read-only, one-dimensional string array that starts
        /// empty. It uses VariantBuilder because string is a built-in type rather than a structure.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateWellKnownRole_CertificateAuthorityAdmin_Applications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            node.SymbolicName = "Applications";
            node.NodeId = NodeId.Create(1683, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1683;
            node.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_Applications_DisplayName", string.Empty, "Applications");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A dimension length of 0 leaves the array length open, as for Identities and
            // Endpoints.
            node.ArrayDimensions = new uint[] { 0 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The empty string array is wrapped with Variant.From rather than FromStructure
            // because its elements are built-in strings. Reads therefore return an empty list, not
            // null.
            node.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = 131071
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region EndpointsExclude Variable
        /// <summary>
        /// Builds EndpointsExclude with the same shape as ApplicationsExclude: a writable scalar
        /// boolean that starts false, with its own NodeId 1684 and matching NumericId.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_CertificateAuthorityAdmin_EndpointsExclude(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "EndpointsExclude";
            node.NodeId = NodeId.Create(1684, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1684;
            node.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_EndpointsExclude_DisplayName", string.Empty, "EndpointsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            // Read and write are both granted here, as for ApplicationsExclude; the array
            // properties are read-only.
            node.AccessLevel = (byte)(AccessLevels.CurrentRead | AccessLevels.CurrentWrite);
            node.UserAccessLevel = (byte)(AccessLevels.CurrentRead | AccessLevels.CurrentWrite);
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = 131071
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region Endpoints Variable
        /// <summary>
        /// Builds the Endpoints property: a read-only, one-dimensional array of EndpointType that
        /// starts empty. It follows the Identities pattern, using StructureBuilder for the builder
        /// and Variant.FromStructure for the value.
        /// </summary>
        internal static PropertyState<ArrayOf<EndpointType>> CreateWellKnownRole_CertificateAuthorityAdmin_Endpoints(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<EndpointType>>.With<StructureBuilder<EndpointType>>(parent);
            node.SymbolicName = "Endpoints";
            node.NodeId = NodeId.Create(1685, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1685;
            node.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_Endpoints_DisplayName", string.Empty, "Endpoints");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The generic argument EndpointType fixes the C# element type, while this
            // base-namespace NodeId is the DataType attribute that clients see for the property.
            node.DataType = NodeId.Create(15528, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[] { 0 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The property starts as an empty EndpointType array, wrapped as a structure value, so
            // a read returns zero entries rather than null.
            node.WrappedValue = Variant.FromStructure(ArrayOf.Empty<EndpointType>(), false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = 131071
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region AddIdentity Method
        /// <summary>
        /// Builds the AddIdentity method node and its two argument properties. Unlike the property
        /// factories, forInstance here also controls access: only instance builds get
        /// EncryptionRequired and the permission entry. A declaration build with false gets neither
        /// but is marked Mandatory. The flag is passed unchanged to both argument factories, and
        /// the role factory always passes true.
        /// </summary>
        internal static AddIdentityMethodState CreateWellKnownRole_CertificateAuthorityAdmin_AddIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = new AddIdentityMethodState(parent);
            node.SymbolicName = "AddIdentity";
            node.NodeId = NodeId.Create(1687, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId links this method node to its declaring method in the base
            // namespace, while the node's own NodeId stays in the GDS namespace.
            node.MethodDeclarationId = NodeId.Create(15624, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            node.NumericId = 1687;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags mark the node as callable for any user at the attribute level. This
            // factory assigns no call handler itself.
            node.Executable = true;
            node.UserExecutable = true;

            // Access restrictions and permissions are set only for instance builds. With
            // forInstance false, the method node carries no RolePermissions or AccessRestrictions
            // of its own.
            if(forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                node.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType() {
                        RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = 131071
                    }
                };
            }

            // The input argument property is created with this method as its parent and the same
            // forInstance flag, then attached before the output arguments.
            node.CreateOrReplaceInputArguments(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_AddIdentity_InputArguments(node, forInstance),
                false);

            node.CreateOrReplaceOutputArguments(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_AddIdentity_OutputArguments(node, forInstance),
                false);


            // The Mandatory rule applies only to declaration builds. Because the argument
            // factories receive the same flag, a declaration method and its argument lists are
            // marked together.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region AddIdentity InputArguments Variable
        /// <summary>
        /// Builds the AddIdentity input argument list, which holds exactly one Argument. That is
        /// why ArrayDimensions is {1} here, rather than the {0} used for open-length lists.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddIdentity_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1688, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1688;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // This display name has no resource key, unlike the other nodes in this file, which
            // pass a named key.
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The fixed length of 1 matches the single Argument in the value below. Adding an
            // argument means updating both this dimension and the array.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The single argument is named Rule and is a scalar. Its data type id is the same as
            // the Identities element type, and ArrayDimensions is left at its default because a
            // scalar has none.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                        Name = "Rule",
                        DataType = NodeId.Create(15634, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
            } }), false);
            // Specification is set only on the input argument properties in this file; the output
            // argument factories do not set it.
            node.Specification = "Part5";

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region AddIdentity OutputArguments Variable
        /// <summary>
        /// Builds the AddIdentity output argument list: an empty Argument array, so the method
        /// declares no output values. Its NodeId 113 and the matching NumericId follow the same
        /// create-and-repeat pairing as the other nodes.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddIdentity_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(113, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 113;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The output list has a resource key for its display name, unlike the input list
            // above.
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 0 leaves the length open, and the value below currently holds zero
            // entries.
            node.ArrayDimensions = new uint[] { 0 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // An empty Argument array is wrapped rather than null, so reading this property yields
            // an empty list.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {  }), false);

            // Neither argument factory sets RolePermissions or AccessRestrictions in any build.
            // Only the method node itself carries them, and only when forInstance is true.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region RemoveIdentity Method
        /// <summary>
        /// Builds the RemoveIdentity method node with the same structure as AddIdentity. It differs
        /// in its state class, NodeIds 1689, 1690 and 114, and MethodDeclarationId. The forInstance
        /// flag controls permissions, the modelling rule and the argument factories in the same
        /// way.
        /// </summary>
        internal static RemoveIdentityMethodState CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = new RemoveIdentityMethodState(parent);
            node.SymbolicName = "RemoveIdentity";
            node.NodeId = NodeId.Create(1689, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // This links the method to a different base-namespace declaration than AddIdentity's,
            // but the pattern is the same.
            node.MethodDeclarationId = NodeId.Create(15626, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            node.NumericId = 1689;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;

            // As in AddIdentity, EncryptionRequired and the single permission entry are set only
            // when forInstance is true.
            if(forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                node.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType() {
                        RoleId = NodeId.Create(15704, Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = 131071
                    }
                };
            }

            // Input and output arguments are built with this method as parent and the flag passed
            // on unchanged, input first.
            node.CreateOrReplaceInputArguments(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity_InputArguments(node, forInstance),
                false);

            node.CreateOrReplaceOutputArguments(
                context,
                (BaseInstanceState?)context.CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity_OutputArguments(node, forInstance),
                false);


            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region RemoveIdentity InputArguments Variable
        /// <summary>
        /// Builds the RemoveIdentity input list: one scalar Rule argument with the same data type
        /// as the Identities elements, so removal takes the same rule type that addition does.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1690, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1690;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The fixed length 1 matches the single Rule argument below. The dimension and the
            // array must change together.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // This argument descriptor is identical to AddIdentity's: same name, data type, scalar
            // rank, default dimensions and null description.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                        Name = "Rule",
                        DataType = NodeId.Create(15634, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
            } }), false);
            node.Specification = "Part5";

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion

        #region RemoveIdentity OutputArguments Variable
        /// <summary>
        /// Builds the RemoveIdentity output list: an empty Argument array with open length and no
        /// permissions of its own, using NodeId 114 and a matching NumericId.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveIdentity_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(114, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 114;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("RoleType_RemoveIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[] { 0 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // An empty array is wrapped rather than null, so clients reading the output arguments
            // see zero entries.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {  }), false);

            if (!forInstance)
            {
                // As in every factory here, Mandatory is applied only when forInstance is false.
                // Calls made through the role factory reach this point with true.
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return node;
        }
        #endregion
    }
    #endregion
    #endregion
}
#pragma warning restore 1591
