/*
 * Builds the address-space nodes for the file-access members of the DeviceIdentityAuthorities
 * object under DeviceRegistrarType's Administration: the Write, GetPosition, SetPosition and
 * OpenWithMasks methods, their InputArguments and OutputArguments properties, and a LastUpdateTime
 * property. Each method factory creates its method node and then calls the matching argument
 * factories, passing the new method node as their parent. Every factory starts from the type-level
 * NodeId and switches to the instance-level NodeId only when forInstance is true and the parent's
 * NodeId equals the DeviceRegistrar_Administration_DeviceIdentityAuthorities object id. Each
 * factory attaches the Mandatory modelling rule only when forInstance is false, which marks the
 * node as part of the type definition.
 */
namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        #region Variable Creation

        #region DeviceRegistrarType_Administration_DeviceIdentityAuthorities Variables

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write Method.
        /// </summary>
        internal static WriteMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created with the caller's parent, and every attribute is filled
            // in below before it is returned; nothing here adds it to the parent's children.
            var variable = new WriteMethodState(parent);

            variable.SymbolicName = "Write";
            // The type-level id is the default. NodeId.Create resolves the Onboarding namespace
            // URI against context.NamespaceUris, so the resulting namespace index depends on that
            // table.
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            // The instance id is only chosen for instance creation with a known parent. A null
            // parent skips this check, so the type-level id is kept rather than dereferencing a
            // null NodeId.
            if (forInstance && parent != null)
            {
                // The parent's id is rebuilt from the same namespace table, so both ids compare
                // equal only if they resolve to the same index and numeric identifier.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrar_Administration_DeviceIdentityAuthorities_Write, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Links this method to the standard FileType Write declaration in the core OPC UA
            // namespace, so clients can recognise it as the common file Write method even under
            // this object.
            variable.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Write, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // GetIndexOrAppend adds the core OPC UA namespace to the table if it is absent, so
            // building this node can grow context.NamespaceUris; the browse name is qualified by
            // that namespace, not by Onboarding.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Write, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The first argument is a lookup key, the locale is empty and the last argument is the
            // default text shown when no translation for the key is found.
            variable.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, Opc.Ua.BrowseNames.Write);
            // NumericId always holds the type-level constant, even when NodeId was switched to the
            // instance id above.
            variable.NumericId = Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write;
            // No attribute of this node is marked writable for clients, either generally or for
            // the current user.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is the reference from the parent object to this method node.
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are set so the method is callable in general and by the current user.
            variable.Executable = true;
            variable.UserExecutable = true;

            // Input arguments follow the same three-way choice as the NodeId. For example,
            // forInstance true with the DeviceRegistrar instance object as parent uses the
            // DeviceRegistrar_ factory; forInstance true with any other parent uses the type-level
            // factory with true; forInstance false uses the type-level factory with false.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    // The new method node, not the original parent, is passed as the arguments'
                    // parent, so the property is created under the method.
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write_InputArguments(context, variable, true), false);
                }
                else
                {
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments(context, variable, true), false);
                }
            }
            else
            {
                // Reached when forInstance is false or the parent is null; forInstance is passed
                // through, so a null parent on an instance call still builds arguments without a
                // modelling rule.
                variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments(context, variable, forInstance), false);
            }

            // Only type-definition nodes get the Mandatory rule; instances created with
            // forInstance true leave ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates a property whose value is an array of Argument structures, built with a
            // structure builder for Argument; parent is normally the Write method node.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Default id for the type-level InputArguments property, replaced below only in the
            // instance case.
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // The override applies only when the parent passed in itself carries the
                // DeviceRegistrar_Administration_DeviceIdentityAuthorities object id.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrar_Administration_DeviceIdentityAuthorities_Write_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // The standard PropertyType is the type definition, matching the HasProperty reference
            // set further down.
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments;
            // InputArguments is a standard browse name qualified by the core OPC UA namespace,
            // appended to the table if missing.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // An empty key and locale leave the browse name text as the only display text.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value's data type is the standard Argument structure from the core namespace.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A one-dimensional array whose single dimension is fixed at 2, matching the
            // FileHandle and Data entries in the value below; a change to the list must also
            // change this length.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = [2];
            // Clients may only read the current value; no write access is granted to the argument
            // list.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // The Continuous minimum sampling interval and disabled history complete the read-only
            // property attributes.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Two scalar arguments in call order: FileHandle as UInt32 first, then Data as
            // ByteString. Both data type ids are resolved against the same namespace table as the
            // node itself.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument() { Name = "Data", DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                    }), false);
            // The Specification field is set to "Part5" on this argument property.
            variable.Specification = "Part5";

            // As with the method, the Mandatory rule is attached only when building the type
            // definition.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition Method.
        /// </summary>
        internal static GetPositionMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the GetPosition method node; unlike Write it gets both an InputArguments and
            // an OutputArguments property.
            var variable = new GetPositionMethodState(parent);

            variable.SymbolicName = "GetPosition";
            // Starts from the type-level GetPosition id; the instance id is swapped in only under
            // the same parent check used by the other factories.
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Declared as an instance of the standard FileType GetPosition method in the core
            // namespace.
            variable.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_GetPosition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.GetPosition, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name uses the FileType_GetPosition_DisplayName key with GetPosition as
            // default text.
            variable.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", string.Empty, Opc.Ua.BrowseNames.GetPosition);
            variable.NumericId = Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;

            // Input arguments are chosen by the same forInstance and parent test as the NodeId
            // above.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(context, variable, true), false);
                }
                else
                {
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(context, variable, true), false);
                }
            }
            else
            {
                variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(context, variable, forInstance), false);
            }
            // The parent test is evaluated again for the output arguments; both tests compare
            // against the original parent, not against the method node.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    // In the instance case the output arguments come from the DeviceRegistrar_
                    // factory, again parented to the method node.
                    variable.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, variable, true), false);
                }
                else
                {
                    variable.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, variable, true), false);
                }
            }
            else
            {
                // With forInstance false the type-level output factory receives false and
                // therefore attaches the Mandatory rule to the OutputArguments property too.
                variable.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, variable, forInstance), false);
            }

            // The method node itself is Mandatory only on the type definition path.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds GetPosition's InputArguments property with the same attribute layout as the
            // Write input property but a single entry.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    // Instance-level id used only when the parent carries the instance object id.
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // The fixed array length of 1 matches the single FileHandle entry below.
            variable.ArrayDimensions = [1];
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The only input is a scalar UInt32 FileHandle.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                    }), false);
            // The Specification field is set to "Part5", as on the Write arguments.
            variable.Specification = "Part5";

            // The Mandatory rule goes on this property only when forInstance is false.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds GetPosition's OutputArguments property; only the symbolic name, browse name,
            // ids and the argument list differ from the input variant.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Default id is the type-level OutputArguments id for GetPosition.
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // The override to the DeviceRegistrar_ output id needs both forInstance and a
                // parent whose NodeId equals the instance object id.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments;
            // OutputArguments is the standard browse name in the core OPC UA namespace.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the one returned value.
            variable.ArrayDimensions = [1];
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // GetPosition returns a single scalar Position of type UInt64.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                new Argument() { Name = "Position", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                    }), false);
            // The Specification field is set to "Part5".
            variable.Specification = "Part5";

            // Type-definition builds mark this property Mandatory; instance builds leave the rule
            // unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition Method.
        /// </summary>
        internal static SetPositionMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the SetPosition method node; only input arguments are attached here, with no
            // OutputArguments property.
            var variable = new SetPositionMethodState(parent);

            variable.SymbolicName = "SetPosition";
            // Type-level SetPosition id is the default NodeId.
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Declared as an instance of the standard FileType SetPosition method.
            variable.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_SetPosition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SetPosition, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Display text defaults to SetPosition when the FileType_SetPosition_DisplayName key
            // has no translation.
            variable.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", string.Empty, Opc.Ua.BrowseNames.SetPosition);
            variable.NumericId = Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;

            // Same three-way choice as the other methods: DeviceRegistrar_ factory for the known
            // instance object, type-level factory with true for other instance parents, type-level
            // factory with forInstance otherwise.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(context, variable, true), false);
                }
                else
                {
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(context, variable, true), false);
                }
            }
            else
            {
                // Reached for type-definition builds and for a null parent; no output arguments
                // are created on any path.
                variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(context, variable, forInstance), false);
            }

            // Mandatory only when building the type definition.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds SetPosition's InputArguments property, an array of two Argument structures.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // The instance id is chosen only when forInstance is true and the parent's NodeId
                // matches the instance object.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // The length of 2 matches FileHandle and Position below.
            variable.ArrayDimensions = [2];
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Order matters for callers: FileHandle as UInt32 first, then Position as UInt64,
            // which is the same type GetPosition returns.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument() { Name = "Position", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                    }), false);
            // The Specification field is set to "Part5".
            variable.Specification = "Part5";

            // Type-definition builds attach the Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the LastUpdateTime property as a scalar UtcTime value under
        /// DeviceIdentityAuthorities, using the same NodeId rule and modelling-rule rule as the
        /// other factories in this set.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is typed as DateTimeUtc and created with a variant builder rather than
            // the structure builder used for argument lists.
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "LastUpdateTime";
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // As elsewhere, only the DeviceRegistrar instance object as parent switches the id
                // to the instance-level LastUpdateTime id.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrar_Administration_DeviceIdentityAuthorities_LastUpdateTime, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // A standard property: PropertyType definition and a HasProperty reference from the
            // parent.
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime;
            // The browse name is the standard LastUpdateTime name in the core namespace.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.LastUpdateTime, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name key is TrustListType_LastUpdateTime_DisplayName, with
            // LastUpdateTime as default text.
            variable.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty, Opc.Ua.BrowseNames.LastUpdateTime);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // UtcTime from the core namespace is the declared data type, with a scalar value rank.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            // Clients may only read the current value.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The initial value is DateTimeUtc.MinValue; nothing in these factories updates it
            // afterwards.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            // Mandatory only for the type definition; instance builds leave ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks Method.
        /// </summary>
        internal static OpenWithMasksMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the OpenWithMasks method node with both input and output arguments.
            var variable = new OpenWithMasksMethodState(parent);

            variable.SymbolicName = "OpenWithMasks";
            // Starts from the type-level OpenWithMasks id and switches only under the usual
            // instance-parent test.
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Methods.DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            // Unlike Write, GetPosition and SetPosition, which point to FileType declarations,
            // this method declaration is TrustListType OpenWithMasks in the core namespace.
            variable.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.TrustListType_OpenWithMasks, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OpenWithMasks, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name key is TrustListType_OpenWithMasks_DisplayName.
            variable.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty, Opc.Ua.BrowseNames.OpenWithMasks);
            variable.NumericId = Opc.Ua.Onboarding.Methods.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;

            // Input arguments are built first, with the three-way factory choice driven by
            // forInstance and the parent's NodeId.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, variable, true), false);
                }
                else
                {
                    variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, variable, true), false);
                }
            }
            else
            {
                variable.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, variable, forInstance), false);
            }

            // Output arguments repeat the same test; both properties end up parented to the method
            // node.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, variable, true), false);
                }
                else
                {
                    variable.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, variable, true), false);
                }
            }
            else
            {
                // For type-definition builds the output factory receives false, so its property is
                // marked Mandatory as well.
                variable.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, variable, forInstance), false);
            }

            // The method node is Mandatory only on the type definition.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds OpenWithMasks' InputArguments property, an array with one Argument entry.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // The instance-level id is used only if the given parent carries the instance
                // object id.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single Masks entry.
            variable.ArrayDimensions = [1];
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The single input is a scalar UInt32 named Masks. Unlike the FileType-based argument
            // properties, no Specification value is set after this.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                new Argument() { Name = "Masks", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                    }), false);

            // Mandatory only for type-definition builds.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds OpenWithMasks' OutputArguments property, returning one Argument entry.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // Switches to the instance-level output id only when forInstance is true and the
                // parent matches the instance object.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Onboarding.Objects.DeviceRegistrar_Administration_DeviceIdentityAuthorities, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Onboarding.Variables.DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Onboarding.Variables.DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single FileHandle entry returned.
            variable.ArrayDimensions = [1];
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // OpenWithMasks returns a scalar UInt32 FileHandle, the same type that Write,
            // GetPosition and SetPosition take as their first input.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                    }), false);

            // The Mandatory rule is attached only when building the type definition.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // The returned property is fully configured and is not added to the parent's children
            // here.
            return variable;
        }
        #endregion
        #endregion
    }
}
