/*
 * Builds the read-only InputArguments and OutputArguments property nodes that describe the
 * parameter lists of a set of GDS methods, with one extension method on ISystemContext per
 * property. Each builder attaches a new property to the given parent node and gives it a fixed
 * numeric identifier in the GDS namespace and a browse name in the core OPC UA namespace. Its
 * value is an Argument array whose length is repeated in ArrayDimensions. The context supplies
 * only the namespace table that turns each namespace URI into an index. The forInstance flag
 * decides whether the node gets the Mandatory modelling rule: the type-declaration form receives
 * it and the instance form does not.
 */
using System;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Provides static Create methods for GDS server method argument arrays.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Builds the output-argument property for a method whose single result, Applications, is
        /// an array of ApplicationRecordDataType values. The parent is the node the property is
        /// attached to. forInstance picks between the type-declaration form and the instance form
        /// of the same node.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateFindApplicationsMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the property already attached to parent. Every attribute below is then set
            // on this one object before it is returned, so the caller gets a fully populated node.
            var outputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            outputArguments.SymbolicName = "OutputArguments";
            // The identifier is the number 4 in the GDS namespace, resolved to an index through
            // the context's namespace table. NumericId below repeats the same number, and the two
            // must be changed together.
            outputArguments.NodeId = NodeId.Create(
                4,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            // Unlike the NodeId, the browse name is qualified by the core OPC UA namespace.
            // GetIndexOrAppend gives that URI an index even if the table did not list it yet,
            // which can grow the table.
            outputArguments.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            // The PropertyType type definition, together with the HasProperty reference type set
            // below, makes the node a plain property of its parent.
            outputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.NumericId = 4;

            // Only the text part of the display name is filled in; the two leading parts are left
            // empty.
            outputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            // A zero WriteMask and UserWriteMask let no client write any attribute of this node.
            // The CurrentRead access levels below make the value readable but not writable.
            outputArguments.WriteMask = 0;
            outputArguments.UserWriteMask = 0;
            outputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            // The value is typed as the standard Argument structure. ValueRank and ArrayDimensions
            // then shape it into a one-dimensional array.
            outputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions gives the exact length of the value array. Here it is 1 because the
            // Argument list built below has one entry. Adding or removing an Argument means
            // updating this number to match.
            outputArguments.ArrayDimensions = [1];
            outputArguments.AccessLevel = AccessLevels.CurrentRead;
            outputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            // The value is set once here, so continuous sampling with Historizing off records no
            // history for it.
            outputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            outputArguments.Historizing = false;

            // The value is a one-element Argument array. Applications is declared one-dimensional
            // with ArrayDimensions [0], which in OPC UA leaves the length open. Description is
            // left null, so the parameter carries no explanatory text.
            outputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            Name = "Applications",
                            DataType = NodeId.Create(
                                DataTypes.ApplicationRecordDataType,
                                Namespaces.OpcUaGds,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.OneDimension,
                            ArrayDimensions = [0],
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // Only the type-declaration form (forInstance false, the default) is marked Mandatory,
            // which requires instances of the owning type to carry this property. Nodes built with
            // forInstance true leave ModellingRuleId unset.
            if (!forInstance)
            {
                outputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return outputArguments;
        }

        /// <summary>
        /// Builds the input-argument property for a method that takes one scalar
        /// ApplicationRecordDataType named Application. The layout matches every other builder in
        /// this class; only the identifier and the argument list differ.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRegisterApplicationMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            inputArguments.SymbolicName = "InputArguments";
            // Identifier 6 in the GDS namespace, mirrored by NumericId below. Each builder in this
            // class uses a different number, and reusing one would give two properties the same
            // NodeId.
            inputArguments.NodeId = NodeId.Create(
                6,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            // The browse name is qualified by the core namespace. That makes it the standard
            // InputArguments name rather than a GDS-specific one.
            inputArguments.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            inputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.NumericId = 6;

            inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            inputArguments.WriteMask = 0;
            inputArguments.UserWriteMask = 0;
            inputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.ValueRank = ValueRanks.OneDimension;
            // One entry in ArrayDimensions because exactly one Argument is listed below.
            inputArguments.ArrayDimensions = [1];
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            inputArguments.Historizing = false;
            // The only argument is scalar, so its ArrayDimensions stays at default rather than
            // [0]. Compare the Applications output of the first builder, which is an array and so
            // carries [0].
            inputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            // The data type comes from the GDS namespace URI because
                            // ApplicationRecordDataType is paired with it, unlike the built-in
                            // types used elsewhere, which are paired with the core URI.
                            Name = "Application",
                            DataType = NodeId.Create(
                                DataTypes.ApplicationRecordDataType,
                                Namespaces.OpcUaGds,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // Same rule as the first builder: only the non-instance form gets the Mandatory
            // modelling rule.
            if (!forInstance)
            {
                inputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return inputArguments;
        }

        /// <summary>
        /// Builds the output property that pairs with the previous input builder. It holds one
        /// scalar NodeId named ApplicationId, whose data type is taken from the core namespace
        /// rather than the GDS one.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRegisterApplicationMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var outputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            outputArguments.SymbolicName = "OutputArguments";
            // Identifier 7, one above its input counterpart; NumericId below repeats it.
            outputArguments.NodeId = NodeId.Create(
                7,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            // The browse name stays in the core namespace even though the NodeId is in the GDS
            // namespace; the two qualifiers differ on purpose in every builder here.
            outputArguments.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            outputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.NumericId = 7;

            outputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "OutputArguments");
            outputArguments.WriteMask = 0;
            outputArguments.UserWriteMask = 0;
            outputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.ValueRank = ValueRanks.OneDimension;
            // Length 1 for the single ApplicationId entry.
            outputArguments.ArrayDimensions = [1];
            outputArguments.AccessLevel = AccessLevels.CurrentRead;
            outputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            outputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            outputArguments.Historizing = false;
            // ApplicationId uses the built-in NodeId data type, so its DataType is resolved
            // against the OPC UA namespace URI. Pairing it with the GDS URI would produce a
            // different node identifier.
            outputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            Name = "ApplicationId",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.NodeId,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // The Mandatory rule is applied only when building the type declaration.
            if (!forInstance)
            {
                outputArguments.ModellingRuleId =
                    Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return outputArguments;
        }

        /// <summary>
        /// Builds an input property whose only parameter is a scalar ApplicationRecordDataType
        /// named Application. It has the same shape as the input built by the second builder but
        /// identifier 187.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateUpdateApplicationMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            inputArguments.SymbolicName = "InputArguments";
            // Identifier 187 in the GDS namespace, kept equal to NumericId. The numbers used in
            // this class are not contiguous (4, 6, 7, 187, 9, ...), so a new builder's number
            // cannot be inferred from its neighbours.
            inputArguments.NodeId = NodeId.Create(
                187,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            inputArguments.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            inputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.NumericId = 187;

            inputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "InputArguments");
            inputArguments.WriteMask = 0;
            inputArguments.UserWriteMask = 0;
            inputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.ValueRank = ValueRanks.OneDimension;
            // One dimension of length 1, matching the single Application argument.
            inputArguments.ArrayDimensions = [1];
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            inputArguments.Historizing = false;
            // Scalar argument, so ArrayDimensions is default and only ValueRank describes its
            // shape.
            inputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            Name = "Application",
                            DataType = NodeId.Create(
                                DataTypes.ApplicationRecordDataType,
                                Namespaces.OpcUaGds,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // Instances built with forInstance true get no modelling rule.
            if (!forInstance)
            {
                inputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return inputArguments;
        }

        /// <summary>
        /// Builds an input property with one scalar NodeId parameter, ApplicationId, under
        /// identifier 9. Its argument list matches the output list of the register builder.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateUnregisterApplicationMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            inputArguments.SymbolicName = "InputArguments";
            // Identifier 9 in the GDS namespace; NumericId below must carry the same value.
            inputArguments.NodeId = NodeId.Create(
                9,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            inputArguments.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            inputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.NumericId = 9;

            inputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "InputArguments");
            inputArguments.WriteMask = 0;
            inputArguments.UserWriteMask = 0;
            inputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.ValueRank = ValueRanks.OneDimension;
            // Length 1 because the list below holds exactly one Argument.
            inputArguments.ArrayDimensions = [1];
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            inputArguments.Historizing = false;
            // ApplicationId is a scalar of the core NodeId type, so both the DataType and
            // ArrayDimensions are set the same way as in the output built for identifier 7.
            inputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            Name = "ApplicationId",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.NodeId,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // Mandatory only on the type declaration, as in every builder here.
            if (!forInstance)
            {
                inputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return inputArguments;
        }

        /// <summary>
        /// Builds an input property with one scalar NodeId named ApplicationId under identifier
        /// 208. Its output counterpart, identifier 209, is built by the next method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetApplicationMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            inputArguments.SymbolicName = "InputArguments";
            // Identifier 208 in the GDS namespace, repeated in NumericId below.
            inputArguments.NodeId = NodeId.Create(
                208,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            inputArguments.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            inputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.NumericId = 208;

            inputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "InputArguments");
            inputArguments.WriteMask = 0;
            inputArguments.UserWriteMask = 0;
            inputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.ValueRank = ValueRanks.OneDimension;
            // One declared element for the single ApplicationId argument.
            inputArguments.ArrayDimensions = [1];
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            inputArguments.Historizing = false;
            // The parameter is scalar with no fixed dimensions and no description text.
            inputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            Name = "ApplicationId",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.NodeId,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // Leaves ModellingRuleId unset when the node is built for an instance.
            if (!forInstance)
            {
                inputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return inputArguments;
        }

        /// <summary>
        /// Builds the output property that returns one scalar ApplicationRecordDataType named
        /// Application under identifier 209. It is the counterpart of the input built just above.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetApplicationMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var outputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            outputArguments.SymbolicName = "OutputArguments";
            // Identifier 209, one above its input counterpart 208, and repeated in NumericId.
            outputArguments.NodeId = NodeId.Create(
                209,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            outputArguments.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            outputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.NumericId = 209;

            outputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "OutputArguments");
            outputArguments.WriteMask = 0;
            outputArguments.UserWriteMask = 0;
            outputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.ValueRank = ValueRanks.OneDimension;
            // Length 1, matching the single Application entry below.
            outputArguments.ArrayDimensions = [1];
            outputArguments.AccessLevel = AccessLevels.CurrentRead;
            outputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            outputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            outputArguments.Historizing = false;
            // A single scalar record is returned here, not an array, so ValueRank is Scalar and
            // ArrayDimensions is default. Contrast the array-valued Applications output of the
            // first builder.
            outputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            Name = "Application",
                            DataType = NodeId.Create(
                                DataTypes.ApplicationRecordDataType,
                                Namespaces.OpcUaGds,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // Only the type-declaration form is marked Mandatory.
            if (!forInstance)
            {
                outputArguments.ModellingRuleId =
                    Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return outputArguments;
        }

        /// <summary>
        /// Builds a seven-parameter input property under identifier 866. Its value lists two UInt32
        /// paging values, four filter values and a String array. It is the largest argument list in
        /// this class.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateQueryApplicationsMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            inputArguments.SymbolicName = "InputArguments";
            // Identifier 866 in the GDS namespace; NumericId below must match it.
            inputArguments.NodeId = NodeId.Create(
                866,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            inputArguments.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            inputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.NumericId = 866;

            inputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "InputArguments");
            inputArguments.WriteMask = 0;
            inputArguments.UserWriteMask = 0;
            inputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.ValueRank = ValueRanks.OneDimension;
            // 7 matches the seven Argument entries: StartingRecordId, MaxRecordsToReturn,
            // ApplicationName, ApplicationUri, ApplicationType, ProductUri and Capabilities.
            // Adding an entry without raising this number makes the declared length disagree with
            // the value.
            inputArguments.ArrayDimensions = [7];
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            inputArguments.Historizing = false;
            // The array order is the parameter order of the method in OPC UA, so StartingRecordId
            // is the first argument and Capabilities the last. Reordering entries changes how
            // callers' values are matched.
            inputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            // Six of the seven entries are scalars. Only Capabilities, the last,
                            // is a one-dimensional String array with ArrayDimensions [0].
                            // ApplicationType is declared as a plain UInt32.
                            Name = "StartingRecordId",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UInt32,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "MaxRecordsToReturn",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UInt32,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ApplicationName",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ApplicationUri",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ApplicationType",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UInt32,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ProductUri",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "Capabilities",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.OneDimension,
                            ArrayDimensions = [0],
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // As elsewhere, the Mandatory rule is set only for the type-declaration form.
            if (!forInstance)
            {
                inputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return inputArguments;
        }

        /// <summary>
        /// Builds the three-value output property under identifier 867: a UtcTime, a UInt32 and an
        /// array of ApplicationDescription. The array uses the core ApplicationDescription type,
        /// not the GDS record type used by the first builder.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateQueryApplicationsMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var outputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            outputArguments.SymbolicName = "OutputArguments";
            // Identifier 867, one above the matching input property 866.
            outputArguments.NodeId = NodeId.Create(
                867,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            outputArguments.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            outputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.NumericId = 867;

            outputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "OutputArguments");
            outputArguments.WriteMask = 0;
            outputArguments.UserWriteMask = 0;
            outputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.ValueRank = ValueRanks.OneDimension;
            // 3 matches the three Argument entries below: LastCounterResetTime, NextRecordId and
            // Applications.
            outputArguments.ArrayDimensions = [3];
            outputArguments.AccessLevel = AccessLevels.CurrentRead;
            outputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            outputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            outputArguments.Historizing = false;
            // The two scalar values come first and the array last; the array order defines the
            // order of the returned values.
            outputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            // All three data types are built-in types resolved against the core
                            // namespace URI. This includes ApplicationDescription, which is paired
                            // with Namespaces.OpcUa rather than the GDS URI.
                            Name = "LastCounterResetTime",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UtcTime,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "NextRecordId",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UInt32,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "Applications",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.ApplicationDescription,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.OneDimension,
                            ArrayDimensions = [0],
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // forInstance true skips the modelling rule.
            if (!forInstance)
            {
                outputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return outputArguments;
        }

        /// <summary>
        /// Builds a six-parameter input property under identifier 11. It has the same layout as the
        /// seven-argument query input minus the ApplicationType entry, and its trailing String
        /// array is named ServerCapabilities.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateQueryServersMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            inputArguments.SymbolicName = "InputArguments";
            // Identifier 11 in the GDS namespace; NumericId repeats it.
            inputArguments.NodeId = NodeId.Create(
                11,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            inputArguments.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            inputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.NumericId = 11;

            inputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "InputArguments");
            inputArguments.WriteMask = 0;
            inputArguments.UserWriteMask = 0;
            inputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            inputArguments.ValueRank = ValueRanks.OneDimension;
            // 6 matches the six entries below: StartingRecordId, MaxRecordsToReturn,
            // ApplicationName, ApplicationUri, ProductUri and ServerCapabilities.
            inputArguments.ArrayDimensions = [6];
            inputArguments.AccessLevel = AccessLevels.CurrentRead;
            inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            inputArguments.Historizing = false;
            // The parameter order is fixed by the array order, with StartingRecordId first and
            // ServerCapabilities last.
            inputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            // The first five entries are scalars (two UInt32, three String).
                            // ServerCapabilities is the only array, with ArrayDimensions [0].
                            Name = "StartingRecordId",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UInt32,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "MaxRecordsToReturn",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UInt32,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ApplicationName",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ApplicationUri",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ProductUri",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "ServerCapabilities",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.String,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.OneDimension,
                            ArrayDimensions = [0],
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // Only the type declaration receives the Mandatory rule.
            if (!forInstance)
            {
                inputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return inputArguments;
        }

        /// <summary>
        /// Builds the two-value output property under identifier 12: a UtcTime named
        /// LastCounterResetTime and an array of ServerOnNetwork named Servers.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateQueryServersMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var outputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            outputArguments.SymbolicName = "OutputArguments";
            // Identifier 12, one above its input counterpart 11, kept equal to NumericId.
            outputArguments.NodeId = NodeId.Create(
                12,
                Namespaces.OpcUaGds,
                context.NamespaceUris);
            outputArguments.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    Namespaces.OpcUa));
            outputArguments.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.NumericId = 12;

            outputArguments.DisplayName = new LocalizedText(string.Empty,
                string.Empty,
                "OutputArguments");
            outputArguments.WriteMask = 0;
            outputArguments.UserWriteMask = 0;
            outputArguments.ReferenceTypeId = NodeId.Create(
                Opc.Ua.ReferenceTypes.HasProperty,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.DataType = NodeId.Create(
                Opc.Ua.DataTypes.Argument,
                Namespaces.OpcUa,
                context.NamespaceUris);
            outputArguments.ValueRank = ValueRanks.OneDimension;
            // 2 matches the two Argument entries below.
            outputArguments.ArrayDimensions = [2];
            outputArguments.AccessLevel = AccessLevels.CurrentRead;
            outputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            outputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            outputArguments.Historizing = false;
            // The scalar timestamp comes first and the Servers array second, in the order the
            // method returns them.
            outputArguments.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                    new Argument[]
                    {
                        new()
                        {
                            // Both data types are core OPC UA types resolved through the core
                            // namespace URI. Servers is one-dimensional with ArrayDimensions [0],
                            // which leaves its length open.
                            Name = "LastCounterResetTime",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.UtcTime,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.Scalar,
                            ArrayDimensions = default,
                            Description = LocalizedText.Null
                        },
                        new()
                        {
                            Name = "Servers",
                            DataType = NodeId.Create(
                                Opc.Ua.DataTypes.ServerOnNetwork,
                                Namespaces.OpcUa,
                                context.NamespaceUris),
                            ValueRank = ValueRanks.OneDimension,
                            ArrayDimensions = [0],
                            Description = LocalizedText.Null
                        }
                    }),
                false);

            // As in every builder here, the Mandatory rule is set only when forInstance is false.
            if (!forInstance)
            {
                outputArguments.ModellingRuleId =
                Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // The returned property is already attached to parent by the initial With call.
            return outputArguments;
        }
    }
}
