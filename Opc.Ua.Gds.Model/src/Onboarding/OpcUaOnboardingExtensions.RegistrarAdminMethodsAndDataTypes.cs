/*
 * Builds the in-memory node states that make up the Onboarding RegistrarAdmin role's address-space
 * entries. These are a read-only Boolean CustomConfiguration property, six add/remove method nodes
 * for identities, applications and endpoints, and two structure data type nodes. Each method
 * builder creates its own InputArguments property and attaches it before returning. Every node
 * derives its NodeId and BrowseName from the namespace table on the ISystemContext it is given.
 * Apart from the data types, each builder takes a forInstance flag that decides whether the
 * Mandatory modelling rule is stamped on the node, so a caller building a type declaration and a
 * caller building an instance get the same node shape.
 */
using System;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Extension methods for the OPC UA Onboarding namespace.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Creates a new CustomConfiguration.
        /// </summary>
        /// <param name="context">The Server context.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="forInstance">Whether node is instance</param>
        internal static PropertyState<bool> CreateWellKnownRole_RegistrarAdmin_CustomConfiguration(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the Boolean property with parent as its owner. All attributes below are set
            // on this single object before it is handed back, so the caller receives a fully
            // configured node and still has to add it to the parent or a node manager itself.
            PropertyState<bool> customConfiguration = PropertyState<bool>.With<VariantBuilder>(parent);

            // SymbolicName is the plain text name used in code. BrowseName below carries the same
            // text but qualified with the Onboarding namespace index.
            customConfiguration.SymbolicName = "CustomConfiguration";
            // The numeric id 5040 is paired with the Onboarding namespace URI and resolved through
            // context.NamespaceUris. If that URI sits at index 2 in the table, the node becomes
            // ns=2;i=5040. The ids in this file run consecutively from 5040 to 5052, and each
            // method is followed directly by its InputArguments property. Reusing one of these
            // numbers for another node would collide within that namespace.
            customConfiguration.NodeId = NodeId.Create(5040u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            (customConfiguration as BaseInstanceState)!.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (customConfiguration as BaseInstanceState)!.NumericId = 5040u;
            // GetIndexOrAppend returns the existing index of the URI or appends it to the table
            // first. An unregistered Onboarding URI therefore does not fail here, but it does grow
            // the context's namespace table as a side effect.
            customConfiguration.BrowseName = new QualifiedName("CustomConfiguration", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The first argument is the localization key and the empty string is the locale.
            // "CustomConfiguration" is the text shown when no translation for the key is
            // available.
            customConfiguration.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_CustomConfiguration_DisplayName", string.Empty, "CustomConfiguration");
            // Both masks are None, so no attribute of this node, such as DisplayName, is writable
            // by any client, whatever its user rights.
            customConfiguration.WriteMask = AttributeWriteMask.None;
            customConfiguration.UserWriteMask = AttributeWriteMask.None;
            (customConfiguration as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The Boolean DataType and the Scalar ValueRank on the next line together fix the
            // value as one true/false flag rather than an array of flags.
            customConfiguration.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            customConfiguration.ValueRank = Opc.Ua.ValueRanks.Scalar;
            // With only CurrentRead in both access levels, clients can read the value but cannot
            // write it. It stays at the false set below unless server-side code changes it
            // directly.
            customConfiguration.AccessLevel = AccessLevels.CurrentRead;
            customConfiguration.UserAccessLevel = AccessLevels.CurrentRead;
            // A minimum sampling interval of 0 lets subscriptions sample the value as fast as the
            // server allows.
            customConfiguration.MinimumSamplingInterval = 0;
            customConfiguration.Historizing = false;
            // The initial value is false, wrapped in a Variant so that it matches the Boolean
            // DataType declared above.
            customConfiguration.WrappedValue = Variant.From(false);
            // EncryptionRequired limits access to this node to sessions on an encrypted secure
            // channel, on top of any role checks.
            customConfiguration.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // The array holds a single entry, so SecurityAdmin is the only role granted
            // permissions by this node's own RolePermissions.
            customConfiguration.RolePermissions = new RolePermissionType[] {
                new RolePermissionType
                {
                    // The role id lives in the core OPC UA namespace, so its index comes from that
                    // URI, usually 0, and not from the Onboarding URI. The permission flags are
                    // OR-ed into one uint bitmask. For example, Browse, Read and Call each set a
                    // distinct bit, and all 17 listed flags end up set at once.
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)Opc.Ua.PermissionType.Browse |
                        (uint)Opc.Ua.PermissionType.ReadRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteAttribute |
                        (uint)Opc.Ua.PermissionType.WriteRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteHistorizing |
                        (uint)Opc.Ua.PermissionType.Read |
                        (uint)Opc.Ua.PermissionType.Write |
                        (uint)Opc.Ua.PermissionType.ReadHistory |
                        (uint)Opc.Ua.PermissionType.InsertHistory |
                        (uint)Opc.Ua.PermissionType.ModifyHistory |
                        (uint)Opc.Ua.PermissionType.DeleteHistory |
                        (uint)Opc.Ua.PermissionType.ReceiveEvents |
                        (uint)Opc.Ua.PermissionType.Call |
                        (uint)Opc.Ua.PermissionType.AddReference |
                        (uint)Opc.Ua.PermissionType.RemoveReference |
                        (uint)Opc.Ua.PermissionType.DeleteNode |
                        (uint)Opc.Ua.PermissionType.AddNode
                }
            };

            // Only a declaration (forInstance false) is marked Mandatory. Instance nodes are left
            // without a ModellingRuleId.
            if (!forInstance)
            {
                (customConfiguration as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // The caller receives the configured property and is responsible for wiring it into
            // the address space.
            return customConfiguration;
        }


        /// <summary>
        /// Creates a new AddIdentity.
        /// </summary>
        /// <param name="context">The Server context.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="forInstance">Whether node is instance</param>
        internal static AddIdentityMethodState CreateWellKnownRole_RegistrarAdmin_AddIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the method node with parent as its owner. The concrete
            // AddIdentityMethodState type decides how a call to this node is handled.
            AddIdentityMethodState method = new AddIdentityMethodState(parent);

            method.SymbolicName = "AddIdentity";
            // Uses id 5041, which is directly followed by 5042 for this method's InputArguments
            // property.
            method.NodeId = NodeId.Create(5041u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // MethodDeclarationId points at the core-namespace RoleType_AddIdentity declaration.
            // This records which type-level method this node instantiates, even though the node
            // itself lives in the Onboarding namespace.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.RoleType_AddIdentity, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The BrowseName is qualified with the Onboarding namespace index, resolved or
            // appended through the same table as the NodeId.
            method.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The localization key is followed by an empty locale and the fallback text
            // "AddIdentity".
            method.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            (method as BaseInstanceState)!.NumericId = 5041u;
            // Neither any client nor any user can change this method node's attributes.
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            (method as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags true mark the method as callable. Whether a particular call gets through
            // still depends on the AccessRestrictions and RolePermissions set next.
            method.Executable = true;
            method.UserExecutable = true;
            // Calls are accepted only over encrypted secure channels.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // One permission entry, for SecurityAdmin only. This array is built separately for
            // each node, so editing it here does not change the other methods.
            method.RolePermissions = new RolePermissionType[] {
                new RolePermissionType
                {
                    // The role id is resolved in the core OPC UA namespace. The Call bit in this
                    // mask is the one that lets the role invoke the method.
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)Opc.Ua.PermissionType.Browse |
                        (uint)Opc.Ua.PermissionType.ReadRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteAttribute |
                        (uint)Opc.Ua.PermissionType.WriteRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteHistorizing |
                        (uint)Opc.Ua.PermissionType.Read |
                        (uint)Opc.Ua.PermissionType.Write |
                        (uint)Opc.Ua.PermissionType.ReadHistory |
                        (uint)Opc.Ua.PermissionType.InsertHistory |
                        (uint)Opc.Ua.PermissionType.ModifyHistory |
                        (uint)Opc.Ua.PermissionType.DeleteHistory |
                        (uint)Opc.Ua.PermissionType.ReceiveEvents |
                        (uint)Opc.Ua.PermissionType.Call |
                        (uint)Opc.Ua.PermissionType.AddReference |
                        (uint)Opc.Ua.PermissionType.RemoveReference |
                        (uint)Opc.Ua.PermissionType.DeleteNode |
                        (uint)Opc.Ua.PermissionType.AddNode
                }
            };
            // Builds the InputArguments property with this method as its parent and passes
            // forInstance through, so the property gets the same modelling-rule treatment as the
            // method. CreateOrReplaceInputArguments then attaches it, replacing any InputArguments
            // the method state already had.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_RegistrarAdmin_AddIdentity_InputArguments(context, method, forInstance));

            // A declaration is marked Mandatory. Instance nodes carry no modelling rule.
            if (!forInstance)
            {
                (method as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returns the method with its InputArguments already attached.
            return method;
        }

        /// <summary>
        /// Builds the InputArguments property for AddIdentity. Its value describes a single input,
        /// a scalar IdentityMappingRuleType named Rule.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrarAdmin_AddIdentity_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates a property whose value is an array of Argument structures. The
            // StructureBuilder type argument is tied to the Argument element type, and parent here
            // is the owning method node.
            PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<
                StructureBuilder<Argument>>(parent);

            inputArguments.SymbolicName = "InputArguments";
            // Id 5042 is the AddIdentity method id 5041 plus one.
            inputArguments.NodeId = NodeId.Create(5042u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.NumericId = 5042u;
            // InputArguments uses the standard core-namespace browse name, normally index 0, not
            // the Onboarding index. Clients look up a method's arguments under that name.
            inputArguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // An empty key and locale are used, so the plain text "InputArguments" is always what
            // gets displayed.
            inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            inputArguments.WriteMask = AttributeWriteMask.None;
            // Argument metadata cannot be rewritten through attribute writes by any client or
            // user.
            inputArguments.UserWriteMask = AttributeWriteMask.None;
            (inputArguments as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value is typed as the core Argument structure, the type that describes a method
            // parameter.
            inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A one-dimensional array is declared here, and the following line fixes its length.
            inputArguments.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single Argument in the value below. If an argument is
            // added, this dimension no longer matches the value unless it is updated with it.
            inputArguments.ArrayDimensions = new uint[] { 1u };
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            // Argument metadata is read-only for every user.
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = 0;
            // Argument definitions are never historized.
            inputArguments.Historizing = false;
            // Wraps a one-element Argument array as a structure Variant, which becomes the
            // property's value.
            inputArguments.WrappedValue = Variant.FromStructure((ArrayOf<Argument>)[
                new()
                {
                    // The single parameter is named Rule. It is a scalar of the core
                    // IdentityMappingRuleType, with no array dimensions and a null description.
                    Name = "Rule",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }]);
            // Records the specification part this property belongs to. The data type nodes at the
            // end of the file use a different part.
            inputArguments.Specification = "Part5";

            // The property gets the Mandatory rule only when building a declaration.
            if (!forInstance)
            {
                (inputArguments as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // The caller, here the method builder, attaches the returned property.
            return inputArguments;
        }

        /// <summary>
        /// Creates a new RemoveIdentity.
        /// </summary>
        /// <param name="context">The Server context.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="forInstance">Whether node is instance</param>
        internal static RemoveIdentityMethodState CreateWellKnownRole_RegistrarAdmin_RemoveIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the RemoveIdentity method node. It is configured the same way as AddIdentity
            // but has its own ids and declaration.
            RemoveIdentityMethodState method = new RemoveIdentityMethodState(parent);

            method.SymbolicName = "RemoveIdentity";
            // Id 5043 is followed by 5044 for this method's InputArguments.
            method.NodeId = NodeId.Create(5043u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Links the node to the core RoleType_RemoveIdentity declaration.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.RoleType_RemoveIdentity, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified with the Onboarding namespace index.
            method.BrowseName = new QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The localization key comes first, then an empty locale and the fallback text.
            method.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            (method as BaseInstanceState)!.NumericId = 5043u;
            // No attribute of this method node is writable.
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            (method as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The method is callable, still subject to the restrictions and role permissions
            // below.
            method.Executable = true;
            method.UserExecutable = true;
            // Calls require an encrypted channel.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // SecurityAdmin holds the only permission entry, built afresh for this node.
            method.RolePermissions = new RolePermissionType[] {
                new RolePermissionType
                {
                    // The role id comes from the core namespace, and the mask carries the same 17
                    // bits as the other nodes in this file.
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)Opc.Ua.PermissionType.Browse |
                        (uint)Opc.Ua.PermissionType.ReadRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteAttribute |
                        (uint)Opc.Ua.PermissionType.WriteRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteHistorizing |
                        (uint)Opc.Ua.PermissionType.Read |
                        (uint)Opc.Ua.PermissionType.Write |
                        (uint)Opc.Ua.PermissionType.ReadHistory |
                        (uint)Opc.Ua.PermissionType.InsertHistory |
                        (uint)Opc.Ua.PermissionType.ModifyHistory |
                        (uint)Opc.Ua.PermissionType.DeleteHistory |
                        (uint)Opc.Ua.PermissionType.ReceiveEvents |
                        (uint)Opc.Ua.PermissionType.Call |
                        (uint)Opc.Ua.PermissionType.AddReference |
                        (uint)Opc.Ua.PermissionType.RemoveReference |
                        (uint)Opc.Ua.PermissionType.DeleteNode |
                        (uint)Opc.Ua.PermissionType.AddNode
                }
            };
            // Builds and attaches the RemoveIdentity InputArguments, passing forInstance through
            // so the property matches the method's modelling-rule handling.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_RegistrarAdmin_RemoveIdentity_InputArguments(context, method, forInstance));

            // The Mandatory rule is set only when building a declaration.
            if (!forInstance)
            {
                (method as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returns the method with its argument list attached.
            return method;
        }

        /// <summary>
        /// Builds the InputArguments for RemoveIdentity, which takes the same single Rule parameter
        /// as AddIdentity.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrarAdmin_RemoveIdentity_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The parent passed in is the RemoveIdentity method node.
            PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<
                StructureBuilder<Argument>>(parent);

            inputArguments.SymbolicName = "InputArguments";
            // Id 5044 is the RemoveIdentity method id 5043 plus one.
            inputArguments.NodeId = NodeId.Create(5044u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.NumericId = 5044u;
            // The browse name is the standard InputArguments name in the core namespace.
            inputArguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name has no localization key.
            inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            inputArguments.WriteMask = AttributeWriteMask.None;
            // Attributes cannot be written by any client or user.
            inputArguments.UserWriteMask = AttributeWriteMask.None;
            (inputArguments as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value type is an array of the core Argument structure.
            inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            inputArguments.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The single array dimension of 1 matches the one Argument set below.
            inputArguments.ArrayDimensions = new uint[] { 1u };
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            // The argument list is read-only.
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = 0;
            inputArguments.Historizing = false;
            // The argument list holds one entry.
            inputArguments.WrappedValue = Variant.FromStructure((ArrayOf<Argument>)[
                new()
                {
                    // Rule is a scalar IdentityMappingRuleType, the same parameter shape
                    // AddIdentity takes.
                    Name = "Rule",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.IdentityMappingRuleType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }]);
            // Tagged with the same specification part as the other argument properties.
            inputArguments.Specification = "Part5";

            // The Mandatory rule is applied only for declarations.
            if (!forInstance)
            {
                (inputArguments as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // The returned property is attached by RemoveIdentity's builder.
            return inputArguments;
        }

        /// <summary>
        /// Creates a new AddApplication.
        /// </summary>
        /// <param name="context">The Server context.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="forInstance">Whether node is instance</param>
        internal static AddApplicationMethodState CreateWellKnownRole_RegistrarAdmin_AddApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the AddApplication method node. It is set up the same way as the identity
            // methods, but its input is a string.
            AddApplicationMethodState method = new AddApplicationMethodState(parent);

            method.SymbolicName = "AddApplication";
            // Id 5045 is followed by 5046 for its InputArguments.
            method.NodeId = NodeId.Create(5045u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Links the node to the core RoleType_AddApplication declaration.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.RoleType_AddApplication, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified with the Onboarding namespace index.
            method.BrowseName = new QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Localized display name with a plain-text fallback.
            method.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_AddApplication_DisplayName", string.Empty, "AddApplication");
            (method as BaseInstanceState)!.NumericId = 5045u;
            // Attributes are not writable.
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            (method as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The method is callable, subject to the checks configured next.
            method.Executable = true;
            method.UserExecutable = true;
            // Access requires encryption.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // SecurityAdmin is the only role listed for this node.
            method.RolePermissions = new RolePermissionType[] {
                new RolePermissionType
                {
                    // Core-namespace role id with the full 17-flag permission mask.
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)Opc.Ua.PermissionType.Browse |
                        (uint)Opc.Ua.PermissionType.ReadRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteAttribute |
                        (uint)Opc.Ua.PermissionType.WriteRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteHistorizing |
                        (uint)Opc.Ua.PermissionType.Read |
                        (uint)Opc.Ua.PermissionType.Write |
                        (uint)Opc.Ua.PermissionType.ReadHistory |
                        (uint)Opc.Ua.PermissionType.InsertHistory |
                        (uint)Opc.Ua.PermissionType.ModifyHistory |
                        (uint)Opc.Ua.PermissionType.DeleteHistory |
                        (uint)Opc.Ua.PermissionType.ReceiveEvents |
                        (uint)Opc.Ua.PermissionType.Call |
                        (uint)Opc.Ua.PermissionType.AddReference |
                        (uint)Opc.Ua.PermissionType.RemoveReference |
                        (uint)Opc.Ua.PermissionType.DeleteNode |
                        (uint)Opc.Ua.PermissionType.AddNode
                }
            };
            // Attaches the AddApplication InputArguments, built with this method as parent.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_RegistrarAdmin_AddApplication_InputArguments(context, method, forInstance));

            // The Mandatory rule applies for declarations only.
            if (!forInstance)
            {
                (method as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returns the configured AddApplication node.
            return method;
        }

        /// <summary>
        /// Builds the InputArguments for AddApplication, whose single parameter is a scalar String
        /// named ApplicationUri.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrarAdmin_AddApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates an Argument-array property owned by the AddApplication method node.
            PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<
                StructureBuilder<Argument>>(parent);

            inputArguments.SymbolicName = "InputArguments";
            // Id 5046 is the AddApplication method id 5045 plus one.
            inputArguments.NodeId = NodeId.Create(5046u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.NumericId = 5046u;
            // Uses the standard core-namespace browse name for arguments.
            inputArguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Plain display text with no localization key.
            inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            inputArguments.WriteMask = AttributeWriteMask.None;
            // Attributes cannot be written by any user.
            inputArguments.UserWriteMask = AttributeWriteMask.None;
            (inputArguments as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value type is an array of Argument.
            inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            inputArguments.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // One dimension of length 1, matching the single ApplicationUri argument.
            inputArguments.ArrayDimensions = new uint[] { 1u };
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            // Users can read the argument list but not write it.
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = 0;
            inputArguments.Historizing = false;
            // Wraps the one-entry argument list as the property value.
            inputArguments.WrappedValue = Variant.FromStructure((ArrayOf<Argument>)[
                new()
                {
                    // ApplicationUri is typed as a scalar core String, unlike the structured
                    // parameters of the identity and endpoint methods.
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }]);
            // Specification tag shared by all argument properties here.
            inputArguments.Specification = "Part5";

            // Declarations are marked Mandatory.
            if (!forInstance)
            {
                (inputArguments as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returned to the AddApplication builder for attachment.
            return inputArguments;
        }

        /// <summary>
        /// Creates a new RemoveApplication.
        /// </summary>
        /// <param name="context">The Server context.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="forInstance">Whether node is instance</param>
        internal static RemoveApplicationMethodState CreateWellKnownRole_RegistrarAdmin_RemoveApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the RemoveApplication method node, which mirrors AddApplication.
            RemoveApplicationMethodState method = new RemoveApplicationMethodState(parent);

            method.SymbolicName = "RemoveApplication";
            // Id 5047 is followed by 5048 for its InputArguments.
            method.NodeId = NodeId.Create(5047u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Links the node to the core RoleType_RemoveApplication declaration.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.RoleType_RemoveApplication, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified with the Onboarding index.
            method.BrowseName = new QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Localized display name with a fallback.
            method.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_RemoveApplication_DisplayName", string.Empty, "RemoveApplication");
            (method as BaseInstanceState)!.NumericId = 5047u;
            // No writable attributes.
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            (method as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Marked callable, subject to the restrictions and permissions below.
            method.Executable = true;
            method.UserExecutable = true;
            // Encrypted channels only.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // SecurityAdmin holds the single permission entry.
            method.RolePermissions = new RolePermissionType[] {
                new RolePermissionType
                {
                    // Same core-namespace role id and permission mask as the sibling nodes.
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)Opc.Ua.PermissionType.Browse |
                        (uint)Opc.Ua.PermissionType.ReadRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteAttribute |
                        (uint)Opc.Ua.PermissionType.WriteRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteHistorizing |
                        (uint)Opc.Ua.PermissionType.Read |
                        (uint)Opc.Ua.PermissionType.Write |
                        (uint)Opc.Ua.PermissionType.ReadHistory |
                        (uint)Opc.Ua.PermissionType.InsertHistory |
                        (uint)Opc.Ua.PermissionType.ModifyHistory |
                        (uint)Opc.Ua.PermissionType.DeleteHistory |
                        (uint)Opc.Ua.PermissionType.ReceiveEvents |
                        (uint)Opc.Ua.PermissionType.Call |
                        (uint)Opc.Ua.PermissionType.AddReference |
                        (uint)Opc.Ua.PermissionType.RemoveReference |
                        (uint)Opc.Ua.PermissionType.DeleteNode |
                        (uint)Opc.Ua.PermissionType.AddNode
                }
            };
            // Attaches the RemoveApplication InputArguments, with forInstance carried through.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_RegistrarAdmin_RemoveApplication_InputArguments(context, method, forInstance));

            // Mandatory only for declarations.
            if (!forInstance)
            {
                (method as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returns the configured method.
            return method;
        }

        /// <summary>
        /// Builds the InputArguments for RemoveApplication, which takes the same single
        /// ApplicationUri string as AddApplication.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrarAdmin_RemoveApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The owner is the RemoveApplication method node.
            PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<
                StructureBuilder<Argument>>(parent);

            inputArguments.SymbolicName = "InputArguments";
            // Id 5048 is the RemoveApplication method id 5047 plus one.
            inputArguments.NodeId = NodeId.Create(5048u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.NumericId = 5048u;
            // Standard core-namespace browse name for arguments.
            inputArguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Plain display text.
            inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            inputArguments.WriteMask = AttributeWriteMask.None;
            // Not writable.
            inputArguments.UserWriteMask = AttributeWriteMask.None;
            (inputArguments as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value type is an array of Argument.
            inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            inputArguments.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 1, matching the single argument.
            inputArguments.ArrayDimensions = new uint[] { 1u };
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            // Read-only for users.
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = 0;
            inputArguments.Historizing = false;
            // A one-element argument list.
            inputArguments.WrappedValue = Variant.FromStructure((ArrayOf<Argument>)[
                new()
                {
                    // ApplicationUri is a scalar String, as in AddApplication.
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }]);
            // Same specification tag as the other argument properties.
            inputArguments.Specification = "Part5";

            // Mandatory only for declarations.
            if (!forInstance)
            {
                (inputArguments as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returned for attachment by the RemoveApplication builder.
            return inputArguments;
        }

        /// <summary>
        /// Creates a new AddEndpoint.
        /// </summary>
        /// <param name="context">The Server context.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="forInstance">Whether node is instance</param>
        internal static AddEndpointMethodState CreateWellKnownRole_RegistrarAdmin_AddEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the AddEndpoint method node. Its input is a structured endpoint value rather
            // than a string.
            AddEndpointMethodState method = new AddEndpointMethodState(parent);

            method.SymbolicName = "AddEndpoint";
            // Id 5049 is followed by 5050 for its InputArguments.
            method.NodeId = NodeId.Create(5049u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Links the node to the core RoleType_AddEndpoint declaration.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.RoleType_AddEndpoint, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified with the Onboarding index.
            method.BrowseName = new QualifiedName("AddEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Localized display name with a fallback.
            method.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_AddEndpoint_DisplayName", string.Empty, "AddEndpoint");
            (method as BaseInstanceState)!.NumericId = 5049u;
            // No writable attributes.
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            (method as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Callable, subject to the checks below.
            method.Executable = true;
            method.UserExecutable = true;
            // Encrypted channels only.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // A single permission entry for SecurityAdmin.
            method.RolePermissions = new RolePermissionType[] {
                new RolePermissionType
                {
                    // Core-namespace role id with the same 17-flag mask.
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)Opc.Ua.PermissionType.Browse |
                        (uint)Opc.Ua.PermissionType.ReadRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteAttribute |
                        (uint)Opc.Ua.PermissionType.WriteRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteHistorizing |
                        (uint)Opc.Ua.PermissionType.Read |
                        (uint)Opc.Ua.PermissionType.Write |
                        (uint)Opc.Ua.PermissionType.ReadHistory |
                        (uint)Opc.Ua.PermissionType.InsertHistory |
                        (uint)Opc.Ua.PermissionType.ModifyHistory |
                        (uint)Opc.Ua.PermissionType.DeleteHistory |
                        (uint)Opc.Ua.PermissionType.ReceiveEvents |
                        (uint)Opc.Ua.PermissionType.Call |
                        (uint)Opc.Ua.PermissionType.AddReference |
                        (uint)Opc.Ua.PermissionType.RemoveReference |
                        (uint)Opc.Ua.PermissionType.DeleteNode |
                        (uint)Opc.Ua.PermissionType.AddNode
                }
            };
            // Attaches the AddEndpoint InputArguments built for this method.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_RegistrarAdmin_AddEndpoint_InputArguments(context, method, forInstance));

            // Mandatory only for declarations.
            if (!forInstance)
            {
                (method as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returns the configured AddEndpoint node.
            return method;
        }

        /// <summary>
        /// Builds the InputArguments for AddEndpoint, whose single parameter Endpoint is a scalar
        /// of the core EndpointType structure.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrarAdmin_AddEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The owner is the AddEndpoint method node.
            PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<
                StructureBuilder<Argument>>(parent);

            inputArguments.SymbolicName = "InputArguments";
            // Id 5050 is the AddEndpoint method id 5049 plus one.
            inputArguments.NodeId = NodeId.Create(5050u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.NumericId = 5050u;
            // Standard core-namespace browse name for arguments.
            inputArguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Plain display text.
            inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            inputArguments.WriteMask = AttributeWriteMask.None;
            // Not writable.
            inputArguments.UserWriteMask = AttributeWriteMask.None;
            (inputArguments as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value type is an array of Argument.
            inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            inputArguments.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 1, matching the single Endpoint argument.
            inputArguments.ArrayDimensions = new uint[] { 1u };
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            // Read-only for users.
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = 0;
            inputArguments.Historizing = false;
            // A one-element argument list.
            inputArguments.WrappedValue = Variant.FromStructure((ArrayOf<Argument>)[
                new()
                {
                    // Endpoint is a scalar EndpointType, not an array of endpoints.
                    Name = "Endpoint",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.EndpointType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }]);
            // Same specification tag as the other argument properties.
            inputArguments.Specification = "Part5";

            // Mandatory only for declarations.
            if (!forInstance)
            {
                (inputArguments as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returned for attachment by the AddEndpoint builder.
            return inputArguments;
        }

        /// <summary>
        /// Creates a new RemoveEndpoint.
        /// </summary>
        /// <param name="context">The Server context.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="forInstance">Whether node is instance</param>
        internal static RemoveEndpointMethodState CreateWellKnownRole_RegistrarAdmin_RemoveEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the RemoveEndpoint method node, which mirrors AddEndpoint.
            RemoveEndpointMethodState method = new RemoveEndpointMethodState(parent);

            method.SymbolicName = "RemoveEndpoint";
            // Id 5051 is the highest id in the consecutive 5040–5052 block apart from its own
            // InputArguments at 5052.
            method.NodeId = NodeId.Create(5051u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Links the node to the core RoleType_RemoveEndpoint declaration.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.RoleType_RemoveEndpoint, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified with the Onboarding index.
            method.BrowseName = new QualifiedName("RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Localized display name with a fallback.
            method.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_RemoveEndpoint_DisplayName", string.Empty, "RemoveEndpoint");
            (method as BaseInstanceState)!.NumericId = 5051u;
            // No writable attributes.
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            (method as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Callable, subject to the checks below.
            method.Executable = true;
            method.UserExecutable = true;
            // Encrypted channels only.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // SecurityAdmin holds the only permission entry.
            method.RolePermissions = new RolePermissionType[] {
                new RolePermissionType
                {
                    // Same core-namespace role id and permission mask as the sibling nodes.
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)Opc.Ua.PermissionType.Browse |
                        (uint)Opc.Ua.PermissionType.ReadRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteAttribute |
                        (uint)Opc.Ua.PermissionType.WriteRolePermissions |
                        (uint)Opc.Ua.PermissionType.WriteHistorizing |
                        (uint)Opc.Ua.PermissionType.Read |
                        (uint)Opc.Ua.PermissionType.Write |
                        (uint)Opc.Ua.PermissionType.ReadHistory |
                        (uint)Opc.Ua.PermissionType.InsertHistory |
                        (uint)Opc.Ua.PermissionType.ModifyHistory |
                        (uint)Opc.Ua.PermissionType.DeleteHistory |
                        (uint)Opc.Ua.PermissionType.ReceiveEvents |
                        (uint)Opc.Ua.PermissionType.Call |
                        (uint)Opc.Ua.PermissionType.AddReference |
                        (uint)Opc.Ua.PermissionType.RemoveReference |
                        (uint)Opc.Ua.PermissionType.DeleteNode |
                        (uint)Opc.Ua.PermissionType.AddNode
                }
            };
            // Attaches the RemoveEndpoint InputArguments, with forInstance carried through.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_RegistrarAdmin_RemoveEndpoint_InputArguments(context, method, forInstance));

            // Mandatory only for declarations.
            if (!forInstance)
            {
                (method as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returns the configured method.
            return method;
        }

        /// <summary>
        /// Builds the InputArguments for RemoveEndpoint, which takes the same single EndpointType
        /// parameter as AddEndpoint.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrarAdmin_RemoveEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The owner is the RemoveEndpoint method node.
            PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<
                StructureBuilder<Argument>>(parent);

            inputArguments.SymbolicName = "InputArguments";
            // Id 5052 is the RemoveEndpoint method id 5051 plus one, the last in this file's
            // consecutive block.
            inputArguments.NodeId = NodeId.Create(5052u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (inputArguments as BaseInstanceState)!.NumericId = 5052u;
            // Standard core-namespace browse name for arguments.
            inputArguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Plain display text.
            inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            inputArguments.WriteMask = AttributeWriteMask.None;
            // Not writable.
            inputArguments.UserWriteMask = AttributeWriteMask.None;
            (inputArguments as BaseInstanceState)!.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value type is an array of Argument.
            inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            inputArguments.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 1, matching the single argument.
            inputArguments.ArrayDimensions = new uint[] { 1u };
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            // Read-only for users.
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = 0;
            inputArguments.Historizing = false;
            // A one-element argument list.
            inputArguments.WrappedValue = Variant.FromStructure((ArrayOf<Argument>)[
                new()
                {
                    // Endpoint is a scalar EndpointType, as in AddEndpoint.
                    Name = "Endpoint",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.EndpointType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }]);
            // Same specification tag as the other argument properties.
            inputArguments.Specification = "Part5";

            // Mandatory only for declarations.
            if (!forInstance)
            {
                (inputArguments as BaseInstanceState)!.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // Returned for attachment by the RemoveEndpoint builder.
            return inputArguments;
        }

        /// <summary>
        /// Builds the data type node for CertificateAuthorityType. Unlike the builders above, it
        /// takes no parent, and the forInstance flag plays no part in the result.
        /// </summary>
        internal static DataTypeState CreateCertificateAuthorityType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // A DataTypeState is created without an owner, so the caller decides where the type
            // node goes in the address space.
            DataTypeState dataTypeState = new DataTypeState();
            dataTypeState.SymbolicName = "CertificateAuthorityType";
            // Id 1164 in the Onboarding namespace, outside the 5040–5052 block used for the role's
            // members.
            dataTypeState.NodeId = NodeId.Create(1164u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The browse name is qualified with the Onboarding index, appended to the table if it
            // is not there yet.
            dataTypeState.BrowseName = new QualifiedName("CertificateAuthorityType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Localized display name with a fallback.
            dataTypeState.DisplayName = new LocalizedText("CertificateAuthorityType_DisplayName", string.Empty, "CertificateAuthorityType");
            dataTypeState.WriteMask = AttributeWriteMask.None;
            // Type attributes cannot be written by any user.
            dataTypeState.UserWriteMask = AttributeWriteMask.None;
            (dataTypeState as BaseTypeState)!.SuperTypeId = NodeId.Create(Opc.Ua.DataTypes.Structure, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (dataTypeState as BaseTypeState)!.IsAbstract = false;
            // The field layout comes from DataTypeDefinitions.CreateCertificateAuthorityType,
            // which is given the same namespace table so that its type references resolve
            // consistently. The result is wrapped in an ExtensionObject to form the
            // DataTypeDefinition attribute.
            dataTypeState.DataTypeDefinition = new ExtensionObject(Opc.Ua.Onboarding.DataTypeDefinitions.CreateCertificateAuthorityType(context.NamespaceUris), false);
            // Tagged with a different specification part from the argument properties.
            dataTypeState.Specification = "Part21";
            // Returns the configured type node. As a Structure subtype that is not abstract, it
            // can be used directly as a value type.
            return dataTypeState;
        }

        /// <summary>
        /// Builds the data type node for BaseTicketType in the same way as
        /// CertificateAuthorityType, except that it is marked abstract.
        /// </summary>
        internal static DataTypeState CreateBaseTicketType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // The type node is created without a parent.
            DataTypeState dataTypeState = new DataTypeState();
            dataTypeState.SymbolicName = "BaseTicketType";
            // Id 1165 is the next id after CertificateAuthorityType's 1164.
            dataTypeState.NodeId = NodeId.Create(1165u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The browse name is qualified with the Onboarding namespace index.
            dataTypeState.BrowseName = new QualifiedName("BaseTicketType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Localized display name with a fallback.
            dataTypeState.DisplayName = new LocalizedText("BaseTicketType_DisplayName", string.Empty, "BaseTicketType");
            dataTypeState.WriteMask = AttributeWriteMask.None;
            // No writable attributes.
            dataTypeState.UserWriteMask = AttributeWriteMask.None;
            (dataTypeState as BaseTypeState)!.SuperTypeId = NodeId.Create(Opc.Ua.DataTypes.Structure, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            (dataTypeState as BaseTypeState)!.IsAbstract = true;
            // The structure definition comes from DataTypeDefinitions.CreateBaseTicketType and is
            // resolved against the same namespace table.
            dataTypeState.DataTypeDefinition = new ExtensionObject(Opc.Ua.Onboarding.DataTypeDefinitions.CreateBaseTicketType(context.NamespaceUris), false);
            // Same specification part as CertificateAuthorityType.
            dataTypeState.Specification = "Part21";
            // Because IsAbstract is true, values are expected to use a concrete subtype of this
            // structure rather than BaseTicketType itself.
            return dataTypeState;
        }
    }
}
