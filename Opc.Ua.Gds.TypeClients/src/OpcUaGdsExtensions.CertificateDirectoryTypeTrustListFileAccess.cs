#pragma warning disable 1591
namespace Opc.Ua.Gds
{
    using System;
    using Opc.Ua;

    public static partial class OpcUaGdsExtensions
    {
        #region TrustList Methods
        /// <summary>
        /// Creates a new InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the property under parent, typed to hold an array of Argument structures;
            // every attribute below is filled in on this object before it is returned, so callers
            // receive a complete node.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Default identity is GDS numeric 520. NodeId.Create looks up the GDS namespace URI in
            // context.NamespaceUris, so the same number yields the right NodeId whatever index
            // that namespace has in this context.
            variable.NodeId = NodeId.Create(520, Namespaces.OpcUaGds, context.NamespaceUris);
            // The remap is considered only for instance builds with a parent; the null check keeps
            // parent.NodeId from being read on a null parent, and such a build keeps 520.
            if (forInstance && parent != null)
            {
                // Example: with forInstance true and a parent at GDS 141, the property's NodeId
                // becomes GDS 623; any other parent leaves it at 520.
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(623, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // NumericId stays 520 in both cases, including when the NodeId was switched to 623
            // above.
            variable.NumericId = 520;
            // The BrowseName is qualified by the base OPC UA namespace, not the GDS one.
            // GetIndexOrAppend adds that URI to the context's table when it is absent, so this
            // call can grow the table.
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Key and locale are empty, so the node carries only the plain text "InputArguments"
            // with no translation key.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // Both write masks are None, so no attribute of this property is writable, for clients
            // in general or for the current user.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            // A one-dimensional array whose declared length {1} matches the single Argument placed
            // in WrappedValue below; if an argument is added there, this dimension must change
            // with it.
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 1 };
            // Only the current value can be read; there is no write or history access, consistent
            // with Historizing being false.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Open takes one scalar Byte argument named Mode; it has no description and no array
            // dimensions.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument() {Name = "Mode", DataType = Opc.Ua.DataTypeIds.Byte, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            variable.Specification = "Part5";
            // The Mandatory modelling rule marks the type-level declaration; instance builds leave
            // ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return variable;
        }

