/*
 * Builds the OPC UA node-state objects for one file-access object in the onboarding model: two
 * read-only properties, three methods, and the InputArguments and OutputArguments properties those
 * methods carry. Each factory is an extension on ISystemContext: it creates a node under the given
 * parent, resolves its NodeId through context.NamespaceUris, and fills in its attributes. The
 * forInstance flag chooses between a type-level declaration and an instance. A declaration keeps
 * its default id and gets a modelling rule. An instance has its id remapped when the parent is one
 * of two known nodes, and gets no modelling rule. The method factories build their argument
 * properties by passing the method itself as the parent, so the method's NodeId has to be settled
 * before those calls.
 */
namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Creates the boolean UserWritable property. Its default value is false and clients can
        /// only read it. The NodeId is the type-level one unless forInstance is true and the parent
        /// is one of the two known instance parents.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrarAdminType_TicketAuthorities_UserWritable(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created with the parent passed in. Scalar properties in this file
            // use VariantBuilder, while the Argument-array properties use
            // StructureBuilder<Argument>, so the builder has to change together with the value
            // type.
            var instance = PropertyState<bool>.With<VariantBuilder>(parent);
            // node and variable are two typed views of the same instance, so they can set
            // attributes declared on different base classes. Nothing is copied, and every
            // assignment through either one lands on the returned object.
            var node = (NodeState)instance;
            var variable = (BaseVariableState)instance;
            node.SymbolicName = "UserWritable";
            // The numeric id is resolved against the onboarding namespace URI through
            // context.NamespaceUris. The resulting namespace index therefore depends on the
            // context's table, not on a fixed index.
            node.NodeId = NodeId.Create(1185, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Remapping happens only for instances that have a parent; with a null parent or
            // forInstance false the default 1185 stays. The instance ids are hard-coded per parent
            // rather than computed. They sit a constant 90 above the default for parent 1265 (1185
            // → 1275) and 175 above it for parent 1350 (1185 → 1360). The same offsets hold for
            // every factory in this file.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: forInstance true with a parent whose NodeId equals onboarding id
                    // 1265 gives this property id 1275. Any other parent keeps 1185.
                    node.NodeId = NodeId.Create(1275, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1360, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The type definition, reference type and data type ids below are resolved in the
            // standard UA namespace, not the onboarding one. They are shared by all properties in
            // this file.
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId is set to the type-level number 1185 even when the NodeId was remapped to
            // 1275 or 1360 above.
            variable.NumericId = 1185u;
            // The browse name lives in the standard UA namespace. GetIndexOrAppend adds that URI
            // to the context's table if it is not already there, so this call can grow the
            // namespace table.
            node.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a lookup key for the display name, the locale is empty, and
            // "UserWritable" is the text used when nothing else applies.
            node.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, "UserWritable");
            // No attribute of this node is writable, by anyone or by the current user.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank -1 makes the value a scalar; the argument properties further down use 1
            // for a one-dimensional array.
            variable.ValueRank = -1;
            // Access level 1 sets only the read bit for both the node and the user, so writes to
            // the value are refused at the attribute level.
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // The boolean default must agree with the data type id set a few lines above. Changing
            // one without the other would give a value that does not match its declared type.
            variable.WrappedValue = Variant.From(false);
            // Only the type-level declaration gets a modelling rule. The NodeId is built from a
            // bare number, with no namespace URI, unlike the other ids here. Instances leave
            // ModellingRuleId unset.
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)variable).ModellingRuleId = modellingRuleId;
            }
            return instance;
        }

        /// <summary>
        /// Creates the OpenCount property, which follows the same pattern as UserWritable but holds
        /// a ushort that defaults to 0. Its ids are 1186 by default, 1276 under parent 1265 and
        /// 1361 under parent 1350.
        /// </summary>
        internal static PropertyState<ushort> CreateDeviceRegistrarAdminType_TicketAuthorities_OpenCount(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var instance = PropertyState<ushort>.With<VariantBuilder>(parent);
            var node = (NodeState)instance;
            var variable = (BaseVariableState)instance;
            node.SymbolicName = "OpenCount";
            node.NodeId = NodeId.Create(1186, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1276, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1361, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1186u;
            node.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Data type id 5 is paired with the ushort value and the PropertyState<ushort> type;
            // all three must change together.
            variable.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // The cast is needed because a bare 0 is an int literal and would pick the int
            // overload of Variant.From, so the stored value would not match the ushort property
            // type.
            variable.WrappedValue = Variant.From((ushort)0);
            // As with UserWritable, only the declaration (forInstance false) is tagged with a
            // modelling rule.
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)variable).ModellingRuleId = modellingRuleId;
            }
            return instance;
        }

        /// <summary>
        /// Creates the Open method node, then attaches its input and output argument properties.
        /// The argument builder is chosen by which parent the instance sits under.
        /// </summary>
        internal static OpenMethodState CreateDeviceRegistrarAdminType_TicketAuthorities_Open(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // OpenMethodState is created with the parent. The method's own NodeId is then set
            // before the argument factories run, because they receive this method as their parent.
            var state = new OpenMethodState(parent);
            var node = (NodeState)state;
            var method = (MethodState)state;
            node.SymbolicName = "Open";
            // Default id 1190. As an instance it becomes 1280 under parent 1265 and 1365 under
            // parent 1350.
            node.NodeId = NodeId.Create(1190, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1280, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1365, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId points at a method in the standard UA namespace, so this node is
            // tied to that declaration.
            method.MethodDeclarationId = NodeId.Create(11580, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
            ((BaseInstanceState)method).NumericId = 1190u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            ((BaseInstanceState)method).ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are true, so the node does not block calls by itself; whatever handler is
            // bound to OpenMethodState decides what a call does.
            method.Executable = true;
            method.UserExecutable = true;
            // For an instance under parent 1265 or 1350, argument nodes come from the per-parent
            // helpers of this partial class. Any other instance parent uses this file's own
            // InputArguments factory with forInstance true. Trace for that last case: the method's
            // NodeId is still 1190, the factory compares it with 1265 and 1350, neither matches,
            // so the argument keeps id 1191 and gets no modelling rule.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_InputArguments(context, state, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open_InputArguments(context, state, true), false);
                }
                else
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Open_InputArguments(context, state, true), false);
                }
            }
            else
            {
                // Reached when forInstance is false, or when it is true but parent is null.
                // forInstance is passed through, so a declaration's argument property also gets
                // the modelling rule. A parentless instance still builds arguments, but keeps
                // their default ids.
                state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Open_InputArguments(context, state, forInstance), false);
            }
            // Output arguments are chosen with the same three-way test, so input and output always
            // come from the same family of helpers for a given parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Open_OutputArguments(context, state, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open_OutputArguments(context, state, true), false);
                }
                else
                {
                    state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Open_OutputArguments(context, state, true), false);
                }
            }
            else
            {
                state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Open_OutputArguments(context, state, forInstance), false);
            }
            // The declaration-only modelling rule is set last. The method's own tagging is
            // independent of what the argument factories did for their nodes.
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)method).ModellingRuleId = modellingRuleId;
            }
            return state;
        }

        /// <summary>
        /// Builds the InputArguments property of Open: a read-only array holding a single Argument
        /// named Mode. When parent is the method, the remap below compares the method's NodeId, not
        /// the outer object's.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_Open_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Argument arrays are built with StructureBuilder<Argument> to match the
            // ArrayOf<Argument> value stored below.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            var node = (NodeState)instance;
            var variable = (BaseVariableState)instance;
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1191, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Remap targets are 1281 under 1265 and 1366 under 1350, the same +90 and +175 offsets
            // from 1191. These branches only fire if the parent passed in has one of those two ids
            // itself.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1281, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1366, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1191u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Every argument property in this file uses data type id 296 together with an
            // ArrayOf<Argument> value.
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {1} declares a one-dimensional array of length 1.
            // That length matches the single Argument placed in the value, and must be updated if
            // arguments are added.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[1] { 1u };
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // The value is a one-element Argument array wrapped as a structure variant. Clients
            // read this to learn the method's call signature.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[1]
            {
                new Argument
                {
                    // Mode is a scalar argument (ValueRank -1) with no array dimensions and a null
                    // description; its data type id is 3 in the standard namespace.
                    Name = "Mode",
                    DataType = NodeId.Create(3, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Specification is set only on the argument properties in this file, not on the
            // UserWritable and OpenCount properties.
            node.Specification = "Part5";
            // The declaration gets a modelling rule; instance argument nodes do not.
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)variable).ModellingRuleId = modellingRuleId;
            }
            return instance;
        }

        /// <summary>
        /// Builds the OutputArguments property of Open: a one-element array whose only Argument is
        /// FileHandle.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_Open_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            var node = (NodeState)instance;
            var variable = (BaseVariableState)instance;
            node.SymbolicName = "OutputArguments";
            // Default 1192; under the two known parents the id becomes 1282 or 1367 when
            // forInstance is true.
            node.NodeId = NodeId.Create(1192, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1282, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1367, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1192u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // One dimension of length 1, matching the single FileHandle entry.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[1] { 1u };
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[1]
            {
                new Argument
                {
                    // FileHandle uses data type id 7. The Close input and the first Read input use
                    // the same id, so these declarations must be kept in step if the handle type
                    // changes.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Same Specification tag as the other argument properties.
            node.Specification = "Part5";
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)variable).ModellingRuleId = modellingRuleId;
            }
            return instance;
        }

        /// <summary>
        /// Creates the Close method with id 1193, remapped to 1283 or 1368 for the two known
        /// parents. Close builds only input arguments; no OutputArguments property is created here.
        /// </summary>
        internal static CloseMethodState CreateDeviceRegistrarAdminType_TicketAuthorities_Close(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var state = new CloseMethodState(parent);
            var node = (NodeState)state;
            var method = (MethodState)state;
            node.SymbolicName = "Close";
            node.NodeId = NodeId.Create(1193, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1283, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1368, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Close is tied to a different method declaration in the standard namespace than Open
            // and Read.
            method.MethodDeclarationId = NodeId.Create(11583, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
            ((BaseInstanceState)method).NumericId = 1193u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            ((BaseInstanceState)method).ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Executable and UserExecutable are both set true on the node, as with Open and Read.
            method.Executable = true;
            method.UserExecutable = true;
            // Input argument selection follows the same three-way choice as Open. The else branch
            // handles declarations and parentless instances.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Close_InputArguments(context, state, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Close_InputArguments(context, state, true), false);
                }
                else
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Close_InputArguments(context, state, true), false);
                }
            }
            else
            {
                state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Close_InputArguments(context, state, forInstance), false);
            }
            // Only the type-level declaration is tagged with the modelling rule.
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)method).ModellingRuleId = modellingRuleId;
            }
            return state;
        }

        /// <summary>
        /// Builds Close's InputArguments: a one-element array holding FileHandle. Ids are 1194 by
        /// default, or 1284 or 1369 for the known parents.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_Close_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            var node = (NodeState)instance;
            var variable = (BaseVariableState)instance;
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1194, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1284, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1369, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1194u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 1, matching the single argument.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[1] { 1u };
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[1]
            {
                new Argument
                {
                    // This FileHandle must use the same data type as the FileHandle output of
                    // Open.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Tagged with the same Specification value as the other argument lists.
            node.Specification = "Part5";
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)variable).ModellingRuleId = modellingRuleId;
            }
            return instance;
        }

        /// <summary>
        /// Creates the Read method with id 1195, remapped to 1285 or 1370. It builds both input and
        /// output arguments, in the same order and with the same parent-based choice as Open.
        /// </summary>
        internal static ReadMethodState CreateDeviceRegistrarAdminType_TicketAuthorities_Read(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var state = new ReadMethodState(parent);
            var node = (NodeState)state;
            var method = (MethodState)state;
            node.SymbolicName = "Read";
            node.NodeId = NodeId.Create(1195, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1285, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1370, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Read is tied to its own method declaration in the standard UA namespace.
            method.MethodDeclarationId = NodeId.Create(11585, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
            ((BaseInstanceState)method).NumericId = 1195u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            ((BaseInstanceState)method).ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Input arguments come from the per-parent helpers for 1265 and 1350, and from this
            // file's factory otherwise.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_InputArguments(context, state, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read_InputArguments(context, state, true), false);
                }
                else
                {
                    state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Read_InputArguments(context, state, true), false);
                }
            }
            else
            {
                state.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Read_InputArguments(context, state, forInstance), false);
            }
            // The output list is chosen separately but with the identical test, so a given parent
            // always gets a matching input/output pair.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Read_OutputArguments(context, state, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read_OutputArguments(context, state, true), false);
                }
                else
                {
                    state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Read_OutputArguments(context, state, true), false);
                }
            }
            else
            {
                state.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Read_OutputArguments(context, state, forInstance), false);
            }
            // The modelling rule is applied only when building the declaration.
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)method).ModellingRuleId = modellingRuleId;
            }
            return state;
        }

        /// <summary>
        /// Builds Read's InputArguments: two scalar arguments, FileHandle followed by Length. Ids
        /// are 1196 by default, or 1286 or 1371 for the known parents.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_Read_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            var node = (NodeState)instance;
            var variable = (BaseVariableState)instance;
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1196, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1286, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1371, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1196u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // The dimension here is 2 because the value holds two Argument entries. This number
            // must track the array length below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[1] { 2u };
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // Argument order is part of the signature: FileHandle comes first, then Length (data
            // type id 6). Reordering would change which input value a caller's position maps to.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[2]
            {
                new Argument
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "Length",
                    DataType = NodeId.Create(6, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            node.Specification = "Part5";
            // As with every factory here, an instance skips the modelling rule.
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)variable).ModellingRuleId = modellingRuleId;
            }
            return instance;
        }

        /// <summary>
        /// Builds Read's OutputArguments: one scalar argument named Data with data type id 15. Ids
        /// are 1197 by default, or 1287 or 1372 for the known parents.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_Read_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            var node = (NodeState)instance;
            var variable = (BaseVariableState)instance;
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(1197, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1287, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1372, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1197u;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A single dimension of length 1 matches the one Data entry.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[1] { 1u };
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[1]
            {
                new Argument
                {
                    // Data is declared scalar (ValueRank -1) with no dimensions, so the whole
                    // result comes back as one value of the declared type.
                    Name = "Data",
                    DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Same Specification tag as the other argument properties.
            node.Specification = "Part5";
            if (!forInstance)
            {
                var modellingRuleId = new NodeId(78);
                ((BaseInstanceState)variable).ModellingRuleId = modellingRuleId;
            }
            // The caller receives the property with its attributes and value filled in. Linking it
            // into the tree is done by the caller, for example through
            // CreateOrReplaceOutputArguments in the Read factory.
            return instance;
        }
    }
}
