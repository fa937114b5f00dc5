/*
 * Builds the in-memory node tree for one predefined role object in the GDS namespace. The tree is
 * a RoleState root plus its property and method children, each filled with fixed node ids, browse
 * names, display texts, access settings and initial values. The root factory is the entry point:
 * it calls each child factory with itself as parent and true for forInstance, then attaches the
 * result through the matching CreateOrReplace call, so every child exists before the root is
 * returned. The two method-node factories repeat this one level down for their InputArguments and
 * OutputArguments properties, passing their own forInstance flag on. Every factory resolves
 * namespace URIs through the shared context.NamespaceUris table, and in every factory a false
 * forInstance sets ModellingRuleId.
 */
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Provides extension methods for OPC UA GDS server functionality.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin.
        /// </summary>
        internal static RoleState CreateWellKnownRole_RegistrationAuthorityAdmin(this ISystemContext context,bool forInstance = true)
        {
            // The root is created with a null parent, so it hangs under nothing until a caller
            // adds it to an address space; every child created below gets this node as its parent.
            var node = new RoleState(null);
            node.SymbolicName = "WellKnownRole_RegistrationAuthorityAdmin";
            // The numeric id is resolved against the GDS namespace URI through the context's
            // table, so the resulting namespace index depends on the order in which URIs were
            // registered in that table, not on a fixed index.
            node.NodeId = NodeId.Create(1699, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.NumericId = 1699;
            // GetIndexOrAppend adds the GDS URI to the context's table if it is absent, so
            // building this node can grow context.NamespaceUris as a side effect. The root's
            // browse name lives in the GDS namespace, while every child below qualifies its browse
            // name with the standard UA namespace instead.
            node.BrowseName = new QualifiedName("RegistrationAuthorityAdmin", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The first argument is a resource key for localized lookup, the locale is left empty,
            // and the third argument is the fallback text shown when no translation for the key is
            // found.
            node.DisplayName = new LocalizedText("WellKnownRole_RegistrationAuthorityAdmin_DisplayName", string.Empty, "RegistrationAuthorityAdmin");
            node.Description = new LocalizedText("WellKnownRole_RegistrationAuthorityAdmin_Description", string.Empty, "This Role grants rights to approve Certificate Signing requests or NewKeyPair requests.");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            // Type definition and reference type both come from the standard UA namespace,
            // resolved through the same context table as the node id, so they stay consistent with
            // whatever index that URI has in this context.
            node.TypeDefinitionId = NodeId.Create(15620u, "http://opcfoundation.org/UA/",context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.EventNotifier = 0;
            // The root carries two role-permission entries: role 15644 gets the bit mask 33 and
            // role 15704 gets 131071. Since 131071 is 2^17 − 1, it sets all of the low 17 bits,
            // while 33 sets only bits 0 and 5. Each child node below lists role 15704 only.
            node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[] { 
            new RolePermissionType() { RoleId = NodeId.Create(15644u, "http://opcfoundation.org/UA/",context.NamespaceUris), Permissions = 33 },
            new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/",context.NamespaceUris), Permissions = 131071 }} );
            // The true argument marks this as an inverse reference, so the link is recorded as
            // pointing from node 15606 in the standard namespace toward this role, using reference
            // type 47.
            node.AddReference(NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(15606u, "http://opcfoundation.org/UA/",context.NamespaceUris));
            // Each child factory is called with this node as parent and forInstance fixed to true,
            // so none of the children built here gets a ModellingRuleId, and the method children
            // also get their access restrictions and role permissions. The order of these calls
            // fixes the order in which the children are attached.
            node.CreateOrReplaceIdentities(context, CreateWellKnownRole_RegistrationAuthorityAdmin_Identities(context, node, true), false);
            node.CreateOrReplaceApplicationsExclude(context, CreateWellKnownRole_RegistrationAuthorityAdmin_ApplicationsExclude(context, node, true), false);
            node.CreateOrReplaceApplications(context, CreateWellKnownRole_RegistrationAuthorityAdmin_Applications(context, node, true), false);
            node.CreateOrReplaceEndpointsExclude(context, CreateWellKnownRole_RegistrationAuthorityAdmin_EndpointsExclude(context, node, true), false);
            node.CreateOrReplaceEndpoints(context, CreateWellKnownRole_RegistrationAuthorityAdmin_Endpoints(context, node, true), false);
            node.CreateOrReplaceAddIdentity(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity(context, node, true), false);
            node.CreateOrReplaceRemoveIdentity(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity(context, node, true), false);
            node.CreateOrReplaceAddApplication(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication(context, node, true), false);
            node.CreateOrReplaceRemoveApplication(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication(context, node, true), false);
            node.CreateOrReplaceAddEndpoint(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint(context, node, true), false);
            node.CreateOrReplaceRemoveEndpoint(context,CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint(context, node, true), false);
            // Only when the caller passes false is a modelling rule attached; with the default
            // true the root is treated as a concrete instance and ModellingRuleId stays unset.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_Identities.
        /// </summary>
        internal static PropertyState<ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_RegistrationAuthorityAdmin_Identities(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // The property is built with a structure builder over IdentityMappingRuleType,
            // matching the structure-typed value stored in WrappedValue below. The array-of-string
            // property further down uses VariantBuilder with a plain Variant.From value instead.
            var node = PropertyState<ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);
            node.SymbolicName = "Identities";
            // NumericId repeats the numeric part of the node id; the two must be kept equal when
            // either is changed.
            node.NodeId = NodeId.Create(1700, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1700;
            // The browse name is qualified with the standard UA namespace, not the GDS namespace
            // of the node id, so it matches the name under which this property is declared in the
            // standard namespace.
            node.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Identities_DisplayName", string.Empty, "Identities");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type must agree with the element type of the generic parameter; here it is
            // the standard-namespace id 15634, which is also the data type given to the Rule
            // argument of the identity methods below.
            node.DataType = NodeId.Create(15634u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A value rank of 1 goes with the array-typed value, while the two boolean properties
            // below use −1 with a scalar value.
            node.ValueRank = 1;
            // new uint[1] is a one-element array whose element is 0 by C# default. The
            // input-argument properties below instead give the literal length {1}, matching the
            // single argument they hold.
            node.ArrayDimensions = new uint[1]; ;
            // The array-valued properties get AccessLevel and UserAccessLevel 1, while the two
            // Exclude flags get 3; keep the user level in step with the plain level when changing
            // either.
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // The initial value is an empty array wrapped as a structure variant, so a fresh role
            // starts with no identity mapping rules until something fills the list.
            node.WrappedValue = Variant.FromStructure(ArrayOf.Empty<IdentityMappingRuleType>());
            // Access to this property requires an encrypted connection, the same restriction set
            // on every property below except the argument lists.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // Only role 15704 is listed with the full 131071 mask; the root's second role entry is
            // not repeated on the children.
            node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]{
                new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            // The root always passes true here, so this branch runs only when the factory is
            // called directly with its default false.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_ApplicationsExclude.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_RegistrationAuthorityAdmin_ApplicationsExclude(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // A scalar boolean property, so the plain VariantBuilder is used rather than a
            // structure builder.
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "ApplicationsExclude";
            node.NodeId = NodeId.Create(1701, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1701;
            node.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_ApplicationsExclude_DisplayName", string.Empty, "ApplicationsExclude");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type id 1 in the standard namespace goes with the bool generic parameter
            // and the false initial value.
            node.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A value rank of −1 pairs with a scalar value, which is why no ArrayDimensions is set
            // here, unlike the array properties.
            node.ValueRank = -1;
            // AccessLevel 3 differs from the 1 given to the array properties; this flag and
            // EndpointsExclude are the only properties in this tree with 3.
            node.AccessLevel = 3;
            node.UserAccessLevel = 3;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // The flag starts as false.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]{
                new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_Applications.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateWellKnownRole_RegistrationAuthorityAdmin_Applications(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // An array of strings is a built-in variant type, so VariantBuilder and Variant.From
            // are used rather than the structure variants of the other array properties.
            var node = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            node.SymbolicName = "Applications";
            node.NodeId = NodeId.Create(1702, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1702;
            node.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Applications_DisplayName", string.Empty, "Applications");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type id 12 in the standard namespace must stay consistent with the string
            // element type of the generic parameter.
            node.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // As with Identities, a one-element zero array is paired with value rank 1.
            node.ArrayDimensions = new uint[1]; ;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // The property starts as an empty string array.
            node.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]{
                new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_EndpointsExclude.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_RegistrationAuthorityAdmin_EndpointsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same shape as ApplicationsExclude, differing only in symbolic name, browse name,
            // display text and node id 1703.
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "EndpointsExclude";
            node.NodeId = NodeId.Create(1703, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1703;
            node.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_EndpointsExclude_DisplayName", string.Empty, "EndpointsExclude");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = -1;
            // AccessLevel 3, matching ApplicationsExclude rather than the array properties.
            node.AccessLevel = 3;
            node.UserAccessLevel = 3;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // The flag starts as false.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]{
                new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_Endpoints.
        /// </summary>
        internal static PropertyState<ArrayOf<EndpointType>> CreateWellKnownRole_RegistrationAuthorityAdmin_Endpoints(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // An array of structures, so it is built with StructureBuilder over EndpointType and
            // later wrapped with Variant.FromStructure.
            var node = PropertyState<ArrayOf<EndpointType>>.With<StructureBuilder<EndpointType>>(parent);
            node.SymbolicName = "Endpoints";
            node.NodeId = NodeId.Create(1704, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1704;
            node.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Endpoints_DisplayName", string.Empty, "Endpoints");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type id 15528 in the standard namespace must correspond to EndpointType,
            // the element type used for the generic parameter and the initial value.
            node.DataType = NodeId.Create(15528u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[1]; ;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // Starts as an empty endpoint array.
            node.WrappedValue = Variant.FromStructure(ArrayOf.Empty<EndpointType>());
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]{
                new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_AddIdentity.
        /// </summary>
        internal static AddIdentityMethodState CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // A method node; MethodDeclarationId points at the declaration in the standard
            // namespace while NodeId places this instance in the GDS namespace.
            var node = new AddIdentityMethodState(parent);
            node.SymbolicName = "AddIdentity";
            node.NodeId = NodeId.Create(1706, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId, not TypeDefinitionId, links a method node to its declaration;
            // here it is 15624 in the standard namespace.
            node.MethodDeclarationId = NodeId.Create(15624u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            node.NumericId = 1706;
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            // The method hangs off the role with reference type 47, the same type used for the
            // root's own reference.
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Access restrictions and role permissions are set only when forInstance is true; the
            // root always passes true, so the method nodes in this tree always carry them.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]{
                    new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            }
            // forInstance is forwarded unchanged, so the argument properties take a
            // ModellingRuleId exactly when the method node does.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity_OutputArguments(context, node, forInstance), false);
            // Only when forInstance is false does the method node take the modelling rule.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_AddIdentity_InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // Holds the method's input argument list as a structure array of Argument.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1707, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1707;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the other nodes, this display text has an empty resource key, so only the
            // literal text is available.
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Data type 296 in the standard namespace, shared with every argument-list property in
            // this tree; it must match the Argument element type.
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // The literal length 1 matches the single Argument placed in the value below; adding
            // or removing arguments needs this dimension changed with it.
            node.ArrayDimensions = new uint[]{
                1}; ;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // One argument named Rule, a scalar (value rank −1) of the same data type 15634 used
            // by the Identities property, with no array dimensions and a null description.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Rule", DataType = NodeId.Create(15634u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}}));
            // Only the input-argument properties set Specification; the output-argument properties
            // leave it unset.
            node.Specification = "Part5";
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_AddIdentity_OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity_OutputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // Holds the output argument list; the method returns nothing, so the list is empty.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(119, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 119;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The resource key differs from the InputArguments key pattern and carries an "(1)"
            // suffix, so localization lookups for this text depend on that exact string.
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Value rank 1 with a one-element zero array, paired with the empty argument array
            // below.
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[1]; ;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // new Argument[0] gives an empty list, so a caller sees no output arguments for
            // AddIdentity.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[0]));
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity.
        /// </summary>
        internal static RemoveIdentityMethodState CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // Mirrors the AddIdentity factory, differing in node ids, method declaration 15626 and
            // the RemoveIdentityMethodState type.
            var node = new RemoveIdentityMethodState(parent);
            node.SymbolicName = "RemoveIdentity";
            node.NodeId = NodeId.Create(1708, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Points to the standard-namespace declaration 15626, distinct from AddIdentity's
            // 15624.
            node.MethodDeclarationId = NodeId.Create(15626u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            node.NumericId = 1708;
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // As in AddIdentity, only instance nodes get the encryption restriction and the
            // role-permission entry.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                node.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]{
                    new RolePermissionType() { RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 131071 }});
            }
            // forInstance is passed down so the argument properties follow the method node's
            // modelling-rule choice.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_OutputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // Same layout as the AddIdentity input arguments, with node id 1709.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1709, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1709;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[]{
                1}; ;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // Takes the same single scalar Rule argument of type 15634 as AddIdentity, so both
            // methods accept one identity mapping rule each.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Rule", DataType = NodeId.Create(15634u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}}));
            node.Specification = "Part5";
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }

        /// <summary>
        /// Creates the WellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_OutputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // Same layout as the AddIdentity output arguments, with node id 120 and its own
            // resource key.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(120, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 120;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[1]; ;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0D;
            node.Historizing = false;
            // An empty argument array, so RemoveIdentity also returns no outputs.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[0]));
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }
            return node;
        }
    }
}
