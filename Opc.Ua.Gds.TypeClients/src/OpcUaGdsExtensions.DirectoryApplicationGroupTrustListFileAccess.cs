/*
 * Builds the node states for the trust-list file object under the default application group of the
 * directory's certificate groups: the read-only properties Writable, UserWritable and OpenCount,
 * and the Open, Close, Read and Write methods with their argument properties. Each factory is an
 * extension on ISystemContext that creates one state under the given parent, resolves its
 * namespace-qualified ids through the context's namespace table, and fills in fixed attributes. A
 * method factory calls its argument factories with the new method state as their parent and passes
 * its forInstance flag through, so one call builds a method with its arguments. When forInstance
 * is false, the ModellingRuleId is set on every node built here; when it is true, that attribute
 * is left unset.
 */
using Opc.Ua;

#region OpcUaGdsExtensions Class
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the Boolean Writable property under parent. It starts as false and is read-only
        /// to clients, so any change to it must be made by server code through the returned state.
        /// </summary>
        internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created through the builder with parent already attached. The
            // returned state is not added to any other collection here, so the caller decides
            // where it goes.
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Writable";
            // The NodeId (618) lives in the GDS namespace and is resolved to that namespace's
            // index in context.NamespaceUris. NumericId below repeats the same number, so the two
            // values must be changed together.
            variable.NodeId = NodeId.Create(618u, Namespaces.OpcUaGds, context.NamespaceUris);
            // Both the type definition and the reference type below come from the core OPC UA
            // namespace. The same pair, 68 and 46, appears in every property factory in this
            // class.
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 618u;
            // The browse name is qualified by the core OPC UA namespace, not by the GDS namespace
            // the NodeId uses. A client that looks this property up by browse name must use the
            // OPC UA namespace index.
            variable.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // The first argument is a lookup key for localized text and "Writable" is the fallback
            // text. The key "FileType_Writable_DisplayName" differs from the symbolic name.
            variable.DisplayName = new LocalizedText("FileType_Writable_DisplayName", string.Empty, "Writable");
            // A WriteMask of zero means no attribute of the node itself can be written, for any
            // user.
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(1u, Namespaces.OpcUa, context.NamespaceUris);
            // A ValueRank of -1 marks a scalar, which matches the single bool held by
            // PropertyState<bool>.
            variable.ValueRank = -1;
            // AccessLevel 1 sets only the read bit, so clients can read the value but cannot write
            // it. UserAccessLevel matches it.
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            // The value starts as false until server code updates it.
            variable.WrappedValue = Variant.From(false);
            
            // A type declaration needs a modelling rule; an instance does not, so passing true
            // skips the assignment.
            if (!forInstance)
            {
                // new NodeId(uint) creates an id in namespace index 0 without going through the
                // context, unlike the ids built with NodeId.Create above.
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }
        
        /// <summary>
        /// Creates the UserWritable property. It has the same shape as Writable (Boolean, scalar,
        /// read-only, initially false) and differs only in its symbolic name, display key and id
        /// 619.
        /// </summary>
        internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "UserWritable";
            // The id 619 must stay different from every other id built in this class, or two nodes
            // in the address space would share a NodeId.
            variable.NodeId = NodeId.Create(619u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 619u;
            variable.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, "UserWritable");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(1u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            // The value starts as false, the same as Writable. Server code is responsible for
            // keeping the two values consistent.
            variable.WrappedValue = Variant.From(false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }
        /// <summary>
        /// Creates the OpenCount property, a read-only UInt16 scalar. The data type id 5 differs
        /// from the id 1 used by the two Boolean factories, matching the ushort type parameter.
        /// </summary>
        internal static PropertyState<ushort> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = "OpenCount";
            // The id 620 follows 618 and 619 from the two properties above. Each property still
            // carries its own NumericId, so the ids can be set independently.
            variable.NodeId = NodeId.Create(620u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 620u;
            variable.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(5u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            // The cast matters: without it, 0 would be an int literal and Variant.From would wrap
            // an Int32. The value would then no longer match the UInt16 data type declared above.
            variable.WrappedValue = Variant.From((ushort)0);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Open method node and attaches freshly built input and output argument
        /// properties to it. The method is marked executable for every user here, so any access
        /// control must happen elsewhere.
        /// </summary>
        internal static OpenMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            OpenMethodState variable = new OpenMethodState(parent);

            variable.SymbolicName = "Open";
            variable.NodeId = NodeId.Create(622u, Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId points at the method's declaration in the core OPC UA namespace
            // (11580), while the node's own id (622) is in the GDS namespace.
            variable.MethodDeclarationId = NodeId.Create(11580u, Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
            variable.NumericId = 622u;
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            // Methods hang under their parent by reference type 47. The properties in this class
            // use 46, so the two ids must not be swapped when a factory is copied.
            variable.ReferenceTypeId = NodeId.Create(47u, Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;
            // The argument property is built with the method state as its parent and the same
            // forInstance flag, then installed on the method. If forInstance is false, the
            // arguments also receive the modelling rule.
            variable.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, variable, forInstance), false);
            // The output arguments are built and installed the same way as the inputs. Both calls
            // pass false as the last argument.
            variable.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, variable, forInstance), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the InputArguments property for Open. It holds a one-element Argument array
        /// describing a scalar Byte named Mode.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // StructureBuilder<Argument> is used instead of VariantBuilder because the value is an
            // array of Argument structures, not a built-in scalar.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(623u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 623u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // Unlike the Writable, UserWritable and OpenCount display names, this one has no
            // lookup key; only the text "InputArguments" is supplied.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            // Data type id 296 is the one used by every argument-list property in this class,
            // paired with ValueRank 1 for a one-dimensional array.
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // The declared dimension must equal the number of Argument entries in the value below.
            // Here it is 1 for the single Mode entry; the Read inputs have two entries and declare
            // { 2 }.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            // The array literal defines the method signature. Its order is the order in which
            // callers must supply input values: here a single Byte.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "Mode",
                    DataType = Opc.Ua.DataTypeIds.Byte,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Specification is set to "Part5" on the Open, Close and Read argument properties and
            // on Write's inputs, but not on Close's empty output list.
            variable.Specification = "Part5";
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the OutputArguments property for Open. It declares one scalar UInt32 named
        /// FileHandle, which has the same name and type as the first input of Close, Read and
        /// Write.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // The id 624 directly follows the input-arguments id 623, and the owning method uses
            // 622.
            variable.NodeId = NodeId.Create(624u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 624u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // The declared dimension is 1, matching the single FileHandle entry in the value
            // below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // FileHandle is a UInt32 here and in every later argument list in this class
                    // that names it. Changing the type in one place would make the lists disagree.
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            variable.Specification = "Part5";
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Close method node in the same way as Open: the declaration id is 11583, the
        /// node id is 625, and the argument properties are built with the method as their parent.
        /// </summary>
        internal static CloseMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            CloseMethodState variable = new CloseMethodState(parent);

            variable.SymbolicName = "Close";
            variable.NodeId = NodeId.Create(625u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.MethodDeclarationId = NodeId.Create(11583u, Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
            variable.NumericId = 625u;
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(47u, Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;
            // The Close inputs take only the handle. The Close outputs are empty, and an empty
            // argument list is still built and installed.
            variable.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_OutputArguments(context, variable, forInstance), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Close InputArguments property with a single scalar UInt32 FileHandle. The
        /// array dimension is 1 to match that one entry.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // The id 626 follows the method id 625.
            variable.NodeId = NodeId.Create(626u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 626u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // One entry means dimension 1: FileHandle.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            variable.Specification = "Part5";
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds an empty OutputArguments list for Close. The declared dimension is 0 and the
        /// value is an empty Argument array, so the two still agree.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // The id 963 does not follow the 625-629 sequence used by the Close and Read nodes. It
            // still has to be unique among the ids built here.
            variable.NodeId = NodeId.Create(963u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 963u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // This argument property has a lookup key on its display name, unlike the other
            // argument properties in this class, which pass no key.
            variable.DisplayName = new LocalizedText("FileType_Close_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // A dimension of 0 paired with new Argument[]{} keeps the declared length equal to the
            // actual length for an empty list.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{}), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Read method node with declaration id 11585 and node id 627, and attaches its
        /// two-entry input list and one-entry output list.
        /// </summary>
        internal static ReadMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            ReadMethodState variable = new ReadMethodState(parent);

            variable.SymbolicName = "Read";
            variable.NodeId = NodeId.Create(627u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.MethodDeclarationId = NodeId.Create(11585u, Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
            variable.NumericId = 627u;
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(47u, Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;
            // The inputs are built before the outputs, as in every method factory in this class.
            // Each list is created and installed independently of the other.
            variable.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(context, variable, forInstance), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Read InputArguments property: a FileHandle (UInt32) followed by a Length
        /// (Int32). Callers pass the values in that order.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(628u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 628u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Two entries give dimension { 2 }. Adding or removing an argument without changing
            // this would make the declared length disagree with the value.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            // Length is signed Int32, while FileHandle is unsigned UInt32. The two types are
            // declared separately per entry, so each must be kept as written.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Length",
                    DataType = Opc.Ua.DataTypeIds.Int32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            variable.Specification = "Part5";
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Read OutputArguments property: a single scalar ByteString named Data that
        /// carries the bytes returned by the read.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(629u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 629u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // One entry, Data, gives dimension { 1 }.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // Data is a ByteString scalar, not an array of Byte, so ValueRank stays Scalar
                    // even though it carries many bytes.
                    Name = "Data",
                    DataType = Opc.Ua.DataTypeIds.ByteString,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            variable.Specification = "Part5";
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Write method node with declaration id 11588 and node id 630, and attaches
        /// its argument properties built with this method as their parent.
        /// </summary>
        internal static WriteMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            WriteMethodState variable = new WriteMethodState(parent);

            variable.SymbolicName = "Write";
            variable.NodeId = NodeId.Create(630u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.MethodDeclarationId = NodeId.Create(11588u, Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Write", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");
            variable.NumericId = 630u;
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(47u, Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;
            // The Write inputs are built by the factory below. The outputs are built by a separate
            // factory called on the next line, which follows the same pattern.
            variable.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_OutputArguments(context, variable, forInstance), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Write InputArguments property: a FileHandle (UInt32) followed by a Data
        /// ByteString. This is the same handle shape as Close and Read, and the same Data type as
        /// Read's output.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // The id 631 follows the method id 630.
            variable.NodeId = NodeId.Create(631u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 631u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Two entries, FileHandle and Data, give dimension { 2 }.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            // Callers supply the handle first and the bytes second. Swapping the entries would
            // change the method signature that clients see.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Data",
                    DataType = Opc.Ua.DataTypeIds.ByteString,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // The Specification tag matches the other argument properties built from the file-type
            // methods.
            variable.Specification = "Part5";
            
            // As with every other factory in this class, the modelling rule is applied only when
            // the property is built for a type declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }
    }
}
#endregion
