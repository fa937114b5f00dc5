#pragma warning disable 1591

using System;

namespace Opc.Ua.Onboarding
{
    #region OpcUaOnboardingExtensions Class

    /// <summary>
    /// NodeState factory extensions.
    /// </summary>
    /// <exclude/>
    public static partial class OpcUaOnboardingExtensions
    {
        #region Opc.Ua.Onboarding.DeviceRegistrarType Instantiation Methods

        #region DeviceRegistrarType_Administration_TicketAuthorities_Write_InputArguments Factory
        /// <summary>
        /// Builds the InputArguments property for a file Write call: an array of two Argument
        /// structures, FileHandle (UInt32) then Data (ByteString). With forInstance false the
        /// result is the type-level declaration and carries the Mandatory rule. With true it is an
        /// instance copy with no rule. The parent is read only for its NodeId and handed to the
        /// property constructor.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_Write_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // A structure builder for Argument is chosen so the property value can hold an array
            // of Argument structures. The parent passed here is the one the node is created under.
            PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> variable = PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            #region Default

            // One string serves as symbolic name, browse-name text and display-name text, so
            // changing it changes all three at once.
            String defaultBrowseName = "InputArguments";
            variable.SymbolicName = defaultBrowseName;
            // Default id 1289 in the Onboarding namespace. NodeId.Create turns the namespace URI
            // into its index in context.NamespaceUris, so the numeric part stays fixed while the
            // index follows the server's own table.
            variable.NodeId = global::Opc.Ua.NodeId.Create(1289u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            // Only an instance build under a parent with id 1344 gets another id. A null parent,
            // any other parent, or forInstance false keeps 1289. Example: forInstance true with
            // parent 1344 gives 1374; forInstance true with parent 1290 keeps 1289.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = global::Opc.Ua.NodeId.Create(1374u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // The type definition is PropertyType from the base OPC UA namespace, not from the
            // Onboarding namespace used for the node's own id.
            variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId is set to 1289 on every path, including the one where NodeId was switched
            // to 1374 above.
            variable.NumericId = 1289u;
            // The browse name is qualified with the base OPC UA namespace index, although the node
            // id lives in the Onboarding namespace. GetIndexOrAppend adds that URI to the table
            // when it is absent, so this line can grow context.NamespaceUris.
            variable.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            // Empty key and empty locale, so the only display content is the browse-name text.
            variable.DisplayName = new global::Opc.Ua.LocalizedText(String.Empty, String.Empty, defaultBrowseName);
            // No attribute of this node is marked writable, either for the node or per user.
            // Together with the read-only access levels below, the argument list can be read but
            // not changed by clients.
            variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            // HasProperty is the reference type linking the parent to this node. The method nodes
            // in this file use HasComponent instead.
            variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank 1 means a one-dimensional array. ArrayDimensions {2} fixes its length at
            // the two Argument entries set as the value below, so adding or removing an argument
            // means changing this length as well.
            variable.ValueRank = 1;
            variable.ArrayDimensions = new global::System.UInt32[]{2};
            // Only current-value reads are allowed; the same level is given per user on the next
            // line.
            variable.AccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            // Continuous means no minimum sampling interval is imposed on this node.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value lists what a caller must pass, in order: FileHandle as a scalar UInt32,
            // then Data as a scalar ByteString. Each entry has default array dimensions and a null
            // description.
            variable.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]{ new global::Opc.Ua.Argument(){Name = "FileHandle", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt32, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null}, new global::Opc.Ua.Argument(){Name = "Data", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.ByteString, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null} });
            variable.Specification = "Part5";

            // The Mandatory rule goes only on the type declaration. This check sits after all
            // other attributes and ignores the parent, so an instance built under any parent, or
            // none, carries no rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            #endregion

            return variable;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_GetPosition Factory
        /// <summary>
        /// Builds a GetPosition method node together with its InputArguments and OutputArguments
        /// properties. The order matters: the method's NodeId is settled before the argument
        /// factories run, because those factories test their parent's NodeId. The Mandatory rule is
        /// added last, and only for the type declaration.
        /// </summary>
        internal static global::Opc.Ua.GetPositionMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // The method state is created under the given parent. The parent may be null, and
            // every id check below tests for null before reading parent.NodeId.
            global::Opc.Ua.GetPositionMethodState method = new global::Opc.Ua.GetPositionMethodState(parent);
            #region Default

