/*
 * Builds the address-space nodes for part of a trust list under a default HTTPS certificate group
 * in a directory. It creates the argument properties for GetPosition, the SetPosition,
 * OpenWithMasks, CloseAndUpdate and AddCertificate methods, and the LastUpdateTime property. Each
 * method creator builds its method state, then calls its own input and output argument builders
 * with the new method as parent and installs what they return. Every node gets a fixed numeric id
 * in the GDS namespace, resolved through context.NamespaceUris, while browse names are qualified
 * by the base UA namespace. The forInstance flag passes from a method creator into its argument
 * builders; when it is false, each node is marked with the Mandatory modelling rule, and when it
 * is true the rule is left unset.
 */
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Returns the InputArguments property for GetPosition, attached to parent, which is
        /// expected to be the GetPosition method node. The property holds one FileHandle argument.
        /// The numeric id 667 appears twice, in NodeId and in NumericId, and the two must be
        /// changed together or the node's id and its numeric id will disagree.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_GetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // With<StructureBuilder<Argument>> creates the property under parent, using the
            // Argument structure builder for its array value; the simple-typed LastUpdateTime
            // property below uses VariantBuilder instead.
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // variable is the same reference as Variable, so every setting made through the
            // lower-case name ends up on the object that is returned.
            var variable = Variable;
            variable.SymbolicName = "InputArguments";
            // The namespace URI is turned into an index from the context's table, so the same
            // numeric id can land at a different namespace index on each server; for example, if
            // the GDS URI sits at index 2, this node becomes ns=2;i=667.
            variable.NodeId = NodeId.Create(667, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 667;
            // GetIndexOrAppend adds the base UA URI to the table when it is absent, so building
            // the browse name does not depend on the table being pre-filled.
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The resource key and the locale are empty, so only the plain text "InputArguments"
            // is carried.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // With both write masks at None, clients may not change any attribute of this node.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The one-dimensional rank and the length of 1 match the single Argument in the value
            // below; adding an argument requires raising this length to match.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 1};
            // The value is readable only, so the argument list clients read cannot be overwritten
            // through the normal write path.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value is the argument list a client reads to learn how to call the method: one
            // scalar FileHandle, with no array dimensions and a null description.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new []{
            new Argument() {
            Name = "FileHandle",
            DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            }}), false);
            variable.Specification = "Part5";
            // Mandatory is set only when building a type declaration; instance nodes, built with
            // forInstance true, carry no modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Returns the OutputArguments property for GetPosition: a single scalar Position argument,
        /// stored at id 668 right after the input property's 667.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_GetPosition_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            var variable = Variable;
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(668, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 668;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 1};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Position is declared with data type id 9, which differs from the FileHandle type id
            // 7, so a handle and a position are not interchangeable in the signature.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new []{
            new Argument() {
            Name = "Position",
            DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            }}), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Builds the SetPosition method node under parent, together with both of its argument
        /// properties, and returns it ready to be added to the parent's children.
        /// </summary>
        internal static SetPositionMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_SetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The method state is created with parent first, so the argument builders below can
            // attach their properties to it.
            SetPositionMethodState UpdateMethod = new SetPositionMethodState(parent);
            UpdateMethod.SymbolicName = "SetPosition";
            UpdateMethod.NodeId = NodeId.Create(669, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId ties this method to its declaration node in the base UA
            // namespace rather than the GDS namespace.
            UpdateMethod.MethodDeclarationId = NodeId.Create(11593, "http://opcfoundation.org/UA/", context.NamespaceUris);
            UpdateMethod.BrowseName = new QualifiedName("SetPosition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the argument properties, the display name carries a resource key, and
            // "SetPosition" is the text given with it.
            UpdateMethod.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", string.Empty, "SetPosition");
            UpdateMethod.NumericId = 669;
            UpdateMethod.WriteMask = AttributeWriteMask.None;
            UpdateMethod.UserWriteMask = AttributeWriteMask.None;
            // Methods are linked with reference id 47, while every property in this file uses 46;
            // swapping them would attach the node to its parent with the wrong kind of reference.
            UpdateMethod.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are set to true, so the method is marked as callable, both in general and
            // for the current user.
            UpdateMethod.Executable = true;
            UpdateMethod.UserExecutable = true;
            // UpdateMethod is passed as the parent so the new argument properties hang under this
            // method, and forInstance is passed on so the arguments get the same modelling-rule
            // treatment as the method.
            UpdateMethod.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_SetPosition_InputArguments(context, UpdateMethod, forInstance), false);
            UpdateMethod.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_SetPosition_OutputArguments(context, UpdateMethod, forInstance), false);
            // The method's own modelling rule follows the same forInstance rule as its arguments,
            // so a type-level build marks all three nodes Mandatory.
            if (!forInstance)
            {
                UpdateMethod.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return UpdateMethod;
        }

        /// <summary>
        /// Returns SetPosition's InputArguments property with two arguments, FileHandle then
        /// Position, at id 670.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_SetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            var variable = Variable;
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(670, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 670;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // The length is 2 here because the value below holds two Argument entries.
            variable.ArrayDimensions = new uint[] { 2};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Argument order is positional in a method call, so a caller must pass FileHandle
            // first and Position second; reordering these entries changes the call signature.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new []{
            new Argument() {
            Name = "FileHandle",
            DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            },
            new Argument() {
            Name = "Position",
            DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            }}), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Returns SetPosition's OutputArguments property. It has no arguments, yet the property
        /// still exists, so clients read an empty list instead of finding no node. This method
        /// writes to Variable directly, without a lower-case alias.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_SetPosition_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            Variable.SymbolicName = "OutputArguments";
            // The id is 1078, not the next number after 670, so the ids of one method's argument
            // nodes need not be adjacent.
            Variable.NodeId = NodeId.Create(1078, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.NumericId = 1078;
            Variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // This display name carries a resource key, whereas the other argument properties in
            // this file use an empty key.
            Variable.DisplayName = new LocalizedText("FileType_SetPosition_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            Variable.WriteMask = AttributeWriteMask.None;
            Variable.UserWriteMask = AttributeWriteMask.None;
            Variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.ValueRank = ValueRanks.OneDimension;
            // The single dimension is 0, which matches the empty argument array assigned below.
            Variable.ArrayDimensions = new uint[1] { 0 };
            Variable.AccessLevel = AccessLevels.CurrentRead;
            Variable.UserAccessLevel = AccessLevels.CurrentRead;
            Variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            Variable.Historizing = false;
            // An empty Argument array gives a valid, zero-length list value.
            Variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[0]), false);
            if (!forInstance)
            {
                Variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Returns the LastUpdateTime property under parent: a scalar UTC time value with id 671,
        /// readable only.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_LastUpdateTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // VariantBuilder is used because the value is a single built-in time value, not a
            // structure array.
            PropertyState<DateTimeUtc> Variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            Variable.SymbolicName = "LastUpdateTime";
            Variable.NodeId = NodeId.Create(671, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.NumericId = 671;
            Variable.BrowseName = new QualifiedName("LastUpdateTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            Variable.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty, "LastUpdateTime");
            Variable.WriteMask = AttributeWriteMask.None;
            Variable.UserWriteMask = AttributeWriteMask.None;
            Variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type is a base-namespace id, distinct from the 296 used for every argument
            // list in this file.
            Variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // As a scalar, this property sets no ArrayDimensions.
            Variable.ValueRank = ValueRanks.Scalar;
            Variable.AccessLevel = AccessLevels.CurrentRead;
            Variable.UserAccessLevel = AccessLevels.CurrentRead;
            Variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            Variable.Historizing = false;
            // The initial value is DateTimeUtc.MinValue, not the current time, so a freshly built
            // node reports the minimum time.
            Variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                Variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Builds the OpenWithMasks method node under parent, with a Masks input and a FileHandle
        /// output, at id 672.
        /// </summary>
        internal static OpenWithMasksMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenWithMasks(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            OpenWithMasksMethodState UpdateMethod = new OpenWithMasksMethodState(parent);
            UpdateMethod.SymbolicName = "OpenWithMasks";
            UpdateMethod.NodeId = NodeId.Create(672, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Each method in this file points to its own base-namespace declaration id; this one
            // must match OpenWithMasks and no other method.
            UpdateMethod.MethodDeclarationId = NodeId.Create(12543, "http://opcfoundation.org/UA/", context.NamespaceUris);
            UpdateMethod.BrowseName = new QualifiedName("OpenWithMasks", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            UpdateMethod.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty, "OpenWithMasks");
            UpdateMethod.NumericId = 672;
            UpdateMethod.WriteMask = AttributeWriteMask.None;
            UpdateMethod.UserWriteMask = AttributeWriteMask.None;
            UpdateMethod.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            UpdateMethod.Executable = true;
            UpdateMethod.UserExecutable = true;
            // The input property is created and installed before the output property; each builder
            // receives UpdateMethod, so the properties become children of this method.
            UpdateMethod.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenWithMasks_InputArguments(context, UpdateMethod, forInstance), false);
            UpdateMethod.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenWithMasks_OutputArguments(context, UpdateMethod, forInstance), false);
            if (!forInstance)
            {
                UpdateMethod.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return UpdateMethod;
        }

        /// <summary>
        /// Returns OpenWithMasks' InputArguments property, holding one scalar Masks argument at id
        /// 673.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenWithMasks_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            Variable.SymbolicName = "InputArguments";
            Variable.NodeId = NodeId.Create(673, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.NumericId = 673;
            Variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            Variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            Variable.WriteMask = AttributeWriteMask.None;
            Variable.UserWriteMask = AttributeWriteMask.None;
            Variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.ValueRank = ValueRanks.OneDimension;
            Variable.ArrayDimensions = new uint[] { 1};
            Variable.AccessLevel = AccessLevels.CurrentRead;
            Variable.UserAccessLevel = AccessLevels.CurrentRead;
            Variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            Variable.Historizing = false;
            // Masks is declared with data type id 7, the same id that FileHandle uses elsewhere in
            // this file.
            Variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new []{
            new Argument() {
            Name = "Masks",
            DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            }}), false);
            // Only type-level builds get the Mandatory rule here, the same rule applied throughout
            // the file.
            if (!forInstance)
            {
                Variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Returns OpenWithMasks' OutputArguments property, holding one FileHandle argument at id
        /// 674.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenWithMasks_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            Variable.SymbolicName = "OutputArguments";
            Variable.NodeId = NodeId.Create(674, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.NumericId = 674;
            Variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            Variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            Variable.WriteMask = AttributeWriteMask.None;
            Variable.UserWriteMask = AttributeWriteMask.None;
            Variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.ValueRank = ValueRanks.OneDimension;
            Variable.ArrayDimensions = new uint[] { 1};
            Variable.AccessLevel = AccessLevels.CurrentRead;
            Variable.UserAccessLevel = AccessLevels.CurrentRead;
            Variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            Variable.Historizing = false;
            // The FileHandle returned here has the same name and type id as the FileHandle inputs
            // of GetPosition, SetPosition and CloseAndUpdate, so a client passes this returned
            // value to those calls.
            Variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new []{
            new Argument() {
            Name = "FileHandle",
            DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            }}), false);
            if (!forInstance)
            {
                Variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Builds the CloseAndUpdate method node under parent, with a FileHandle input and an
        /// ApplyChangesRequired output, at id 675.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_CloseAndUpdate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            CloseAndUpdateMethodState UpdateMethod = new CloseAndUpdateMethodState(parent);
            UpdateMethod.SymbolicName = "CloseAndUpdate";
            UpdateMethod.NodeId = NodeId.Create(675, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            UpdateMethod.MethodDeclarationId = NodeId.Create(12546, "http://opcfoundation.org/UA/", context.NamespaceUris);
            UpdateMethod.BrowseName = new QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            UpdateMethod.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", string.Empty, "CloseAndUpdate");
            UpdateMethod.NumericId = 675;
            UpdateMethod.WriteMask = AttributeWriteMask.None;
            UpdateMethod.UserWriteMask = AttributeWriteMask.None;
            UpdateMethod.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            UpdateMethod.Executable = true;
            UpdateMethod.UserExecutable = true;
            // The argument properties at ids 676 and 677 are built and installed under this
            // method, and forInstance is passed through to both.
            UpdateMethod.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_CloseAndUpdate_InputArguments(context, UpdateMethod, forInstance), false);
            UpdateMethod.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_CloseAndUpdate_OutputArguments(context, UpdateMethod, forInstance), false);
            if (!forInstance)
            {
                UpdateMethod.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return UpdateMethod;
        }

        /// <summary>
        /// Returns CloseAndUpdate's InputArguments property, holding one scalar FileHandle argument
        /// at id 676.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_CloseAndUpdate_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            Variable.SymbolicName = "InputArguments";
            Variable.NodeId = NodeId.Create(676, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.NumericId = 676;
            Variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            Variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            Variable.WriteMask = AttributeWriteMask.None;
            Variable.UserWriteMask = AttributeWriteMask.None;
            Variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.ValueRank = ValueRanks.OneDimension;
            // The length is 1 to match the single FileHandle entry below.
            Variable.ArrayDimensions = new uint[] { 1};
            Variable.AccessLevel = AccessLevels.CurrentRead;
            Variable.UserAccessLevel = AccessLevels.CurrentRead;
            Variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            Variable.Historizing = false;
            Variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new []{
            new Argument() {
            Name = "FileHandle",
            DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            }}), false);
            if (!forInstance)
            {
                Variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Returns CloseAndUpdate's OutputArguments property, holding one scalar
        /// ApplyChangesRequired argument at id 677.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_CloseAndUpdate_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> Variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            Variable.SymbolicName = "OutputArguments";
            Variable.NodeId = NodeId.Create(677, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.NumericId = 677;
            Variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            Variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            Variable.WriteMask = AttributeWriteMask.None;
            Variable.UserWriteMask = AttributeWriteMask.None;
            Variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            Variable.ValueRank = ValueRanks.OneDimension;
            Variable.ArrayDimensions = new uint[] { 1};
            Variable.AccessLevel = AccessLevels.CurrentRead;
            Variable.UserAccessLevel = AccessLevels.CurrentRead;
            Variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            Variable.Historizing = false;
            // ApplyChangesRequired is declared with data type id 1, which differs from every other
            // argument type in this file.
            Variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new []{
            new Argument() {
            Name = "ApplyChangesRequired",
            DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
            }}), false);
            if (!forInstance)
            {
                Variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return Variable;
        }

        /// <summary>
        /// Builds the AddCertificate method node under parent at id 678, installing the input and
        /// output properties returned by its AddCertificate argument builders.
        /// </summary>
        internal static AddCertificateMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_AddCertificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The method state is constructed with parent, like the other method creators in this
            // file.
            AddCertificateMethodState UpdateMethod = new AddCertificateMethodState(parent);
            UpdateMethod.SymbolicName = "AddCertificate";
            UpdateMethod.NodeId = NodeId.Create(678, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id 12548 links this node to the AddCertificate declaration in the
            // base UA namespace.
            UpdateMethod.MethodDeclarationId = NodeId.Create(12548, "http://opcfoundation.org/UA/", context.NamespaceUris);
            UpdateMethod.BrowseName = new QualifiedName("AddCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            UpdateMethod.DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, "AddCertificate");
            UpdateMethod.NumericId = 678;
            UpdateMethod.WriteMask = AttributeWriteMask.None;
            UpdateMethod.UserWriteMask = AttributeWriteMask.None;
            UpdateMethod.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            UpdateMethod.Executable = true;
            UpdateMethod.UserExecutable = true;
            // As in the other creators, the input builder runs before the output builder, and both
            // receive this method as parent together with forInstance.
            UpdateMethod.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_AddCertificate_InputArguments(context, UpdateMethod, forInstance), false);
            UpdateMethod.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_AddCertificate_OutputArguments(context, UpdateMethod, forInstance), false);
            if (!forInstance)
            {
                UpdateMethod.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The returned method carries its argument properties already attached, so the caller
            // only needs to add the method itself to parent.
            return UpdateMethod;
        }
    }
}
