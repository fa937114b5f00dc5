/*
 * Builds in-memory OPC UA node objects: four executable method nodes for adding and removing an
 * application or an endpoint, the read-only InputArguments and OutputArguments properties that
 * each method carries, a structured data type node with its definition, and one further
 * InputArguments property. Every builder is an extension on ISystemContext and resolves each
 * NodeId and BrowseName namespace through context.NamespaceUris, so the numeric identifiers stay
 * fixed while the namespace index follows the caller's table. Each method builder creates its node
 * first, then calls its two argument builders with that node as parent and the same forInstance
 * flag, and attaches the results. The forInstance flag chooses between instance settings (access
 * restrictions and a role permission on methods) and declaration settings (a modelling rule on
 * every node that takes a parent).
 */
using System;
using System.Xml.Serialization;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region Object State Constructors
        /// <summary>
        /// Creates a MethodState instance with default values
        /// </summary>
        internal static AddApplicationMethodState CreateWellKnownRole_AuthorizationServiceAdmin_AddApplication(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // The object initializer fixes the method's identity: NodeId and NumericId share 1748,
            // with the NodeId resolved in the GDS namespace, while MethodDeclarationId and
            // BrowseName resolve against the base UA namespace. GetIndexOrAppend appends the URI
            // to context.NamespaceUris if it is not already there, so building this node can grow
            // the caller's namespace table. Executable and UserExecutable both start true, and
            // both write masks are None.
            var node = new AddApplicationMethodState(parent) {
                // Method Type Attributes
                SymbolicName = "AddApplication",
                NodeId = NodeId.Create(1748u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16176u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_AddApplication_DisplayName", string.Empty, "AddApplication"),
                NumericId = 1748u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };
            // In instance mode the method is marked EncryptionRequired and gets one role
            // permission entry. Declaration mode skips both and instead receives ModellingRuleId
            // after its arguments are attached.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // The assignment replaces any earlier RolePermissions with an array of exactly one
                // entry. Permissions 131071 equals 2^17 - 1, so the low 17 bits of the mask are
                // set and none above them.
                node.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType {
                        // The role id is resolved in the base UA namespace. The same id, 15704,
                        // and the same permission mask are used by all four method builders in
                        // this file.
                        RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071u
                    }
                };
            } 
            // Input Arguments
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddApplication_InputArguments(context, node, forInstance));
            // Output Arguments
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddApplication_OutputArguments(context, node, forInstance));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            // The argument properties were built with this method node as their parent and the
            // same forInstance flag, then passed to CreateOrReplaceInputArguments and
            // CreateOrReplaceOutputArguments. Because the helpers take node, they must run after
            // it is constructed. In declaration mode ModellingRuleId is new NodeId(78u), which is
            // built without a namespace URI and so stays in namespace index 0 instead of going
            // through the context table.
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_AddApplication_InputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // Starts an InputArguments property whose value type is ArrayOf<Argument>, bound to
            // parent. Apart from that link, every attribute below is a constant or a namespace
            // lookup, so two calls with different parents yield identically configured nodes.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "InputArguments";
            // NodeId and NumericId must carry the same number, 1749 here. The NodeId resolves it
            // in the GDS namespace, while the BrowseName is placed in the base UA namespace.
            node.NodeId = NodeId.Create(1749u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // TypeDefinitionId 68, ReferenceTypeId 46 and DataType 296 are all resolved in the
            // base UA namespace. The same three ids recur in every argument property built in this
            // file.
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1749u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", string.Empty, "InputArguments");
            // Write masks of None, together with CurrentRead-only access levels, leave the
            // property readable but give no attribute or value write rights.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank OneDimension with ArrayDimensions {1} declares a one-dimensional array of
            // length 1, matching the single Argument stored in WrappedValue. Change both together
            // if arguments are added.
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[] {
                1u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            // A zero MinimumSamplingInterval and Historizing false mean no sampling floor is
            // declared and no history is kept for this value.
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // The value is one Argument named ApplicationUri. Its ValueRank -1 marks it as a
            // scalar, ArrayDimensions stays default, Description is LocalizedText.Null, and
            // DataType 12 is resolved in the base UA namespace.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    new Argument {
                        Name = "ApplicationUri",
                        DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null    
                    }
                }
            ));
            // Only the four method input builders set Specification. The output builders and the
            // FindApplications input builder leave it unset.
            node.Specification = "Part5";
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            // The property is returned unattached here; the method builder hands it to
            // CreateOrReplaceInputArguments.
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_AddApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // Same shape as the input builder, except that it describes an empty argument list
            // with NodeId 245.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "OutputArguments";
            // NodeId and NumericId again share one number, 245, so the numeric id stays consistent
            // with the resolved NodeId.
            node.NodeId = NodeId.Create(245u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 245u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the input builders, this DisplayName carries a method-specific localization
            // key; the default text stays "OutputArguments".
            node.DisplayName = new LocalizedText("RoleType_AddApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions {0} pairs with the empty Argument array below, so the declared
            // length matches the zero-element value.
            node.ArrayDimensions = new uint[] {
                0u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // The value is an empty Argument array rather than null, so the method declares no
            // outputs while the property still holds a well-typed array.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    }
            ));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            // In declaration mode the property also carries ModellingRuleId 78 in namespace index
            // 0, matching its parent method.
            return node;
        }

        /// <summary>
        /// Creates a MethodState instance with default values
        /// </summary>
        internal static RemoveApplicationMethodState CreateWellKnownRole_AuthorizationServiceAdmin_RemoveApplication(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // Built like AddApplication, but with NodeId and NumericId 1750 and
            // MethodDeclarationId 16178, and wired to the RemoveApplication argument pair below.
            var node = new RemoveApplicationMethodState(parent) {
                // Method Type Attributes
                SymbolicName = "RemoveApplication",
                NodeId = NodeId.Create(1750u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16178u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_RemoveApplication_DisplayName", string.Empty, "RemoveApplication"),
                NumericId = 1750u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };
            // The instance settings are identical to AddApplication's, so both methods carry the
            // same encryption requirement and role permission when instantiated.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // A single-entry role permission array again. 131071 is 2^17 - 1, giving the same
                // 17-bit mask as the other methods.
                node.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType {
                        // The role id is resolved through the base UA namespace, so its index
                        // depends on the caller's table and not on the GDS namespace.
                        RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071u
                    }
                };
            } 
            // Input Arguments
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveApplication_InputArguments(context, node, forInstance));
            // Output Arguments
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveApplication_OutputArguments(context, node, forInstance));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            // Its input and output properties were created with this node as parent before the
            // modelling rule was applied for declaration mode.
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_RemoveApplication_InputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // RemoveApplication's InputArguments mirror AddApplication's: one scalar
            // ApplicationUri argument, differing only in the node identifiers.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "InputArguments";
            // Numeric id 1751 follows the method's 1750, and NumericId below repeats it.
            node.NodeId = NodeId.Create(1751u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1751u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // A length of 1 here matches the one ApplicationUri argument in the value.
            node.ArrayDimensions = new uint[] {
                1u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // The argument definition is identical to AddApplication's: name ApplicationUri,
            // DataType 12 in the base UA namespace, scalar, with no description.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    new Argument {
                        Name = "ApplicationUri",
                        DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null    
                    }
                }
            ));
            // Specification is set after the value; it has no effect on the argument list itself.
            node.Specification = "Part5";
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_RemoveApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // RemoveApplication's OutputArguments declare no outputs, using the same empty-array
            // layout as AddApplication's with NodeId 248's neighbour 246.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "OutputArguments";
            // Output property ids run 245 to 248 across the four methods, separately from the
            // input property ids, which follow each method id by one.
            node.NodeId = NodeId.Create(246u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 246u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // A zero dimension again matches the empty value array below.
            node.ArrayDimensions = new uint[] {
                0u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // An empty Argument array: RemoveApplication returns nothing.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    }
            ));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            return node;
        }

        /// <summary>
        /// Creates a MethodState instance with default values
        /// </summary>
        internal static AddEndpointMethodState CreateWellKnownRole_AuthorizationServiceAdmin_AddEndpoint(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // AddEndpoint uses NodeId and NumericId 1752 and MethodDeclarationId 16180; otherwise
            // it follows the same construction sequence as the application methods.
            var node = new AddEndpointMethodState(parent) {
                // Method Type Attributes
                SymbolicName = "AddEndpoint",
                NodeId = NodeId.Create(1752u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16180u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("AddEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_AddEndpoint_DisplayName", string.Empty, "AddEndpoint"),
                NumericId = 1752u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };
            // Instance-only settings: EncryptionRequired and the shared role permission. A
            // declaration node gets neither.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // One role entry with the 2^17 - 1 mask, identical to the other three methods.
                node.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType {
                        RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071u
                    }
                };
            } 
            // Input Arguments
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddEndpoint_InputArguments(context, node, forInstance));
            // Output Arguments
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddEndpoint_OutputArguments(context, node, forInstance));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            // The returned method already holds its Endpoint input and empty output properties.
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_AddEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // AddEndpoint's InputArguments property has the same layout as the application inputs
            // but takes an Endpoint argument.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "InputArguments";
            // Numeric id 1753 is one above the method's 1752, matching the pattern of the other
            // input properties.
            node.NodeId = NodeId.Create(1753u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1753u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single Endpoint argument.
            node.ArrayDimensions = new uint[] {
                1u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    new Argument {
                        // The Endpoint argument uses data type id 15528 from the base UA namespace
                        // instead of the 12 used by the ApplicationUri inputs; it is still scalar
                        // with no description.
                        Name = "Endpoint",
                        DataType = NodeId.Create(15528u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null    
                    }
                }
            ));
            // Specification is set as on the other method input properties.
            node.Specification = "Part5";
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_AddEndpoint_OutputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // AddEndpoint's OutputArguments declare no outputs, with NodeId and NumericId 247.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(247u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 247u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // The zero length matches the empty Argument array.
            node.ArrayDimensions = new uint[] {
                0u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // An empty array value: AddEndpoint declares no results.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    }
            ));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            return node;
        }

        /// <summary>
        /// Creates a MethodState instance with default values
        /// </summary>
        internal static RemoveEndpointMethodState CreateWellKnownRole_AuthorizationServiceAdmin_RemoveEndpoint(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // RemoveEndpoint uses NodeId and NumericId 1754 and MethodDeclarationId 16182, and is
            // wired to its own argument builders below.
            var node = new RemoveEndpointMethodState(parent) {
                // Method Type Attributes
                SymbolicName = "RemoveEndpoint",
                NodeId = NodeId.Create(1754u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16182u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_RemoveEndpoint_DisplayName", string.Empty, "RemoveEndpoint"),
                NumericId = 1754u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };
            // Instance settings match the other three methods exactly.
            if (forInstance)
            {
                node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // A single role entry with the same 17-bit permission mask.
                node.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType {
                        RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071u
                    }
                };
            } 
            // Input Arguments
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveEndpoint_InputArguments(context, node, forInstance));
            // Output Arguments
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveEndpoint_OutputArguments(context, node, forInstance));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            // In declaration mode the method and both argument properties each end up with
            // ModellingRuleId 78.
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_RemoveEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // RemoveEndpoint's InputArguments property takes one scalar Endpoint argument, the
            // same as AddEndpoint's, with NodeId 1755.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1755u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1755u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // Length 1 pairs with the one Endpoint argument in the value.
            node.ArrayDimensions = new uint[] {
                1u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // The argument definition is identical to AddEndpoint's, using DataType 15528 resolved
            // in the base UA namespace.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    new Argument {
                        Name = "Endpoint",
                        DataType = NodeId.Create(15528u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null    
                    }
                }
            ));
            node.Specification = "Part5";
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            return node;
        }

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_AuthorizationServiceAdmin_RemoveEndpoint_OutputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // RemoveEndpoint's OutputArguments use NodeId and NumericId 248, the last of the four
            // output property ids.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(248u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 248u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // The zero length again matches the empty value.
            node.ArrayDimensions = new uint[] {
                0u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // No output arguments are declared for RemoveEndpoint.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    }
            ));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            return node;
        }

        #endregion

        #region DataType State Constructors
        /// <summary>
        /// Creates a new instance of a <see cref="DataTypeState"/> with default values.
        /// </summary>
        internal static DataTypeState CreateApplicationRecordDataType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // The data type node takes no parent. Unlike the method and argument nodes, its
            // BrowseName is placed in the GDS namespace, and SuperTypeId 22 is resolved in the
            // base UA namespace. Its field layout comes from
            // DataTypeDefinitions.CreateApplicationRecordDataType, built against the same
            // namespace table and wrapped in an ExtensionObject.
            var node = new DataTypeState {
             // DataType Type Attributes
                SymbolicName = "ApplicationRecordDataType",
                NodeId = NodeId.Create(1u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                BrowseName = new QualifiedName("ApplicationRecordDataType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")),
                DisplayName = new LocalizedText("ApplicationRecordDataType_DisplayName", string.Empty, "ApplicationRecordDataType"),
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                SuperTypeId = NodeId.Create(22u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                IsAbstract = false,
            
                DataTypeDefinition = new ExtensionObject(DataTypeDefinitions.CreateApplicationRecordDataType(context.NamespaceUris))
            };
            // Unlike the other builders in this file, this one sets no NumericId alongside NodeId
            // 1.
            return node;
        }
        #endregion

        #region Variable State Constructors

        /// <summary>
        /// Creates a PropertyState instance with default values
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateFindApplicationsMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
            // Builds an InputArguments property bound to parent, with the same layout as the
            // ApplicationUri input builders, but with NodeId and NumericId 3 and no Specification.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // Variable Type Attributes
            node.SymbolicName = "InputArguments";
            // The numeric id 3 is resolved in the GDS namespace, while the BrowseName below is
            // placed in the base UA namespace, as in the other argument properties.
            node.NodeId = NodeId.Create(3u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 3u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single ApplicationUri argument.
            node.ArrayDimensions = new uint[] {
                1u
                };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0d;
            node.Historizing = false;
            // One scalar ApplicationUri argument with DataType 12 from the base UA namespace and a
            // null description, identical to the AddApplication input.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] {
                    new Argument {
                        Name = "ApplicationUri",
                        DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null    
                    }
                }
            ));
            // Optional properties
            if (!forInstance)
            { node.ModellingRuleId = new NodeId(78u); }
            // In declaration mode the property carries ModellingRuleId 78 in namespace index 0; in
            // instance mode it is returned without one.
            return node;
        }
        #endregion

    }
}