            String defaultBrowseName = "GetPosition";
            method.SymbolicName = defaultBrowseName;
            // Default id 1290 in the Onboarding namespace.
            method.NodeId = global::Opc.Ua.NodeId.Create(1290u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            // Same rule as for the properties: only forInstance true with a parent whose id is
            // 1344 switches the id, here to 1375.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.NodeId = global::Opc.Ua.NodeId.Create(1375u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Ties this node to the standard FileType GetPosition declaration in the base
            // namespace, whichever of the two ids it was given.
            method.MethodDeclarationId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.Methods.FileType_GetPosition, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            // Unlike the properties, the display name carries a non-empty key, with the browse
            // name as its text and an empty locale.
            method.DisplayName = new global::Opc.Ua.LocalizedText("FileType_GetPosition_DisplayName", String.Empty, defaultBrowseName);
            // NumericId stays 1290 even when NodeId became 1375.
            method.NumericId = 1290u;
            method.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            // Methods hang off their parent by HasComponent, while the argument lists hang off the
            // method by HasProperty.
            method.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasComponent, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable are both true, so these attributes do not block calls
            // to the node.
            method.Executable = true;
            method.UserExecutable = true;
            #endregion

            #region InputArguments

            // Three paths. An instance under parent 1344 takes the DeviceRegistrar_ factory. An
            // instance under any other non-null parent takes the DeviceRegistrarType_ factory with
            // true. Everything else, including forInstance true with a null parent, falls to the
            // last branch.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    // Every path passes the context, the new property and assignInstanceNodeIds
                    // false to CreateOrReplaceInputArguments; only the factory that builds the
                    // property differs.
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_InputArguments(method, true), assignInstanceNodeIds: false);
                }

                else
                {
                    // The DeviceRegistrarType_ factory receives the method as its parent, and on
                    // this path the method's id is 1290. Its own test for parent 1344 therefore
                    // fails, and the property keeps its default id 1291.
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_InputArguments(method, true), assignInstanceNodeIds: false);
                }
            }

            else
            {
                // forInstance is passed through unchanged. False yields a type-level property with
                // the Mandatory rule. True can reach here only with a null parent; that gives an
                // instance property with id 1291 and no rule.
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_InputArguments(method, forInstance), assignInstanceNodeIds: false);
            }
            #endregion

            #region OutputArguments

            // Same three-way choice as for the input arguments, this time for the output list.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_OutputArguments(method, true), assignInstanceNodeIds: false);
                }

                else
                {
                    // As with the inputs, the method's id here is 1290, which never equals 1344,
                    // so the output property keeps its default id 1292.
                    method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_OutputArguments(method, true), assignInstanceNodeIds: false);
                }
            }

            else
            {
                // Type declaration or null-parent instance; the flag is handed on as it is.
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_OutputArguments(method, forInstance), assignInstanceNodeIds: false);
            }
            #endregion

            // Runs after both argument lists are attached. Only the type-level method gets the
            // Mandatory rule; an instance method gets none.
            if (!forInstance)
            {
                method.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_GetPosition_InputArguments Factory
        /// <summary>
        /// Builds the GetPosition InputArguments property: a one-element Argument array holding
        /// FileHandle as a scalar UInt32. The default id is 1291, or 1376 for an instance whose
        /// direct parent is node 1344.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> variable = PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            #region Default

            String defaultBrowseName = "InputArguments";
            variable.SymbolicName = defaultBrowseName;
            variable.NodeId = global::Opc.Ua.NodeId.Create(1291u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            // The parent tested here is whatever node the caller passes. From the GetPosition
            // factory above it is the method node with id 1290, so this branch does not fire on
            // that path. It matches only when a caller passes node 1344 itself.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = global::Opc.Ua.NodeId.Create(1376u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1291 even when NodeId became 1376.
            variable.NumericId = 1291u;
            variable.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new global::Opc.Ua.LocalizedText(String.Empty, String.Empty, defaultBrowseName);
            variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // One-dimensional array whose length, fixed on the next line, is 1 to match the single
            // FileHandle entry.
            variable.ValueRank = 1;
            variable.ArrayDimensions = new global::System.UInt32[]{1};
            variable.AccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // A single scalar UInt32 argument named FileHandle.
            variable.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]{ new global::Opc.Ua.Argument(){Name = "FileHandle", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt32, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null} });
            variable.Specification = "Part5";

            // Same rule as elsewhere: Mandatory only when forInstance is false.
            if (!forInstance)
            {
                variable.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            #endregion

            return variable;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_GetPosition_OutputArguments Factory
        /// <summary>
        /// Builds the GetPosition OutputArguments property: one Argument, Position as a scalar
        /// UInt64. The default id is 1292, or 1377 for an instance under parent 1344.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> variable = PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            #region Default

            // Output lists use the browse name OutputArguments; CreateOrReplaceOutputArguments in
            // the method factory is what attaches it.
            String defaultBrowseName = "OutputArguments";
            variable.SymbolicName = defaultBrowseName;
            variable.NodeId = global::Opc.Ua.NodeId.Create(1292u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = global::Opc.Ua.NodeId.Create(1377u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId is 1292 whatever NodeId was chosen.
            variable.NumericId = 1292u;
            variable.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new global::Opc.Ua.LocalizedText(String.Empty, String.Empty, defaultBrowseName);
            variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 1 for the single Position entry.
            variable.ArrayDimensions = new global::System.UInt32[]{1};
            variable.AccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Position is a UInt64, wider than the UInt32 FileHandle used in the input lists.
            variable.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]{ new global::Opc.Ua.Argument(){Name = "Position", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt64, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null} });
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            #endregion

            return variable;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_SetPosition Factory
        /// <summary>
        /// Builds a SetPosition method node. Unlike GetPosition it builds only InputArguments, so
        /// this factory attaches no OutputArguments property.
        /// </summary>
        internal static global::Opc.Ua.SetPositionMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            global::Opc.Ua.SetPositionMethodState method = new global::Opc.Ua.SetPositionMethodState(parent);
            #region Default

            String defaultBrowseName = "SetPosition";
            method.SymbolicName = defaultBrowseName;
            // Default id 1293; an instance under parent 1344 gets 1378.
            method.NodeId = global::Opc.Ua.NodeId.Create(1293u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.NodeId = global::Opc.Ua.NodeId.Create(1378u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Ties the node to the standard FileType SetPosition declaration.
            method.MethodDeclarationId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.Methods.FileType_SetPosition, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            // The display name key names the FileType SetPosition declaration; the text is the
            // browse name.
            method.DisplayName = new global::Opc.Ua.LocalizedText("FileType_SetPosition_DisplayName", String.Empty, defaultBrowseName);
            method.NumericId = 1293u;
            method.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasComponent, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            #endregion

            #region InputArguments

            // Same routing as in GetPosition. On the DeviceRegistrarType_ paths the method's id is
            // 1293, so the argument factory's parent check fails and the property keeps its
            // default id 1294.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition_InputArguments(method, true), assignInstanceNodeIds: false);
                }

                else
                {
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition_InputArguments(method, true), assignInstanceNodeIds: false);
                }
            }

            else
            {
                // False gives a type-level property with the Mandatory rule. True here means the
                // parent was null, giving an instance property with no rule.
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition_InputArguments(method, forInstance), assignInstanceNodeIds: false);
            }
            #endregion

            // Added last, and only for the type declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_SetPosition_InputArguments Factory
        /// <summary>
        /// Builds the SetPosition InputArguments property: two Arguments, FileHandle (UInt32) then
        /// Position (UInt64). The default id is 1294, or 1379 for an instance under parent 1344.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> variable = PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            #region Default

            String defaultBrowseName = "InputArguments";
            variable.SymbolicName = defaultBrowseName;
            variable.NodeId = global::Opc.Ua.NodeId.Create(1294u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = global::Opc.Ua.NodeId.Create(1379u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1294 even when NodeId became 1379.
            variable.NumericId = 1294u;
            variable.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new global::Opc.Ua.LocalizedText(String.Empty, String.Empty, defaultBrowseName);
            variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 2 matches the two entries in the value below. The order FileHandle then
            // Position is the order in which callers supply them.
            variable.ArrayDimensions = new global::System.UInt32[]{2};
            variable.AccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Position is a scalar UInt64, the same type as the Position output of GetPosition.
            variable.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]{ new global::Opc.Ua.Argument(){Name = "FileHandle", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt32, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null}, new global::Opc.Ua.Argument(){Name = "Position", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt64, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null} });
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            #endregion

            return variable;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_LastUpdateTime Factory
        /// <summary>
        /// Builds the LastUpdateTime property, a single UtcTime value. The default id is 1295, or
        /// 1380 for an instance under parent 1344. It is created with a VariantBuilder rather than
        /// a structure builder because its value is one DateTimeUtc, not an array of structures.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.DateTimeUtc> CreateDeviceRegistrarType_Administration_TicketAuthorities_LastUpdateTime(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            PropertyState<global::Opc.Ua.DateTimeUtc> variable = PropertyState<global::Opc.Ua.DateTimeUtc>.With<global::Opc.Ua.VariantBuilder>(parent);
            #region Default

            String defaultBrowseName = "LastUpdateTime";
            variable.SymbolicName = defaultBrowseName;
            variable.NodeId = global::Opc.Ua.NodeId.Create(1295u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    // Instance id 1380 is used only under parent 1344, as for the other nodes.
                    variable.NodeId = global::Opc.Ua.NodeId.Create(1380u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1295u;
            variable.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            // The display name carries a key naming the TrustListType LastUpdateTime declaration,
            // with the browse name as its text.
            variable.DisplayName = new global::Opc.Ua.LocalizedText("TrustListType_LastUpdateTime_DisplayName", String.Empty, defaultBrowseName);
            variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // UtcTime from the base namespace is the declared data type, matching the DateTimeUtc
            // value below.
            variable.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank -1 means scalar, which is why no ArrayDimensions are set here.
            variable.ValueRank = -1;
            variable.AccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts at DateTimeUtc.MinValue. Nothing in this file sets a later time.
            variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            #endregion

            return variable;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks Factory
        /// <summary>
        /// Builds the OpenWithMasks method node with one input list (Masks) and one output list
        /// (FileHandle). The default id is 1298, or 1383 for an instance under parent 1344.
        /// </summary>
        internal static global::Opc.Ua.OpenWithMasksMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            global::Opc.Ua.OpenWithMasksMethodState method = new global::Opc.Ua.OpenWithMasksMethodState(parent);
            #region Default

            String defaultBrowseName = "OpenWithMasks";
            method.SymbolicName = defaultBrowseName;
            // Default id 1298 in the Onboarding namespace.
            method.NodeId = global::Opc.Ua.NodeId.Create(1298u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.NodeId = global::Opc.Ua.NodeId.Create(1383u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Declared by the standard TrustListType OpenWithMasks method rather than by a
            // FileType method like GetPosition and SetPosition.
            method.MethodDeclarationId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.Methods.TrustListType_OpenWithMasks, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new global::Opc.Ua.LocalizedText("TrustListType_OpenWithMasks_DisplayName", String.Empty, defaultBrowseName);
            // NumericId stays 1298 even when NodeId became 1383.
            method.NumericId = 1298u;
            method.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasComponent, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            #endregion

            #region InputArguments

            // Same three-way routing. On the DeviceRegistrarType_ paths the method's id is 1298,
            // so the argument properties keep their defaults, 1299 for inputs and 1300 for
            // outputs.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_InputArguments(method, true), assignInstanceNodeIds: false);
                }

                else
                {
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_InputArguments(method, true), assignInstanceNodeIds: false);
                }
            }

            else
            {
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_InputArguments(method, forInstance), assignInstanceNodeIds: false);
            }
            #endregion

            #region OutputArguments

            // Output list, chosen the same way as the inputs above.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(method, true), assignInstanceNodeIds: false);
                }

                else
                {
                    method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(method, true), assignInstanceNodeIds: false);
                }
            }

            else
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(method, forInstance), assignInstanceNodeIds: false);
            }
            #endregion

            // Mandatory only for the type-level method, set after both argument lists.
            if (!forInstance)
            {
                method.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_InputArguments Factory
        /// <summary>
        /// Builds the OpenWithMasks InputArguments property: one Argument, Masks as a scalar
        /// UInt32. The default id is 1299, or 1384 for an instance under parent 1344.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> variable = PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            #region Default

            String defaultBrowseName = "InputArguments";
            variable.SymbolicName = defaultBrowseName;
            variable.NodeId = global::Opc.Ua.NodeId.Create(1299u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = global::Opc.Ua.NodeId.Create(1384u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1299 even when NodeId became 1384.
            variable.NumericId = 1299u;
            variable.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new global::Opc.Ua.LocalizedText(String.Empty, String.Empty, defaultBrowseName);
            variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 1 for the single Masks entry.
            variable.ArrayDimensions = new global::System.UInt32[]{1};
            variable.AccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Masks is a single scalar UInt32 with no description.
            variable.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]{ new global::Opc.Ua.Argument(){Name = "Masks", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt32, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null} });

            if (!forInstance)
            {
                variable.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            #endregion

            return variable;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_OutputArguments Factory
        /// <summary>
        /// Builds the OpenWithMasks OutputArguments property: one Argument, FileHandle as a scalar
        /// UInt32, the same name and type as the FileHandle inputs of GetPosition and SetPosition.
        /// The default id is 1300, or 1385 for an instance under parent 1344.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> variable = PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            #region Default

            String defaultBrowseName = "OutputArguments";
            variable.SymbolicName = defaultBrowseName;
            variable.NodeId = global::Opc.Ua.NodeId.Create(1300u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = global::Opc.Ua.NodeId.Create(1385u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1300 even when NodeId became 1385.
            variable.NumericId = 1300u;
            variable.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new global::Opc.Ua.LocalizedText(String.Empty, String.Empty, defaultBrowseName);
            variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 1 for the single FileHandle entry.
            variable.ArrayDimensions = new global::System.UInt32[]{1};
            variable.AccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)global::Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]{ new global::Opc.Ua.Argument(){Name = "FileHandle", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt32, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = LocalizedText.Null} });

            if (!forInstance)
            {
                variable.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            #endregion

            return variable;
        }
        #endregion

        #region DeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate Factory
        /// <summary>
        /// Builds the CloseAndUpdate method node. The default id is 1301, or 1386 for an instance
        /// under parent 1344. Its argument properties come from separate factories, chosen by the
        /// same rule as for the other methods.
        /// </summary>
        internal static global::Opc.Ua.CloseAndUpdateMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            global::Opc.Ua.CloseAndUpdateMethodState method = new global::Opc.Ua.CloseAndUpdateMethodState(parent);
            #region Default

            String defaultBrowseName = "CloseAndUpdate";
            method.SymbolicName = defaultBrowseName;
            // Default id 1301 in the Onboarding namespace.
            method.NodeId = global::Opc.Ua.NodeId.Create(1301u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.NodeId = global::Opc.Ua.NodeId.Create(1386u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Declared by the standard TrustListType CloseAndUpdate method.
            method.MethodDeclarationId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.Methods.TrustListType_CloseAndUpdate, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new global::Opc.Ua.QualifiedName(defaultBrowseName, context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new global::Opc.Ua.LocalizedText("TrustListType_CloseAndUpdate_DisplayName", String.Empty, defaultBrowseName);
            // NumericId stays 1301 even when NodeId became 1386.
            method.NumericId = 1301u;
            method.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasComponent, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            #endregion

            #region InputArguments

            // Same three-way routing as for the other methods; only the factory names differ.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(method, true), assignInstanceNodeIds: false);
                }

                else
                {
                    method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(method, true), assignInstanceNodeIds: false);
                }
            }

            else
            {
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(method, forInstance), assignInstanceNodeIds: false);
            }
            #endregion

            #region OutputArguments

            // The output list is chosen by the same rule as the inputs.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1344u, global::Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(method, true), assignInstanceNodeIds: false);
                }

                else
                {
                    method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(method, true), assignInstanceNodeIds: false);
                }
            }

            else
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(method, forInstance), assignInstanceNodeIds: false);
            }
            #endregion

            // Mandatory only for the type declaration, and set after both argument lists are
            // attached.
            if (!forInstance)
            {
                method.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }
        #endregion

        #endregion
    }
}
#endregion
#pragma warning restore 1591
