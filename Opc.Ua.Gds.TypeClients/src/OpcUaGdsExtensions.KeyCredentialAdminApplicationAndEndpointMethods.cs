/*
 * Builds in-memory node states for four methods (AddApplication, RemoveApplication, AddEndpoint
 * and RemoveEndpoint) placed under the KeyCredentialAdmin role. Each method also gets one
 * InputArguments property and one OutputArguments property. Each method builder first constructs
 * the method node, then calls its two argument builders with that node as parent, and attaches
 * their results through CreateOrReplaceInputArguments and CreateOrReplaceOutputArguments. The
 * forInstance flag passes from the method builder into both argument builders. When it is false,
 * every node gets the Mandatory modelling rule. When it is true, the method instead gets an
 * encryption requirement and one role-permission entry. Every node id is resolved against the
 * namespace table of the passed context, so namespace indexes come from that table rather than
 * being fixed in code.
 */
namespace Opc.Ua.Gds
{
    /// <summary>
    /// OpcUaGdsExtensions.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region WellKnownRole_KeyCredentialAdmin.AddApplication Methods

        /// <summary>
        /// Returns a populated AddApplication method node with the given parent. One object
        /// initializer sets its identity, display, write-mask and executable attributes. The method
        /// then adds either the instance-only or the declaration-only settings, plus the two
        /// argument properties.
        /// </summary>
        internal static AddApplicationMethodState CreateWellKnownRole_KeyCredentialAdmin_AddApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // NodeId and NumericId both carry 1729 and must be kept equal. NodeId is resolved in
            // the GDS namespace, while MethodDeclarationId and BrowseName use the core UA
            // namespace. Both write masks are None, so no attribute is writable, and both
            // executable flags are true.
            var method = new AddApplicationMethodState(parent) {
                SymbolicName = "AddApplication",
                NodeId = NodeId.Create(1729, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16176, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_AddApplication_DisplayName", string.Empty, "AddApplication"),
                NumericId = 1729,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Only instances receive access control. A declaration built with forInstance false
            // leaves AccessRestrictions and RolePermissions unset and gets a modelling rule
            // further down instead.
            if (forInstance)
            {
                // Calls on this instance are restricted to encrypted connections.
                method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // The collection expression yields a one-entry role-permission list, so only one
                // role id is named. Granting another role would need a second RolePermissionType
                // element here.
                method.RolePermissions = [
                    new RolePermissionType() {
    // Permissions is a uint, so each PermissionType flag is cast before the bitwise OR. The result
    // combines 17 flags, including Call, for this single role id. Dropping a flag from the
    // expression removes that right from the role on every instance built here.
    RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
    Permissions = (uint)PermissionType.Browse | (uint)PermissionType.ReadRolePermissions | (uint)PermissionType.WriteAttribute | (uint)PermissionType.WriteRolePermissions | (uint)PermissionType.WriteHistorizing | (uint)PermissionType.Read | (uint)PermissionType.Write | (uint)PermissionType.ReadHistory | (uint)PermissionType.InsertHistory | (uint)PermissionType.ModifyHistory | (uint)PermissionType.DeleteHistory | (uint)PermissionType.ReceiveEvents | (uint)PermissionType.Call | (uint)PermissionType.AddReference | (uint)PermissionType.RemoveReference | (uint)PermissionType.DeleteNode | (uint)PermissionType.AddNode}];
            }

            // The input property is built with the method itself as parent, so it hangs under this
            // method. Passing forInstance through keeps the property in the same form, instance or
            // declaration, as the method.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_AddApplication_InputArguments(context, method, forInstance),
                false);

            // Outputs follow the same pattern. A property built for the opposite form would carry
            // a modelling rule on an instance, or lack one on a declaration.
            method.CreateOrReplaceOutputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_AddApplication_OutputArguments(context, method, forInstance),
                false);

