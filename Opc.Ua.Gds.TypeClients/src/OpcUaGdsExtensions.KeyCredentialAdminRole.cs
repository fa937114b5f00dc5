/*
 * Builds an in-memory address-space subtree for one predefined role object in the GDS namespace,
 * together with the standard RoleType properties and methods that belong under it. The role
 * factory creates a parentless RoleState, sets its attributes, permissions and inverse parent
 * reference, then calls one factory per child; each child factory receives the role (or a method
 * node) as parent and returns a populated node that the caller attaches. The method factories call
 * their own InputArguments and OutputArguments factories and pass their forInstance value down to
 * them. Every factory resolves node ids and browse-name indexes through context.NamespaceUris, so
 * all nodes must be built with the same context the server uses. When forInstance is false, a node
 * is marked with the Mandatory modelling rule; when it is true, the node is left without one.
 */
#region Using Directives

using System;
using System.CodeDom.Compiler;
using Opc.Ua;
using Opc.Ua.Gds;

#endregion

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region KeyCredentialAdmin

        /// <summary>
        /// Entry point for the subtree. Unlike the child factories, forInstance defaults to true
        /// here. Callers get back a fully wired role with all eleven children already attached, so
        /// nothing more has to be added before the node is registered with a node manager.
        /// </summary>
        internal static RoleState CreateWellKnownRole_KeyCredentialAdmin(this ISystemContext context, bool forInstance = true)
        {
            // The null parent makes the role a root of its own subtree. It is linked into the
            // address space only through the inverse reference added below, not through a parent
            // object.
            var node = new RoleState(null);
            node.SymbolicName = "WellKnownRole_KeyCredentialAdmin";
            // NodeId and NumericId both carry 1718 and must stay equal. If only one is changed,
            // lookups by id and by numeric id will disagree. The namespace URI is mapped to an
            // index through the context's namespace table, so the same literal yields different
            // NodeIds under different tables.
            node.NodeId = NodeId.Create(1718u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.NumericId = 1718u;
            // The role's browse name uses the GDS namespace index. GetIndexOrAppend adds the URI
            // to the table when it is absent. The children further down use the base UA namespace
            // for their browse names, because they repeat the RoleType member names.
            node.BrowseName = new QualifiedName("KeyCredentialAdmin", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The arguments are a resource key, an empty locale and the fallback text that is
            // shown when the key cannot be resolved.
            node.DisplayName = new LocalizedText("WellKnownRole_KeyCredentialAdmin_DisplayName", string.Empty, "KeyCredentialAdmin");
            node.Description = new LocalizedText("WellKnownRole_KeyCredentialAdmin_Description", string.Empty, "This Role grants rights to request or revoke any KeyCredential.");
            // With both write masks set to None, clients cannot change any attribute of the role
            // through attribute writes.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The type definition and the reference type both come from the base namespace.
            // ReferenceTypeId records how the role is referenced from the node that contains it.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.RoleType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.EventNotifier = EventNotifiers.None;
            // There are exactly two entries: Anonymous gets the mask 33u and SecurityAdmin gets
            // 131071u. Roles that are not listed have no entry in this array, so their rights
            // depend on how the server treats missing role permissions.
            node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 33u },new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            // The second argument, true, makes this an inverse HasComponent reference. It points
            // from the role back to node 15606 in the base namespace, which therefore becomes the
            // component's owner in browse terms.
            node.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(15606u, "http://opcfoundation.org/UA/", context.NamespaceUris));

            // Children are attached in this order: five properties, then six methods. Each factory
            // gets the role as parent and a literal true for forInstance, whatever this method's
            // own forInstance is. As a result, no child gets the Mandatory rule from this path,
            // and both identity methods always receive their access restrictions and permissions.
            node.CreateOrReplaceIdentities(context, CreateWellKnownRole_KeyCredentialAdmin_Identities(context, node, true), false);
            node.CreateOrReplaceApplicationsExclude(context, CreateWellKnownRole_KeyCredentialAdmin_ApplicationsExclude(context, node, true), false);
            node.CreateOrReplaceApplications(context, CreateWellKnownRole_KeyCredentialAdmin_Applications(context, node, true), false);
            node.CreateOrReplaceEndpointsExclude(context, CreateWellKnownRole_KeyCredentialAdmin_EndpointsExclude(context, node, true), false);
            node.CreateOrReplaceEndpoints(context, CreateWellKnownRole_KeyCredentialAdmin_Endpoints(context, node, true), false);
            node.CreateOrReplaceAddIdentity(context, CreateWellKnownRole_KeyCredentialAdmin_AddIdentity(context, node, true), false);
            node.CreateOrReplaceRemoveIdentity(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity(context, node, true), false);
            node.CreateOrReplaceAddApplication(context, CreateWellKnownRole_KeyCredentialAdmin_AddApplication(context, node, true), false);
            node.CreateOrReplaceRemoveApplication(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication(context, node, true), false);
            node.CreateOrReplaceAddEndpoint(context, CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint(context, node, true), false);
            node.CreateOrReplaceRemoveEndpoint(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint(context, node, true), false);

            // Only the role itself reacts to its own forInstance. For example, calling with
            // forInstance false gives the role ModellingRuleId Mandatory, while all of its
            // children still have none, because they were built with true.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds the Identities property, a one-dimensional array of IdentityMappingRuleType
        /// values that starts empty. When it is called on its own, forInstance defaults to false,
        /// so the Mandatory rule is set unless the caller passes true.
        /// </summary>
        internal static PropertyState<ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_KeyCredentialAdmin_Identities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created through a builder chosen for arrays of a structure type. The
            // scalar and string properties below use VariantBuilder instead.
            var node = PropertyState<ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);
            node.SymbolicName = "Identities";
            // The NodeId lives in the GDS namespace while the browse name set a few lines down
            // uses the base namespace. The two are resolved independently through the same
            // namespace table.
            node.NodeId = NodeId.Create(1719u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1719u;
            node.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Identities_DisplayName", string.Empty, "Identities");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // HasProperty tells a browsing client that this node is a property of the role, not a
            // component.
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // OneDimension with ArrayDimensions {0} declares an array whose length is not fixed.
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[]{0};
            // Both the general and the user access level allow reading only, so clients cannot
            // write this list directly.
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The initial value is an empty structure array, not null, so a read returns zero
            // rules.
            node.WrappedValue = Variant.FromStructure<IdentityMappingRuleType>(ArrayOf.Empty<IdentityMappingRuleType>(), false);
            // EncryptionRequired means the server should serve this node only over an encrypted
            // channel. The property's only role permission entry is SecurityAdmin with the same
            // mask the role gives it.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            // This branch runs only when a caller passes false. The role factory always passes
            // true, so it never runs on that path.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds ApplicationsExclude, a scalar Boolean that starts as false and follows the same
        /// id, namespace and permission pattern as Identities (NodeId 1720).
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_KeyCredentialAdmin_ApplicationsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // A scalar Boolean uses VariantBuilder rather than a structure builder.
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "ApplicationsExclude";
            node.NodeId = NodeId.Create(1720u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1720u;
            node.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_ApplicationsExclude_DisplayName", string.Empty, "ApplicationsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            // Unlike the three list properties, both exclude flags are readable and writable, so a
            // client with the right permissions can toggle them directly.
            node.AccessLevel = AccessLevels.CurrentReadOrWrite;
            node.UserAccessLevel = AccessLevels.CurrentReadOrWrite;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The initial value is false.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds Applications, a one-dimensional array of strings with no fixed length that starts
        /// empty and is read-only to clients (NodeId 1721).
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateWellKnownRole_KeyCredentialAdmin_Applications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            node.SymbolicName = "Applications";
            node.NodeId = NodeId.Create(1721u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1721u;
            node.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Applications_DisplayName", string.Empty, "Applications");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type is String rather than a structure, which is why this factory uses
            // VariantBuilder and Variant.From below instead of the structure variants used for
            // Identities and Endpoints.
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[]{0};
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // An empty string array is stored rather than null, so a read returns a zero-length
            // array.
            node.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds EndpointsExclude, a second writable Boolean flag that starts as false and is
        /// shaped exactly like ApplicationsExclude apart from its ids (1722) and names.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_KeyCredentialAdmin_EndpointsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "EndpointsExclude";
            node.NodeId = NodeId.Create(1722u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1722u;
            node.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_EndpointsExclude_DisplayName", string.Empty, "EndpointsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            // Read and write access is granted here as well. The list properties next to it stay
            // read-only.
            node.AccessLevel = AccessLevels.CurrentReadOrWrite;
            node.UserAccessLevel = AccessLevels.CurrentReadOrWrite;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds Endpoints, a read-only array of EndpointType structures with no fixed length that
        /// starts empty (NodeId 1723).
        /// </summary>
        internal static PropertyState<ArrayOf<EndpointType>> CreateWellKnownRole_KeyCredentialAdmin_Endpoints(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<EndpointType>>.With<StructureBuilder<EndpointType>>(parent);
            node.SymbolicName = "Endpoints";
            node.NodeId = NodeId.Create(1723u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1723u;
            node.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Endpoints_DisplayName", string.Empty, "Endpoints");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.EndpointType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[]{0};
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The array is wrapped as a structure array of EndpointType, which matches the
            // StructureBuilder chosen at creation.
            node.WrappedValue = Variant.FromStructure<EndpointType>(ArrayOf.Empty<EndpointType>(), false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds the AddIdentity method node under the given parent, then attaches its input and
        /// output argument properties to it.
        /// </summary>
        internal static AddIdentityMethodState CreateWellKnownRole_KeyCredentialAdmin_AddIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new AddIdentityMethodState(parent);
            node.SymbolicName = "AddIdentity";
            node.NodeId = NodeId.Create(1725u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId points to the RoleType AddIdentity declaration in the base
            // namespace, which ties this instance method to its type-level definition.
            node.MethodDeclarationId = NodeId.Create(Opc.Ua.MethodIds.RoleType_AddIdentity, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            node.NumericId = 1725u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both executable flags are true, so whether a call is allowed depends on the role
            // permissions and access restrictions, not on these flags.
            node.Executable = true;
            node.UserExecutable = true;
            // Access restrictions and the SecurityAdmin permission entry are set only when
            // forInstance is true. With false, the method keeps none of them and gets the
            // Mandatory rule instead.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            }

            // Input arguments are attached before output arguments. Both are built with this
            // method node as their parent and with the same forInstance value, so a call with
            // false also marks both argument properties Mandatory.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_AddIdentity_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_AddIdentity_OutputArguments(context, node, forInstance), false);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds the InputArguments property of AddIdentity, which describes a single argument.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1726u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1726u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The resource key is empty, so only the fallback text "InputArguments" is available
            // for display.
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions {1} fixes the length at exactly one entry, matching the one Argument
            // stored below. The output property uses {0} instead.
            node.ArrayDimensions = new uint[]{1};
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The single argument, named Rule, is a scalar IdentityMappingRuleType. It has default
            // array dimensions and a null description.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]{
    new Argument() { Name = "Rule", DataType = NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }}), false);

            // Only the InputArguments properties set Specification. The OutputArguments properties
            // leave it unset.
            node.Specification = "Part5";

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds the OutputArguments property of AddIdentity. Its id is 125 rather than a number
        /// near 1725, and its display name uses the resource key shown below.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddIdentity_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(125u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 125u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions {0} together with the empty array below declares an argument list of
            // no fixed length that holds nothing.
            node.ArrayDimensions = new uint[]{0};
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The value is a zero-length Argument array, so a client reading it sees that the
            // method returns no outputs.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]{
}), false);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds RemoveIdentity in the same way as AddIdentity, with ids 1727, 1728 and 193 and
        /// the RoleType RemoveIdentity declaration. The forInstance handling and the order of
        /// argument attachment are the same.
        /// </summary>
        internal static RemoveIdentityMethodState CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new RemoveIdentityMethodState(parent);
            node.SymbolicName = "RemoveIdentity";
            node.NodeId = NodeId.Create(1727u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(Opc.Ua.MethodIds.RoleType_RemoveIdentity, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            node.NumericId = 1727u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // As for AddIdentity, restrictions and permissions are applied only to instance nodes.
            // The role factory always takes this branch.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                node.RolePermissions = new RolePermissionType[]{
    new RolePermissionType() { RoleId = NodeId.Create(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071u }};

            }

            // The argument properties share this method as their parent and inherit its
            // forInstance value.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity_OutputArguments(context, node, forInstance), false);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// The input arguments describe one argument, named Rule, with the same shape as
        /// AddIdentity's input.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1728u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1728u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // {1} fixes the length at one, matching the single Argument below.
            node.ArrayDimensions = new uint[]{1};
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Rule is a scalar IdentityMappingRuleType, identical to AddIdentity's argument, so
            // both methods accept the same rule shape.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]{
    new Argument() { Name = "Rule", DataType = NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }}), false);

            node.Specification = "Part5";

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Builds the OutputArguments property of RemoveIdentity: an empty list with NodeId 193.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(193u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 193u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[]{0};
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The zero-length array means RemoveIdentity, like AddIdentity, declares no return
            // values.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]{
}), false);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        #endregion
    }
}
