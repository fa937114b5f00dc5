/*
 * Builds the read-only properties and the file-style methods (Open, Close, Read, Write) that sit
 * beneath a node. Each one is an extension method on ISystemContext that returns a newly created
 * node state. Every creator first gives its node a type-level NodeId in the Onboarding namespace.
 * When forInstance is true and the parent's NodeId is 1344 in that namespace, it switches to a
 * second id. It then fills in the attributes and, only for the type-level form, sets the Mandatory
 * modelling rule. Method creators pass the new method node as the parent to the argument creators,
 * so argument ids follow from the method's own id rather than from the original parent.
 */
using Opc.Ua;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Onboarding services extensions
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {

        #region PropertyState Creators
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Writable.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_Writable.
        /// </returns>
        internal static PropertyState<bool> CreateDeviceRegistrarType_Administration_TicketAuthorities_Writable(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // The property is created against the given parent with a variant builder for its
            // Boolean value. Its NodeId starts at the type-level id and stays there unless the
            // instance check below replaces it.
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.Writable;
            // NodeId.Create looks up the Onboarding URI in context.NamespaceUris to pick the
            // namespace index, so numeric id 1274 lands on whatever index that URI has in this
            // context's table.
            node.NodeId = Ua.NodeId.Create(1274u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // Only instances get a separate id. The null check guards the parent.NodeId read
            // below, so forInstance true with a null parent keeps 1274.
            if (forInstance && parent != null)
            {
                // Example: forInstance true with a parent whose NodeId is 1344 in the Onboarding
                // namespace gives NodeId 1359, and any other parent leaves 1274. Both sides of the
                // comparison are built through the same namespace table, so they use the same
                // index.
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Ua.NodeId.Create(1359u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // PropertyType is resolved in the core OPC UA namespace, not the Onboarding one, so
            // the type definition points at the standard property variable type.
            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1274 even when NodeId was switched to 1359 above, so for that
            // instance the two values differ.
            node.NumericId = 1274u;
            // The browse name is qualified with the core OPC UA namespace, which GetIndexOrAppend
            // adds to the table if absent. The name therefore matches the standard Writable
            // property rather than one in the Onboarding namespace.
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.Writable, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            // Display text is the browse name with an empty locale, and the first argument carries
            // a FileType lookup key.
            node.DisplayName = new Ua.LocalizedText("FileType_Writable_DisplayName", string.Empty, Opc.Ua.BrowseNames.Writable);
            // Zero write masks leave no attribute of this property marked writable.
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            // Properties are linked to their parent through HasProperty, whereas the method nodes
            // further down use HasComponent.
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank -1 marks a scalar, which matches the single Boolean value assigned below.
            node.ValueRank = -1;
            // Both access levels are CurrentRead only, so the flag can be read but not written
            // through the Value attribute.
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            // The starting value is false, kept as a Boolean variant so it agrees with the Boolean
            // DataType above.
            node.WrappedValue = Variant.From(false);

            // Only the type-level declaration gets the Mandatory modelling rule, and instance
            // nodes are left without one.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_UserWritable.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_UserWritable.
        /// </returns>
        internal static PropertyState<bool> CreateDeviceRegistrarType_Administration_TicketAuthorities_UserWritable(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // Built the same way as Writable, but for the UserWritable property, with type-level
            // id 1275.
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.UserWritable;
            node.NodeId = Ua.NodeId.Create(1275u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // With forInstance true and a null parent, this test fails and the node keeps id 1275.
            if (forInstance && parent != null)
            {
                // Example: a parent with NodeId 1344 moves this property from 1275 to 1360, and
                // every other instance parent keeps 1275.
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Ua.NodeId.Create(1360u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId keeps the type-level 1275 whichever NodeId was chosen above.
            node.NumericId = 1275u;
            // The browse name uses the core UserWritable name in the OPC UA namespace, so clients
            // find it under the standard property name.
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.UserWritable, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            // Uses the FileType_UserWritable key with the UserWritable browse name as its text.
            node.DisplayName = new Ua.LocalizedText("FileType_UserWritable_DisplayName", string.Empty, Opc.Ua.BrowseNames.UserWritable);
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = -1;
            // Read-only at both access levels, like Writable, so its value only changes through
            // server code.
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            // Starts as false, a Boolean in line with the DataType set above.
            node.WrappedValue = Variant.From(false);

            // Instances get no modelling rule here, and the type-level node is marked Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_OpenCount.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_OpenCount.
        /// </returns>
        internal static PropertyState<ushort> CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenCount(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // The ushort type argument makes the node hold a UInt16 value, consistent with the
            // DataType set further down.
            var node = PropertyState<ushort>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OpenCount;
            // Type-level id 1276 is the default for every call.
            node.NodeId = Ua.NodeId.Create(1276u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // Same parent test as the other creators, so only a parent with id 1344 triggers
                // the switch.
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: forInstance true with parent id 1344 gives 1361, while any other
                    // parent, or a null one, leaves 1276.
                    node.NodeId = Ua.NodeId.Create(1361u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId is 1276 in both cases, even when NodeId became 1361.
            node.NumericId = 1276u;
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.OpenCount, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            node.DisplayName = new Ua.LocalizedText("FileType_OpenCount_DisplayName", string.Empty, Opc.Ua.BrowseNames.OpenCount);
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // UInt16 as the data type bounds the count to 0 through 65535.
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = -1;
            // The count is read-only at both access levels, so clients cannot set it through
            // attribute writes.
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            // The cast matters because a bare 0 literal is an int, and Variant.From would then
            // carry an Int32 instead of the UInt16 that the DataType declares.
            node.WrappedValue = Variant.From((ushort)0);

            // The Mandatory rule is set only on the type-level OpenCount node.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region MethodState Creators

        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Open.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="OpenMethodState" />.
        /// </returns>
        internal static Opc.Ua.OpenMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_Open(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // The OpenMethodState is created against the parent and starts with type-level NodeId
            // 1280.
            var method = new Opc.Ua.OpenMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.Open;
            method.NodeId = Ua.NodeId.Create(1280u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // Same parent test as the properties, and it is repeated below to pick the
                // argument creators.
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: forInstance true with parent id 1344 changes 1280 to 1365, while
                    // other parents keep 1280.
                    method.NodeId = Ua.NodeId.Create(1365u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // MethodDeclarationId points at the core FileType Open method, tying this node to the
            // standard declaration whichever NodeId was chosen above.
            method.MethodDeclarationId = Ua.NodeId.Create(Opc.Ua.Methods.FileType_Open, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.Open, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            method.DisplayName = new Ua.LocalizedText("FileType_Open_DisplayName", string.Empty, Opc.Ua.BrowseNames.Open);
            // NumericId stays 1280 even when NodeId is 1365.
            method.NumericId = 1280u;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            // The method hangs from its parent through HasComponent, unlike the properties, which
            // use HasProperty.
            method.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are true, so nothing set here blocks calls by any user.
            method.Executable = true;
            method.UserExecutable = true;

            // Input arguments are chosen by the same parent test as the NodeId. The argument
            // creators receive this method as their parent, not the original parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // For a parent with id 1344, the arguments come from the DeviceRegistrar_
                    // creator (no Type in its name), always with forInstance true.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open_InputArguments(context, method, true), false);
                }
                else
                {
                    // Other instance parents use the type-level creator with forInstance true. Its
                    // parent is this method, whose id is 1280, so that creator's 1344 test fails:
                    // the arguments keep NodeId 1281 and get no modelling rule.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // Type-level builds, and instances with a null parent, land here with forInstance
                // passed through. Example: forInstance false yields input arguments with NodeId
                // 1281 that carry the Mandatory rule.
                method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_InputArguments(context, method, forInstance), false);
            }

            // Output arguments go through the same three-way choice as the inputs, again with the
            // method as parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // A parent with id 1344 gets outputs from the DeviceRegistrar_ creator,
                    // matching the input choice above.
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                // For forInstance false, the output node keeps id 1282 and is marked Mandatory.
                method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_OutputArguments(context, method, forInstance), false);
            }

            // The modelling rule is set last, after both argument nodes exist, and only for the
            // type-level method.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Open_InputArguments.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_Open_InputArguments.
        /// </returns>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_InputArguments(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // StructureBuilder over Argument makes the value an array of Argument structures
            // rather than a plain scalar.
            var node = Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = Ua.NodeId.Create(1281u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // When called from the Open creator, the parent is the method node with id 1280 or
            // 1365, so this branch only fires for a caller that passes a parent with id 1344
            // directly.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: in that direct case the id moves from 1281 to 1366.
                    node.NodeId = Ua.NodeId.Create(1366u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1281u;
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            // Unlike the property display names above, this one passes no lookup key, only the
            // InputArguments browse name as text.
            node.DisplayName = new Ua.LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value is typed as the standard Argument structure, and ValueRank and
            // ArrayDimensions below make it a one-dimensional array.
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The single dimension of 1 matches the one Argument in the array below, so adding an
            // argument means raising it.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                    new Opc.Ua.Argument()
                    {
                        // Mode is the only input: a scalar Byte with no description.
                        Name = "Mode",
                        DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Byte, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                    },
            }), false);

            // The node is tagged with the specification string that the other argument nodes in
            // this file also use.
            node.Specification = "Part5";

            // Only the type-level argument list is marked Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Open_OutputArguments.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_Open_OutputArguments.
        /// </returns>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_OutputArguments(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // Built like the Open inputs, but for OutputArguments, with type-level id 1282.
            var node = Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            node.NodeId = Ua.NodeId.Create(1282u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: a direct parent with id 1344 gives 1367; reached from the Open
                    // creator, it stays 1282.
                    node.NodeId = Ua.NodeId.Create(1367u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1282u;
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            node.DisplayName = new Ua.LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 1 matches the single output argument below.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                    new Opc.Ua.Argument()
                    {
                        // FileHandle, a UInt32 scalar, is what Open returns, and the Close and
                        // Read inputs below take a UInt32 of the same name.
                        Name = "FileHandle",
                        DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                    },
            }), false);

            node.Specification = "Part5";

            // The Mandatory rule is applied only when building the type-level output list.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Close.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="CloseMethodState" />.
        /// </returns>
        internal static Opc.Ua.CloseMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_Close(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // The CloseMethodState starts with type-level NodeId 1283.
            var method = new Opc.Ua.CloseMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.Close;
            method.NodeId = Ua.NodeId.Create(1283u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: forInstance true with parent id 1344 gives 1368, and any other
                    // parent keeps 1283.
                    method.NodeId = Ua.NodeId.Create(1368u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // The declaration links to the core FileType Close method.
            method.MethodDeclarationId = Ua.NodeId.Create(Opc.Ua.Methods.FileType_Close, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.Close, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            method.DisplayName = new Ua.LocalizedText("FileType_Close_DisplayName", string.Empty, Opc.Ua.BrowseNames.Close);
            // NumericId stays 1283 regardless of the instance id.
            method.NumericId = 1283u;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Close builds only input arguments here and no output argument node.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // A parent with id 1344 takes its input arguments from the DeviceRegistrar_
                    // creator with forInstance true.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Close_InputArguments(context, method, true), false);
                }
                else
                {
                    // Other instance parents use the type-level creator, and because the method's
                    // own id is 1283, the argument node keeps 1284.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Close_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // A type-level build passes forInstance false, so the argument list gets the
                // Mandatory rule.
                method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Close_InputArguments(context, method, forInstance), false);
            }

            // Only the type-level Close method is marked Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Close_InputArguments.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_Close_InputArguments.
        /// </returns>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_Close_InputArguments(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // Input argument list for Close, with type-level id 1284.
            var node = Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = Ua.NodeId.Create(1284u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: a direct parent with id 1344 gives 1369.
                    node.NodeId = Ua.NodeId.Create(1369u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1284u;
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            node.DisplayName = new Ua.LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 1 matches the single FileHandle argument below.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                    new Opc.Ua.Argument()
                    {
                        // Close takes one argument: the UInt32 FileHandle of the same type that
                        // Open returns.
                        Name = "FileHandle",
                        DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                    },
            }), false);

            // Tagged with the same specification string as the other argument lists.
            node.Specification = "Part5";

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Read.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="ReadMethodState" />.
        /// </returns>
        internal static Opc.Ua.ReadMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_Read(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // The ReadMethodState starts with type-level NodeId 1285.
            var method = new Opc.Ua.ReadMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.Read;
            method.NodeId = Ua.NodeId.Create(1285u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: forInstance true with parent id 1344 gives 1370, and otherwise 1285
                    // stays.
                    method.NodeId = Ua.NodeId.Create(1370u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // Linked to the core FileType Read declaration in the OPC UA namespace.
            method.MethodDeclarationId = Ua.NodeId.Create(Opc.Ua.Methods.FileType_Read, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.Read, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            method.DisplayName = new Ua.LocalizedText("FileType_Read_DisplayName", string.Empty, Opc.Ua.BrowseNames.Read);
            method.NumericId = 1285u;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Read gets both input and output arguments, chosen by the same parent test as the
            // NodeId.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // A parent with id 1344 uses the DeviceRegistrar_ input creator with
                    // forInstance true.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read_InputArguments(context, method, true), false);
                }
                else
                {
                    // Other instance parents fall back to the type-level input creator. Since the
                    // method id here is 1285, its inner 1344 test fails and the node stays 1286.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // A type-level build, or an instance with a null parent, passes forInstance
                // straight through.
                method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_InputArguments(context, method, forInstance), false);
            }

            // Output arguments repeat the same selection.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // A parent with id 1344 uses the DeviceRegistrar_ output creator.
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read_OutputArguments(context, method, true), false);
                }
                else
                {
                    // Other instance parents get the type-level output list with id 1287 and no
                    // modelling rule.
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                // For forInstance false, the output list keeps 1287 and is marked Mandatory.
                method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_OutputArguments(context, method, forInstance), false);
            }

            // Mandatory is applied to the method only when it is the type-level declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Read_InputArguments.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_Read_InputArguments.
        /// </returns>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_InputArguments(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // Input argument list for Read, with type-level id 1286.
            var node = Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = Ua.NodeId.Create(1286u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: a direct parent with id 1344 gives 1371.
                    node.NodeId = Ua.NodeId.Create(1371u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1286u;
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            node.DisplayName = new Ua.LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 2 matches the two Argument entries below, and it must change if entries
            // are added or removed.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                    new Opc.Ua.Argument()
                    {
                        // Method arguments are matched by position, so FileHandle (UInt32) must
                        // stay first and Length (Int32) second.
                        Name = "FileHandle",
                        DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                    },
                    new Opc.Ua.Argument()
                    {
                        Name = "Length",
                        DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Int32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                    },
            }), false);

            // Uses the same specification tag as the other argument lists.
            node.Specification = "Part5";

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Read_OutputArguments.
        /// </summary>
        /// <returns>
        /// A new instance of DeviceRegistrarType_Administration_TicketAuthorities_Read_OutputArguments.
        /// </returns>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_OutputArguments(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // Output argument list for Read, with type-level id 1287.
            var node = Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            node.NodeId = Ua.NodeId.Create(1287u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: a direct parent with id 1344 gives 1372.
                    node.NodeId = Ua.NodeId.Create(1372u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1287u;
            node.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            node.DisplayName = new Ua.LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // One dimension of length 1 for the single Data output.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0.000000d;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                    new Opc.Ua.Argument()
                    {
                        // Data is returned as a scalar ByteString.
                        Name = "Data",
                        DataType = Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = Opc.Ua.LocalizedText.Null
                    },
            }), false);

            // Same specification tag as the input lists.
            node.Specification = "Part5";

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        /// <summary>
        /// Creates a new instance of the DeviceRegistrarType_Administration_TicketAuthorities_Write.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="WriteMethodState" />.
        /// </returns>
        internal static Opc.Ua.WriteMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_Write(
            this ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false
        )
        {
            // The WriteMethodState starts with type-level NodeId 1288.
            var method = new Opc.Ua.WriteMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.Write;
            method.NodeId = Ua.NodeId.Create(1288u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: forInstance true with parent id 1344 gives 1373, and any other
                    // parent keeps 1288.
                    method.NodeId = Ua.NodeId.Create(1373u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // Linked to the core FileType Write declaration.
            method.MethodDeclarationId = Ua.NodeId.Create(Opc.Ua.Methods.FileType_Write, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new Ua.QualifiedName(Opc.Ua.BrowseNames.Write, context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            method.DisplayName = new Ua.LocalizedText("FileType_Write_DisplayName", string.Empty, Opc.Ua.BrowseNames.Write);
            // NumericId remains 1288 even when NodeId is 1373.
            method.NumericId = 1288u;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Write builds only input arguments here, chosen by the same parent test.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Ua.NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // A parent with id 1344 uses the DeviceRegistrar_ input creator with
                    // forInstance true.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Write_InputArguments(context, method, true), false);
                }
                else
                {
                    // Other instance parents use the type-level Write input creator with the
                    // method as parent.
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Write_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // A type-level build passes forInstance false, so its argument list is expected to
                // carry the Mandatory rule, like the other type-level argument lists in this file.
                method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Write_InputArguments(context, method, forInstance), false);
            }

            // Only the type-level Write method is marked Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }
        #endregion
    }
}