            // This branch is the complement of the permission block above. Each method node
            // therefore gets exactly one of the two treatments: access control for instances, the
            // Mandatory rule for declarations.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Builds AddApplication's InputArguments property: an Argument array holding one entry
        /// named ApplicationUri. The parent is used only to construct the property, and forInstance
        /// only decides whether a modelling rule is set.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the property bound to parent. All attributes below are assigned on this one
            // object before it is returned.
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "InputArguments";
            // NodeId and NumericId are set separately and must match (1730 here), one above the
            // owning method's 1729.
            property.NodeId = NodeId.Create(1730, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 1730;
            // BrowseName uses the core UA namespace index. GetIndexOrAppend adds the URI to the
            // context's table if it is missing, rather than failing.
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The empty key and locale leave only the literal text "InputArguments". The output
            // builders, by contrast, supply a resource key.
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 declares a one-dimensional array. ArrayDimensions [1] records a length
            // of one, matching the single Argument placed in the value below.
            property.ValueRank = 1;
            property.ArrayDimensions = [1];
            // Both the general and the per-user access levels allow only reading the current
            // value, so clients can read the argument list but not write it.
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            // A sampling interval of 0 and Historizing false mean no history is recorded for this
            // value.
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value is a one-element Argument array: ApplicationUri, scalar, with default
            // array dimensions and a null description. Adding a second input means appending an
            // Argument here and raising ArrayDimensions to [2].
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "ApplicationUri", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }),
                false);
            // In this file, Specification is set only on the input argument properties; the output
            // builders leave it unassigned.
            property.Specification = "Part5";
            // This is the same declaration-only rule as on the method, so a declaration method and
            // its argument properties all end up Mandatory together.
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return property;
        }

        /// <summary>
        /// Builds AddApplication's OutputArguments property, which declares no outputs. It mirrors
        /// the input builder except for its ids, display-name key, dimensions and value, and it
        /// sets no Specification.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "OutputArguments";
            // NodeId and NumericId are both 194, which is not adjacent to the method's 1729.
            // Output ids therefore cannot be derived from the method id and must be kept as
            // literals.
            property.NodeId = NodeId.Create(194, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 194;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the input property, this display name carries a resource key, with
            // "OutputArguments" as the default text.
            property.DisplayName = new LocalizedText("RoleType_AddApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = 1;
            // ArrayDimensions [0] matches the empty array assigned below, meaning zero output
            // arguments.
            property.ArrayDimensions = [0];
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value is an empty Argument array, so the property exists with a zero-length list
            // rather than no value.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] {}),
                false);
            // A declaration gets the Mandatory rule, as the input property and the method do.
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return property;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin.RemoveApplication Methods

        /// <summary>
        /// Builds the RemoveApplication method the same way as AddApplication. It differs only in
        /// symbolic name, display key, ids 1731 and 16178, and its own pair of argument builders.
        /// </summary>
        internal static RemoveApplicationMethodState CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // NodeId and NumericId both hold 1731 in the GDS namespace, while MethodDeclarationId
            // 16178 is resolved in the core UA namespace.
            var method = new RemoveApplicationMethodState(parent) {
                SymbolicName = "RemoveApplication",
                NodeId = NodeId.Create(1731, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16178, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_RemoveApplication_DisplayName", string.Empty, "RemoveApplication"),
                NumericId = 1731,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // The instance form again gets EncryptionRequired and one role entry, carrying the
            // same role id and 17-flag mask as the other three methods in this file.
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = [
                    new RolePermissionType() {
    RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
    Permissions = (uint)PermissionType.Browse | (uint)PermissionType.ReadRolePermissions | (uint)PermissionType.WriteAttribute | (uint)PermissionType.WriteRolePermissions | (uint)PermissionType.WriteHistorizing | (uint)PermissionType.Read | (uint)PermissionType.Write | (uint)PermissionType.ReadHistory | (uint)PermissionType.InsertHistory | (uint)PermissionType.ModifyHistory | (uint)PermissionType.DeleteHistory | (uint)PermissionType.ReceiveEvents | (uint)PermissionType.Call | (uint)PermissionType.AddReference | (uint)PermissionType.RemoveReference | (uint)PermissionType.DeleteNode | (uint)PermissionType.AddNode}];
            }

            // The argument properties are created only after the method object exists, because
            // each needs it as parent.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication_InputArguments(context, method, forInstance),
                false);

            method.CreateOrReplaceOutputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication_OutputArguments(context, method, forInstance),
                false);

            // The declaration form is marked Mandatory, the complement of the forInstance branch
            // above.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Builds RemoveApplication's input property: the same single ApplicationUri argument as
        /// AddApplication, under id 1732.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "InputArguments";
            property.NodeId = NodeId.Create(1732, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 1732;
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = 1;
            // [1] agrees with the one-element array assigned below, so the two must change
            // together.
            property.ArrayDimensions = [1];
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // This entry is identical to AddApplication's, so both methods take one scalar
            // ApplicationUri argument.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "ApplicationUri", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }),
                false);
            property.Specification = "Part5";
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return property;
        }

        /// <summary>
        /// Builds RemoveApplication's output property under id 213, holding an empty Argument list.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(213, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 213;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText("RoleType_RemoveApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = 1;
            // The zero dimension pairs with the empty value assigned below.
            property.ArrayDimensions = [0];
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // No outputs are declared, so the array is empty.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] {}),
                false);
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return property;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin.AddEndpoint Methods

        /// <summary>
        /// Builds the AddEndpoint method with ids 1733 and 16180. Its single input argument is an
        /// Endpoint rather than an ApplicationUri.
        /// </summary>
        internal static AddEndpointMethodState CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The same attribute set as the other method initializers: both write masks are None
            // and both executable flags are true.
            var method = new AddEndpointMethodState(parent) {
                SymbolicName = "AddEndpoint",
                NodeId = NodeId.Create(1733, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16180, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("AddEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_AddEndpoint_DisplayName", string.Empty, "AddEndpoint"),
                NumericId = 1733,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Only in instance form are the encryption restriction and the role permissions
            // applied.
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = [
                    new RolePermissionType() {
    RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
    Permissions = (uint)PermissionType.Browse | (uint)PermissionType.ReadRolePermissions | (uint)PermissionType.WriteAttribute | (uint)PermissionType.WriteRolePermissions | (uint)PermissionType.WriteHistorizing | (uint)PermissionType.Read | (uint)PermissionType.Write | (uint)PermissionType.ReadHistory | (uint)PermissionType.InsertHistory | (uint)PermissionType.ModifyHistory | (uint)PermissionType.DeleteHistory | (uint)PermissionType.ReceiveEvents | (uint)PermissionType.Call | (uint)PermissionType.AddReference | (uint)PermissionType.RemoveReference | (uint)PermissionType.DeleteNode | (uint)PermissionType.AddNode}];
            }

            // The input property is built with the method as parent, and the same forInstance
            // value is passed on.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint_InputArguments(context, method, forInstance),
                false);

            method.CreateOrReplaceOutputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint_OutputArguments(context, method, forInstance),
                false);

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Builds AddEndpoint's input property under id 1734, holding one argument named Endpoint.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "InputArguments";
            property.NodeId = NodeId.Create(1734, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 1734;
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = 1;
            // One dimension of length one, for the single Endpoint argument below.
            property.ArrayDimensions = [1];
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The Endpoint argument's DataType id differs from the ApplicationUri argument's and
            // is resolved in the core UA namespace. It is still scalar, with no dimensions and a
            // null description.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Endpoint", DataType = NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }),
                false);
            property.Specification = "Part5";
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return property;
        }

        /// <summary>
        /// Builds AddEndpoint's output property under id 214, with no arguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(214, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 214;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText("RoleType_AddEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = 1;
            // [0] matches the empty array below.
            property.ArrayDimensions = [0];
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] {}),
                false);
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return property;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin.RemoveEndpoint Methods

        /// <summary>
        /// Builds the RemoveEndpoint method with ids 1735 and 16182, following the same
        /// construction order as the other three builders.
        /// </summary>
        internal static RemoveEndpointMethodState CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // NodeId and NumericId must stay equal at 1735.
            var method = new RemoveEndpointMethodState(parent) {
                SymbolicName = "RemoveEndpoint",
                NodeId = NodeId.Create(1735, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(16182, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("RoleType_RemoveEndpoint_DisplayName", string.Empty, "RemoveEndpoint"),
                NumericId = 1735,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // The instance-only access block, identical in role and flags to the blocks in the
            // other builders.
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = [
                    new RolePermissionType() {
    RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
    Permissions = (uint)PermissionType.Browse | (uint)PermissionType.ReadRolePermissions | (uint)PermissionType.WriteAttribute | (uint)PermissionType.WriteRolePermissions | (uint)PermissionType.WriteHistorizing | (uint)PermissionType.Read | (uint)PermissionType.Write | (uint)PermissionType.ReadHistory | (uint)PermissionType.InsertHistory | (uint)PermissionType.ModifyHistory | (uint)PermissionType.DeleteHistory | (uint)PermissionType.ReceiveEvents | (uint)PermissionType.Call | (uint)PermissionType.AddReference | (uint)PermissionType.RemoveReference | (uint)PermissionType.DeleteNode | (uint)PermissionType.AddNode}];
            }

            // Inputs are attached first, using the builder below with this method as parent.
            method.CreateOrReplaceInputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint_InputArguments(context, method, forInstance),
                false);

            // Outputs are attached second, from the empty-list builder at the end of this file.
            method.CreateOrReplaceOutputArguments(
                context,
                CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint_OutputArguments(context, method, forInstance),
                false);

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Builds RemoveEndpoint's input property under id 1736, with the same single Endpoint
        /// argument as AddEndpoint.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "InputArguments";
            property.NodeId = NodeId.Create(1736, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 1736;
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = 1;
            property.ArrayDimensions = [1];
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // One scalar Endpoint argument, matching ArrayDimensions [1] above.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Endpoint", DataType = NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }),
                false);
            property.Specification = "Part5";
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return property;
        }

        /// <summary>
        /// Builds RemoveEndpoint's output property under id 215, declaring no outputs.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(215, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 215;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText("RoleType_RemoveEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = 1;
            // Zero length, in step with the empty value below.
            property.ArrayDimensions = [0];
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // An empty Argument array, as in the other output properties.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[] {}),
                false);
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            // The returned property is the one the RemoveEndpoint builder passes to
            // CreateOrReplaceOutputArguments.
            return property;
        }
        #endregion
    }
}
