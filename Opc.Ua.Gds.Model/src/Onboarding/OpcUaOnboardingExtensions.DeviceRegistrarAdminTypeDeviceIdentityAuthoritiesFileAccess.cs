/*
 * Builds the node objects for the Open, Close, Read and Write methods placed under the device
 * identity authorities component, together with the properties that list each method's input and
 * output arguments. Each method creator makes the node and gives it a type-level NodeId in the
 * onboarding namespace. It switches to an instance-specific NodeId when forInstance is set and the
 * parent carries one of two known ids, then fills in attributes. It then attaches argument
 * properties, choosing among three creator families by the same parent test. The property creators
 * follow the same NodeId scheme and store a fixed Argument array as their value. All ids are
 * resolved against context.NamespaceUris at call time, and a ModellingRuleId is set only when
 * forInstance is false.
 */
using System;

namespace Opc.Ua.Onboarding
{
    #region Namespace Extension Methods
    public static partial class OpcUaOnboardingExtensions
    {
        #region Method Methods

        /// <summary>
        /// Constructs an instance of a OpenMethodState object.
        /// </summary>
        internal static OpenMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created first because it is passed to the argument creators below
            // as their parent, so its NodeId has to be final before those calls read it.
            var node = new OpenMethodState(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.Open;
            // Type-level default id 1226 in the onboarding namespace. NodeId.Create turns the
            // namespace URI into an index from context.NamespaceUris, so servers with different
            // namespace tables can get different indexes for the same number.
            node.NodeId = Opc.Ua.NodeId.Create(1226u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The override applies only when an instance is being built and a parent exists. With
            // forInstance false or a null parent, the node keeps 1226, and the null check keeps
            // parent.NodeId from being read on a null parent.
            if (forInstance && parent != null)
            {
                // Each known parent id maps to its own literal instance id: parent 1265 gives 1316
                // and parent 1350 gives 1401, and any other parent keeps 1226. Across this file,
                // each instance id equals the type-level id plus 90 under parent 1265 or plus 175
                // under parent 1350. For example, Read's 1231 becomes 1321 or 1406. These are
                // separate literals, so changing one does not shift the others.
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1316u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1401u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId is resolved against the base OPC UA namespace URI rather than
            // the onboarding one, and it does not change with the NodeId choice above.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(11580u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified with the OPC UA namespace. GetIndexOrAppend returns
            // that URI's index in the table, adding the URI first if it is not present.
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Open, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Display text is "Open" with an empty locale, plus the key FileType_Open_DisplayName
            // for lookup of a localized form.
            node.DisplayName = new Opc.Ua.LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
            // NumericId always stays at the type-level number, even when NodeId was switched
            // above. With forInstance true and parent 1265, for example, NodeId becomes 1316 but
            // NumericId stays 1226.
            node.NumericId = 1226u;
            // Both write masks are None, so no client and no current user may change this node's
            // attributes.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The reference from the parent uses numeric id 47 in the OPC UA namespace, while the
            // argument properties in this file use 46.
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are true, so the method is marked callable for everyone and for the
            // current user alike.
            node.Executable = true;
            node.UserExecutable = true;
            // Input arguments come from one of three creators chosen by the same parent test as
            // the NodeId, so the argument node ids stay in step with the method's own id.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Parent 1265, where this method became 1316, takes its input argument
                    // property from the DeviceRegistrarType creator, built as an instance.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open_InputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Parent 1350, where this method became 1401, takes its input argument
                    // property from the DeviceRegistrar creator.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_InputArguments(context, node, true), false);
                }
                else
                {
                    // For an instance under any other parent, the local creator runs with
                    // forInstance true, so the property gets no ModellingRuleId. It receives the
                    // method node, not the original parent, as its parent.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open_InputArguments(context, node, true), false);
                }
            }
            else
            {
                // Reached when forInstance is false or parent is null. forInstance is passed
                // through, so a null-parent instance still builds its argument property as an
                // instance without a ModellingRuleId.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open_InputArguments(context, node, forInstance), false);
            }
            // Output arguments repeat the same three-way choice, so inputs and outputs of one
            // method always come from the same creator family.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open_OutputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_OutputArguments(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open_OutputArguments(context, node, true), false);
                }
            }
            else
            {
                // As with the inputs, the local output creator gets forInstance unchanged and the
                // method node as its parent.
                node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open_OutputArguments(context, node, forInstance), false);
            }

            // Only type-level nodes get ModellingRuleId 78. Instance nodes leave it unset.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a PropertyState object.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is built through the generic With factory, parameterised by
            // StructureBuilder<Argument> for its Argument array value, and parented to whatever
            // node the caller passes, which is the method node when called from this file.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Type-level default id 1227. It switches to 1317 or 1402 only when the given parent's
            // NodeId is 1265 or 1350, using the same rule and null check as the method creators.
            node.NodeId = Opc.Ua.NodeId.Create(1227u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1317u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1402u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // TypeDefinitionId uses numeric id 68 in the OPC UA namespace and is the same for type
            // and instance builds.
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId keeps 1227 even when NodeId became 1317 or 1402.
            node.NumericId = 1227u;
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Linked to its method by reference type 46 in the OPC UA namespace.
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Opc.Ua.DataTypeIds.Argument;
            // One-dimensional value whose declared length of 1 must match the number of Argument
            // entries set below. Adding an argument means raising it, as the Read input list does
            // with 2.
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            node.ArrayDimensions = new uint[] { 1 };
            // Read-only value for every user. Together with the None write masks above, nothing on
            // this property is writable through the node.
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            // Continuous minimum sampling and no history, since the value is a fixed list.
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The value is a one-entry Argument array for a scalar input named Mode, whose data
            // type is numeric id 3 in the OPC UA namespace. Arguments are matched by position, so
            // entry order is the call order.
            node.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument
                    {
                        Name = "Mode",
                        DataType = Opc.Ua.NodeId.Create(3u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default(ArrayOf<uint>),
                        Description = Opc.Ua.LocalizedText.Null
                    }
                }),
                false);
            // Specification holds the literal Part5, shared by every property in this file.
            node.Specification = "Part5";

            // As for the method, only type-level builds get ModellingRuleId 78.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a PropertyState object.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same construction as the input property. Only the ids, the browse name and the
            // Argument list differ.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Type-level default 1228, switched to 1318 under parent 1265 or 1403 under parent
            // 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1228u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1318u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1403u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1228 regardless of the NodeId chosen above.
            node.NumericId = 1228u;
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Opc.Ua.DataTypeIds.Argument;
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Declared length 1 matches the single output entry below.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // Single scalar output named FileHandle with data type id 7. The Close and Read inputs
            // in this file start with an argument of the same name and data type id.
            node.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument
                    {
                        Name = "FileHandle",
                        DataType = Opc.Ua.NodeId.Create(7u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default(ArrayOf<uint>),
                        Description = Opc.Ua.LocalizedText.Null
                    }
                }),
                false);
            node.Specification = "Part5";

            // ModellingRuleId is set only for type-level builds.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a CloseMethodState object.
        /// </summary>
        internal static CloseMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Close(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Close follows the Open pattern, but it builds no output argument property.
            var node = new CloseMethodState(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.Close;
            // Type-level default 1229, switched to 1319 under parent 1265 or 1404 under parent
            // 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1229u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1319u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1404u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Declaration id 11583 in the OPC UA namespace, independent of the NodeId choice.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(11583u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Close, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Display text is "Close" with the key FileType_Close_DisplayName, following the same
            // scheme as Open.
            node.DisplayName = new Opc.Ua.LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
            // NumericId stays 1229 whatever NodeId was chosen.
            node.NumericId = 1229u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Only input arguments are attached here, chosen by the same three-way parent test. No
            // output branch follows.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Close_InputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close_InputArguments(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Close_InputArguments(context, node, true), false);
                }
            }
            else
            {
                // Null parent or type-level build: the local creator receives forInstance
                // unchanged and the method node as its parent.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Close_InputArguments(context, node, forInstance), false);
            }

            // Type-level builds alone get ModellingRuleId 78.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a PropertyState object.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Close_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Input list for Close, built like the Open input property.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Type-level default 1230, switched to 1320 or 1405 by the usual parent test.
            node.NodeId = Opc.Ua.NodeId.Create(1230u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1320u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1405u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1230u;
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Opc.Ua.DataTypeIds.Argument;
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 1 matches the one FileHandle entry.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // One scalar FileHandle argument with data type id 7, the same name and type as Open's
            // output.
            node.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument
                    {
                        Name = "FileHandle",
                        DataType = Opc.Ua.NodeId.Create(7u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default(ArrayOf<uint>),
                        Description = Opc.Ua.LocalizedText.Null
                    }
                }),
                false);
            node.Specification = "Part5";

            // ModellingRuleId is set for type-level builds only.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a ReadMethodState object.
        /// </summary>
        internal static ReadMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Read builds both input and output argument properties, like Open.
            var node = new ReadMethodState(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.Read;
            // Type-level default 1231, switched to 1321 under parent 1265 or 1406 under parent
            // 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1231u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1321u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1406u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Declaration id 11585 in the OPC UA namespace.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(11585u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Read, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new Opc.Ua.LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
            // NumericId stays 1231 for instances too.
            node.NumericId = 1231u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Input creator choice: 1265 leads to DeviceRegistrarType, 1350 to DeviceRegistrar,
            // and anything else to the local creator.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read_InputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_InputArguments(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read_InputArguments(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read_InputArguments(context, node, forInstance), false);
            }
            // The output creator choice uses the same parent test, so both lists come from the
            // same family.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read_OutputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_OutputArguments(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read_OutputArguments(context, node, true), false);
                }
            }
            else
            {
                // The non-instance or null-parent case passes forInstance through unchanged.
                node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read_OutputArguments(context, node, forInstance), false);
            }

            // ModellingRuleId is set only for the type-level node.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a PropertyState object.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Read's input list is the only one in this file with two entries.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Type-level default 1232, switched to 1322 or 1407 by the parent test.
            node.NodeId = Opc.Ua.NodeId.Create(1232u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1322u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1407u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1232u;
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Opc.Ua.DataTypeIds.Argument;
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Declared length 2 matches the FileHandle and Length entries below. Removing one
            // without updating this leaves the two out of step.
            node.ArrayDimensions = new uint[] { 2 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The order is FileHandle (data type id 7) then Length (data type id 6). Callers
            // supply values in this position order, so swapping the entries changes what each
            // input means.
            node.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument
                    {
                        Name = "FileHandle",
                        DataType = Opc.Ua.NodeId.Create(7u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default(ArrayOf<uint>),
                        Description = Opc.Ua.LocalizedText.Null
                    },
                    new Argument
                    {
                        Name = "Length",
                        DataType = Opc.Ua.NodeId.Create(6u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default(ArrayOf<uint>),
                        Description = Opc.Ua.LocalizedText.Null
                    }
                }),
                false);
            node.Specification = "Part5";

            // ModellingRuleId is set for type-level builds only.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a PropertyState object.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Output list for Read, with a single entry.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Type-level default 1233, switched to 1323 or 1408 by the parent test.
            node.NodeId = Opc.Ua.NodeId.Create(1233u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1323u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1408u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = 1233u;
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = Opc.Ua.DataTypeIds.Argument;
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 1 matches the single Data entry.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // One scalar output named Data with data type id 15 in the OPC UA namespace.
            node.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument
                    {
                        Name = "Data",
                        DataType = Opc.Ua.NodeId.Create(15u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default(ArrayOf<uint>),
                        Description = Opc.Ua.LocalizedText.Null
                    }
                }),
                false);
            node.Specification = "Part5";

            // ModellingRuleId is set only when not building an instance.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }

        /// <summary>
        /// Constructs an instance of a WriteMethodState object.
        /// </summary>
        internal static WriteMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Write(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Write, like Close, attaches only input arguments.
            var node = new WriteMethodState(parent);

            node.SymbolicName = Opc.Ua.BrowseNames.Write;
            // Type-level default 1234, switched to 1324 under parent 1265 or 1409 under parent
            // 1350, the last ids in both instance ranges used here.
            node.NodeId = Opc.Ua.NodeId.Create(1234u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1324u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1409u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Declaration id 11588 in the OPC UA namespace.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(11588u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Write, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new Opc.Ua.LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");
            // NumericId stays 1234 even for instance builds.
            node.NumericId = 1234u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Input arguments are chosen by the same parent test, with the DeviceRegistrarType,
            // DeviceRegistrar or local Write input creator.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write_InputArguments(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Write_InputArguments(context, node, true), false);
                }
            }
            else
            {
                // The type-level or null-parent path passes forInstance through to the local Write
                // input creator.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Write_InputArguments(context, node, forInstance), false);
            }

            // ModellingRuleId 78 is set only on type-level Write nodes.
            if (!forInstance)
            {
                node.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return node;
        }
        #endregion
    }
    #endregion
}
