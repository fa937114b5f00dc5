/*
 * Builds the node state objects for one part of a GDS address space: the file-position methods,
 * their argument properties, a last-update time property and an open-with-masks method, all
 * beneath a trust list in the default application group of a certificate directory. Each builder
 * takes a system context, a parent node and a forInstance flag, fills in identity, naming, typing
 * and access attributes, and returns the new node. The method builders call the argument builders
 * with the method itself as parent, so a method's NodeId is settled before its argument properties
 * are built. Every identifier is a fixed number resolved against the GDS or the core namespace URI
 * through the context's namespace table.
 */
using Opc.Ua;
using Opc.Ua.Gds;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Extensions for OpcUaGdsExtensions
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region GDS Create Instance
        /// <summary>
        /// Builds the empty OutputArguments property of the trust list's Write method. With
        /// forInstance false the result is a type-declaration child marked Mandatory. With
        /// forInstance true and a parent whose NodeId is 141 in the GDS namespace, the property
        /// takes NodeId 964 instead of 486; any other parent, or a null one, keeps 486.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Typed as an array of Argument, matching the Argument list stored in WrappedValue
            // below.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            // SymbolicName and BrowseName carry the same text, so both stay in step if the
            // property is renamed.
            variable.SymbolicName = "OutputArguments";
            // The default identifier is set first and is only overwritten for the one recognized
            // parent, so every other path keeps 486.
            variable.NodeId = NodeId.Create(486, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                // Compared by value against identifier 141 in the GDS namespace; a matching parent
                // gets the alternate identifier 964.
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(964, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // The type definition and reference type come from the core OPC UA namespace rather
            // than the GDS one, so these lookups use the same namespace table with a different
            // URI.
            variable.TypeDefinitionId = NodeId.Create(68, Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId keeps 486 even when NodeId was switched to 964 above, so code that keys on
            // NumericId sees the same number in both cases.
            variable.NumericId = 486;
            // BrowseName is qualified with the core namespace index, which GetIndexOrAppend adds
            // to the table when absent; the browse name therefore stays in the core namespace even
            // though the NodeId lives in the GDS namespace.
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            // The first argument is a localization key, the locale is left empty, and
            // "OutputArguments" is the default text.
            variable.DisplayName = new LocalizedText("FileType_Write_OutputArguments_(1)_DisplayName", string.Empty, @"OutputArguments");
            // Both write masks are None and both access levels allow only reading the current
            // value, so neither attributes nor value can be written through this node.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A value rank of 1 declares a one-dimensional array; the sibling builders express the
            // same with ValueRanks.OneDimension.
            variable.ValueRank = 1;
            // A dimension length of 0 leaves the array length unspecified in OPC UA, which fits
            // the empty list assigned below.
            variable.ArrayDimensions = new ArrayOf<uint>(new uint[] { 0 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Write reports nothing back, so the argument list has zero entries.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>(
            [
            ]));
            // Only type declarations carry a modelling rule; nodes built with forInstance true
            // leave ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Builds the trust list's GetPosition method node and then hands it its InputArguments and
        /// OutputArguments properties. Under forInstance, a parent with NodeId 141 gives the method
        /// NodeId 632 and takes its arguments from the CreateDirectory_ builders. In every other
        /// case the method keeps 529 and this class's GetPosition argument builders supply the
        /// properties.
        /// </summary>
        internal static GetPositionMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Only the parent reference is passed here; the method's own NodeId, set next, is what
            // the argument builders later test as their parent.
            GetPositionMethodState method = new GetPositionMethodState(parent);

            method.SymbolicName = "GetPosition";
            method.NodeId = NodeId.Create(529, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Same parent test as in the property builders: forInstance must be true, parent
            // non-null and its NodeId equal to 141 in the GDS namespace.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(632, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // MethodDeclarationId is a core-namespace identifier, while the method's own NodeId is
            // in the GDS namespace; both resolve through the same context table.
            method.MethodDeclarationId = NodeId.Create(11590, Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetPosition", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            // The localization key carries the FileType prefix, as do the Write and SetPosition
            // output properties.
            method.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", string.Empty, @"GetPosition");
            method.NumericId = 529;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            // Methods here use reference type 47 in the core namespace, while every property
            // builder in this class uses 46.
            method.ReferenceTypeId = NodeId.Create(47, Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are true, so as far as these attributes decide, the method can be called
            // by any user.
            method.Executable = true;
            method.UserExecutable = true;
            // The parent test runs again with the same condition, so its answer always matches the
            // NodeId choice made above.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // For the 141 parent the CreateDirectory_ builder is chosen and given
                    // forInstance true explicitly; the returned property is handed to the method
                    // through CreateOrReplaceInputArguments.
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, true));
                }
                else
                {
                    // Here the method kept NodeId 529, and the argument property is built for an
                    // instance, so it gets no modelling rule.
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, true));
                }
            }
            else
            {
                // Reached when forInstance is false or parent is null; forInstance passes through
                // unchanged, so a type declaration gets Mandatory argument properties while a
                // parentless instance gets none.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, forInstance));
            }
            // Output arguments follow the same three-way choice as input arguments, after them, so
            // both properties are built against the method's final NodeId.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, forInstance));
            }
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            // Returned with both argument properties already handed to it.
            return method;
        }

        /// <summary>
        /// Builds the InputArguments property of GetPosition, holding a single FileHandle argument.
        /// Under forInstance with a parent whose NodeId is 141, the property's NodeId becomes 633;
        /// otherwise it stays 530.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(530, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(633, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 530;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            // No localization key is given here, only the display text, unlike the Write and
            // SetPosition output properties.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, @"InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // The declared length is 1, matching the single FileHandle entry below; the number has
            // to change whenever an entry is added or removed.
            variable.ArrayDimensions = new ArrayOf<uint>(new uint[] { 1 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // FileHandle is a scalar of core data type 7, with no array dimensions and
            // LocalizedText.Null as its description.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>(new[]
            {
                new Argument { Name = "FileHandle", DataType = NodeId.Create(7, Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }));
            // Specification is set to "Part5" here, while the Write and SetPosition output
            // properties and the OpenWithMasks input property leave it unset.
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Builds GetPosition's OutputArguments with a single Position argument. The NodeId
        /// defaults to 531 and becomes 634 under forInstance for a parent with NodeId 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(531, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(634, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 531;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, @"OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single Position entry.
            variable.ArrayDimensions = new ArrayOf<uint>(new uint[] { 1 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Position is declared with core data type 9, whereas FileHandle uses 7.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>(new[]
            {
                new Argument { Name = "Position", DataType = NodeId.Create(9, Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }));
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Builds the trust list's SetPosition method the same way as GetPosition: default NodeId
        /// 532, or 635 for a parent with NodeId 141 under forInstance. Its argument properties come
        /// from the CreateDirectory_ builders in that case and from this class's SetPosition
        /// argument builders otherwise.
        /// </summary>
        internal static SetPositionMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            SetPositionMethodState method = new SetPositionMethodState(parent);

            method.SymbolicName = "SetPosition";
            method.NodeId = NodeId.Create(532, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(635, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // Differs from GetPosition's declaration identifier 11590.
            method.MethodDeclarationId = NodeId.Create(11593, Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("SetPosition", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", string.Empty, @"SetPosition");
            method.NumericId = 532;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The input argument choice is made before the output one; each call passes the method
            // as parent, whose NodeId was fixed above.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, method, true));
                }
            }
            else
            {
                // With forInstance false the input property also carries the Mandatory rule; with
                // true and a null parent, neither the method nor the property does.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, method, forInstance));
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_OutputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_OutputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_OutputArguments(context, method, forInstance));
            }
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds SetPosition's InputArguments with two entries, FileHandle then Position. The
        /// NodeId defaults to 533 and becomes 636 under forInstance for a parent with NodeId 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(533, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(636, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 533;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, @"InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 2 matches the two entries below and must change with them.
            variable.ArrayDimensions = new ArrayOf<uint>(new uint[] { 2 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The order is FileHandle, then Position; OPC UA method inputs are matched to these
            // entries by position, so reordering them changes what a caller's values mean.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>(new[]
            {
                new Argument { Name = "FileHandle", DataType = NodeId.Create(7, Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "Position", DataType = NodeId.Create(9, Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }));
            variable.Specification = "Part5";
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Builds the empty OutputArguments property of SetPosition, with NodeId 487 by default and
        /// 965 under forInstance for a parent with NodeId 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(487, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(965, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, Ua.Namespaces.OpcUa, context.NamespaceUris);
            // As with the Write output property, NumericId stays 487 even when NodeId becomes 965.
            variable.NumericId = 487;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_SetPosition_OutputArguments_(1)_DisplayName", string.Empty, @"OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            variable.ArrayDimensions = new ArrayOf<uint>(new uint[] { 0 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // SetPosition returns no values, so the list is empty and the dimension above is 0.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>(
            [
            ]));
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Builds the LastUpdateTime property, a read-only scalar timestamp. Its NodeId is 534, or
        /// 637 under forInstance when the parent has NodeId 141.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Uses VariantBuilder instead of StructureBuilder because the value is a single
            // DateTimeUtc, not an array of structures.
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = "LastUpdateTime";
            variable.NodeId = NodeId.Create(534, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(637, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 534;
            variable.BrowseName = new QualifiedName("LastUpdateTime", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty, @"LastUpdateTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Core data type 294 with a scalar value rank, so no ArrayDimensions are set, unlike
            // the argument properties.
            variable.DataType = NodeId.Create(294, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Starts at DateTimeUtc.MinValue; nothing in this builder sets a real time, so a
            // freshly built node reports that minimum.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Builds the trust list's OpenWithMasks method: NodeId 535, or 638 under forInstance for a
        /// parent with NodeId 141. Its argument properties are chosen between the CreateDirectory_
        /// builders and this class's OpenWithMasks builders by the same parent test used for
        /// GetPosition and SetPosition.
        /// </summary>
        internal static OpenWithMasksMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            OpenWithMasksMethodState method = new OpenWithMasksMethodState(parent);

            method.SymbolicName = "OpenWithMasks";
            method.NodeId = NodeId.Create(535, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(638, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            method.MethodDeclarationId = NodeId.Create(12543, Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("OpenWithMasks", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            // The localization key carries the TrustListType prefix rather than FileType, as
            // LastUpdateTime's does.
            method.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty, @"OpenWithMasks");
            method.NumericId = 535;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // As in the other method builders, the parent is tested three times, for the NodeId,
            // the inputs and the outputs; all three use the same condition, so a given call takes
            // the matching branch each time.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, method, forInstance));
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, method, forInstance));
            }
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds OpenWithMasks's InputArguments with a single Masks entry. The NodeId defaults to
        /// 536 and becomes 639 under forInstance for a parent with NodeId 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(536, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(639, Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = NodeId.Create(68, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 536;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, @"InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single Masks entry.
            variable.ArrayDimensions = new ArrayOf<uint>(new uint[] { 1 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Masks is a scalar of core data type 7, the same type number FileHandle uses in the
            // position methods.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>(new[]
            {
                new Argument { Name = "Masks", DataType = NodeId.Create(7, Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }));
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        #endregion
    }
}
