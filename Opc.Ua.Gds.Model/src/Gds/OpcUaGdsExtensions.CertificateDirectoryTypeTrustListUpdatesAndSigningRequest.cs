/*
 * Builds, as extension methods on ISystemContext, the node-state objects for part of a
 * certificate-directory address space. These are the CloseAndUpdate output arguments, the
 * AddCertificate and RemoveCertificate methods with their input arguments, a CertificateTypes
 * property, and the StartSigningRequest and StartNewKeyPairRequest methods. Each factory creates
 * its node under the given parent and gives it a default NodeId in the GDS namespace. It swaps
 * that id for a second fixed one when forInstance is true and the parent's NodeId equals
 * identifier 141 of that namespace. Method factories attach their argument properties by calling
 * an argument factory with the new method as the parent, so the method's NodeId is settled before
 * that call. Calls with forInstance false give the node the Mandatory modelling rule; instance
 * calls leave it unset.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Builds the OutputArguments property of CloseAndUpdate. It is a read-only, one-element
        /// Argument array whose only entry, ApplyChangesRequired, is a scalar Boolean. Called with
        /// forInstance false, it returns node id 540 carrying the Mandatory rule. Called with
        /// forInstance true under parent 141, it returns id 643 with no modelling rule. Under any
        /// other parent, or a null one, it keeps 540.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The StructureBuilder<Argument> builder matches the array of Argument structures
            // stored later through Variant.FromStructure. The NodeId-array property further down
            // pairs VariantBuilder with Variant.From instead, so keep builder and value kind in
            // step when changing the element type.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // This default id serves the type declaration and any instance whose parent is not
            // node 141. NodeId.Create resolves the GDS namespace URI against context.NamespaceUris
            // to obtain the namespace index.
            variable.NodeId = NodeId.Create(540, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // The null check is evaluated before parent.NodeId is read, so a null parent never
            // throws here; it just leaves the default id 540 in place.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(643, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 540 even when NodeId was switched to 643 above. On instances under
            // parent 141 the two values therefore differ.
            variable.NumericId = 540;
            // GetIndexOrAppend returns the index of the base OPC UA namespace URI, adding the URI
            // to the context's table first if it is not already there.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            // Empty translation key and empty locale, with the browse name as the text. The method
            // nodes below instead pass a non-empty key.
            variable.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.OutputArguments);
            // Write masks of None plus CurrentRead access below make the argument list readable by
            // clients but leave no attribute writable.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            // OneDimension with ArrayDimensions {1} declares a fixed length of one, matching the
            // single Argument entry below. Adding or removing an argument means changing this
            // count as well.
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            variable.ArrayDimensions = ArrayOf.ToArrayOf<uint>(new uint[] { 1 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            var initialValue = ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument()
                {
                    // As a scalar, the argument leaves ArrayDimensions at its default, and it
                    // carries no description text (LocalizedText.Null).
                    Name = "ApplyChangesRequired",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
            });

            // The array of Argument structures becomes the property's value, so every read returns
            // this one-entry list.
            variable.WrappedValue = Variant.FromStructure(initialValue);

            // Only the type-level node receives the Mandatory modelling rule. A call with
            // forInstance true returns the node with ModellingRuleId untouched.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the AddCertificate method node with its InputArguments attached and no
        /// OutputArguments. Its id is 541 by default, or 644 for an instance under parent 141.
        /// MethodDeclarationId names identifier 12548 in the base OPC UA namespace rather than this
        /// node's own id. The method is flagged executable both in general and for the current
        /// user.
        /// </summary>
        internal static AddCertificateMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The NodeId is assigned right after construction because the method object itself is
            // passed as the parent when its InputArguments are built further down.
            AddCertificateMethodState method = new AddCertificateMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.AddCertificate;
            method.NodeId = NodeId.Create(541, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(644, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            method.MethodDeclarationId = NodeId.Create(12548, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.AddCertificate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            // Unlike the argument properties, this display name carries a non-empty translation
            // key, with the browse name as the fallback text.
            method.DisplayName = new Opc.Ua.LocalizedText("TrustListType_AddCertificate_DisplayName", "", Opc.Ua.BrowseNames.AddCertificate);
            method.NumericId = 541;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable are both true, so the node itself does not block
            // calls; no RolePermissions or AccessRestrictions are set on this method.
            method.Executable = true;
            method.UserExecutable = true;

            // For instances, the argument factory depends on the parent. Under parent 141 the
            // CreateDirectory_ factory is used; under any other parent, the type-level factory in
            // this file. Both are called with forInstance true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context, method, true));
                }
            }
            else
            {
                // This branch is reached when forInstance is false, or when forInstance is true
                // but the parent is null. In the second case true is still passed through, so the
                // arguments are built as instance nodes.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context, method, forInstance));
            }

            // Mandatory applies to the declaration only; instances created through this factory
            // leave ModellingRuleId unset.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Builds the AddCertificate InputArguments property: a fixed two-entry Argument array,
        /// with Certificate as a scalar ByteString and IsTrustedCertificate as a scalar Boolean.
        /// Its id is 542 by default, or 645 when forInstance is true and the parent is node 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(542, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // Here parent is whatever node was passed in. When AddCertificate builds its
                // arguments, that parent is the method node, so it is the method's NodeId that is
                // compared with 141.
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(645, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId is fixed at 542 whichever NodeId was chosen above.
            variable.NumericId = 542;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {2} must equal the number of Argument entries in the initial value below.
            variable.ArrayDimensions = ArrayOf.ToArrayOf<uint>(new uint[] { 2 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            var initialValue = ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument()
                {
                    // Method arguments are matched by position in OPC UA calls, so Certificate
                    // must stay first and IsTrustedCertificate second.
                    Name = "Certificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
                new Opc.Ua.Argument()
                {
                    Name = "IsTrustedCertificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
            });

            // Stored as a structure array, just like the CloseAndUpdate output list.
            variable.WrappedValue = Variant.FromStructure(initialValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds RemoveCertificate with the same shape as AddCertificate. Its id is 543, or 646
        /// for an instance under parent 141. Its declaration id is 12550 in the base namespace, and
        /// it carries only InputArguments.
        /// </summary>
        internal static RemoveCertificateMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            RemoveCertificateMethodState method = new RemoveCertificateMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.RemoveCertificate;
            method.NodeId = NodeId.Create(543, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(646, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            method.MethodDeclarationId = NodeId.Create(12550, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.RemoveCertificate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            // Display text uses a translation key and falls back to the browse name, as
            // AddCertificate does.
            method.DisplayName = new Opc.Ua.LocalizedText("TrustListType_RemoveCertificate_DisplayName", "", Opc.Ua.BrowseNames.RemoveCertificate);
            method.NumericId = 543;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // The CreateDirectory_ input factory is used under parent 141; otherwise the
            // type-level factory in this file is called with forInstance true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context, method, true));
                }
            }
            else
            {
                // Reached for the declaration, or for an instance with a null parent. In the
                // null-parent case forInstance is still true and is passed on unchanged.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context, method, forInstance));
            }

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Builds the RemoveCertificate InputArguments property: Thumbprint as a scalar String and
        /// IsTrustedCertificate as a scalar Boolean. Its id is 544 by default, or 647 under parent
        /// 141 when forInstance is true.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(544, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(647, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 544;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Two entries, matching the Thumbprint and IsTrustedCertificate arguments below.
            variable.ArrayDimensions = ArrayOf.ToArrayOf<uint>(new uint[] { 2 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            var initialValue = ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument()
                {
                    // The certificate is named by a thumbprint string instead of the ByteString
                    // used by AddCertificate. Only the first argument's type differs; the second
                    // is identical in both lists.
                    Name = "Thumbprint",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
                new Opc.Ua.Argument()
                {
                    Name = "IsTrustedCertificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
            });

            variable.WrappedValue = Variant.FromStructure(initialValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the CertificateTypes property: a read-only, one-dimensional NodeId array that
        /// starts empty. Its id is 545 by default, or 648 when forInstance is true and the parent
        /// is node 141.
        /// </summary>
        internal static PropertyState<ArrayOf<NodeId>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_CertificateTypes(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // VariantBuilder is used rather than a structure builder because the elements are
            // NodeId values, not Argument structures.
            PropertyState<ArrayOf<NodeId>> variable = PropertyState<ArrayOf<NodeId>>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.CertificateTypes;
            variable.NodeId = NodeId.Create(545, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(648, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 545;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.CertificateTypes, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            // The display name key comes from the CertificateGroupType declaration, although the
            // node sits under the directory's default group path.
            variable.DisplayName = new Opc.Ua.LocalizedText("CertificateGroupType_CertificateTypes_DisplayName", "", Opc.Ua.BrowseNames.CertificateTypes);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // ArrayDimensions {0} leaves the length unspecified, since OPC UA reads 0 as an
            // unknown dimension length. The argument lists above fix theirs at 1 or 2.
            variable.ArrayDimensions = ArrayOf.ToArrayOf<uint>(new uint[] { 0 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // Starts as a typed empty array rather than null, so the stored value holds zero
            // NodeIds.
            var initialValue = ArrayOf.Empty<Opc.Ua.NodeId>();

            // Variant.From wraps the NodeId array directly, because NodeId is a built-in type and
            // needs no structure encoding.
            variable.WrappedValue = Variant.From(initialValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds StartSigningRequest with both argument lists, a signing access restriction and
        /// two role-permission entries. Its SymbolicName, BrowseName and MethodDeclarationId all
        /// use GDS namespace identifier 79. The trust-list methods above take their names and
        /// declarations from the base namespace instead. Under parent 141 with forInstance true,
        /// NodeId becomes 157.
        /// </summary>
        internal static StartSigningRequestMethodState CreateCertificateDirectoryType_StartSigningRequest(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            StartSigningRequestMethodState method = new StartSigningRequestMethodState(parent);

            // The literal name is repeated in BrowseName and in the display text below, so all
            // three must change together.
            method.SymbolicName = "StartSigningRequest";
            method.NodeId = NodeId.Create(79, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(157, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            // MethodDeclarationId stays 79 even when NodeId becomes 157, so an instance still
            // names the declaration it was built from.
            method.MethodDeclarationId = NodeId.Create(79, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Unlike the trust-list methods, the browse name is qualified with the GDS namespace
            // index, appended to the table if missing.
            method.BrowseName = new QualifiedName("StartSigningRequest", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new Opc.Ua.LocalizedText("CertificateDirectoryType_StartSigningRequest_DisplayName", "", "StartSigningRequest");
            method.NumericId = 79;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // SigningRequired limits access to sessions whose messages are at least signed.
            // StartNewKeyPairRequest below asks for EncryptionRequired instead.
            method.AccessRestrictions = AccessRestrictionType.SigningRequired;

            // Two role entries. The well-known Anonymous role in the base namespace gets Browse
            // only. Role identifier 1680 in the GDS namespace gets Browse and ReceiveEvents. The
            // PermissionType flags are OR-ed together and cast to uint for the Permissions field.
            method.RolePermissions = ArrayOf.ToArrayOf<RolePermissionType>(new RolePermissionType[]
                    {
                        new RolePermissionType
                        {
                            // The base namespace index comes from GetIndexOrAppend, so the role id
                            // resolves even if the URI was not yet registered in the context.
                            RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa)),
                            Permissions = (uint)(
                                PermissionType.Browse),
                        },
                        new RolePermissionType
                        {
                            RoleId = new NodeId(1680, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)),
                            Permissions = (uint)(
                                PermissionType.Browse |
                                PermissionType.ReceiveEvents),
                        },
                    });

            // Input arguments for instances come from the CreateDirectory_ factory under parent
            // 141, or otherwise from the factory in this file, both with forInstance true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_StartSigningRequest_InputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_StartSigningRequest_InputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_StartSigningRequest_InputArguments(context, method, forInstance));
            }
            // Output arguments follow the same three-way choice as the inputs. Inputs are attached
            // first, then outputs, and both use the method node as their parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_StartSigningRequest_OutputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_StartSigningRequest_OutputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_StartSigningRequest_OutputArguments(context, method, forInstance));
            }

            // Mandatory is set on the declaration only, after both argument lists are in place.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Builds the StartSigningRequest InputArguments property, four scalar arguments in fixed
        /// order: ApplicationId, CertificateGroupId and CertificateTypeId as NodeIds, then
        /// CertificateRequest as a ByteString. Its id is 80 by default, or 158 under parent 141
        /// when forInstance is true.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartSigningRequest_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(80, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(158, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 80;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // {4} matches the four Argument entries below; keep them in step.
            variable.ArrayDimensions = ArrayOf.ToArrayOf<uint>(new uint[] { 4 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            var initialValue = ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument()
                {
                    // Argument order is positional: a caller supplies the application, then the
                    // group, the certificate type and the request bytes, in that sequence.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
                new Opc.Ua.Argument()
                {
                    Name = "CertificateGroupId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
                new Opc.Ua.Argument()
                {
                    Name = "CertificateTypeId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
                new Opc.Ua.Argument()
                {
                    Name = "CertificateRequest",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
            });

            variable.WrappedValue = Variant.FromStructure(initialValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the StartSigningRequest OutputArguments property, a single scalar NodeId named
        /// RequestId. Its id is 81 by default, or 159 under parent 141 when forInstance is true.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartSigningRequest_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(81, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(159, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 81;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length one, for the single RequestId entry.
            variable.ArrayDimensions = ArrayOf.ToArrayOf<uint>(new uint[] { 1 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            var initialValue = ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument()
                {
                    // The only output value; a caller receives it as the first and only element of
                    // the call result.
                    Name = "RequestId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default!,
                    Description = LocalizedText.Null,
                },
            });

            variable.WrappedValue = Variant.FromStructure(initialValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Mirrors StartSigningRequest, with GDS identifier 76, or 154 for an instance under parent
        /// 141. It has EncryptionRequired access, the same two role entries, and input and output
        /// lists from the StartNewKeyPairRequest argument factories.
        /// </summary>
        internal static StartNewKeyPairRequestMethodState CreateCertificateDirectoryType_StartNewKeyPairRequest(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            StartNewKeyPairRequestMethodState method = new StartNewKeyPairRequestMethodState(parent);

            method.SymbolicName = "StartNewKeyPairRequest";
            method.NodeId = NodeId.Create(76, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(154, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            // The declaration id stays 76 whichever NodeId was chosen above.
            method.MethodDeclarationId = NodeId.Create(76, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.BrowseName = new QualifiedName("StartNewKeyPairRequest", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new Opc.Ua.LocalizedText("CertificateDirectoryType_StartNewKeyPairRequest_DisplayName", "", "StartNewKeyPairRequest");
            method.NumericId = 76;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // EncryptionRequired is stricter than the SigningRequired used by StartSigningRequest:
            // signing alone is not enough to reach this method.
            method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;

            // These role entries duplicate those on StartSigningRequest as a separate literal
            // array, so a change to one method's permissions does not carry over to the other.
            method.RolePermissions = ArrayOf.ToArrayOf<RolePermissionType>(new RolePermissionType[]
                    {
                        new RolePermissionType
                        {
                            RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa)),
                            Permissions = (uint)(
                                PermissionType.Browse),
                        },
                        new RolePermissionType
                        {
                            RoleId = new NodeId(1680, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)),
                            Permissions = (uint)(
                                PermissionType.Browse |
                                PermissionType.ReceiveEvents),
                        },
                    });

            // The CreateDirectory_ input factory is used under parent 141; otherwise the
            // StartNewKeyPairRequest input factory is called with forInstance true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_StartNewKeyPairRequest_InputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_StartNewKeyPairRequest_InputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_StartNewKeyPairRequest_InputArguments(context, method, forInstance));
            }
            // Output arguments are attached after the inputs, choosing their factory by the same
            // parent test.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_StartNewKeyPairRequest_OutputArguments(context, method, true));
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_StartNewKeyPairRequest_OutputArguments(context, method, true));
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_StartNewKeyPairRequest_OutputArguments(context, method, forInstance));
            }

            // Only the declaration, built with forInstance false, gets the Mandatory modelling
            // rule.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }
    }
}