        /// <summary>
        /// Creates a new OutputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same construction as the Open input property, holding the Open method's output
            // argument list instead.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Declaration NodeId is GDS 521, switched to GDS 624 below when an instance is built
            // under the parent at GDS 141.
            variable.NodeId = NodeId.Create(521, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(624, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 521;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {1} matches the one output argument, FileHandle.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Open returns a scalar UInt32 FileHandle, the same name and type that Close, Read and
            // Write below take as their first input.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument() {Name = "FileHandle", DataType = Opc.Ua.DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            variable.Specification = "Part5";
            // As with the input property, only the type-level build is marked Mandatory.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return variable;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static CloseMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the Close method node under parent; its argument properties are attached
            // further down, after its NodeId is final.
            CloseMethodState method = new CloseMethodState(parent);

            method.SymbolicName = "Close";
            // Declaration NodeId is GDS 522; an instance under the parent at GDS 141 gets GDS 625
            // instead.
            method.NodeId = NodeId.Create(522, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(625, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // MethodDeclarationId points at FileType_Close in the base OPC UA namespace, so this
            // node is declared as an instance of the standard file Close method rather than a
            // GDS-specific one.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Close, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The first argument is a translation key for the display name; "Close" is the text
            // used when no translation is found.
            method.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
            method.NumericId = 522;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // Executable and UserExecutable are both set true, so the method is callable in
            // general and for the current user.
            method.Executable = true;
            method.UserExecutable = true;
            // Input arguments follow the same parent test as the NodeId: an instance whose parent
            // is GDS 141 uses the CreateDirectory_ builder, any other instance uses this file's
            // builder with forInstance true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // The method itself is passed as the property's parent, so its NodeId must
                    // already be set above: the argument builders read parent.NodeId for their own
                    // GDS 141 comparison.
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // Reached for type builds and for instance builds with a null parent, both of
                // which pass forInstance through; e.g. forInstance false yields a property at GDS
                // 523 with the Mandatory rule.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, method, forInstance), false);
            }
            // Output arguments are chosen by the same three-way branch as the input arguments just
            // above.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                // For a type build this yields the empty OutputArguments property at GDS 485.
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_OutputArguments(context, method, forInstance), false);
            }
            // Set last, after both argument properties exist; only the type-level method is
            // Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }

        /// <summary>
        /// Creates a new InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Close method's input-argument property, with the same attribute pattern
            // as the Open properties.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Declaration NodeId is GDS 523; an instance whose parent is GDS 141 gets GDS 626.
            variable.NodeId = NodeId.Create(523, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(626, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 523;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {1} matches the single FileHandle input.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Close takes only the UInt32 FileHandle, whose name and type match Open's output.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument() {Name = "FileHandle", DataType = Opc.Ua.DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return variable;
        }

        /// <summary>
        /// Creates a new OutputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Close method's output-argument property, which holds an empty argument
            // list.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Declaration NodeId is GDS 485 rather than continuing the 52x sequence used by its
            // neighbours; an instance under GDS 141 gets GDS 963.
            variable.NodeId = NodeId.Create(485, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(963, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // NumericId follows the declaration id 485 whichever NodeId was chosen above.
            variable.NumericId = 485;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // This DisplayName carries its own translation key, while the other argument
            // properties in this file use an empty key.
            variable.DisplayName = new LocalizedText("FileType_Close_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {0} matches the empty Argument array below: Close declares no output arguments.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // An empty Argument array is still wrapped as a structure array, so the property holds
            // a zero-length array.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
            }), false);
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return variable;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static ReadMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the Read method node under parent, using the same steps as the Close
            // builder.
            ReadMethodState method = new ReadMethodState(parent);

            method.SymbolicName = "Read";
            // Declaration NodeId is GDS 524; an instance under the parent at GDS 141 gets GDS 627.
            method.NodeId = NodeId.Create(524, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(627, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // Ties this node to the standard FileType_Read declaration in the base OPC UA
            // namespace.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Read, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
            method.NumericId = 524;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;
            // Same branch as Close: an instance under GDS 141 uses the CreateDirectory_ argument
            // builders, other instances use this file's builders with forInstance true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // Type builds pass forInstance through; with false the property is at GDS 525 and
                // marked Mandatory.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(context, method, forInstance), false);
            }
            // The output-argument choice repeats the input branch with the Read output builders.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(context, method, forInstance), false);
            }
            // Only the type-level Read method receives the Mandatory modelling rule.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }

        /// <summary>
        /// Creates a new InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Read method's input-argument property, which holds two arguments.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Declaration NodeId is GDS 525; an instance whose parent is GDS 141 gets GDS 628.
            variable.NodeId = NodeId.Create(525, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(628, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 525;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {2} matches the two Argument entries below, FileHandle and Length.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Read takes the UInt32 FileHandle from Open plus an Int32 Length, both scalar, in
            // that order.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument() {Name = "FileHandle", DataType = Opc.Ua.DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument() {Name = "Length", DataType = Opc.Ua.DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return variable;
        }

        /// <summary>
        /// Creates a new OutputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Read method's output-argument property with a single entry.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Declaration NodeId is GDS 526; an instance under the parent at GDS 141 gets GDS 629.
            variable.NodeId = NodeId.Create(526, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(629, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 526;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {1} matches the single Data output.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Read returns its bytes as one scalar ByteString named Data.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument() {Name = "Data", DataType = Opc.Ua.DataTypeIds.ByteString, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return variable;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static WriteMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the Write method node under parent, using the same steps as the Close and
            // Read builders.
            WriteMethodState method = new WriteMethodState(parent);

            method.SymbolicName = "Write";
            // Declaration NodeId is GDS 527; an instance under the parent at GDS 141 gets GDS 630.
            method.NodeId = NodeId.Create(527, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(630, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // Ties this node to the standard FileType_Write declaration in the base OPC UA
            // namespace.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Write, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("Write", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");
            method.NumericId = 527;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;
            // Input arguments: an instance under GDS 141 uses the CreateDirectory_ builder, other
            // instances use this file's builder with forInstance true, and type builds pass
            // forInstance through.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(context, method, forInstance), false);
            }
            // Output arguments use the same three-way choice with the Write output builders.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write_OutputArguments(context, method, forInstance), false);
            }
            // Applied last; only the type-level Write method is Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }

        /// <summary>
        /// Creates a new InputArguments instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Write method's input-argument property, which holds two arguments.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Declaration NodeId is GDS 528; an instance whose parent is GDS 141 gets GDS 631.
            variable.NodeId = NodeId.Create(528, Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(631, Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 528;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {2} matches the two entries below, FileHandle and Data.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Write takes the UInt32 FileHandle from Open, then the bytes to write as a scalar
            // ByteString named Data, in that order.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument() {Name = "FileHandle", DataType = Opc.Ua.DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument() {Name = "Data", DataType = Opc.Ua.DataTypeIds.ByteString, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            variable.Specification = "Part5";
            if (!forInstance)
            {
                // As with every builder in this file, only the type-level property is given the
                // Mandatory modelling rule.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return variable;
        }
        #endregion
    }
}
#pragma warning restore 1591
