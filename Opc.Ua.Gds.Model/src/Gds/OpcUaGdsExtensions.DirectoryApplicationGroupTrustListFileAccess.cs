/*
 * Builds the address-space nodes for a file-style object: three read-only properties (Writable,
 * UserWritable, OpenCount) and five methods (Open, Close, Read, Write, GetPosition), each method
 * with its argument-description properties. Every builder is an extension on ISystemContext that
 * takes a parent node and a forInstance flag, fills in a fresh state object and returns it without
 * attaching it anywhere. The method builders call the matching argument builders with the new
 * method as parent and forward the same forInstance value, then hand the result to
 * CreateOrReplaceInputArguments or CreateOrReplaceOutputArguments. Node ids are resolved against
 * the GDS namespace URI and browse names against the core UA namespace URI, both through
 * context.NamespaceUris, which the browse-name lookup can add to.
 */
namespace Opc.Ua.Gds {
    public static partial class OpcUaGdsExtensions {
        /// <summary>
        /// Creates the Writable property as a bool with default false; the caller decides where it
        /// ends up, since only the parent is given to the state object here.
        /// </summary>
        internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            // The generic With<VariantBuilder> factory ties the property to its parent at
            // construction, so the later assignments only set attributes and never re-parent the
            // node.
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Writable";
            // The node id takes its namespace index from the URI as looked up in
            // context.NamespaceUris, so the same numeric id 618 can land at different indexes on
            // different servers.
            variable.NodeId = NodeId.Create(618u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the number inside NodeId above; if one is changed the other must
            // be changed with it, or lookups by numeric id and by node id will disagree.
            variable.NumericId = 618u;
            // The browse name lives in the core UA namespace while the node id lives in the GDS
            // namespace; GetIndexOrAppend means building this node can add that URI to the
            // context's table if it is not there yet.
            variable.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a lookup key for a translated name, the locale is left empty
            // and "Writable" is the fallback text shown when no translation is found.
            variable.DisplayName = new LocalizedText("FileType_Writable_DisplayName", string.Empty, "Writable");
            // Both write masks are None, so no attribute of this node (name, description and so
            // on) can be changed by clients through attribute writes.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            // AccessLevel and UserAccessLevel carry the same value here and in every property
            // builder in this file, so what a user may do never differs from what the node itself
            // allows.
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The starting value is false; the builder sets no writer or callback, so anything
            // that should keep this value current has to be wired up by whoever uses the returned
            // node.
            variable.WrappedValue = Variant.From(false);

            // Only the type-level declaration (forInstance false) gets a modelling rule; an
            // instance built from it leaves ModellingRuleId unset. Every builder below repeats
            // this same branch.
            if (!forInstance) {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Creates the UserWritable property; apart from its name, display key and ids (619) it is
        /// built exactly like Writable, including the false default value.
        /// </summary>
        internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);
            variable.SymbolicName = "UserWritable";
            variable.NodeId = NodeId.Create(619u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 619u;
            variable.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display key differs from Writable's only in the middle segment, so a translation
            // table must hold one entry per property for both to be localised.
            variable.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, "UserWritable");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // As with Writable, false is only the initial value stored in the state object.
            variable.WrappedValue = Variant.From(false);

            if (!forInstance) {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Creates the OpenCount property as a ushort property with id 620, reusing the same
        /// attribute settings as the two bool properties.
        /// </summary>
        internal static PropertyState<ushort> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            variable.SymbolicName = "OpenCount";
            variable.NodeId = NodeId.Create(620u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 620u;
            variable.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type id here differs from the bool properties' one because the value type
            // is ushort; the DataType and the generic type argument have to be kept matching when
            // either is edited.
            variable.DataType = NodeId.Create(5u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast to ushort is needed so Variant.From picks the ushort overload; a plain 0
            // would be an int and would not match the property's declared type.
            variable.WrappedValue = Variant.From((ushort)0);

            if (!forInstance) {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Open method node and its input and output argument properties, in that
        /// order, before applying the modelling rule.
        /// </summary>
        internal static OpenMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            // OpenMethodState takes the parent directly, unlike the properties, which use a With<>
            // factory.
            var method = new OpenMethodState(parent);
            method.SymbolicName = "Open";
            // The method's own id is 622; its argument properties are built with the next ids, 623
            // and 624, so ids across this group stay consecutive per method.
            method.NodeId = NodeId.Create(622u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId points at a node in the core UA namespace rather than the GDS
            // one, linking this method to the declaration it was modelled on.
            method.MethodDeclarationId = NodeId.Create(11580u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            method.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
            method.NumericId = 622u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            // Methods use a different reference type id than the properties in this file, so
            // changing one of these ids alters how the node is linked under its parent.
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The input-argument property is built with the method itself as parent and with the
            // caller's forInstance, so the arguments get a modelling rule exactly when the method
            // does.
            method.CreateOrReplaceInputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, method, forInstance),
                false);
            // Output arguments are created after the inputs; each helper builds a new property, so
            // calling this builder twice yields two independent trees.
            method.CreateOrReplaceOutputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, method, forInstance),
                false);

            // The modelling rule is set last, after the argument properties already exist; their
            // own rule was decided separately from the same forInstance flag.
            if (!forInstance) {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Builds the InputArguments property for Open: an array property whose value lists one
        /// Argument named Mode.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            // StructureBuilder<Argument> is used instead of VariantBuilder because the value is an
            // array of Argument structures rather than a plain scalar.
            PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = "InputArguments";
            // Id 623 is one past the Open method's 622.
            arguments.NodeId = NodeId.Create(623u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.NumericId = 623u;
            arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the properties above, argument properties get an empty localisation key, so
            // only the fixed text "InputArguments" is available for display.
            arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 together with ArrayDimensions sets up a one-dimensional array whose
            // length is declared next.
            arguments.ValueRank = 1;
            // The declared length 1 matches the single Argument placed in the value below; adding
            // or removing an argument means updating this number too.
            arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
            arguments.AccessLevel = 1;
            arguments.UserAccessLevel = 1;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The value is the full argument description list; it is data describing the call
            // signature, not the values a caller passes.
            arguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {
                    new Argument {
                        // Mode is declared with a scalar value rank and no array dimensions, so
                        // callers pass a single value for it.
                        Name = "Mode",
                        DataType = NodeId.Create(3u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);
            // Specification is a plain string label; nothing in this file reads it back.
            arguments.Specification = "Part5";

            // Same forInstance rule as the parent method, which forwarded its own flag here.
            if (!forInstance) {
                arguments.ModellingRuleId = new NodeId(78u);
            }

            return arguments;
        }

        /// <summary>
        /// Builds Open's OutputArguments property with id 624, describing the single result,
        /// FileHandle.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = "OutputArguments";
            // The node id 624 follows the input-argument id 623 of the same method.
            arguments.NodeId = NodeId.Create(624u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.NumericId = 624u;
            arguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.ValueRank = 1;
            arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
            arguments.AccessLevel = 1;
            arguments.UserAccessLevel = 1;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            arguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {
                    new Argument {
                        // FileHandle is returned by Open and then appears as the first input of
                        // Close, Read, Write and GetPosition, all with the same data type id, so
                        // these declarations must stay in step.
                        Name = "FileHandle",
                        DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);
            arguments.Specification = "Part5";

            if (!forInstance) {
                arguments.ModellingRuleId = new NodeId(78u);
            }

            return arguments;
        }

        /// <summary>
        /// Creates the Close method; it has input arguments only, so no
        /// CreateOrReplaceOutputArguments call is made.
        /// </summary>
        internal static CloseMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            var method = new CloseMethodState(parent);
            method.SymbolicName = "Close";
            method.NodeId = NodeId.Create(625u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Close's declaration id in the core namespace is set the same way as Open's, with its
            // own number.
            method.MethodDeclarationId = NodeId.Create(11583u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            method.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
            method.NumericId = 625u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Only the input list is attached; a caller that looks for Close's output arguments
            // will find none created by this builder.
            method.CreateOrReplaceInputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(context, method, forInstance),
                false);

            // Set after the arguments, matching the Open builder's order.
            if (!forInstance) {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Builds Close's InputArguments property (id 626), which takes only the handle returned by
        /// Open.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = "InputArguments";
            // Id 626 follows Close's method id 625.
            arguments.NodeId = NodeId.Create(626u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.NumericId = 626u;
            arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.ValueRank = 1;
            // Length 1 matches the single FileHandle entry below.
            arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
            arguments.AccessLevel = 1;
            arguments.UserAccessLevel = 1;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            arguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {
                    new Argument {
                        // Same name and data type id as Open's output, so a handle from Open can
                        // be passed here unchanged.
                        Name = "FileHandle",
                        DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);
            arguments.Specification = "Part5";

            if (!forInstance) {
                arguments.ModellingRuleId = new NodeId(78u);
            }

            return arguments;
        }

        /// <summary>
        /// Creates the Read method with both input and output argument properties, ids 628 and 629
        /// after its own 627.
        /// </summary>
        internal static ReadMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            var method = new ReadMethodState(parent);
            method.SymbolicName = "Read";
            method.NodeId = NodeId.Create(627u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Points Read at its declaration in the core UA namespace.
            method.MethodDeclarationId = NodeId.Create(11585u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            method.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
            method.NumericId = 627u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Read's inputs are the handle and a length; see the builder below for the two
            // entries.
            method.CreateOrReplaceInputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(context, method, forInstance),
                false);
            // Read's output is a single Data entry; the two lists are built independently, each
            // with the method as parent.
            method.CreateOrReplaceOutputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(context, method, forInstance),
                false);

            if (!forInstance) {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Builds Read's InputArguments property, the only one so far with two entries.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = "InputArguments";
            arguments.NodeId = NodeId.Create(628u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.NumericId = 628u;
            arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.ValueRank = 1;
            // The declared length is 2 because the value below holds two Arguments, FileHandle and
            // Length; this number and the entry count have to change together.
            arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2u });
            arguments.AccessLevel = 1;
            arguments.UserAccessLevel = 1;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            arguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {
                    new Argument {
                        // Entries are listed in call order: the handle first, then the length, so
                        // callers pass them positionally in that order.
                        Name = "FileHandle",
                        DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "Length",
                        DataType = NodeId.Create(6u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);
            arguments.Specification = "Part5";

            if (!forInstance) {
                arguments.ModellingRuleId = new NodeId(78u);
            }

            return arguments;
        }

        /// <summary>
        /// Builds Read's OutputArguments property (id 629) with the single Data entry.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = "OutputArguments";
            // Id 629 follows Read's input-argument id 628.
            arguments.NodeId = NodeId.Create(629u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.NumericId = 629u;
            arguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.ValueRank = 1;
            arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
            arguments.AccessLevel = 1;
            arguments.UserAccessLevel = 1;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            arguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {
                    new Argument {
                        // Data uses a different data type id from FileHandle; the same id appears
                        // again for Write's Data input, so reads and writes exchange the same kind
                        // of value.
                        Name = "Data",
                        DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);
            arguments.Specification = "Part5";

            if (!forInstance) {
                arguments.ModellingRuleId = new NodeId(78u);
            }

            return arguments;
        }

        /// <summary>
        /// Creates the Write method (id 630); like Close it gets input arguments only and no output
        /// list.
        /// </summary>
        internal static WriteMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            var method = new WriteMethodState(parent);
            method.SymbolicName = "Write";
            method.NodeId = NodeId.Create(630u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Points Write at its declaration in the core UA namespace.
            method.MethodDeclarationId = NodeId.Create(11588u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("Write", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            method.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");
            method.NumericId = 630u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Only the input list is attached, so this builder produces no output-argument node
            // for Write.
            method.CreateOrReplaceInputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(context, method, forInstance),
                false);

            if (!forInstance) {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Builds Write's InputArguments property (id 631) with two entries, the handle and the
        /// data to write.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = "InputArguments";
            arguments.NodeId = NodeId.Create(631u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.NumericId = 631u;
            arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.ValueRank = 1;
            // Length 2 matches FileHandle plus Data below, the same pattern as Read's inputs.
            arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2u });
            arguments.AccessLevel = 1;
            arguments.UserAccessLevel = 1;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            arguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {
                    new Argument {
                        // The handle comes first and Data second, so callers pass them in that
                        // order.
                        Name = "FileHandle",
                        DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "Data",
                        DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);
            arguments.Specification = "Part5";

            if (!forInstance) {
                arguments.ModellingRuleId = new NodeId(78u);
            }

            return arguments;
        }

        /// <summary>
        /// Creates the GetPosition method (id 632) with an input list holding the handle and an
        /// output list built by its own helper.
        /// </summary>
        internal static GetPositionMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            var method = new GetPositionMethodState(parent);
            method.SymbolicName = "GetPosition";
            method.NodeId = NodeId.Create(632u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Points GetPosition at its declaration in the core UA namespace.
            method.MethodDeclarationId = NodeId.Create(11590u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetPosition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            method.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", string.Empty, "GetPosition");
            method.NumericId = 632u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            method.CreateOrReplaceInputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, forInstance),
                false);
            // The output list is built after the input list, as in Open and Read, with the same
            // method parent and forInstance flag.
            method.CreateOrReplaceOutputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, forInstance),
                false);

            if (!forInstance) {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Builds GetPosition's InputArguments property (id 633), which takes only the file handle.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false) {
            PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = "InputArguments";
            arguments.NodeId = NodeId.Create(633u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.NumericId = 633u;
            arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            arguments.ValueRank = 1;
            // Length 1 matches the single FileHandle entry below.
            arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
            arguments.AccessLevel = 1;
            arguments.UserAccessLevel = 1;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            arguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {
                    new Argument {
                        // Same handle name and data type id as in Close, Read and Write, so any
                        // handle returned by Open is accepted here.
                        Name = "FileHandle",
                        DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        ValueRank = -1,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);
            arguments.Specification = "Part5";

            // As in every builder above, the modelling rule is applied only when building the
            // type-level declaration.
            if (!forInstance) {
                arguments.ModellingRuleId = new NodeId(78u);
            }

            return arguments;
        }
    }
}
