/*
 * Builds the address-space nodes for four methods, AddApplication, RemoveApplication, AddEndpoint
 * and RemoveEndpoint, each in a GDS-namespace method node linked to a core OPC UA RoleType method
 * declaration. Each group has a method factory that sets the method node's identity and flags,
 * then calls its two sibling factories to build an InputArguments property holding one scalar
 * Argument and an OutputArguments property holding an empty Argument array, passing itself as
 * parent and the same context and forInstance flag. With forInstance false every node gets the
 * Mandatory modelling rule; with forInstance true the rule is left unset and only the method node
 * gains an encryption requirement and one SecurityAdmin role permission.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication  constructors

        /// <summary>
        /// Creates a new instance of the AddApplication object
        /// </summary>
        internal static AddApplicationMethodState CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created first because the argument factories below need it as
            // their parent; every later step sets fields on this one object before it is returned.
            AddApplicationMethodState variable = new AddApplicationMethodState(parent);

            variable.SymbolicName = "AddApplication";
            // The NodeId sits in the GDS namespace, while the MethodDeclarationId on the next line
            // points at the RoleType declaration in the core OPC UA namespace; both turn a
            // namespace URI into an index through context.NamespaceUris, so the resulting index
            // depends on the table of the context passed in.
            variable.NodeId = Opc.Ua.NodeId.Create(1710u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.RoleType_AddApplication, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified with the core OPC UA namespace, not the GDS one used
            // for the NodeId; GetIndexOrAppend adds that URI to the context's namespace table if
            // it is absent, so this call can grow the table.
            variable.BrowseName = new QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_AddApplication_DisplayName", string.Empty, "AddApplication");
            // NumericId matches the numeric part of the NodeId above, as it does in every factory
            // in this file, so a change to one of the two values should be made to both.
            variable.NumericId = 1710u;
            // Both write masks are None, so no attribute of the method node is marked writable,
            // either in general or for the current user.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is the reference type by which the parent holds this method; the
            // argument properties built below use HasProperty instead.
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable are set true in both branches; any limit on callers
            // comes only from the access restriction and role permissions set for instances.
            variable.Executable = true;
            variable.UserExecutable = true;

            // Only an instance node gets access restrictions and role permissions; a
            // type-declaration node (forInstance false) leaves both unset and receives the
            // modelling rule further down instead.
            if (forInstance)
            {
                // EncryptionRequired limits access to this node to sessions whose secure channel
                // encrypts messages.
                variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // A one-entry array, so SecurityAdmin from the core OPC UA namespace is the only
                // role this node lists permissions for.
                variable.RolePermissions = new RolePermissionType[]
                {
                    new RolePermissionType
                    {
                        // The mask ORs seventeen PermissionType flags, among them Call, which
                        // covers invoking the method, plus node, reference and history management;
                        // the cast to uint is needed because the Permissions field takes the
                        // combined mask as a plain unsigned integer.
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.ReadRolePermissions | PermissionType.WriteAttribute | PermissionType.WriteRolePermissions | PermissionType.WriteHistorizing | PermissionType.Read | PermissionType.Write | PermissionType.ReadHistory | PermissionType.InsertHistory | PermissionType.ModifyHistory | PermissionType.DeleteHistory | PermissionType.ReceiveEvents | PermissionType.Call | PermissionType.AddReference | PermissionType.RemoveReference | PermissionType.DeleteNode | PermissionType.AddNode)
                    }
                };
            }

            // Inputs are built before outputs, and both factories receive this method node as
            // parent and the same forInstance value, so a type declaration gets type-declaration
            // arguments and an instance gets instance arguments.
            variable.CreateOrReplaceInputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication_OutputArguments(context, variable, forInstance), false);

            // For a type declaration, Mandatory means every instance of the owning type must carry
            // this method; instance nodes leave ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the InputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is built through PropertyState.With with a StructureBuilder for
            // Argument, which ties its value to an array of Argument structures; the parent passed
            // in is the method node that called this factory.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // The input ids 1711, 1713, 1715 and 1717 each follow their method's id (1710, 1712,
            // 1714, 1716), while the output ids are the separate run 121 to 124.
            variable.NodeId = Opc.Ua.NodeId.Create(1711u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1711u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Unlike the method and OutputArguments display names, this one has an empty key, so
            // only the plain text "InputArguments" is carried.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // An Argument data type with ValueRank OneDimension makes the value a one-dimensional
            // array of Argument structures.
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The single dimension of 1 equals the element count of the array assigned to
            // WrappedValue below: one Argument for the method's one input.
            variable.ArrayDimensions = new uint[] { 1 };
            // Both access levels grant reading the current value only, so the argument list cannot
            // be written through this property by anyone.
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            // Historizing false means no history of this value is recorded.
            variable.Historizing = false;
            // The value describes the method's only input: ApplicationUri, a scalar String;
            // because the rank is scalar, ArrayDimensions stays at its default, and the
            // description is left as the null localized text.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = Opc.Ua.LocalizedText.Null,
                }
            }), false);
            variable.Specification = "Part5";

            // Same split as on the method: only a type-declaration property gets Mandatory, and
            // instance properties carry no modelling rule and no role permissions of their own.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the OutputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built the same way as InputArguments; what differs is the id, a keyed display name
            // and an empty value.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Id 121 does not follow the input property's 1711; see the id pattern noted on the
            // input factory.
            variable.NodeId = Opc.Ua.NodeId.Create(121u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 121u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // This display name carries a resource key, unlike the input property's empty key.
            variable.DisplayName = new LocalizedText("RoleType_AddApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Paired with the zero-length Argument array below: the method declares no output
            // values, so reading this property yields an Argument array with no elements.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Wraps a zero-length Argument array, so the property's value is an Argument array
            // with nothing in it rather than a single structure.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[0]), false);

            if (!forInstance)
            {
                // Mandatory only for type declarations, matching the method node and its input
                // property.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication  constructors

        /// <summary>
        /// Creates a new instance of the RemoveApplication object
        /// </summary>
        internal static RemoveApplicationMethodState CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built exactly like AddApplication except for names, ids and the method declaration;
            // the single input is again a scalar String called ApplicationUri and there are no
            // outputs.
            RemoveApplicationMethodState variable = new RemoveApplicationMethodState(parent);

            variable.SymbolicName = "RemoveApplication";
            // Method id 1712, with 1713 for its InputArguments and 122 for its OutputArguments,
            // each repeated in the matching NumericId.
            variable.NodeId = Opc.Ua.NodeId.Create(1712u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId ties this GDS-namespace method to the RoleType_RemoveApplication
            // declaration in the core OPC UA namespace.
            variable.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.RoleType_RemoveApplication, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // GetIndexOrAppend may add the core OPC UA URI to the context's namespace table if it
            // is not already there.
            variable.BrowseName = new QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_RemoveApplication_DisplayName", string.Empty, "RemoveApplication");
            variable.NumericId = 1712u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // HasComponent links the method to its parent; the argument properties use
            // HasProperty.
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            // Callable in both branches; only the instance branch below adds limits through
            // encryption and role permissions.
            variable.UserExecutable = true;

            // Instance nodes get the restriction and permissions; type declarations skip them and
            // get Mandatory instead.
            if (forInstance)
            {
                variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                variable.RolePermissions = new RolePermissionType[]
                {
                    new RolePermissionType
                    {
                        // Same single SecurityAdmin entry and seventeen-flag mask, Call included,
                        // as on AddApplication.
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.ReadRolePermissions | PermissionType.WriteAttribute | PermissionType.WriteRolePermissions | PermissionType.WriteHistorizing | PermissionType.Read | PermissionType.Write | PermissionType.ReadHistory | PermissionType.InsertHistory | PermissionType.ModifyHistory | PermissionType.DeleteHistory | PermissionType.ReceiveEvents | PermissionType.Call | PermissionType.AddReference | PermissionType.RemoveReference | PermissionType.DeleteNode | PermissionType.AddNode)
                    }
                };
            }

            // Input first, then output; both get this node as parent and the caller's forInstance,
            // so the arguments match the method's shape.
            variable.CreateOrReplaceInputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication_OutputArguments(context, variable, forInstance), false);

            // Sets Mandatory only on the type-declaration form; instances keep no modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the InputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same property construction as the AddApplication input; the method node passed in
            // becomes the parent.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // 1713 directly follows the method's 1712, and NumericId below repeats it.
            variable.NodeId = Opc.Ua.NodeId.Create(1713u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1713u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Empty key, so only the plain text is carried, as on the other input properties.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A one-dimensional Argument array whose single dimension of 1 equals the one Argument
            // assigned below.
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 1 };
            // Read-only for everyone: both access levels allow reading the current value and
            // nothing else.
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Same ApplicationUri scalar String as AddApplication's input, so adding and removing
            // an application take the same kind of identifier.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = Opc.Ua.LocalizedText.Null,
                }
            }), false);
            variable.Specification = "Part5";

            // Mandatory only when building a type declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the OutputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Output property for RemoveApplication, identical in shape to AddApplication's apart
            // from id and display-name key.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Id 122 comes from the separate output run, not from 1713 plus one.
            variable.NodeId = Opc.Ua.NodeId.Create(122u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 122u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_RemoveApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 0 goes with the empty Argument array assigned below, so the method
            // declares no outputs.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Zero-length Argument array: the property holds a typed array with no elements.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[0]), false);

            if (!forInstance)
            {
                // Mandatory for type declarations only, as on the method and its input.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint  constructors

        /// <summary>
        /// Creates a new instance of the AddEndpoint object
        /// </summary>
        internal static AddEndpointMethodState CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same pattern again for AddEndpoint; here the single input is an Endpoint structure
            // rather than an application URI, and there are no outputs.
            AddEndpointMethodState variable = new AddEndpointMethodState(parent);

            variable.SymbolicName = "AddEndpoint";
            // Method id 1714, followed by 1715 for InputArguments; the output property uses 123.
            variable.NodeId = Opc.Ua.NodeId.Create(1714u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId links this GDS-namespace method to the RoleType_AddEndpoint
            // declaration in the core OPC UA namespace.
            variable.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.RoleType_AddEndpoint, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name uses the core OPC UA namespace index, which GetIndexOrAppend adds to
            // the context's table when it is missing.
            variable.BrowseName = new QualifiedName("AddEndpoint", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_AddEndpoint_DisplayName", string.Empty, "AddEndpoint");
            variable.NumericId = 1714u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Executable in both branches; caller limits come only from the instance branch.
            variable.Executable = true;
            variable.UserExecutable = true;

            // Access restriction and role permissions are added for instance nodes only.
            if (forInstance)
            {
                variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                variable.RolePermissions = new RolePermissionType[]
                {
                    new RolePermissionType
                    {
                        // One SecurityAdmin entry with the same seventeen flags, Call among them.
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.ReadRolePermissions | PermissionType.WriteAttribute | PermissionType.WriteRolePermissions | PermissionType.WriteHistorizing | PermissionType.Read | PermissionType.Write | PermissionType.ReadHistory | PermissionType.InsertHistory | PermissionType.ModifyHistory | PermissionType.DeleteHistory | PermissionType.ReceiveEvents | PermissionType.Call | PermissionType.AddReference | PermissionType.RemoveReference | PermissionType.DeleteNode | PermissionType.AddNode)
                    }
                };
            }

            // The input and output properties are built with this node as parent and with the same
            // forInstance value.
            variable.CreateOrReplaceInputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint_OutputArguments(context, variable, forInstance), false);

            // Type declarations get Mandatory; instances keep ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the InputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Input property for AddEndpoint, built like the other input properties with the
            // method node as parent.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // 1715 follows the method's 1714, and NumericId repeats it.
            variable.NodeId = Opc.Ua.NodeId.Create(1715u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1715u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The single dimension of 1 equals the one Argument assigned below.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The one argument is named Endpoint and is scalar; its data type is a core OPC UA
            // namespace node given by a numeric literal rather than a DataTypes constant, resolved
            // through context.NamespaceUris like every other id here.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "Endpoint",
                    DataType = Opc.Ua.NodeId.Create(15528u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = Opc.Ua.LocalizedText.Null,
                }
            }), false);
            variable.Specification = "Part5";

            // Mandatory only for the type-declaration form.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the OutputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Output property for AddEndpoint: same construction as the other output properties,
            // with an empty value.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Id 123 from the output run; NumericId below matches it.
            variable.NodeId = Opc.Ua.NodeId.Create(123u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 123u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Keyed display name, unlike the empty key on the input property.
            variable.DisplayName = new LocalizedText("RoleType_AddEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 0 paired with the empty array below: AddEndpoint declares no outputs.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Zero-length Argument array assigned as the value.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[0]), false);

            if (!forInstance)
            {
                // Mandatory only when forInstance is false.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint  constructors

        /// <summary>
        /// Creates a new instance of the RemoveEndpoint object
        /// </summary>
        internal static RemoveEndpointMethodState CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Last group, RemoveEndpoint, built like AddEndpoint: one scalar Endpoint input, no
            // outputs, and the same instance-only permissions.
            RemoveEndpointMethodState variable = new RemoveEndpointMethodState(parent);

            variable.SymbolicName = "RemoveEndpoint";
            // Method id 1716, with 1717 for InputArguments and 124 for OutputArguments.
            variable.NodeId = Opc.Ua.NodeId.Create(1716u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Links this GDS-namespace method to the RoleType_RemoveEndpoint declaration in the
            // core OPC UA namespace.
            variable.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.RoleType_RemoveEndpoint, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name uses the core OPC UA namespace index; GetIndexOrAppend can add that
            // URI to the context's table.
            variable.BrowseName = new QualifiedName("RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_RemoveEndpoint_DisplayName", string.Empty, "RemoveEndpoint");
            variable.NumericId = 1716u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            // Executable in both branches; limits come only from the instance branch below.
            variable.UserExecutable = true;

            // Instance nodes get encryption and role permissions; type declarations get the
            // modelling rule instead.
            if (forInstance)
            {
                variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                variable.RolePermissions = new RolePermissionType[]
                {
                    new RolePermissionType
                    {
                        // Single SecurityAdmin entry with the same seventeen-flag mask, including
                        // Call.
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.ReadRolePermissions | PermissionType.WriteAttribute | PermissionType.WriteRolePermissions | PermissionType.WriteHistorizing | PermissionType.Read | PermissionType.Write | PermissionType.ReadHistory | PermissionType.InsertHistory | PermissionType.ModifyHistory | PermissionType.DeleteHistory | PermissionType.ReceiveEvents | PermissionType.Call | PermissionType.AddReference | PermissionType.RemoveReference | PermissionType.DeleteNode | PermissionType.AddNode)
                    }
                };
            }

            // Builds the input and output properties with this node as parent, inputs first,
            // passing forInstance through unchanged.
            variable.CreateOrReplaceInputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint_OutputArguments(context, variable, forInstance), false);

            // Mandatory only on the type-declaration form.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the InputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Input property for RemoveEndpoint, constructed like the AddEndpoint input.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // 1717 follows the method's 1716; NumericId repeats it.
            variable.NodeId = Opc.Ua.NodeId.Create(1717u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1717u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Single dimension of 1, equal to the one Endpoint argument below.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Same scalar Endpoint argument as AddEndpoint's, with the same numeric data-type id
            // in the core namespace, so both endpoint methods accept the same structure.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "Endpoint",
                    DataType = Opc.Ua.NodeId.Create(15528u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = Opc.Ua.LocalizedText.Null,
                }
            }), false);
            variable.Specification = "Part5";

            // Mandatory only for type declarations.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new instance of the OutputArguments object
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Output property for RemoveEndpoint, identical in shape to the other output
            // properties.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Id 124, the last of the output run 121 to 124.
            variable.NodeId = Opc.Ua.NodeId.Create(124u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 124u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_RemoveEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 0 together with the empty array below: no outputs are declared.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Zero-length Argument array as the value.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[0]), false);

            if (!forInstance)
            {
                // Mandatory only when building the type declaration, matching the method node and
                // its input property.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion
    }
}
