/*
 * Builds in-memory OPC UA node states for two fixed address-space entries: a ModelVersion string
 * property and the DiscoveryAdmin role object with its configuration properties and
 * identity-management methods. Each factory is an extension on ISystemContext that allocates one
 * node, fills its attributes from constants, and resolves every NodeId and BrowseName namespace
 * through context.NamespaceUris, so the numeric namespace indexes depend on that table's contents.
 * CreateWellKnownRole_DiscoveryAdmin is the entry point for the role: it builds a parentless role
 * node, then calls the child factories with the role as parent and forInstance fixed to true. Each
 * method factory in turn builds its argument properties and passes its own forInstance on to them.
 */
namespace Opc.Ua.Gds
{
    using System;
    using System.Collections.Concurrent;
    using Opc.Ua;
    using Opc.Ua.Gds;

    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the ModelVersion property under the given parent with a fixed string value. Its
        /// NodeId is built in the GDS namespace, but its BrowseName uses the core UA namespace URI.
        /// Unlike the role's properties, it sets no access restrictions or role permissions. With
        /// the default forInstance of false it is marked Optional, and callers building a live
        /// instance pass true so that no modelling rule is attached.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_ModelVersion(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // With<VariantBuilder> creates the property under parent; every non-structure value in
            // this file is paired with VariantBuilder, and every structure array with
            // StructureBuilder.
            PropertyState<string> node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "ModelVersion";
            // The identifier is tied to a namespace URI rather than a fixed index, and the
            // context's namespace table is passed so the index can be resolved there.
            node.NodeId = NodeId.Create(1756, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // GetIndexOrAppend looks the URI up in the context's namespace table and adds it when
            // it is absent, so calling this factory can grow context.NamespaceUris.
            node.BrowseName = new QualifiedName("ModelVersion", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a resource key, the empty second is the locale, and the third
            // is the text shown by default.
            node.DisplayName = new LocalizedText("NamespaceMetadataType_ModelVersion_DisplayName", string.Empty, "ModelVersion");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the numeric part of NodeId, as in every factory here; keep both in
            // step if the identifier changes.
            node.NumericId = 1756;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(24263, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = -1;
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            // The value is a constant built into the node, so changing the reported model version
            // means changing this literal.
            node.WrappedValue = Variant.From("1.5.7");
            
            // Type-level declarations (forInstance false) carry a modelling rule; here it is
            // Optional, whereas every other factory in this file uses Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Optional;
            }

            return node;
        }

        /// <summary>
        /// Builds the DiscoveryAdmin role object and wires up its full subtree. Unlike the other
        /// factories, forInstance defaults to true, so a plain call yields an instance without a
        /// modelling rule. The BrowseName here uses the GDS namespace URI, while the BrowseNames of
        /// its children use the core UA URI.
        /// </summary>
        internal static RoleState CreateWellKnownRole_DiscoveryAdmin(this ISystemContext context, bool forInstance = true)
        {
            // Passing null leaves the role without a parent; the only upward link created here is
            // the reference added after the role permissions.
            RoleState node = new RoleState(null);
            node.SymbolicName = "WellKnownRole_DiscoveryAdmin";
            node.NodeId = NodeId.Create(1661, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("DiscoveryAdmin", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("WellKnownRole_DiscoveryAdmin_DisplayName", string.Empty, "DiscoveryAdmin");
            node.Description = new LocalizedText("WellKnownRole_DiscoveryAdmin_Description", string.Empty, "This Role grants rights to register, update and unregister any OPC UA Application.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.NumericId = 1661;
            node.TypeDefinitionId = NodeId.Create(15620, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.EventNotifier = (byte)0;
            // The role carries two permission entries for two distinct roles. Every child
            // property, and every method built with forInstance true, carries only the second
            // entry, with the same role id and permission value.
            node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] {
                new RolePermissionType(){ RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 33 }, 
                new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            
            // The reference type id is the same one used for ReferenceTypeId above, and the target
            // is in the core UA namespace; in the NodeState API the true flag marks the reference
            // as inverse, meaning the target refers to this role.
            node.AddReference(NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(15606, "http://opcfoundation.org/UA/", context.NamespaceUris));
            // Every child is created with this role as parent and with forInstance hard-coded to
            // true, whatever the role's own forInstance is. As a result, no child gets a modelling
            // rule, and the methods always receive their access restrictions and role permissions.
            node.CreateOrReplaceIdentities(context, CreateWellKnownRole_DiscoveryAdmin_Identities(context, node, true));
            node.CreateOrReplaceApplicationsExclude(context, CreateWellKnownRole_DiscoveryAdmin_ApplicationsExclude(context, node, true));
            node.CreateOrReplaceApplications(context, CreateWellKnownRole_DiscoveryAdmin_Applications(context, node, true));
            node.CreateOrReplaceEndpointsExclude(context, CreateWellKnownRole_DiscoveryAdmin_EndpointsExclude(context, node, true));
            node.CreateOrReplaceEndpoints(context, CreateWellKnownRole_DiscoveryAdmin_Endpoints(context, node, true));
            // The method children are attached after the five properties; the AddIdentity and
            // RemoveIdentity factories below also create their argument properties.
            node.CreateOrReplaceAddIdentity(context, CreateWellKnownRole_DiscoveryAdmin_AddIdentity(context, node, true));
            node.CreateOrReplaceRemoveIdentity(context, CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity(context, node, true));
            node.CreateOrReplaceAddApplication(context, CreateWellKnownRole_DiscoveryAdmin_AddApplication(context, node, true));
            node.CreateOrReplaceRemoveApplication(context, CreateWellKnownRole_DiscoveryAdmin_RemoveApplication(context, node, true));
            node.CreateOrReplaceAddEndpoint(context, CreateWellKnownRole_DiscoveryAdmin_AddEndpoint(context, node, true));
            node.CreateOrReplaceRemoveEndpoint(context, CreateWellKnownRole_DiscoveryAdmin_RemoveEndpoint(context, node, true));
            
            // Mandatory is applied only when the caller explicitly passes false, since the default
            // here is true.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates the Identities property, which holds an empty array of identity mapping rules.
        /// Its DataType id equals the DataType of the Rule argument used by AddIdentity and
        /// RemoveIdentity, so the rule shape those methods take matches the element type stored
        /// here. Like the other role properties, it requires encryption and lists one role in
        /// RolePermissions.
        /// </summary>
        internal static PropertyState<ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_DiscoveryAdmin_Identities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<IdentityMappingRuleType>> node = PropertyState<ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);
            node.SymbolicName = "Identities";
            node.NodeId = NodeId.Create(1662, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Identities_DisplayName", string.Empty, "Identities");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1662;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // The declared dimension is 0, and the initial value below is an empty array rather
            // than null.
            node.ArrayDimensions = new ArrayOf<uint> (new uint[] { 0 });
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            // FromStructure wraps an empty typed array, so the initial value already has the
            // IdentityMappingRuleType element type even though it has no entries.
            node.WrappedValue = Variant.FromStructure<IdentityMappingRuleType>(ArrayOf.Empty<IdentityMappingRuleType>(), false);
            // EncryptionRequired is set on every role property here, but not on ModelVersion or on
            // the method argument properties.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] { new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates the ApplicationsExclude flag, a scalar boolean that starts at false. It and
        /// EndpointsExclude use a different AccessLevel value from the array properties and
        /// ModelVersion; otherwise it shares their write masks, encryption requirement and
        /// permission entry.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_DiscoveryAdmin_ApplicationsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "ApplicationsExclude";
            node.NodeId = NodeId.Create(1663, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_ApplicationsExclude_DisplayName", string.Empty, "ApplicationsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1663;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = -1;
            // AccessLevel and UserAccessLevel get the same value, as they do in every property in
            // this file; keep them paired when changing either.
            node.AccessLevel = (byte)3;
            node.UserAccessLevel = (byte)3;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] { new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates the Applications property as an empty string array. Its declared dimension,
        /// restrictions and permission entry match those of Identities; apart from names and ids,
        /// only the builder, the DataType and the way the value is wrapped differ.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateWellKnownRole_DiscoveryAdmin_Applications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<string>> node = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            node.SymbolicName = "Applications";
            node.NodeId = NodeId.Create(1664, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Applications_DisplayName", string.Empty, "Applications");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1664;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new ArrayOf<uint> (new uint[] { 0 });
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            // ArrayOf.Empty gives a zero-length string array, wrapped with Variant.From rather
            // than FromStructure because the elements are plain strings.
            node.WrappedValue = Variant.From(ArrayOf.Empty<System.String>());
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] { new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Mirrors ApplicationsExclude for the endpoint list: a boolean that defaults to false,
        /// with the same access level, restrictions and permission entry; only names and ids
        /// differ.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_DiscoveryAdmin_EndpointsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "EndpointsExclude";
            node.NodeId = NodeId.Create(1665, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_EndpointsExclude_DisplayName", string.Empty, "EndpointsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1665;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = -1;
            node.AccessLevel = (byte)3;
            node.UserAccessLevel = (byte)3;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] { new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates the Endpoints property as an empty array of EndpointType structures. It is built
        /// like Identities, with a StructureBuilder and FromStructure, and both name EndpointType
        /// as the element type.
        /// </summary>
        internal static PropertyState<ArrayOf<EndpointType>> CreateWellKnownRole_DiscoveryAdmin_Endpoints(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<EndpointType>> node = PropertyState<ArrayOf<EndpointType>>.With<StructureBuilder<EndpointType>>(parent);
            node.SymbolicName = "Endpoints";
            node.NodeId = NodeId.Create(1666, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Endpoints_DisplayName", string.Empty, "Endpoints");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1666;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new ArrayOf<uint> (new uint[] { 0 });
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<EndpointType>(ArrayOf.Empty<EndpointType>(), false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] { new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates the AddIdentity method node under the parent, together with its two argument
        /// properties. When forInstance is true, the method gets EncryptionRequired and the same
        /// single permission entry as the role's properties. When forInstance is false, it gets the
        /// Mandatory modelling rule instead. forInstance is passed on unchanged, so the argument
        /// properties carry a modelling rule only for type declarations.
        /// </summary>
        internal static AddIdentityMethodState CreateWellKnownRole_DiscoveryAdmin_AddIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            AddIdentityMethodState node = new AddIdentityMethodState(parent);
            node.SymbolicName = "AddIdentity";
            node.NodeId = NodeId.Create(1668, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId refers to the declaring method in the core UA namespace, while
            // this node's own NodeId is in the GDS namespace.
            node.MethodDeclarationId = NodeId.Create(15624, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            node.NumericId = 1668;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both executable flags are set unconditionally; access is narrowed only through the
            // RolePermissions set for instances.
            node.Executable = true;
            node.UserExecutable = true;
            
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // This is the same single entry the role's properties carry; the role's first
                // permission entry is not repeated on its methods.
                node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] { new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            }
            // The argument properties are created after the restrictions, with this method node as
            // their parent.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddIdentity_InputArguments(context, node, forInstance));
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddIdentity_OutputArguments(context, node, forInstance));
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Describes AddIdentity's single input, an Argument named Rule whose DataType id equals
        /// the DataType of the Identities property. ArrayDimensions declares 1 and the value holds
        /// exactly one Argument, so the two agree; adding a parameter means changing both.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_DiscoveryAdmin_AddIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1669, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike most DisplayNames in this file, the resource key is empty and only the
            // default text is given.
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1669;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new ArrayOf<uint> (new uint[] { 1 });
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            // The Rule argument uses the same ValueRank as scalar properties such as ModelVersion,
            // leaves ArrayDimensions at its default and has LocalizedText.Null as its Description.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {new Argument(){ Name="Rule", DataType=NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default, Description=LocalizedText.Null }}), false);
            // Specification is set on the input-argument properties only, not on the
            // output-argument one.
            node.Specification = "Part5";
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Describes AddIdentity's outputs as an Argument array with declared dimension 0 and no
        /// entries. Unlike the input arguments, it sets no Specification, and its DisplayName has
        /// its own resource key.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_DiscoveryAdmin_AddIdentity_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(41, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 41;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new ArrayOf<uint> (new uint[] { 0 });
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            // An empty Argument array goes through ToArrayOf rather than ArrayOf.Empty, and still
            // yields a zero-length list of outputs.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {}), false);
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds RemoveIdentity the same way as AddIdentity: the same forInstance rules, the same
        /// restrictions and permission entry for instances, and argument properties created with
        /// this node as parent. Only names, ids and the MethodDeclarationId differ.
        /// </summary>
        internal static RemoveIdentityMethodState CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            RemoveIdentityMethodState node = new RemoveIdentityMethodState(parent);
            node.SymbolicName = "RemoveIdentity";
            node.NodeId = NodeId.Create(1670, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(15626, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            node.NumericId = 1670;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            
            // For methods, restrictions depend on forInstance, unlike the properties above, which
            // set them in every case.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                node.RolePermissions = new ArrayOf<RolePermissionType> (new RolePermissionType[] { new RolePermissionType(){ RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            }
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity_InputArguments(context, node, forInstance));
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity_OutputArguments(context, node, forInstance));
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Declares the same single Rule argument as AddIdentity's input, so adding and removing a
        /// rule take the same parameter shape; only the node and numeric ids differ.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1671, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1671;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new ArrayOf<uint> (new uint[] { 1 });
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.000000;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {new Argument(){ Name="Rule", DataType=NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default, Description=LocalizedText.Null }}), false);
            node.Specification = "Part5";
            
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }
    }
}
