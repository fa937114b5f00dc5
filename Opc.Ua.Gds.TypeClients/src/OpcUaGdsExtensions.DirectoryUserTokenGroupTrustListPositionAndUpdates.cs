/*
 * Builds the node objects for one part of a trust list under a default user token group in the GDS
 * address space. It covers the GetPosition output arguments, the LastUpdateTime property, and the
 * SetPosition, OpenWithMasks, CloseAndUpdate and AddCertificate methods, which in turn build their
 * argument properties. Every factory is an ISystemContext extension that constructs one node for
 * the given parent, fills in its identity, naming, reference, type, access and value attributes,
 * and returns it. The method factories call the matching argument factories with the new method as
 * parent and forward the same forInstance flag. In every factory that flag alone decides whether
 * the Mandatory modelling rule is attached.
 */
using System;
using System.IO;


namespace Opc.Ua.Gds
{
    #region OpcUaGdsExtensions Class
    /// <summary>
    /// A set of extension methods that create the nodes of the GDS address space.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region TrustList_GetPosition_OutputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/GetPosition/OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created for the supplied parent. The StructureBuilder<Argument> type
            // argument pairs with the ArrayOf<Argument> value this node holds, whereas the scalar
            // LastUpdateTime factory below uses VariantBuilder.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            // SymbolicName and BrowseName both use the standard OutputArguments name from the OPC
            // UA base namespace, which is the name under which a method's result description is
            // looked up.
            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // The NodeId is placed in the GDS namespace with the number 702, and NumericId repeats
            // that number two lines below. Keep the two values in step when either is changed.
            property.NodeId = NodeId.Create(702u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 702u;
            // GetIndexOrAppend resolves the OPC UA base namespace to its index in this context's
            // namespace table. The browse name is therefore qualified by the base namespace, while
            // the NodeId above uses the GDS namespace.
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The empty first argument gives this display name no lookup key, unlike the
            // SetPosition output property further down. The visible text is simply the browse
            // name.
            property.DisplayName = new LocalizedText(string.Empty, string.Empty,Opc.Ua.BrowseNames.OutputArguments);
            // Both write masks are None and both access levels below are CurrentRead. The node's
            // attributes therefore cannot be written and its value can only be read through these
            // settings.
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            // Argument properties hang under their method through a HasProperty reference, while
            // the method factories in this file use HasComponent to hang under their own parent.
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank 1 makes the value a one-dimensional array, and ArrayDimensions gives its
            // declared length. Here the length is 1, which matches the single Position argument
            // stored two lines below.
            property.ValueRank = 1;
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value is one Argument named Position. Its UInt64 data type is resolved in the
            // base namespace and it is marked scalar, with default ArrayDimensions and a null
            // Description left unspecified. This describes the single result of GetPosition.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]{new Argument() {Name = "Position", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}}), false);
            // Specification records Part5 on this node and on the SetPosition inputs. The
            // SetPosition outputs, the LastUpdateTime property and the OpenWithMasks,
            // CloseAndUpdate and AddCertificate argument properties leave it unset.
            property.Specification = "Part5";
            // When forInstance is false the Mandatory modelling rule is attached. When it is true
            // this step is skipped, and ModellingRuleId keeps whatever value the new node already
            // had.
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion
        #region TrustList_SetPosition Method Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/SetPosition method.
        /// </summary>
        internal static SetPositionMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created for the given parent. Its argument properties are built
            // further down with this method, not with parent, as their own parent.
            SetPositionMethodState method = new SetPositionMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.SetPosition;
            // The NodeId uses 703 in the GDS namespace, and NumericId four lines below repeats
            // 703. A change to one needs the same change to the other.
            method.NodeId = NodeId.Create(703u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId is a NodeId in the OPC UA base namespace, not in the GDS
            // namespace used for this node's own NodeId.
            method.MethodDeclarationId = NodeId.Create(11593u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SetPosition, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // This display name carries a lookup key as its first argument, while its text is the
            // plain SetPosition browse name.
            method.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", String.Empty, Opc.Ua.BrowseNames.SetPosition);
            method.NumericId = 703u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            // The method hangs under its parent through HasComponent, while its argument
            // properties built below hang under the method through HasProperty.
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable are both true, so these attributes do not block a call
            // to the method for any user.
            method.Executable = true;
            method.UserExecutable = true;
            // The inputs factory receives this method as parent and the same forInstance value. As
            // a result, the argument property carries the Mandatory rule exactly when the method
            // does. The built property is then handed to CreateOrReplaceInputArguments.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition_InputArguments(context, method, forInstance), false);
            // The outputs are built the same way. For SetPosition the result is an empty argument
            // list, as traced in its factory below.
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }
        #endregion

        #region SetPositionMethod_InputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/SetPosition/InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // NodeId and NumericId share the number 704 in the GDS namespace.
            property.NodeId = NodeId.Create(704u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 704u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty,Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Rank 1 with ArrayDimensions 2 declares a two-element array, one slot each for the
            // FileHandle and Position arguments stored below. Adding or removing an argument means
            // changing this length with it.
            property.ValueRank = 1;
            property.ArrayDimensions = new uint[] { 2 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The array order is the argument order of the call. The first argument is a scalar
            // UInt32 FileHandle and the second a scalar UInt64 Position, with both types resolved
            // in the base namespace.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]{new Argument() {Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null},
                                                                                     new Argument() {Name = "Position", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}}), false);
            // As with the GetPosition outputs, this property records Part5 as its specification.
            property.Specification = "Part5";
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion

        #region SetPositionMethod_OutputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/SetPosition/OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // This output property uses 1150 for both NodeId and NumericId. That number lies
            // outside the 702–713 run the other factories in this file use, so check it separately
            // when renumbering.
            property.NodeId = NodeId.Create(1150u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1150u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Unlike the other argument properties in this file, this display name carries a
            // lookup key. In this respect it is like the method display names.
            property.DisplayName = new LocalizedText("FileType_SetPosition_OutputArguments_(1)_DisplayName", string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank 1 still declares an array. The dimension here is 0 and pairs with the
            // empty array stored below, whereas the other argument factories set the dimension to
            // their argument count, e.g. 1 for GetPosition and 2 for SetPosition inputs.
            property.ValueRank = 1;
            property.ArrayDimensions = new uint[] { 0 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // An empty Argument array is stored, so SetPosition describes no output values. The
            // property itself still exists and still gets the Mandatory rule when forInstance is
            // false.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]{}), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion

        #region TrustList_LastUpdateTime Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/LastUpdateTime property.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_LastUpdateTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // This property holds one timestamp rather than an argument list. It therefore uses a
            // DateTimeUtc value type with VariantBuilder instead of StructureBuilder<Argument>.
            PropertyState<DateTimeUtc> property = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.LastUpdateTime;
            // NodeId and NumericId share 705, the number right after the SetPosition inputs at
            // 704.
            property.NodeId = NodeId.Create(705u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 705u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.LastUpdateTime, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name has a lookup key, and its text is the LastUpdateTime browse name.
            property.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty, Opc.Ua.BrowseNames.LastUpdateTime);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The data type is the base UtcTime type, and ValueRank -1 marks a scalar. For that
            // reason, unlike every argument property here, no ArrayDimensions are set.
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = -1;
            // Both access levels are CurrentRead, so callers can read the time but cannot write it
            // through this node's attributes.
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value starts at DateTimeUtc.MinValue, and nothing in this factory sets a later
            // time.
            property.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion

        #region TrustListType_OpenWithMasks Method Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/OpenWithMasks method.
        /// </summary>
        internal static OpenWithMasksMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The OpenWithMasks method node is created for the given parent. Its two argument
            // properties are built below with this node as their parent.
            OpenWithMasksMethodState method = new OpenWithMasksMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.OpenWithMasks;
            // NodeId and NumericId share 706 in the GDS namespace.
            method.NodeId = NodeId.Create(706u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The declaration id again lives in the base OPC UA namespace, separate from the GDS
            // NodeId above.
            method.MethodDeclarationId = NodeId.Create(12543u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OpenWithMasks, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty, Opc.Ua.BrowseNames.OpenWithMasks);
            method.NumericId = 706u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Inputs and outputs are built by the two factories that follow, each receiving this
            // method and the caller's forInstance flag. The flag therefore sets the modelling rule
            // on all three nodes together.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }
        #endregion

        #region TrustListType_OpenWithMasks_InputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/OpenWithMasks/InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            property.NodeId = NodeId.Create(707u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 707u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Rank 1 with dimension 1 declares a one-element array for the single Masks argument
            // below.
            property.ValueRank = 1;
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // OpenWithMasks takes one scalar UInt32 argument named Masks, with its type resolved
            // in the base namespace.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Masks", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion

        #region OpenWithMasks_OutputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/OpenWithMasks/OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // NodeId and NumericId share 708.
            property.NodeId = NodeId.Create(708u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 708u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = 1;
            // One output argument, so the dimension is 1.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The single result is a scalar UInt32 named FileHandle. It matches in name and type
            // the FileHandle inputs of SetPosition and CloseAndUpdate built in this file.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion

        #region TrustListType_CloseAndUpdate Method Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/CloseAndUpdate method.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_CloseAndUpdate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The CloseAndUpdate method node is created for the given parent and numbered 709
            // below.
            CloseAndUpdateMethodState method = new CloseAndUpdateMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.CloseAndUpdate;
            method.NodeId = NodeId.Create(709u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The declaration id is a base-namespace NodeId, like the other method factories here.
            method.MethodDeclarationId = NodeId.Create(12546u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.CloseAndUpdate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", string.Empty, Opc.Ua.BrowseNames.CloseAndUpdate);
            method.NumericId = 709u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Inputs and outputs are built in turn with this method as parent and the same
            // forInstance flag. Each result is passed to the matching CreateOrReplace call.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_CloseAndUpdate_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_CloseAndUpdate_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }
        #endregion

        #region TrustListType_CloseAndUpdate_InputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/CloseAndUpdate/InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_CloseAndUpdate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // NodeId and NumericId share 710.
            property.NodeId = NodeId.Create(710u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 710u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = 1;
            // A dimension of 1 matches the one FileHandle argument below.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // CloseAndUpdate takes a single scalar UInt32 FileHandle, the same shape as the
            // OpenWithMasks output.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion
        #region TrustListType_CloseAndUpdate_OutputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/CloseAndUpdate/OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_CloseAndUpdate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // NodeId and NumericId share 711.
            property.NodeId = NodeId.Create(711u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 711u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = 1;
            // A dimension of 1 matches the single Boolean result below.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The only result is a scalar Boolean named ApplyChangesRequired, with its type
            // resolved in the base namespace.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "ApplyChangesRequired", DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion

        #region TrustListType_AddCertificate Method Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/AddCertificate method.
        /// </summary>
        internal static AddCertificateMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_AddCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The AddCertificate method node is created for the given parent. Its NodeId and
            // NumericId both use 712 below.
            AddCertificateMethodState method = new AddCertificateMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.AddCertificate;
            method.NodeId = NodeId.Create(712u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The declaration id sits in the base OPC UA namespace, as for the other three method
            // factories in this file.
            method.MethodDeclarationId = NodeId.Create(12548u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.AddCertificate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, Opc.Ua.BrowseNames.AddCertificate);
            method.NumericId = 712u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The input property comes from the factory below and the output property from its
            // matching factory. Both receive this method as parent and the caller's forInstance
            // flag.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_AddCertificate_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_AddCertificate_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }
        #endregion

        #region TrustListType_AddCertificate_InputArguments Property Creation
        /// <summary>
        /// Creates a new Directory/CertificateGroups/DefaultUserTokenGroup/TrustList/AddCertificate/InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // NodeId and NumericId share 713, the highest number in the 702–713 run used here.
            property.NodeId = NodeId.Create(713u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 713u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = 1;
            // ArrayDimensions 2 matches the two arguments stored below. It would need to change if
            // one were added or removed.
            property.ArrayDimensions = new uint[] { 2 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The call order is a scalar ByteString named Certificate, then a scalar Boolean named
            // IsTrustedCertificate, with both types resolved in the base namespace.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Certificate", DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                                                                                        new Argument() { Name = "IsTrustedCertificate", DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            // As everywhere in this file, the Mandatory rule is attached only when forInstance is
            // false.
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
        #endregion
    }

}
#endregion
