/*
 * Builds the address-space nodes for a trust list's file-style operations, one node per call:
 * method nodes, the read-only properties that declare their input and output arguments, and a
 * timestamp property. Each method factory builds its node first and then calls its own argument
 * factories with that node as parent, passing the same forInstance flag along. As a result, a
 * method and its argument lists either all get modelling rule id 78 or all leave it unset. Node
 * ids sit in the GDS namespace and browse names in the OPC UA namespace, and both are resolved
 * through the caller's context.NamespaceUris, so the indexes depend on that table. The argument
 * lists share one shape: FileHandle is an output of OpenWithMasks and an input of GetPosition,
 * SetPosition and CloseAndUpdate, and Position is an output of GetPosition and an input of
 * SetPosition.
 */
namespace Opc.Ua.Gds
{
    /// <summary>
    /// An extension that provides methods for creating instances.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_OutputArguments

        /// <summary>
        /// Builds the output-argument property for Write as an empty list. The value wraps a
        /// zero-length Argument array and ArrayDimensions is {0}, so both agree that the call
        /// returns no values. Unlike most argument lists in this file, its DisplayName carries a
        /// localization key, and it sets no Specification. The caller supplies the parent node;
        /// forInstance only decides whether a modelling rule is attached.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Argument-list properties are created with StructureBuilder<Argument> because their
            // value is an array of Argument structures. The scalar LastUpdateTime uses
            // VariantBuilder instead, so keep the builder matched to the value type when copying
            // this pattern.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // NodeId and NumericId hold the same number (964 here). Change them together, or the
            // numeric id will no longer match the node id.
            variable.NodeId = NodeId.Create(964, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 964;
            // The browse name is qualified with the OPC UA namespace index, while the NodeId uses
            // the GDS namespace. Both indexes come from the caller's context.NamespaceUris.
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // The first LocalizedText argument is a lookup key. Several lists further down pass an
            // empty key and only the default text "InputArguments" or "OutputArguments".
            variable.DisplayName = new LocalizedText("FileType_Write_OutputArguments_(1)_DisplayName", "", "OutputArguments");
            // Both write masks are None and both access levels are CurrentRead, so clients can
            // read the argument list but cannot change it.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // ValueRank 1 marks a one-dimensional array. Its single dimension must equal the entry
            // count of the value set below, which is zero here.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[0]), false);
            // A type-level build (forInstance false) gets modelling rule id 78, while an instance
            // build leaves ModellingRuleId unset. This id is built with new NodeId(78) without a
            // namespace lookup, unlike every other id in this file.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition

        /// <summary>
        /// Builds the GetPosition method node, then hangs its two argument lists under it.
        /// MethodDeclarationId points at id 11590 in the OPC UA namespace, while the node's own id,
        /// 632, is in the GDS namespace. Executable and UserExecutable are both true; no call
        /// handler is attached in this method. Passing forInstance true yields a method and
        /// argument lists that all lack a modelling rule.
        /// </summary>
        internal static GetPositionMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            GetPositionMethodState method = new GetPositionMethodState(parent);
            method.SymbolicName = "GetPosition";
            method.NodeId = NodeId.Create(632, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(11590, Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetPosition", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", "", "GetPosition");
            method.NumericId = 632;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            // Method nodes use reference type 47, whereas the argument and timestamp properties in
            // this file use 46. Keep that split when adding members.
            method.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The argument factories need the finished method object as their parent, so they run
            // only after the method is constructed. The same forInstance value is handed on, which
            // keeps the modelling rule consistent between the method and its arguments.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78);
            }
            return method;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments

        /// <summary>
        /// Declares GetPosition's single input, FileHandle, as a scalar of data type 7 in the OPC
        /// UA namespace. ArrayDimensions {1} matches the one entry in the value. Its NodeId, 633,
        /// directly follows the method's 632, and its DisplayName uses an empty key. It sets
        /// Specification, which the OpenWithMasks and CloseAndUpdate argument lists do not.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(633, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 633;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The value is a plain Argument array wrapped into ArrayOf and then into a Variant.
            // The array's order is the declared parameter order. The Argument's own DataType is
            // resolved through context.NamespaceUris in the same way as the node ids.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Specification is set only on the GetPosition and SetPosition argument lists that
            // have entries. The empty lists and the OpenWithMasks and CloseAndUpdate lists leave
            // it unset.
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments

        /// <summary>
        /// Declares GetPosition's single output, Position, as a scalar of data type 9.
        /// SetPosition's Position input uses the same name and data type 9, so a value returned
        /// here has the shape SetPosition takes. ArrayDimensions {1} matches the one entry, and the
        /// NodeId 634 follows the input list's 633.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(634, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 634;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // One entry, so the dimension is 1. If a second output is added to the array below,
            // this must become {2}.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "Position",
                    DataType = NodeId.Create(9, Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition

        /// <summary>
        /// Builds the SetPosition method node the same way as GetPosition. It uses id 635 in the
        /// GDS namespace and method declaration 11593 in the OPC UA namespace, then builds its
        /// input and output lists with itself as parent. The output list is empty and uses id 965,
        /// which breaks the 635–637 run of its neighbours, so do not assume ids within a method are
        /// contiguous.
        /// </summary>
        internal static SetPositionMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            SetPositionMethodState method = new SetPositionMethodState(parent);
            method.SymbolicName = "SetPosition";
            method.NodeId = NodeId.Create(635, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(11593, Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("SetPosition", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", "", "SetPosition");
            method.NumericId = 635;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Input arguments are attached before output arguments. Both factories receive this
            // method as parent and the caller's forInstance value.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78);
            }
            return method;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments

        /// <summary>
        /// Declares SetPosition's two inputs: FileHandle (data type 7), then Position (data type
        /// 9). ArrayDimensions {2} counts both entries. For example, adding a third argument means
        /// changing the dimension to {3} as well as extending the array. The NodeId is 636 and
        /// Specification is set.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(636, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 636;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Two entries below, so the single dimension is 2.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Order matters here: FileHandle is the first parameter and Position the second, and
            // this array order is the declared order.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Position",
                    DataType = NodeId.Create(9, Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_OutputArguments

        /// <summary>
        /// Builds SetPosition's output list as an empty array with ArrayDimensions {0}, mirroring
        /// the Write output list at the top of the file. Its DisplayName key names SetPosition, and
        /// it sets no Specification.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(965, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 965;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_SetPosition_OutputArguments_(1)_DisplayName", "", "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Zero entries in the value below, so the dimension is 0.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[0]), false);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime

        /// <summary>
        /// Builds the LastUpdateTime property as a scalar of data type 294. It has ValueRank -1 and
        /// leaves ArrayDimensions unset, unlike the argument lists. It is created with
        /// VariantBuilder because its value is a single DateTimeUtc rather than an Argument array.
        /// Clients get read-only access, and the value starts at DateTimeUtc.MinValue; no code in
        /// this file changes it afterward.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "LastUpdateTime";
            variable.NodeId = NodeId.Create(637, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 637;
            variable.BrowseName = new QualifiedName("LastUpdateTime", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", "", "LastUpdateTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(294, Namespaces.OpcUa, context.NamespaceUris);
            // -1 marks a scalar, which is why no ArrayDimensions line follows, unlike the
            // array-valued properties above.
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Starts at the minimum DateTimeUtc, so before any update a read returns that minimum
            // timestamp rather than an empty value.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks

        /// <summary>
        /// Builds the OpenWithMasks method node with id 638 in the GDS namespace and declaration
        /// 12543 in the OPC UA namespace. Its input is Masks and its output is FileHandle, the same
        /// name and data type 7 that GetPosition, SetPosition and CloseAndUpdate declare as their
        /// first input. Argument lists are built with this method as parent and share its
        /// forInstance value.
        /// </summary>
        internal static OpenWithMasksMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            OpenWithMasksMethodState method = new OpenWithMasksMethodState(parent);
            method.SymbolicName = "OpenWithMasks";
            method.NodeId = NodeId.Create(638, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(12543, Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("OpenWithMasks", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", "", "OpenWithMasks");
            method.NumericId = 638;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78);
            }
            return method;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments

        /// <summary>
        /// Declares OpenWithMasks' single input, Masks, as a scalar of data type 7, the same data
        /// type as FileHandle. ArrayDimensions {1} matches the one entry. Unlike the GetPosition
        /// and SetPosition lists, this one sets no Specification, and the node id is 639.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(639, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 639;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "Masks",
                    DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // The modelling rule follows forInstance exactly as in the parent method, because the
            // method factory passes its own flag through.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments

        /// <summary>
        /// Declares OpenWithMasks' single output, FileHandle, as a scalar of data type 7. Its name
        /// and type match the FileHandle inputs declared for GetPosition, SetPosition and
        /// CloseAndUpdate. ArrayDimensions {1} matches the single entry, and NodeId 640 follows the
        /// input list's 639.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(640, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 640;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // One Argument entry. If the list grows, keep ArrayDimensions above equal to the entry
            // count.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate

        /// <summary>
        /// Builds the CloseAndUpdate method node with id 641 in the GDS namespace and declaration
        /// 12546 in the OPC UA namespace. Like the other method factories, it sets both executable
        /// flags, builds its input and output argument lists with itself as parent, and attaches
        /// modelling rule id 78 only when forInstance is false.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            CloseAndUpdateMethodState method = new CloseAndUpdateMethodState(parent);
            method.SymbolicName = "CloseAndUpdate";
            method.NodeId = NodeId.Create(641, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(12546, Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", "", "CloseAndUpdate");
            method.NumericId = 641;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The input list is the FileHandle-only list built below. The output list comes from a
            // factory of the same naming pattern and receives the same parent and flag.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78);
            }
            return method;
        }
        #endregion

        #region CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments

        /// <summary>
        /// Declares CloseAndUpdate's single input, FileHandle, as a scalar of data type 7, matching
        /// the FileHandle that OpenWithMasks declares as output. ArrayDimensions {1} matches the
        /// one entry, and the NodeId is 642. Like the OpenWithMasks lists, it sets no
        /// Specification.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(642, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 642;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // One entry below, so the dimension is 1.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Only type-level builds get the modelling rule; instance builds return the property
            // with ModellingRuleId left as constructed.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }
        #endregion
    }
}
