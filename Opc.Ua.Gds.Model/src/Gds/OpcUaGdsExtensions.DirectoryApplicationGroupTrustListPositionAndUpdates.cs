/*
 * Builds the nodes that sit under the GDS Directory's default application group: its trust list's
 * methods for file position, opening with masks, closing with update, and adding or removing
 * certificates, plus the trust list's LastUpdateTime and the group's CertificateTypes property.
 * Each factory is an extension on ISystemContext that creates one node state under the given
 * parent, assigns a fixed numeric NodeId in the GDS namespace, qualifies its browse name with the
 * base UA namespace, sets its attributes and starting value, and returns it. Method factories call
 * their matching argument-property factories, pass the new method node as parent, and attach the
 * results. The same forInstance flag flows from each method to its arguments: false gives every
 * node built the Mandatory modelling rule, true leaves it unset. The only state they touch beyond
 * the new nodes is context.NamespaceUris, which browse-name lookups may extend.
 */
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Creates the nodes of the Gds information model.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments
        /// <summary>
        /// Builds the OutputArguments property for the trust list's GetPosition method and returns
        /// it without attaching it, so the caller must add it to a method node. The value describes
        /// a single output, Position, and the array attributes are sized to match that one element.
        /// With forInstance false the property gets the Mandatory modelling rule; with true it gets
        /// none.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // StructureBuilder<Argument> is chosen because the value is an array of Argument
            // structures; the properties in this file that hold plain values (a time, a NodeId
            // array) use VariantBuilder instead.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // NodeId.Create resolves the GDS namespace URI through context.NamespaceUris, so the
            // numeric id 634 keeps pointing at this node whatever index that URI has in the
            // running server's table.
            variable.NodeId = NodeId.Create(634, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the numeric part of the NodeId set above; if one changes, the
            // other must change with it or the two will name different nodes.
            variable.NumericId = 634;
            // The browse name is qualified by the base UA namespace, not the GDS one, since the
            // name comes from Opc.Ua.BrowseNames; GetIndexOrAppend adds that URI when it is
            // absent, so this line can grow context.NamespaceUris.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The resource key and locale are both empty, so only the default text gives this
            // argument property its display name.
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.OutputArguments);
            // A WriteMask and UserWriteMask of 0 leave none of the node's attributes writable, and
            // the AccessLevel of 1 below sets only the lowest access bit for both the node and the
            // user.
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            // Reference type 46 links this property to its parent; the method factories in this
            // file use 47 instead, so turning one pattern into the other needs this id changed as
            // well.
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 296 has to stay in step with the Argument element type of the array stored
            // in WrappedValue.
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {1} declares a one-dimensional array of exactly one
            // element, matching the single Argument below; the SetPosition inputs, with two
            // arguments, use {2}.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The array holds one Argument, and FromStructure wraps it in a Variant so it can
            // serve as the ArrayOf<Argument> value of this property.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    // Position uses data type id 9, the same id as the Position input of
                    // SetPosition, so a value read back from GetPosition fits that input
                    // unchanged.
                    Name = "Position",
                    DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Specification "Part5" is set here and on the SetPosition input arguments only; the
            // other argument properties in this file leave it unset.
            variable.Specification = "Part5";
            // This flag affects only the modelling rule; every other attribute is identical
            // whether the node is built for an instance or not.
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition
        /// <summary>
        /// Builds the SetPosition method node, then builds its InputArguments property and attaches
        /// it; no output-arguments property is attached. Ids run in sequence: the method is 635 and
        /// its input property 636. The method node is passed as the parent of the argument
        /// property, and forInstance is forwarded, so the method and its arguments either both
        /// carry the Mandatory rule or both lack it.
        /// </summary>
        internal static SetPositionMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var setPositionMethodState = new SetPositionMethodState(parent);
            setPositionMethodState.SymbolicName = Opc.Ua.BrowseNames.SetPosition;
            setPositionMethodState.NodeId = NodeId.Create(635, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId 11593 lies in the base UA namespace, so this method node points
            // at the declaration it implements rather than at a GDS node.
            setPositionMethodState.MethodDeclarationId = NodeId.Create(11593, "http://opcfoundation.org/UA/", context.NamespaceUris);
            setPositionMethodState.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SetPosition, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display-name resource key names FileType, while the other methods in this file
            // use TrustListType keys; the default text is the browse name either way.
            setPositionMethodState.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", "", Opc.Ua.BrowseNames.SetPosition);
            // Must equal the numeric part of the NodeId above, 635.
            setPositionMethodState.NumericId = 635;
            setPositionMethodState.WriteMask = 0;
            setPositionMethodState.UserWriteMask = 0;
            // Reference type 47 links methods to their parent; the properties in this file use 46.
            setPositionMethodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are set, so the node's attributes mark the method as callable in general
            // and for the current user.
            setPositionMethodState.Executable = true;
            setPositionMethodState.UserExecutable = true;
            // The argument property is created inside this call with the method as its parent, so
            // it exists and is parented before CreateOrReplaceInputArguments attaches it.
            setPositionMethodState.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, setPositionMethodState, forInstance), false);
            if (!forInstance) { setPositionMethodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return setPositionMethodState;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments
        /// <summary>
        /// Builds the InputArguments property of SetPosition, holding two scalar arguments:
        /// FileHandle first, then Position. Callers supply input values by position, so the order
        /// of the two entries is part of the method's signature and swapping them changes which
        /// value is read as which. The property id 636 follows the method's 635.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(636, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 636;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Dimension 2 matches the two Argument entries in the value below; adding or removing
            // an entry means changing this number too.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{2};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    // FileHandle uses data type id 7, the same id as the FileHandle returned by
                    // OpenWithMasks and taken by CloseAndUpdate, so a handle obtained from one
                    // fits the others.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "Position",
                    DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Same Specification value as the GetPosition output arguments; the other argument
            // properties here do not set it.
            variable.Specification = "Part5";
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime
        /// <summary>
        /// Builds the trust list's LastUpdateTime property, a read-only scalar of data type 294
        /// holding a DateTimeUtc. Unlike the argument properties it has ValueRank Scalar and no
        /// ArrayDimensions, and it uses a TrustListType display-name key rather than an empty one.
        /// Its id is 637, between the SetPosition arguments and the OpenWithMasks method.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // VariantBuilder is used because the value is a single DateTimeUtc rather than a
            // structure array.
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.LastUpdateTime;
            variable.NodeId = NodeId.Create(637, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 637;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.LastUpdateTime, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", "", Opc.Ua.BrowseNames.LastUpdateTime);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Scalar rank means no ArrayDimensions are set, unlike every argument property in this
            // file.
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The value starts at DateTimeUtc.MinValue, so a read before any other code sets it
            // returns the earliest time the type can hold.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks
        /// <summary>
        /// Builds the OpenWithMasks method node with ids 638 for the method, 639 for its inputs and
        /// 640 for its outputs. It attaches an input property with one Masks argument and an output
        /// property with one FileHandle argument, building each with the method as parent and the
        /// same forInstance flag.
        /// </summary>
        internal static OpenWithMasksMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var openWithMasksMethodState = new OpenWithMasksMethodState(parent);
            openWithMasksMethodState.SymbolicName = Opc.Ua.BrowseNames.OpenWithMasks;
            openWithMasksMethodState.NodeId = NodeId.Create(638, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Declaration id 12543 in the base UA namespace; it differs from the SetPosition
            // declaration id, so each method points at its own declaration.
            openWithMasksMethodState.MethodDeclarationId = NodeId.Create(12543, "http://opcfoundation.org/UA/", context.NamespaceUris);
            openWithMasksMethodState.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OpenWithMasks, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            openWithMasksMethodState.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", "", Opc.Ua.BrowseNames.OpenWithMasks);
            openWithMasksMethodState.NumericId = 638;
            openWithMasksMethodState.WriteMask = 0;
            openWithMasksMethodState.UserWriteMask = 0;
            openWithMasksMethodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            openWithMasksMethodState.Executable = true;
            openWithMasksMethodState.UserExecutable = true;
            // Inputs are built and attached before outputs; each call builds its property with
            // this method node as parent.
            openWithMasksMethodState.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, openWithMasksMethodState, forInstance), false);
            openWithMasksMethodState.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, openWithMasksMethodState, forInstance), false);
            if (!forInstance) { openWithMasksMethodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return openWithMasksMethodState;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments
        /// <summary>
        /// Builds the single-argument input list of OpenWithMasks, id 639. The one scalar argument,
        /// Masks, is declared with data type id 7, so ArrayDimensions is {1}.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(639, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 639;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    // Masks shares data type id 7 with the FileHandle arguments elsewhere in this
                    // file, yet it is listed under its own name and position.
                    Name = "Masks",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // No Specification is set on this property, unlike the GetPosition and SetPosition
            // argument properties.
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments
        /// <summary>
        /// Builds the output list of OpenWithMasks, id 640, with one scalar FileHandle argument.
        /// That handle is the value the SetPosition and CloseAndUpdate inputs in this file take,
        /// declared with the same data type id 7.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(640, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 640;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    // The returned FileHandle is what SetPosition and CloseAndUpdate expect as
                    // their first input.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate
        /// <summary>
        /// Builds the CloseAndUpdate method node, id 641, and attaches its input property (642, one
        /// FileHandle) and output property (643, one ApplyChangesRequired flag). Inputs are
        /// attached before outputs, each built with this node as parent and the same forInstance
        /// flag.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var closeAndUpdateMethodState = new CloseAndUpdateMethodState(parent);
            closeAndUpdateMethodState.SymbolicName = Opc.Ua.BrowseNames.CloseAndUpdate;
            closeAndUpdateMethodState.NodeId = NodeId.Create(641, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Declaration id 12546 in the base UA namespace.
            closeAndUpdateMethodState.MethodDeclarationId = NodeId.Create(12546, "http://opcfoundation.org/UA/", context.NamespaceUris);
            closeAndUpdateMethodState.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.CloseAndUpdate, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            closeAndUpdateMethodState.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", "", Opc.Ua.BrowseNames.CloseAndUpdate);
            closeAndUpdateMethodState.NumericId = 641;
            closeAndUpdateMethodState.WriteMask = 0;
            closeAndUpdateMethodState.UserWriteMask = 0;
            closeAndUpdateMethodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            closeAndUpdateMethodState.Executable = true;
            closeAndUpdateMethodState.UserExecutable = true;
            closeAndUpdateMethodState.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, closeAndUpdateMethodState, forInstance), false);
            closeAndUpdateMethodState.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, closeAndUpdateMethodState, forInstance), false);
            if (!forInstance) { closeAndUpdateMethodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return closeAndUpdateMethodState;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments
        /// <summary>
        /// Builds the input list of CloseAndUpdate, id 642, with one scalar FileHandle argument of
        /// data type id 7, the same as the handle OpenWithMasks returns.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(642, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 642;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    // Takes the handle produced by OpenWithMasks; the data type id must stay equal
                    // to that output's for the two to fit.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments
        /// <summary>
        /// Builds the output list of CloseAndUpdate, id 643, with one scalar ApplyChangesRequired
        /// argument. Its data type id 1 is the same as that of the IsTrustedCertificate inputs of
        /// AddCertificate and RemoveCertificate.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(643, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 643;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    // Single scalar output, so ArrayDimensions {1} above matches this one entry.
                    Name = "ApplyChangesRequired",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate
        /// <summary>
        /// Builds the AddCertificate method node, id 644, and attaches its input property, id 645;
        /// no output property is attached. The method node is parent of the argument property, and
        /// forInstance is passed through so both share the same modelling-rule choice.
        /// </summary>
        internal static AddCertificateMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var addCertificateMethodState = new AddCertificateMethodState(parent);
            addCertificateMethodState.SymbolicName = Opc.Ua.BrowseNames.AddCertificate;
            addCertificateMethodState.NodeId = NodeId.Create(644, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Declaration id 12548 in the base UA namespace.
            addCertificateMethodState.MethodDeclarationId = NodeId.Create(12548, "http://opcfoundation.org/UA/", context.NamespaceUris);
            addCertificateMethodState.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.AddCertificate, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            addCertificateMethodState.DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", "", Opc.Ua.BrowseNames.AddCertificate);
            addCertificateMethodState.NumericId = 644;
            addCertificateMethodState.WriteMask = 0;
            addCertificateMethodState.UserWriteMask = 0;
            addCertificateMethodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            addCertificateMethodState.Executable = true;
            addCertificateMethodState.UserExecutable = true;
            addCertificateMethodState.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context, addCertificateMethodState, forInstance), false);
            if (!forInstance) { addCertificateMethodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return addCertificateMethodState;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments
        /// <summary>
        /// Builds the two-argument input list of AddCertificate, id 645: Certificate with data type
        /// id 15, then IsTrustedCertificate with data type id 1. ArrayDimensions {2} matches the
        /// two entries, and their order fixes which input value is read as which.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(645, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 645;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{2};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    // The certificate is passed as data type 15 here, while RemoveCertificate
                    // identifies its target by Thumbprint with data type 12, so removal does not
                    // take the certificate itself.
                    Name = "Certificate",
                    DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "IsTrustedCertificate",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate
        /// <summary>
        /// Builds the RemoveCertificate method node, id 646, and attaches its input property, id
        /// 647; like AddCertificate it gets no output property. forInstance reaches the argument
        /// property too, keeping the modelling rule consistent between them.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var removeCertificateMethodState = new RemoveCertificateMethodState(parent);
            removeCertificateMethodState.SymbolicName = Opc.Ua.BrowseNames.RemoveCertificate;
            removeCertificateMethodState.NodeId = NodeId.Create(646, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Declaration id 12550 in the base UA namespace.
            removeCertificateMethodState.MethodDeclarationId = NodeId.Create(12550, "http://opcfoundation.org/UA/", context.NamespaceUris);
            removeCertificateMethodState.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.RemoveCertificate, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            removeCertificateMethodState.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", "", Opc.Ua.BrowseNames.RemoveCertificate);
            removeCertificateMethodState.NumericId = 646;
            removeCertificateMethodState.WriteMask = 0;
            removeCertificateMethodState.UserWriteMask = 0;
            removeCertificateMethodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            removeCertificateMethodState.Executable = true;
            removeCertificateMethodState.UserExecutable = true;
            removeCertificateMethodState.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context, removeCertificateMethodState, forInstance), false);
            if (!forInstance) { removeCertificateMethodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return removeCertificateMethodState;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments
        /// <summary>
        /// Builds the two-argument input list of RemoveCertificate, id 647: Thumbprint with data
        /// type id 12, then IsTrustedCertificate with data type id 1. The second argument matches
        /// the one in AddCertificate by name, type and position, so both methods take the flag the
        /// same way.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(647, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 647;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Dimension 2 matches the Thumbprint and IsTrustedCertificate entries below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{2};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument
                {
                    Name = "Thumbprint",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "IsTrustedCertificate",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion

        #region Directory_CertificateGroups_DefaultApplicationGroup_CertificateTypes
        /// <summary>
        /// Builds the default application group's CertificateTypes property, id 648, a read-only
        /// array of NodeId values with data type id 17. Unlike the argument properties it starts
        /// empty and its ArrayDimensions entry is 0, which in OPC UA leaves the array length open
        /// instead of fixing it, so any later number of entries fits the declaration.
        /// </summary>
        internal static PropertyState<ArrayOf<NodeId>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_CertificateTypes(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // VariantBuilder is used because the value is a plain NodeId array, not a structure.
            PropertyState<ArrayOf<NodeId>> variable = PropertyState<ArrayOf<NodeId>>.With<VariantBuilder>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.CertificateTypes;
            variable.NodeId = NodeId.Create(648, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 648;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.CertificateTypes, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("CertificateGroupType_CertificateTypes_DisplayName", "", Opc.Ua.BrowseNames.CertificateTypes);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // The 0 entry leaves the length unspecified, in contrast to the fixed {1} and {2} of
            // the argument lists in this file.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[]{0};
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The array starts with no elements, so a read before any other code fills it returns
            // an empty list rather than null.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<NodeId>());
            if (!forInstance) { variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }

            return variable;
        }
        #endregion
    }
}
