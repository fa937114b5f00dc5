/*
 * Builds the address-space nodes for the Write, GetPosition, SetPosition and OpenWithMasks methods
 * and the LastUpdateTime property under TicketAuthorities, plus the InputArguments and
 * OutputArguments properties of the first three. Each builder creates a node with a default
 * Onboarding-namespace NodeId. When building for an instance, it swaps that id for another one
 * chosen by whether the parent's NodeId is Onboarding 1265 or 1350. Method builders then attach
 * argument properties from a builder chosen by the same parent test, passing the new method node
 * as the arguments' parent. Type-level nodes (forInstance false) get the Mandatory modelling rule
 * and instance nodes do not.
 */
namespace Opc.Ua.Onboarding;

public static partial class OpcUaOnboardingExtensions
{
    #region WriteMethodState

    #region CreateDeviceRegistrarAdminType_TicketAuthorities_Write Methods

    /// <summary>
    /// Builds the Write method node. With forInstance true, both the NodeId and the argument
    /// builder follow the parent. For example, a parent with Onboarding id 1265 gives NodeId 1288
    /// and arguments from the DeviceRegistrarType builder, and a parent with 1350 gives 1373 and
    /// the DeviceRegistrar builder. Any other parent keeps 1198 and uses this file's AdminType
    /// builder.
    /// </summary>
    internal static WriteMethodState CreateDeviceRegistrarAdminType_TicketAuthorities_Write(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // value_ is the same object viewed as NodeState; base attributes are set through it, while
        // method-specific members such as MethodDeclarationId and Executable are set through
        // state.
        var state = new WriteMethodState(parent) { SymbolicName = "Write" };
        var value_ = (NodeState)state;
        // Default id of the type-level declaration, kept unless the instance branch below
        // recognises the parent. Creating it through context.NamespaceUris makes the namespace
        // index match this context's table.
        value_.NodeId = NodeId.Create(1198, Namespaces.Onboarding, context.NamespaceUris);

        // Instance ids are remapped only for the two recognised parents. A null or unrecognised
        // parent leaves 1198, so such an instance carries the same NodeId as the type declaration.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1288, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1373, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        // Points the method at its declaration in the base OpcUa namespace; the display-name key
        // below ties it to the FileType Write method.
        state.MethodDeclarationId = NodeId.Create(11588, Namespaces.OpcUa, context.NamespaceUris);
        // The browse name uses the OpcUa namespace index, not Onboarding, so it matches the
        // declaration referenced above even though the NodeId lives in the Onboarding namespace.
        value_.BrowseName =
            new QualifiedName("Write",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        // Three-part text: the FileType resource key, an empty locale, and "Write" as the visible
        // text.
        value_.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");

        // NumericId stays 1198 even when the NodeId was remapped to 1288 or 1373, so on instances
        // the two values differ.
        state.NumericId = 1198;
        // Neither clients in general nor the current user may change any attribute of this node.
        value_.WriteMask = AttributeWriteMask.None;
        value_.UserWriteMask = AttributeWriteMask.None;
        // The reference from the parent to this method uses id 47 of the OpcUa namespace; every
        // method builder here uses 47 and every property builder uses 46.
        state.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
        // Both flags must be true for the method to be callable at all and by the current user.
        state.Executable = true;
        state.UserExecutable = true;
        // Argument selection repeats the parent test used for the NodeId, so id and arguments
        // follow the same branch. state, whose NodeId is already final at this point, is passed as
        // the arguments' parent.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarType_Administration_TicketAuthorities_Write_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrar_Administration_TicketAuthorities_Write_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else
            {
                // Instance under an unrecognised parent: this file's own builder is used with
                // forInstance true, so the arguments get no modelling rule.
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarAdminType_TicketAuthorities_Write_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
        }
        else
        {
            // Type-level path, also reached when forInstance is true but parent is null.
            // forInstance is passed through, so a type declaration's arguments are marked
            // Mandatory as well.
            state.CreateOrReplaceInputArguments(
                context,
                CreateDeviceRegistrarAdminType_TicketAuthorities_Write_InputArguments(
                    context,
                    state,
                    forInstance),
                false);
        }

        // Only type declarations get the Mandatory modelling rule; instances are left without one.
        if (!forInstance)
        {
            state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return state;
    }

    /// <summary>
    /// Builds Write's InputArguments: a read-only array of two scalar Argument descriptions,
    /// FileHandle and Data. The NodeId changes from 1199 to 1289 or 1374 only when parent.NodeId is
    /// 1265 or 1350. That test looks at whatever node is passed in as parent, which the method
    /// builders pass as the method node itself.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>>
        CreateDeviceRegistrarAdminType_TicketAuthorities_Write_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The property holds an ArrayOf<Argument>, built through StructureBuilder because each
        // element is an Argument structure rather than a plain value.
        var value_ = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        ((NodeState)value_).SymbolicName = "InputArguments";
        ((NodeState)value_).NodeId = NodeId.Create(1199, Namespaces.Onboarding, context.NamespaceUris);

        // Same two-parent remap as the method builders, applied to this property's own id.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1289, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1374, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        // TypeDefinitionId and NumericId stay at their defaults whatever NodeId was chosen above;
        // for example, an instance with id 1289 still reports NumericId 1199.
        value_.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
        value_.NumericId = 1199;
        ((NodeState)value_).BrowseName =
            new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        ((NodeState)value_).DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        ((NodeState)value_).WriteMask = AttributeWriteMask.None;
        ((NodeState)value_).UserWriteMask = AttributeWriteMask.None;
        // Attached to its method with id 46 of the OpcUa namespace, the same reference used for
        // every property in this file.
        value_.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
        value_.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
        // ValueRank 1 with ArrayDimensions {2} declares a one-dimensional array of exactly two
        // entries. This length must stay equal to the number of Argument entries set as the value
        // below.
        value_.ValueRank = 1;
        value_.ArrayDimensions = new uint[] { 2 };
        // Only the current value can be read, by clients in general and by the current user; the
        // list cannot be written, and Historizing false keeps no history.
        value_.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
        value_.Historizing = false;
        // FileHandle comes first and Data second. Method inputs are matched by position, so this
        // order is the call order. Both are scalars with no dimensions and no description.
        value_.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
        {
            new Argument()
                { Name = "FileHandle", DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
            new Argument()
                { Name = "Data", DataType = NodeId.Create(15, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
        }), false);

        ((NodeState)value_).Specification = "Part5";
        // Argument properties follow the same modelling-rule rule as their methods: Mandatory only
        // on type declarations.
        if (!forInstance)
        {
            value_.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return value_;
    }

    #endregion

    #region CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition Methods

    /// <summary>
    /// Builds the GetPosition method. It uses the same id scheme as Write (1200, or 1290/1375 for
    /// instances) but also attaches OutputArguments, chosen by a second copy of the parent test.
    /// For example, parent 1350 gives NodeId 1375, inputs from the DeviceRegistrar GetPosition
    /// builder and outputs from its matching output builder.
    /// </summary>
    internal static GetPositionMethodState
        CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // state is typed as GetPositionMethodState; value_ is the same node seen as NodeState for
        // the shared attributes.
        var state = new GetPositionMethodState(parent) { SymbolicName = "GetPosition" };
        var value_ = (NodeState)state;
        value_.NodeId = NodeId.Create(1200, Namespaces.Onboarding, context.NamespaceUris);

        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1290, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1375, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        // Declaration id in the OpcUa namespace, paired with the FileType GetPosition display-name
        // key below.
        state.MethodDeclarationId = NodeId.Create(11590, Namespaces.OpcUa, context.NamespaceUris);
        value_.BrowseName =
            new QualifiedName("GetPosition",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        // Same key, empty locale and visible-text layout as Write's display name.
        value_.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", string.Empty,
            "GetPosition");

        // NumericId stays 1200 on remapped instances, just as Write keeps 1198.
        state.NumericId = 1200;
        value_.WriteMask = AttributeWriteMask.None;
        value_.UserWriteMask = AttributeWriteMask.None;
        state.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
        state.Executable = true;
        state.UserExecutable = true;
        // Inputs are chosen first, then outputs in a separate block below; both blocks must keep
        // identical conditions.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
        }
        else
        {
            state.CreateOrReplaceInputArguments(
                context,
                CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition_InputArguments(
                    context,
                    state,
                    forInstance),
                false);
        }

        // Output arguments use the same three-way parent test as the inputs. If one block's
        // conditions changed without the other's, an instance could get inputs and outputs from
        // builders meant for different parents.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceOutputArguments(
                    context,
                    CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition_OutputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceOutputArguments(
                    context,
                    CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_OutputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else
            {
                state.CreateOrReplaceOutputArguments(
                    context,
                    CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition_OutputArguments(
                        context,
                        state,
                        true),
                    false);
            }
        }
        else
        {
            // Type-level or null-parent path for outputs. forInstance is passed through unchanged,
            // as for the inputs.
            state.CreateOrReplaceOutputArguments(
                context,
                CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition_OutputArguments(
                    context,
                    state,
                    forInstance),
                false);
        }

        // As with Write, only type declarations get the Mandatory rule.
        if (!forInstance)
        {
            state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return state;
    }

    /// <summary>
    /// GetPosition's InputArguments: a single scalar FileHandle. Ids are 1201 by default, or 1291
    /// and 1376 under the recognised parents.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>>
        CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var value_ = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        ((NodeState)value_).SymbolicName = "InputArguments";
        ((NodeState)value_).NodeId = NodeId.Create(1201, Namespaces.Onboarding, context.NamespaceUris);

        // The remap is tested against the node passed as parent, here the method node supplied by
        // the GetPosition builder.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1291, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1376, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        value_.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
        value_.NumericId = 1201;
        ((NodeState)value_).BrowseName =
            new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        ((NodeState)value_).DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        ((NodeState)value_).WriteMask = AttributeWriteMask.None;
        ((NodeState)value_).UserWriteMask = AttributeWriteMask.None;
        value_.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
        value_.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
        value_.ValueRank = 1;
        // One dimension of length 1, matching the single FileHandle argument in the value.
        value_.ArrayDimensions = new uint[] { 1 };
        value_.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
        value_.Historizing = false;
        // FileHandle uses the same data type as in Write, so a handle used with one method has the
        // same type for the others.
        value_.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
        {
            new Argument()
                { Name = "FileHandle", DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
        }), false);

        ((NodeState)value_).Specification = "Part5";
        if (!forInstance)
        {
            value_.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return value_;
    }

    /// <summary>
    /// GetPosition's OutputArguments: a single scalar Position. Ids are 1202 by default, or 1292
    /// and 1377 under the recognised parents.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>>
        CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Built like the input list; only the symbolic name, browse name and contents differ.
        var value_ = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        ((NodeState)value_).SymbolicName = "OutputArguments";
        ((NodeState)value_).NodeId = NodeId.Create(1202, Namespaces.Onboarding, context.NamespaceUris);

        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1292, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1377, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        // The type definition matches the input properties, so both argument lists are the same
        // kind of property.
        value_.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
        value_.NumericId = 1202;
        ((NodeState)value_).BrowseName =
            new QualifiedName("OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        ((NodeState)value_).DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        ((NodeState)value_).WriteMask = AttributeWriteMask.None;
        ((NodeState)value_).UserWriteMask = AttributeWriteMask.None;
        value_.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
        value_.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
        value_.ValueRank = 1;
        // Length 1 matches the single Position entry.
        value_.ArrayDimensions = new uint[] { 1 };
        value_.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
        value_.Historizing = false;
        // Position has the same data type as SetPosition's Position input (OpcUa id 9), so a value
        // read with GetPosition can be passed to SetPosition without conversion.
        value_.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
        {
            new Argument()
                { Name = "Position", DataType = NodeId.Create(9, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
        }), false);

        ((NodeState)value_).Specification = "Part5";
        if (!forInstance)
        {
            value_.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return value_;
    }

    #endregion

    #region CreateDeviceRegistrarAdminType_TicketAuthorities_SetPosition Methods

    /// <summary>
    /// Builds the SetPosition method, which has input arguments but no outputs. Ids are 1203 by
    /// default, or 1293 and 1378 under the recognised parents.
    /// </summary>
    internal static SetPositionMethodState
        CreateDeviceRegistrarAdminType_TicketAuthorities_SetPosition(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var state = new SetPositionMethodState(parent) { SymbolicName = "SetPosition" };
        var value_ = (NodeState)state;
        value_.NodeId = NodeId.Create(1203, Namespaces.Onboarding, context.NamespaceUris);

        // Same remap rule as the other methods; an unrecognised or null parent keeps 1203.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1293, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1378, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        state.MethodDeclarationId = NodeId.Create(11593, Namespaces.OpcUa, context.NamespaceUris);
        value_.BrowseName =
            new QualifiedName("SetPosition",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        value_.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", string.Empty,
            "SetPosition");

        // NumericId stays 1203 on remapped instances.
        state.NumericId = 1203;
        value_.WriteMask = AttributeWriteMask.None;
        value_.UserWriteMask = AttributeWriteMask.None;
        state.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
        state.Executable = true;
        state.UserExecutable = true;
        // Only the input block exists here, so SetPosition nodes never receive an OutputArguments
        // property from this builder.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarAdminType_TicketAuthorities_SetPosition_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
        }
        else
        {
            // Type-level or null-parent path, with forInstance passed through.
            state.CreateOrReplaceInputArguments(
                context,
                CreateDeviceRegistrarAdminType_TicketAuthorities_SetPosition_InputArguments(
                    context,
                    state,
                    forInstance),
                false);
        }

        if (!forInstance)
        {
            state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return state;
    }

    /// <summary>
    /// SetPosition's InputArguments: FileHandle then Position, both scalar. Ids are 1204 by
    /// default, or 1294 and 1379 under the recognised parents.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>>
        CreateDeviceRegistrarAdminType_TicketAuthorities_SetPosition_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var value_ = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        ((NodeState)value_).SymbolicName = "InputArguments";
        ((NodeState)value_).NodeId = NodeId.Create(1204, Namespaces.Onboarding, context.NamespaceUris);

        // The remap checks the parent node handed in, normally the SetPosition method node.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1294, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1379, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        value_.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
        value_.NumericId = 1204;
        ((NodeState)value_).BrowseName =
            new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        ((NodeState)value_).DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        ((NodeState)value_).WriteMask = AttributeWriteMask.None;
        ((NodeState)value_).UserWriteMask = AttributeWriteMask.None;
        value_.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
        value_.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
        value_.ValueRank = 1;
        // Two dimensions' worth of entries is wrong wording to avoid here: ArrayDimensions {2}
        // simply declares one array of length 2, matching FileHandle and Position.
        value_.ArrayDimensions = new uint[] { 2 };
        value_.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
        value_.Historizing = false;
        // The order is FileHandle, then Position; callers pass inputs in this order.
        value_.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
        {
            new Argument()
                { Name = "FileHandle", DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
            new Argument()
                { Name = "Position", DataType = NodeId.Create(9, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
        }), false);

        ((NodeState)value_).Specification = "Part5";
        if (!forInstance)
        {
            value_.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return value_;
    }

    #endregion

    #region TicketAuthorities-Specific Methods

    #region CreateDeviceRegistrarAdminType_TicketAuthorities_LastUpdateTime Methods

    /// <summary>
    /// Builds the LastUpdateTime property: a scalar, read-only time value. Ids are 1205 by default,
    /// or 1295 and 1380 under the recognised parents. Unlike the argument properties, it sets no
    /// Specification.
    /// </summary>
    internal static PropertyState<DateTimeUtc> CreateDeviceRegistrarAdminType_TicketAuthorities_LastUpdateTime(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // VariantBuilder is used because the value is a single scalar rather than a list of
        // structures.
        var value_ = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
        ((NodeState)value_).SymbolicName = "LastUpdateTime";
        ((NodeState)value_).NodeId = NodeId.Create(1205, Namespaces.Onboarding, context.NamespaceUris);
        // Same two-parent remap as the other builders.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1295, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                ((NodeState)value_).NodeId = NodeId.Create(1380, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        value_.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
        // NumericId stays 1205 even when the NodeId is 1295 or 1380.
        value_.NumericId = 1205;
        ((NodeState)value_).BrowseName =
            new QualifiedName("LastUpdateTime",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        ((NodeState)value_).DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty,
            "LastUpdateTime");
        ((NodeState)value_).WriteMask = AttributeWriteMask.None;
        ((NodeState)value_).UserWriteMask = AttributeWriteMask.None;
        value_.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
        value_.DataType = NodeId.Create(294, Namespaces.OpcUa, context.NamespaceUris);
        // A scalar, unlike the array-valued argument properties.
        value_.ValueRank = ValueRanks.Scalar;
        value_.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        value_.MinimumSamplingInterval = Opc.Ua.MinimumSamplingIntervals.Continuous;
        value_.Historizing = false;
        // The initial value is DateTimeUtc.MinValue, so a read before any update returns the
        // minimum time rather than an empty variant.
        value_.WrappedValue = Variant.From(DateTimeUtc.MinValue);

        if (!forInstance)
        {
            value_.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return value_;
    }

    #endregion

    #region CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks Methods

    /// <summary>
    /// Builds the OpenWithMasks method with both input and output arguments, chosen by the same
    /// three-way parent test. Ids are 1208 by default, or 1298 and 1383 under the recognised
    /// parents.
    /// </summary>
    internal static OpenWithMasksMethodState
        CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var state = new OpenWithMasksMethodState(parent) { SymbolicName = "OpenWithMasks" };
        var value_ = (NodeState)state;
        value_.NodeId = NodeId.Create(1208, Namespaces.Onboarding, context.NamespaceUris);
        // Remap to 1298 or 1383 only for the two recognised parents when building an instance.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1298, Namespaces.Onboarding, context.NamespaceUris);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                value_.NodeId = NodeId.Create(1383, Namespaces.Onboarding, context.NamespaceUris);
            }
        }

        // Declaration id 12543 in the OpcUa namespace, paired with the TrustListType display-name
        // key below rather than a FileType one.
        state.MethodDeclarationId = NodeId.Create(12543, Namespaces.OpcUa, context.NamespaceUris);
        value_.BrowseName =
            new QualifiedName("OpenWithMasks",
                context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        // Same key, empty locale and visible-text layout as the other methods, here with a
        // TrustListType key.
        value_.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty,
            "OpenWithMasks");
        // NumericId stays 1208 on remapped instances.
        state.NumericId = 1208;
        value_.WriteMask = AttributeWriteMask.None;
        value_.UserWriteMask = AttributeWriteMask.None;
        state.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
        state.Executable = true;
        state.UserExecutable = true;
        // Input selection, followed by a matching output block; both blocks pass state as the
        // arguments' parent.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else
            {
                state.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks_InputArguments(
                        context,
                        state,
                        true),
                    false);
            }
        }
        else
        {
            state.CreateOrReplaceInputArguments(
                context,
                CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks_InputArguments(
                    context,
                    state,
                    forInstance),
                false);
        }

        // Outputs use the same parent test as the inputs, so an instance's inputs and outputs come
        // from builders for the same parent.
        if (forInstance && parent != null)
        {
            if (parent.NodeId == NodeId.Create(1265, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceOutputArguments(
                    context,
                    CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else if (parent.NodeId ==
                NodeId.Create(1350, Namespaces.Onboarding, context.NamespaceUris))
            {
                state.CreateOrReplaceOutputArguments(
                    context,
                    CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(
                        context,
                        state,
                        true),
                    false);
            }
            else
            {
                state.CreateOrReplaceOutputArguments(
                    context,
                    CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks_OutputArguments(
                        context,
                        state,
                        true),
                    false);
            }
        }
        else
        {
            // Type-level or null-parent path for outputs, with forInstance passed through.
            state.CreateOrReplaceOutputArguments(
                context,
                CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks_OutputArguments(
                    context,
                    state,
                    forInstance),
                false);
        }

        // As elsewhere, only type declarations get the Mandatory modelling rule.
        if (!forInstance)
        {
            state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return state;
    }

    #endregion

    #endregion

    #endregion
}
