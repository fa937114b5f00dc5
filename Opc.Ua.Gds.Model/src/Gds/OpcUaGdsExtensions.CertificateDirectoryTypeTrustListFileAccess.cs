/*
 * Builds the node states for the Open, Close, Read and Write methods of a certificate directory's
 * default application group trust list. It also builds the InputArguments and OutputArguments
 * properties that describe each method's signature. Each method factory creates its method node
 * and gives it a GDS-namespace NodeId and a core-namespace browse name. It then calls the matching
 * argument factories with itself as the parent and attaches the results. The forInstance flag
 * separates the type declaration, which gets the Mandatory modelling rule, from an instance; an
 * instance whose parent is GDS node 141 switches to a second id range and to the Directory_
 * argument factories. The signatures follow the standard file-access pattern: Open returns a
 * handle that Close, Read and Write take as input.
 */
using System;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region FACTORY METHODS
        #region Variable CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open Factory
        /// <summary>
        /// Creates a new Method Node.
        /// </summary>
        internal static OpenMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created under the given parent. Below it is passed as the parent
            // of its own argument properties, so those properties become its children.
            OpenMethodState method = new OpenMethodState(parent);

            method.SymbolicName = "Open";
            // The default NodeId is the type-level id 519 in the GDS namespace. It is resolved
            // through context.NamespaceUris, so the same numeric id works whatever index the GDS
            // namespace has in this context.
            method.NodeId = NodeId.Create(519u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // Only an instance whose parent has NodeId 141 gets a distinct id; every other case
            // keeps 519, including forInstance with a null parent. Example: forInstance true under
            // node 141 gives 622, while forInstance false under node 141 still gives 519.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(622u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // Records the standard FileType Open method in the core OPC UA namespace as this
            // node's method declaration.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Open, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            // The browse name sits in the core OPC UA namespace, not the GDS one. GetIndexOrAppend
            // adds that namespace URI to the table when it is absent, so the index it returns
            // exists in the table.
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Open, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The LocalizedText gets a resource key, an empty locale and the default text Open.
            method.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
            // NumericId stays 519 even when NodeId was switched to 622 above, so an instance under
            // node 141 has a NodeId and a NumericId that differ.
            method.NumericId = 519u;
            // Both write masks are None, so no attribute of the method node is marked writable.
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            // The method is linked to its parent by HasComponent.
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // Executable and UserExecutable are both set, so the node is marked callable for every
            // user.
            method.Executable = true;
            method.UserExecutable = true;

            // Input arguments are chosen in three cases. An instance under node 141 uses the
            // Directory_ factory, and an instance under any other parent uses the
            // CertificateDirectoryType factory with true. Otherwise, for the type declaration or a
            // null parent, the CertificateDirectoryType factory gets forInstance unchanged.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // The method itself, not its parent, is passed as the parent, so the property
                    // is created as a child of this method node.
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, method, forInstance), false);
            }

            // Output arguments use the same three-way choice as the inputs, so both halves of the
            // signature come from the same factory family.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, method, forInstance), false);
            }

            // Only the type declaration carries the Mandatory modelling rule; an instance leaves
            // ModellingRuleId unset.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The value of this property is an array of Argument structures, and it is created
            // under the given parent. The method factory above passes the Open method node as that
            // parent.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default id 520; an instance whose given parent has NodeId 141 gets 623 instead.
            variable.NodeId = NodeId.Create(520u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = NodeId.Create(623u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // It is typed as PropertyType and linked by HasProperty below, the usual shape for a
            // method's argument list.
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 520u;
            // The standard InputArguments browse name is in the core namespace, resolved the same
            // way as the method's browse name.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            // DataType Argument with ValueRank OneDimension means the value is a one-dimensional
            // array of Argument records.
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // ArrayDimensions matches the count of Argument entries in WrappedValue below: one,
            // for Mode. Adding or removing an argument means changing this count to match.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            // The value is read-only: current-read access for both levels and no write mask bits.
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            // Zero sampling interval and no historizing, since the value is fixed at creation.
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Open takes one scalar Byte named Mode. Each Argument leaves ArrayDimensions at its
            // default and has a null description.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "Mode",
                    DataType = Opc.Ua.DataTypeIds.Byte,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Specification names Part5, the OPC UA part that defines the file methods whose
            // signature this describes.
            variable.Specification = "Part5";

            // As with the method, only the type declaration gets the Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built the same way as the Open input property, with the Open method as its parent
            // when created from the method factory.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Default id 521; an instance under a parent with NodeId 141 gets 624.
            variable.NodeId = NodeId.Create(521u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = NodeId.Create(624u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // NumericId stays 521 even when NodeId was switched to 624.
            variable.NumericId = 521u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // One dimension entry of 1, matching the single FileHandle argument below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Open returns one scalar UInt32 FileHandle. The Close, Read and Write factories below
            // list a FileHandle of the same type as their first input.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Part5 again.
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Method Node.
        /// </summary>
        internal static CloseMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Close is built like Open with ids 522 and 625, but it has only input arguments; no
            // OutputArguments property is created for it.
            CloseMethodState method = new CloseMethodState(parent);

            method.SymbolicName = "Close";
            method.NodeId = NodeId.Create(522u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // An instance under node 141 gets 625; every other case keeps 522.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(625u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // Points the node at the standard FileType Close method in the core namespace.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Close, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Close, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
            // NumericId stays 522 whichever NodeId was chosen above.
            method.NumericId = 522u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;

            // Same three-way choice of argument factory as in Open. Because Close has no outputs,
            // this is the only argument step.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, method, forInstance), false);
            }

            // The Mandatory rule is set only when building the type declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input-argument property for Close, created under the Close method node when
            // called from its factory.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default id 523; an instance under a parent with NodeId 141 gets 626.
            variable.NodeId = NodeId.Create(523u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = NodeId.Create(626u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 523u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // One dimension entry, matching the single FileHandle argument.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Close takes only the UInt32 FileHandle that Open returned.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Part5 again.
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Method Node.
        /// </summary>
        internal static ReadMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Read is built like Open with ids 524 and 627, and it gets both input and output
            // argument properties.
            ReadMethodState method = new ReadMethodState(parent);

            method.SymbolicName = "Read";
            method.NodeId = NodeId.Create(524u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // An instance under node 141 gets 627; every other case keeps 524.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(627u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // Links to the standard FileType Read method in the core namespace.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Read, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Read, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
            // NumericId stays 524 even if NodeId became 627.
            method.NumericId = 524u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;

            // Inputs use the same three-way choice: Directory_ factory under node 141, otherwise
            // the CertificateDirectoryType factory.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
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
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(context, method, forInstance), false);
            }

            // Outputs follow the same choice, so an instance under node 141 gets both argument
            // lists from the Directory_ factories.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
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

            // The Mandatory rule is set only for the type declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input-argument property for Read.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default id 525; an instance under a parent with NodeId 141 gets 628.
            variable.NodeId = NodeId.Create(525u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = NodeId.Create(628u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 525u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Two dimension entries, one each for the FileHandle and Length arguments below.
            // Unlike the single-argument properties, this needs 2.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Read takes the UInt32 FileHandle from Open and an Int32 Length, in that order.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Length",
                    DataType = Opc.Ua.DataTypeIds.Int32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Part5 again.
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The output-argument property for Read.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Default id 526; an instance under a parent with NodeId 141 gets 629.
            variable.NodeId = NodeId.Create(526u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = NodeId.Create(629u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 526u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // One dimension entry, matching the single Data argument.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Read returns one scalar ByteString named Data.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "Data",
                    DataType = Opc.Ua.DataTypeIds.ByteString,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Part5 again.
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Method Node.
        /// </summary>
        internal static WriteMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Write is built like Close, with ids 527 and 630 and only input arguments; no
            // OutputArguments property is created.
            WriteMethodState method = new WriteMethodState(parent);

            method.SymbolicName = "Write";
            method.NodeId = NodeId.Create(527u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // An instance under node 141 gets 630; every other case keeps 527.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(630u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // Links to the standard FileType Write method in the core namespace.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Write, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Write, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");
            // NumericId stays 527 even if NodeId became 630.
            method.NumericId = 527u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;

            // Same three-way choice of input-argument factory as for the other methods.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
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

            // The Mandatory rule is set only for the type declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input-argument property for Write.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default id 528; an instance under a parent with NodeId 141 gets 631.
            variable.NodeId = NodeId.Create(528u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = NodeId.Create(631u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 528u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Two dimension entries, one each for FileHandle and Data, matching the array below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Write takes the UInt32 FileHandle from Open followed by a ByteString Data.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Data",
                    DataType = Opc.Ua.DataTypeIds.ByteString,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Part5 again.
            variable.Specification = "Part5";

            if (!forInstance)
            {
                // Mandatory only on the type declaration, as in the other factories.
                variable.ModellingRuleId = Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #endregion
    }
}
