/*
 * Builds the OPC UA node-state objects for four administrative methods (AddApplication,
 * RemoveApplication, AddEndpoint and RemoveEndpoint) and their argument properties, plus one
 * standalone OutputArguments property, as extension methods on the system context. Each method
 * creator builds its own node and fills in its identity and access attributes. It then calls its
 * two matching argument creators with itself as parent, attaches what they return and hands the
 * finished node back. Every node id is resolved through context.NamespaceUris, so all creators
 * share that namespace table and can add entries to it. The forInstance flag chooses between two
 * shapes: instances get encryption and role-permission settings on methods, and declarations get
 * the Mandatory modelling rule instead.
 */
namespace Opc.Ua.Gds
{
    #region Well-Known Roles Support
    /// <summary>
    /// Methods to create WellKnownRole instance declarations.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region WellKnownRole DiscoveryAdmin
        /// <summary>
        /// Creates a PropertyState{Argument[]} 'RemoveIdentity_OutputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_OutputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_RemoveIdentity_OutputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Creates the property under the given parent with Argument structures as its element
            // type. Every attribute below is assigned to this new object before it is returned, so
            // the caller gets a fully populated node. This creator makes no further call on parent
            // after construction.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            // The SymbolicName is just OutputArguments, the same as every other output-argument
            // property in this class. Only the NodeId (here 42) tells them apart.
            property.SymbolicName = "OutputArguments";
            // Identifier 42 is placed in the GDS namespace. NodeId.Create looks up that namespace
            // URI in context.NamespaceUris, so the index matches the server's own table rather
            // than a fixed number.
            property.NodeId = Opc.Ua.NodeId.Create(42u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId is kept equal to the identifier used in NodeId above (42 in both places),
            // so change the two together.
            property.NumericId = 42u;
            // The BrowseName is qualified by the core OPC UA namespace, not by the GDS namespace
            // the NodeId uses. GetIndexOrAppend adds that URI to the context's table if it is
            // missing, so this line can change state that all creators share.
            property.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The first argument is a lookup key and the last is the text OutputArguments. The
            // locale is left empty.
            property.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveIdentity_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            // Both masks are None, so no attribute of this node is marked writable, either in
            // general or for the current user.
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            // HasProperty is the reference type linking the parent to this node. The method nodes
            // in this class use HasComponent instead.
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A DataType of Argument together with a ValueRank of OneDimension declares the value
            // as a one-dimensional array of Argument structures.
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The declared length of 0 goes with the empty array assigned to WrappedValue below.
            // The input-argument properties declare 1 because each of them holds exactly one
            // Argument.
            property.ArrayDimensions = new uint[] { 0 };
            // Only CurrentRead is granted, both in general and per user, so the value is
            // read-only.
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            // The sampling interval is written explicitly as 0, and Historizing is false. The same
            // two values are used on every property built here.
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value is an empty Argument array wrapped in a Variant, so the signature this
            // property describes lists no output values.
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
            }), false
            );

            // Only the type-level declaration (forInstance false) gets a modelling rule. A node
            // built with forInstance true is left without one.
            if (!forInstance)
            {
                // This rule id is built straight from the core constant with no namespace-table
                // lookup, unlike the ids above. It depends on the core OPC UA namespace being at
                // index 0.
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a AddApplicationMethodState 'AddApplication' instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The 'AddApplication' AddApplicationMethodState.</returns>
        internal static Opc.Ua.AddApplicationMethodState CreateWellKnownRole_DiscoveryAdmin_AddApplication(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // The method node has to exist before its argument properties, because they are built
            // further down with this object as their parent.
            var method = new Opc.Ua.AddApplicationMethodState(parent);

            // The SymbolicName, BrowseName and display text all use AddApplication, while the
            // NodeId and NumericId both use 1672.
            method.SymbolicName = "AddApplication";
            // Identifier 1672 is in the GDS namespace, and NumericId below repeats it.
            method.NodeId = Opc.Ua.NodeId.Create(1672u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId refers to identifier 16176 in the core OPC UA namespace, not the
            // GDS one. The number is used as given.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(16176u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // As with the properties, the BrowseName uses the core namespace index and may add
            // that URI to the shared table.
            method.BrowseName = new Opc.Ua.QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display text is AddApplication under a lookup key, with no locale.
            method.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddApplication_DisplayName", string.Empty, "AddApplication");
            method.NumericId = 1672u;
            // No attribute of the method node is marked writable.
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            // The method hangs off its parent by HasComponent, while its argument properties hang
            // off the method by HasProperty.
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable are both true whatever the value of forInstance.
            // Restrictions are added only through the instance-only block below.
            method.Executable = true;
            method.UserExecutable = true;

            // Access restrictions and role permissions are set only when forInstance is true. The
            // declaration carries neither.
            if (forInstance)
            {
                // The method is marked EncryptionRequired, which in OPC UA restricts calls to
                // encrypted connections.
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                // The array holds exactly one entry, so the permissions list names only the single
                // role given below.
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                    new Opc.Ua.RolePermissionType
                {
                    // The role id is the core SecurityAdmin well-known role, resolved through the
                    // namespace table. The permission mask is a fixed literal that is not built
                    // from named flags here, and the same value is used in all four method
                    // creators.
                    RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = 131071u
                }};
            }

            // The argument creators get this method as parent and the same forInstance flag, so
            // the method and its arguments always share one shape. CreateOrReplaceInputArguments
            // then attaches the result and replaces any InputArguments child the method already
            // has.
            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddApplication_InputArguments(context, method, forInstance), false);
            // Outputs are attached the same way. For AddApplication this property holds an empty
            // array.
            method.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddApplication_OutputArguments(context, method, forInstance), false);

            // The modelling rule is set only for declarations, after both argument properties are
            // attached. This matches how the argument creators treat the same flag.
            if (!forInstance)
            {
                method.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The returned node already holds its input and output argument properties as
            // children.
            return method;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'InputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_InputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_AddApplication_InputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Called by the AddApplication creator with that method node as parent. The method
            // creator is the one that attaches the result.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "InputArguments";
            // Identifier 1673 is one above the method's 1672. Each input-argument property here
            // follows this pattern: 1675 after 1674, 1677 after 1676 and 1679 after 1678.
            property.NodeId = Opc.Ua.NodeId.Create(1673u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId repeats the identifier 1673 from the NodeId.
            property.NumericId = 1673u;
            property.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Unlike the output properties, this one passes an empty lookup key, so only the
            // literal text InputArguments is supplied.
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single Argument in WrappedValue. Adding a second argument
            // means changing this to 2 to keep them consistent.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The array holds one Argument entry, which describes the only input of
            // AddApplication.
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
                    new Opc.Ua.Argument
                {
                    // ApplicationUri is a scalar String with default array dimensions and a null
                    // description.
                    Name = "ApplicationUri",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                }
            }), false
            );
            // Specification is set only on the input-argument properties. The output ones in this
            // class leave it unset.
            property.Specification = "Part5";

            // The Mandatory rule is added only when the owning method is itself a declaration,
            // because the same flag is passed through.
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'OutputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_OutputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_AddApplication_OutputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Built by the AddApplication creator as the output counterpart of the property above,
            // with the method as parent.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "OutputArguments";
            // Output ids do not follow their method ids the way input ids do. The four output
            // properties for methods use 67, 68, 69 and 112, and the standalone one uses 42.
            property.NodeId = Opc.Ua.NodeId.Create(67u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId repeats the identifier 67 from the NodeId.
            property.NumericId = 67u;
            property.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display text uses a keyed form, unlike the empty key on the input-argument
            // properties.
            property.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 0 goes with the empty array assigned below.
            property.ArrayDimensions = new uint[] { 0 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The array is empty, so AddApplication lists no output values.
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
            }), false
            );

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a RemoveApplicationMethodState 'RemoveApplication' instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The 'RemoveApplication' RemoveApplicationMethodState.</returns>
        internal static Opc.Ua.RemoveApplicationMethodState CreateWellKnownRole_DiscoveryAdmin_RemoveApplication(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Follows the same order as the AddApplication creator: node first, then attributes,
            // then security for instances, then the two argument properties, then the modelling
            // rule.
            var method = new Opc.Ua.RemoveApplicationMethodState(parent);

            method.SymbolicName = "RemoveApplication";
            // Identifier 1674 is in the GDS namespace and is repeated in NumericId.
            method.NodeId = Opc.Ua.NodeId.Create(1674u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The declaration id is 16178 in the core namespace, used as given.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(16178u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Opc.Ua.QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveApplication_DisplayName", string.Empty, "RemoveApplication");
            method.NumericId = 1674u;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            // Attached by HasComponent, like every method node in this class.
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // These instance-only security settings are the same as in the other three method
            // creators.
            if (forInstance)
            {
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                    new Opc.Ua.RolePermissionType
                {
                    // Same SecurityAdmin role and the same literal permission mask as the other
                    // methods built here.
                    RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = 131071u
                }};
            }

            // The input property is 1675 and holds one ApplicationUri argument. The output
            // property is 68 and is empty.
            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveApplication_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveApplication_OutputArguments(context, method, forInstance), false);

            // The Mandatory rule goes only on the declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // Returned with both argument properties already attached.
            return method;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'InputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_InputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_RemoveApplication_InputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Called by the RemoveApplication creator with that method node as parent.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "InputArguments";
            // Identifier 1675 is one above the method id 1674.
            property.NodeId = Opc.Ua.NodeId.Create(1675u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1675u;
            property.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single Argument below.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
                    new Opc.Ua.Argument
                {
                    // This is the same single scalar String argument named ApplicationUri that
                    // AddApplication's input declares.
                    Name = "ApplicationUri",
                        DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                }
            }), false
            );
            // Same Specification value as the other input properties.
            property.Specification = "Part5";

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'OutputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_OutputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_RemoveApplication_OutputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Output property for RemoveApplication, built with that method as parent.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "OutputArguments";
            // Identifier 68 comes right after AddApplication's output id 67 and is not tied to the
            // method id 1674.
            property.NodeId = Opc.Ua.NodeId.Create(68u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 68u;
            property.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 0 goes with the empty array below.
            property.ArrayDimensions = new uint[] { 0 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The array is empty, so RemoveApplication lists no output values.
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
            }), false
            );

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a AddEndpointMethodState 'AddEndpoint' instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The 'AddEndpoint' AddEndpointMethodState.</returns>
        internal static Opc.Ua.AddEndpointMethodState CreateWellKnownRole_DiscoveryAdmin_AddEndpoint(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Same build order as the other method creators, using the AddEndpoint node type.
            var method = new Opc.Ua.AddEndpointMethodState(parent);

            method.SymbolicName = "AddEndpoint";
            // Identifier 1676 is in the GDS namespace and is repeated in NumericId.
            method.NodeId = Opc.Ua.NodeId.Create(1676u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The declaration id is 16180 in the core namespace, used as given.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(16180u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Opc.Ua.QualifiedName("AddEndpoint", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddEndpoint_DisplayName", string.Empty, "AddEndpoint");
            method.NumericId = 1676u;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Instance-only encryption requirement and a single SecurityAdmin role entry, the same
            // as the other methods.
            if (forInstance)
            {
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                    new Opc.Ua.RolePermissionType
                {
                    RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = 131071u
                }};
            }

            // The input property is 1677 and holds one Endpoint argument. The output property is
            // 69 and is empty.
            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddEndpoint_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_DiscoveryAdmin_AddEndpoint_OutputArguments(context, method, forInstance), false);

            // The Mandatory rule goes only on the declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'InputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_InputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_AddEndpoint_InputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Called by the AddEndpoint creator with that method node as parent.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "InputArguments";
            // Identifier 1677 is one above the method id 1676.
            property.NodeId = Opc.Ua.NodeId.Create(1677u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1677u;
            property.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single Argument below.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
                    new Opc.Ua.Argument
                {
                    // The Endpoint argument's DataType is the literal identifier 15528 in the core
                    // namespace rather than a named constant. It is still resolved through the
                    // namespace table. The argument is scalar with a null description.
                    Name = "Endpoint",
                        DataType = Opc.Ua.NodeId.Create(15528u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                }
            }), false
            );
            // Same Specification value as the other input properties.
            property.Specification = "Part5";

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'OutputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_OutputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_AddEndpoint_OutputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Output property for AddEndpoint, built with that method as parent.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "OutputArguments";
            // Identifier 69 follows 67 and 68 in the output-id sequence.
            property.NodeId = Opc.Ua.NodeId.Create(69u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 69u;
            property.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText("RoleType_AddEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 0 goes with the empty array below.
            property.ArrayDimensions = new uint[] { 0 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The array is empty, so AddEndpoint lists no output values.
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
            }), false
            );

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a RemoveEndpointMethodState 'RemoveEndpoint' instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The 'RemoveEndpoint' RemoveEndpointMethodState.</returns>
        internal static Opc.Ua.RemoveEndpointMethodState CreateWellKnownRole_DiscoveryAdmin_RemoveEndpoint(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Same build order as the other method creators, using the RemoveEndpoint node type.
            var method = new Opc.Ua.RemoveEndpointMethodState(parent);

            method.SymbolicName = "RemoveEndpoint";
            // Identifier 1678 is in the GDS namespace and is repeated in NumericId.
            method.NodeId = Opc.Ua.NodeId.Create(1678u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The declaration id is 16182 in the core namespace, used as given.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(16182u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Opc.Ua.QualifiedName("RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveEndpoint_DisplayName", string.Empty, "RemoveEndpoint");
            method.NumericId = 1678u;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Instance-only encryption requirement and a single SecurityAdmin role entry, the same
            // as the other methods.
            if (forInstance)
            {
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                    new Opc.Ua.RolePermissionType
                {
                    RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = 131071u
                }};
            }

            // The input property is 1679 and holds one Endpoint argument. The output property is
            // 112 and is empty.
            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveEndpoint_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_DiscoveryAdmin_RemoveEndpoint_OutputArguments(context, method, forInstance), false);

            // The Mandatory rule goes only on the declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // Returned with both argument properties attached, like the other three methods.
            return method;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'InputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_InputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_RemoveEndpoint_InputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Called by the RemoveEndpoint creator with that method node as parent.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "InputArguments";
            // Identifier 1679 is one above the method id 1678.
            property.NodeId = Opc.Ua.NodeId.Create(1679u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1679u;
            property.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single Argument below.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
                    new Opc.Ua.Argument
                {
                    // This is the same Endpoint argument, with the same literal DataType
                    // identifier, that AddEndpoint's input uses.
                    Name = "Endpoint",
                        DataType = Opc.Ua.NodeId.Create(15528u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                }
            }), false
            );
            // Same Specification value as the other input properties.
            property.Specification = "Part5";

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates a PropertyState{Argument[]} 'OutputArguments' WellKnownRole_DiscoveryAdmin_HasProperty_OutputArguments instance declaration.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="context">The system context to use.</param>
        /// <param name="forInstance">Whether the declaration is for an instance.</param>
        /// <returns>The PropertyState{Argument[]}.</returns>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateWellKnownRole_DiscoveryAdmin_RemoveEndpoint_OutputArguments(this Opc.Ua.ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Output property for RemoveEndpoint, built with that method as parent.
            var property = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);

            property.SymbolicName = "OutputArguments";
            // Identifier 112 breaks the 67, 68, 69 run of the other output properties. NumericId
            // below repeats it.
            property.NodeId = Opc.Ua.NodeId.Create(112u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 112u;
            property.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText("RoleType_RemoveEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 0 goes with the empty array below.
            property.ArrayDimensions = new uint[] { 0 };
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The array is empty, so RemoveEndpoint lists no output values.
            property.WrappedValue = Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Opc.Ua.Argument[] {
            }), false
            );

            // The Mandatory rule is added only for declarations, as in every creator in this
            // class.
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The caller, here the RemoveEndpoint creator, attaches this property to the method.
            return property;
        }
        #endregion
    }
    #endregion
}
