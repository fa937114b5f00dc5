/*
 * Builds, in memory, the node tree of one predefined role object in the GDS namespace: a RoleState
 * with read-only array properties for identities, applications and endpoints, two writable boolean
 * exclude flags, and method nodes that each carry an InputArguments property.
 * CreateWellKnownRole_DiscoveryAdmin is the entry point. It creates the role node without a
 * parent, calls each child factory with the role as parent, and attaches each result through the
 * matching CreateOrReplace call. Method factories build and attach their own InputArguments child
 * the same way. Ids tied to a namespace URI are resolved through context.NamespaceUris, so one
 * context should serve the whole tree. Each factory checks forInstance last and sets a
 * ModellingRuleId only when it is false.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Opc.Ua.Security.Certificates;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Generated extensions for the types in the NodeSet.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region Wellknownrole_Discoveryadmin Methods
        /// <summary>
        /// Creates a new Discovery Administrator instance.
        /// </summary>
        internal static RoleState CreateWellKnownRole_DiscoveryAdmin(this ISystemContext context, bool forInstance = true)
        {
            // The role is created with a null parent because it is the top of the tree built here.
            // Every child below receives this node as its parent argument instead.
            RoleState node = new RoleState(null);
            node.SymbolicName = "WellKnownRole_DiscoveryAdmin";
            // NodeId.Create resolves the GDS namespace URI to its index in the context's table, so
            // the resulting id depends on that table's contents. The numeric part 1661 is repeated
            // in NumericId below, and the two must be changed together.
            node.NodeId = NodeId.Create(1661, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The role's BrowseName uses the GDS namespace, while the child properties and methods
            // below take their BrowseNames from the base UA namespace even though their NodeIds
            // are in the GDS namespace.
            node.BrowseName = new QualifiedName("DiscoveryAdmin", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The first argument is a resource key string and the last is the literal text. Both
            // DisplayName and Description follow this pattern.
            node.DisplayName = new Opc.Ua.LocalizedText("WellKnownRole_DiscoveryAdmin_DisplayName", string.Empty, "DiscoveryAdmin");
            node.Description = new Opc.Ua.LocalizedText("WellKnownRole_DiscoveryAdmin_Description", string.Empty, "This Role grants rights to register, update and unregister any OPC UA Application.");
            // With both write masks at None, no attribute of the role node is marked writable.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.NumericId = 1661;
            // The type definition and the reference type both come from the base UA namespace,
            // resolved through the same namespace table as the node's own id.
            node.TypeDefinitionId = NodeId.Create(15620, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.EventNotifier = EventNotifiers.None;
            // The role node carries two permission entries, and its children carry only the second
            // one. In binary, 33 is 32 + 1, so exactly two bits are set. 131071 is 2^17 − 1, so
            // all of the low 17 bits are set.
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    // RoleIds are built with the NodeId(id, index) constructor, using an index
                    // from GetIndexOrAppend on the base URI, rather than with NodeId.Create as the
                    // node's own ids are.
                    RoleId = new Opc.Ua.NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 33u
                },
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            // The true argument marks this as an inverse reference, so it is recorded as running
            // from node 15606 to this role. Its type is the same id used for ReferenceTypeId
            // above.
            node.AddReference(NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(15606, "http://opcfoundation.org/UA/", context.NamespaceUris));

            // Children are attached in a fixed order: the five properties first, then the six
            // methods. Each factory receives forInstance = true explicitly, whatever this method's
            // own flag is, so along this path no direct child of the role gets a ModellingRuleId.
            node.CreateOrReplaceIdentities(context, CreateWellKnownRole_DiscoveryAdmin_Identities(context, node, true), false);
            node.CreateOrReplaceApplicationsExclude(context, CreateWellKnownRole_DiscoveryAdmin_ApplicationsExclude(context, node, true), false);
            node.CreateOrReplaceApplications(context, CreateWellKnownRole_DiscoveryAdmin_Applications(context, node, true), false);
            node.CreateOrReplaceEndpointsExclude(context, CreateWellKnownRole_DiscoveryAdmin_EndpointsExclude(context, node, true), false);
            node.CreateOrReplaceEndpoints(context, CreateWellKnownRole_DiscoveryAdmin_Endpoints(context, node, true), false);
            node.CreateOrReplaceAddIdentity(context, CreateWellKnownRole_DiscoveryAdmin_AddIdentity(context, node, true), false);
            node.CreateOrReplaceRemoveIdentity(context, CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity(context, node, true), false);
            node.CreateOrReplaceAddApplication(context, CreateWellKnownRole_DiscoveryAdmin_AddApplication(context, node, true), false);
            node.CreateOrReplaceRemoveApplication(context, CreateWellKnownRole_DiscoveryAdmin_RemoveApplication(context, node, true), false);
            node.CreateOrReplaceAddEndpoint(context, CreateWellKnownRole_DiscoveryAdmin_AddEndpoint(context, node, true), false);
            node.CreateOrReplaceRemoveEndpoint(context, CreateWellKnownRole_DiscoveryAdmin_RemoveEndpoint(context, node, true), false);
            // Only the role node itself reacts to forInstance. Because the default is true, a
            // caller gets no ModellingRuleId unless it passes false.
            if (!forInstance)
            {
                // This id is built in namespace index 0 directly, with no URI lookup through the
                // context. Every factory in the file uses this same form.
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new Identities instance.
        /// </summary>
        internal static PropertyState<global::Opc.Ua.ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_DiscoveryAdmin_Identities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created already bound to its parent. Properties holding structures
            // use StructureBuilder of the element type, while the string-array and bool properties
            // below use VariantBuilder.
            PropertyState<global::Opc.Ua.ArrayOf<IdentityMappingRuleType>> node = PropertyState<global::Opc.Ua.ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);
            node.SymbolicName = "Identities";
            // The numeric part 1662 is repeated in NumericId a few lines down. Each factory keeps
            // its NodeId and NumericId equal, and changing one without the other would leave them
            // out of step.
            node.NodeId = NodeId.Create(1662, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // As with every child here, the BrowseName namespace is the base UA URI rather than
            // the GDS URI used for the NodeId.
            node.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_Identities_DisplayName", string.Empty, "Identities");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // All five properties share this type definition and the reference type set below. The
            // method nodes use a different reference type id.
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1662;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This data type id, 15634, is also the type of the single "Rule" argument of
            // AddIdentity and RemoveIdentity, so each call passes one element of the type this
            // array holds.
            node.DataType = NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A one-dimensional value whose ArrayDimensions entry is 0 leaves the length open. The
            // array starts empty, and it may later hold any number of rules.
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            // Read-only at both the node and user level, unlike the two exclude flags, which are
            // read/write.
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The initial value is an empty array of IdentityMappingRuleType, wrapped as a
            // structure variant, which matches the OneDimension rank above.
            node.WrappedValue = Variant.FromStructure<IdentityMappingRuleType>(ArrayOf.Empty<global::Opc.Ua.Gds.IdentityMappingRuleType>(), false);
            // Every child in this file requires encryption. The role node itself sets no
            // AccessRestrictions.
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            // A single permission entry, identical to the second entry on the role node. The first
            // entry's RoleId gets no permissions on this property.
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            // Here forInstance defaults to false, so calling this factory directly without the
            // argument attaches a modelling rule. The role factory avoids this by passing true.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new ApplicationsExclude instance.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_DiscoveryAdmin_ApplicationsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // A scalar bool property, so it is built with VariantBuilder rather than
            // StructureBuilder.
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "ApplicationsExclude";
            // The numeric id 1663 must match the NumericId set below.
            node.NodeId = NodeId.Create(1663, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_ApplicationsExclude_DisplayName", string.Empty, "ApplicationsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1663;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // EndpointsExclude uses the same data type id, and both are typed bool in C#. Changing
            // one should be matched by the other and by the generic argument.
            node.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
            // This exclude flag and EndpointsExclude are the only properties in this file that can
            // be written at both the node and user level.
            node.AccessLevel = AccessLevels.CurrentReadOrWrite;
            node.UserAccessLevel = AccessLevels.CurrentReadOrWrite;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The flag starts as false, since Variant.From(false) wraps a plain bool.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new Applications instance.
        /// </summary>
        internal static PropertyState<global::Opc.Ua.ArrayOf<string>> CreateWellKnownRole_DiscoveryAdmin_Applications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The value is a flat array of strings, so VariantBuilder is used even though the
            // value is an array.
            PropertyState<global::Opc.Ua.ArrayOf<string>> node = PropertyState<global::Opc.Ua.ArrayOf<string>>.With<VariantBuilder>(parent);
            node.SymbolicName = "Applications";
            // The numeric id 1664 must match the NumericId set below.
            node.NodeId = NodeId.Create(1664, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_Applications_DisplayName", string.Empty, "Applications");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1664;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This data type id, 12, is also used for the ApplicationUri argument of
            // AddApplication, and the C# element type here is string.
            node.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // As with Identities, a 0 dimension leaves the array length open.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The initial value is an empty string array, matching the OneDimension rank.
            node.WrappedValue = Variant.From(ArrayOf.Empty<global::System.String>());
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new EndpointsExclude instance.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_DiscoveryAdmin_EndpointsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Built the same way as ApplicationsExclude, differing only in its id, names and
            // display key.
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "EndpointsExclude";
            // The numeric id 1665 must match the NumericId set below.
            node.NodeId = NodeId.Create(1665, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_EndpointsExclude_DisplayName", string.Empty, "EndpointsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1665;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
            // Read/write at both levels, like ApplicationsExclude.
            node.AccessLevel = AccessLevels.CurrentReadOrWrite;
            node.UserAccessLevel = AccessLevels.CurrentReadOrWrite;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The flag starts as false.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new Endpoints instance.
        /// </summary>
        internal static PropertyState<global::Opc.Ua.ArrayOf<EndpointType>> CreateWellKnownRole_DiscoveryAdmin_Endpoints(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The elements are EndpointType structures, so StructureBuilder<EndpointType> is used
            // as it is for Identities.
            PropertyState<global::Opc.Ua.ArrayOf<EndpointType>> node = PropertyState<global::Opc.Ua.ArrayOf<EndpointType>>.With<StructureBuilder<EndpointType>>(parent);
            node.SymbolicName = "Endpoints";
            // The numeric id 1666 must match the NumericId set below.
            node.NodeId = NodeId.Create(1666, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_Endpoints_DisplayName", string.Empty, "Endpoints");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1666;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The element data type comes from the base UA namespace, while the C# element type
            // EndpointType is in Opc.Ua.Gds.
            node.DataType = NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // As with the other array properties, a 0 dimension leaves the length open and the
            // value starts empty.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The initial value is an empty EndpointType array, wrapped the same way as
            // Identities.
            node.WrappedValue = Variant.FromStructure<EndpointType>(ArrayOf.Empty<global::Opc.Ua.Gds.EndpointType>(), false);
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new AddIdentity instance.
        /// </summary>
        internal static AddIdentityMethodState CreateWellKnownRole_DiscoveryAdmin_AddIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The method node is constructed with the role as parent. Its arguments are attached
            // after all of its attributes are set.
            AddIdentityMethodState node = new AddIdentityMethodState(parent);
            node.SymbolicName = "AddIdentity";
            // The numeric id 1668 must match the NumericId set two lines below. In method
            // factories, NumericId comes before the write masks, while property factories set it
            // later.
            node.NodeId = NodeId.Create(1668, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            node.NumericId = 1668;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Methods use the same reference type id as the role node's own ReferenceTypeId and
            // its inverse reference, not the id the properties use.
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Each method node points at its own declaration in the base namespace. AddIdentity
            // and RemoveIdentity use different declaration ids.
            node.MethodDeclarationId = NodeId.Create(15624, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are fixed to true. Any limit on calling the method comes only from the
            // AccessRestrictions and RolePermissions set next.
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };


            // The InputArguments child gets this method node as parent and inherits forInstance
            // unchanged. Along the role path, that flag is true, so the arguments also get no
            // modelling rule. The child is attached before this node's own modelling rule check.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddIdentity_InputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new InputArguments instance.
        /// </summary>
        internal static PropertyState<global::Opc.Ua.ArrayOf<Argument>> CreateWellKnownRole_DiscoveryAdmin_AddIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // An array of Argument structures, built with StructureBuilder<Argument> and parented
            // to the method node.
            PropertyState<global::Opc.Ua.ArrayOf<Argument>> node = PropertyState<global::Opc.Ua.ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // The numeric id 1669 must match the NumericId set below.
            node.NodeId = NodeId.Create(1669, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the other nodes, InputArguments nodes pass an empty first argument instead of
            // a resource key string, keeping only the literal text.
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1669;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions is fixed at 1 here, rather than the open 0 used by the role's list
            // properties, because exactly one argument is declared below.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The single argument is a scalar "Rule" whose data type id equals the element type of
            // the Identities property. Adding a second argument would require raising
            // ArrayDimensions to 2.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new global::Opc.Ua.Argument[]
            {
                new()
                {
                    Name = "Rule",
                    DataType = NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);

            // Specification is set only on the InputArguments nodes in this file.
            node.Specification = "Part5";
            if (!forInstance)
            {
                // In the role path, forInstance is true, so this branch is skipped. It runs only
                // when the method factory itself was called with false.
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new RemoveIdentity instance.
        /// </summary>
        internal static RemoveIdentityMethodState CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Built exactly like AddIdentity, except for its ids, names, declaration id and
            // argument ids.
            RemoveIdentityMethodState node = new RemoveIdentityMethodState(parent);
            node.SymbolicName = "RemoveIdentity";
            // The numeric id 1670 must match the NumericId set below.
            node.NodeId = NodeId.Create(1670, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            node.NumericId = 1670;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This declaration id differs from AddIdentity's, which is what distinguishes the two
            // methods at the declaration level.
            node.MethodDeclarationId = NodeId.Create(15626, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };


            // The arguments are built and attached here as in AddIdentity, with this node as
            // parent and forInstance passed through.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity_InputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new InputArguments instance.
        /// </summary>
        internal static PropertyState<global::Opc.Ua.ArrayOf<Argument>> CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same shape as the AddIdentity arguments, with its own ids 1671.
            PropertyState<global::Opc.Ua.ArrayOf<Argument>> node = PropertyState<global::Opc.Ua.ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // The numeric id 1671 must match the NumericId set below.
            node.NodeId = NodeId.Create(1671, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1671;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // The length is fixed at one, matching the single "Rule" argument.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // Same "Rule" argument as AddIdentity, so removal takes one scalar of the Identities
            // element type.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new global::Opc.Ua.Argument[]
            {
                new()
                {
                    Name = "Rule",
                    DataType = NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);

            // As with the other argument nodes, Specification is set and forInstance decides the
            // modelling rule.
            node.Specification = "Part5";
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new AddApplication instance.
        /// </summary>
        internal static AddApplicationMethodState CreateWellKnownRole_DiscoveryAdmin_AddApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same construction as the identity methods, with its own ids and declaration.
            AddApplicationMethodState node = new AddApplicationMethodState(parent);
            node.SymbolicName = "AddApplication";
            // The numeric id 1672 must match the NumericId set below.
            node.NodeId = NodeId.Create(1672, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddApplication_DisplayName", string.Empty, "AddApplication");
            node.NumericId = 1672;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This declaration id is in the base namespace and differs from RemoveApplication's.
            node.MethodDeclarationId = NodeId.Create(16176, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };


            // The arguments are built with this node as parent and attached before the modelling
            // rule check.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddApplication_InputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new InputArguments instance.
        /// </summary>
        internal static PropertyState<global::Opc.Ua.ArrayOf<Argument>> CreateWellKnownRole_DiscoveryAdmin_AddApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Argument array node with ids 1673, structured like the identity argument nodes.
            PropertyState<global::Opc.Ua.ArrayOf<Argument>> node = PropertyState<global::Opc.Ua.ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // The numeric id 1673 must match the NumericId set below.
            node.NodeId = NodeId.Create(1673, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1673;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // Fixed at one element, matching the single ApplicationUri argument.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The one scalar argument, "ApplicationUri", uses the same data type id as the
            // Applications string array, so each call supplies one entry of that list's element
            // type.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new global::Opc.Ua.Argument[]
            {
                new()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);

            // Specification is set here just as on the identity argument nodes.
            node.Specification = "Part5";
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new RemoveApplication instance.
        /// </summary>
        internal static RemoveApplicationMethodState CreateWellKnownRole_DiscoveryAdmin_RemoveApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same construction as AddApplication, with its own ids and declaration.
            RemoveApplicationMethodState node = new RemoveApplicationMethodState(parent);
            node.SymbolicName = "RemoveApplication";
            // The numeric id 1674 must match the NumericId set below.
            node.NodeId = NodeId.Create(1674, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveApplication_DisplayName", string.Empty, "RemoveApplication");
            node.NumericId = 1674;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This declaration id differs from AddApplication's.
            node.MethodDeclarationId = NodeId.Create(16178, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.AccessRestrictions = (Opc.Ua.AccessRestrictionType?)AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = (ArrayOf<RolePermissionType>)new Opc.Ua.RolePermissionType[]
            {
                new Opc.Ua.RolePermissionType()
                {
                    RoleId = new Opc.Ua.NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };


            // As in the other method factories, the InputArguments child is built with this node
            // as parent and forInstance passed through, then attached before this node's modelling
            // rule check.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveApplication_InputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }
        #endregion
    }
}
