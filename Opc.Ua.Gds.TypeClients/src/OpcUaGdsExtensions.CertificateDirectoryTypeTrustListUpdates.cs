/*
 * Builds the server-side node objects for a certificate-group trust list's file methods: the
 * OpenWithMasks output list, and the CloseAndUpdate, AddCertificate and RemoveCertificate methods
 * with their input and output argument properties. Every factory takes a system context, a parent
 * node and a forInstance flag. Each one starts from a type-level id in the GDS namespace. It
 * switches to a second id only when forInstance is true and the parent's NodeId equals GDS id 141.
 * In type mode it stamps the Mandatory modelling rule. The three method factories create their
 * argument properties by calling the argument factories in this file, with the method node as
 * parent, and attach them through CreateOrReplaceInputArguments and
 * CreateOrReplaceOutputArguments. For a parent with id 141 they use the CreateDirectory_ builders
 * instead. Ids are resolved through context.NamespaceUris, so all nodes from one call share that
 * table's namespace indexes.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

using Opc.Ua;

#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 0219

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments Methods
        /// <summary>
        /// Builds a read-only OutputArguments property that declares one FileHandle result. Type
        /// mode (forInstance false) gives NodeId 537 and the Mandatory rule. Instance mode under a
        /// parent with GDS id 141 gives NodeId 640 and no rule. Instance mode under any other
        /// parent keeps 537 but still drops the rule. The id offset here is 640 − 537 = 103, the
        /// same offset used by the CloseAndUpdate, AddCertificate input and RemoveCertificate input
        /// nodes below.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The value is typed as ArrayOf<Argument> with a StructureBuilder for Argument, which
            // matches the Argument structures stored into WrappedValue further down.
            var propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";

            // The type-level id is assigned first, so every path leaves the node with a NodeId;
            // the block below only overrides it.
            propertyState.NodeId = NodeId.Create(537u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // The override needs both instance mode and a non-null parent. The null test keeps
            // parent.NodeId from being read when a caller passes forInstance true without a
            // parent.
            if (forInstance && parent != null)
            {
                // The comparison builds a fresh NodeId from the same namespace table. It matches
                // only a parent that was given GDS id 141 under this same context.
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    propertyState.NodeId = NodeId.Create(640u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            propertyState.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // NumericId stays 537 even when NodeId was switched to 640 above, so anything that
            // reads NumericId sees the type-level value in both modes.
            propertyState.NumericId = 537;
            // The BrowseName is qualified by the core OPC UA namespace, not the GDS one.
            // GetIndexOrAppend adds that URI to the context's table when it is missing, so this
            // line can grow the table.
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The empty key and locale leave only the plain text, unlike the method display names,
            // which carry a lookup key.
            propertyState.DisplayName = new LocalizedText("", "", "OutputArguments");
            // WriteMask None together with CurrentRead access below makes the argument list
            // readable but not writable through these attributes.
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            propertyState.DataType = Opc.Ua.DataTypeIds.Argument;
            // One dimension of length 1 matches the single Argument in the value. The dimension
            // and the array must change together if entries are added or removed.
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // FileHandle is declared as a scalar UInt32 with default array dimensions and a null
            // description.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument { Name = "FileHandle", DataType = Opc.Ua.DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null } }), false);

            // Only type-mode nodes get a modelling rule. Nodes built for an instance leave
            // ModellingRuleId unset.
            if (!forInstance)
            {
                propertyState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return propertyState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate Methods
        /// <summary>
        /// Builds the CloseAndUpdate method node and then its two argument properties, with the
        /// method itself as their parent. Type mode gives NodeId 538, and the children, passed
        /// forInstance false, come out as 539 and 540, each with the Mandatory rule. Instance mode
        /// under a parent with GDS id 141 gives NodeId 641 and routes both children to the
        /// CreateDirectory_ builders. Instance mode under any other parent keeps 538 and calls the
        /// type-level builders with true, so the children keep ids 539 and 540 but get no modelling
        /// rule.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new CloseAndUpdateMethodState(parent);
            methodState.SymbolicName = "CloseAndUpdate";

            methodState.NodeId = NodeId.Create(538u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.NodeId = NodeId.Create(641u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // Points the node at the core TrustListType CloseAndUpdate declaration. NumericId
            // below stays 538 whichever NodeId was chosen.
            methodState.MethodDeclarationId = Opc.Ua.MethodIds.TrustListType_CloseAndUpdate;
            methodState.BrowseName = new QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            methodState.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", "", "CloseAndUpdate");
            methodState.NumericId = 538;
            methodState.WriteMask = AttributeWriteMask.None;
            methodState.UserWriteMask = AttributeWriteMask.None;
            // Methods hang off their parent through HasComponent, while every argument list in
            // this file uses HasProperty.
            methodState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // Both executable flags are set to true here. No per-user restriction is applied at
            // this point.
            methodState.Executable = true;
            methodState.UserExecutable = true;

            // The 141 test is evaluated again rather than reused from the NodeId block, so all
            // three copies in this method must be changed together if the matching parent changes.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // The argument node gets methodState as its parent, not this method's parent.
                    // Its own 141 test therefore compares against the method's NodeId, which is
                    // 538 or 641 at this point.
                    methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, methodState, true), false);
                }
                else
                {
                    methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, methodState, true), false);
                }
            }
            else
            {
                // This branch runs when forInstance is false or parent is null, and the flag is
                // passed through unchanged. Type mode yields Mandatory children. A parentless
                // instance call (forInstance true, parent null) yields children with type ids but
                // no rule.
                methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, methodState, forInstance), false);
            }
            // The output argument follows the same three-way choice as the input: the Directory_
            // builder for parent 141, the type-level builder with true for other instance parents,
            // and the flag passed through otherwise.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, methodState, true), false);
                }
                else
                {
                    methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, methodState, true), false);
                }
            }
            else
            {
                methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, methodState, forInstance), false);
            }

            // Only the method node's own rule is set here. Each argument property already set or
            // skipped its rule from the flag it received.
            if (!forInstance)
            {
                methodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return methodState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments Methods
        /// <summary>
        /// Builds the CloseAndUpdate InputArguments property with one FileHandle entry. In type
        /// mode it gets id 539 and the Mandatory rule. Under a parent with GDS id 141 in instance
        /// mode it gets id 642 (539 + 103). It is called from the CloseAndUpdate factory, which
        /// always passes the method node as parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";

            propertyState.NodeId = NodeId.Create(539u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                // When called from the CloseAndUpdate factory, parent is the method node, so this
                // matches only if that method itself carries GDS id 141.
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    propertyState.NodeId = NodeId.Create(642u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            propertyState.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // Like the other factories, NumericId keeps the type-level 539 even after NodeId
            // becomes 642.
            propertyState.NumericId = 539;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText("", "", "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            propertyState.DataType = Opc.Ua.DataTypeIds.Argument;
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 1 counts the single FileHandle input.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // The input has the same name and scalar UInt32 type as the FileHandle output built by
            // the OpenWithMasks factory above.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument { Name = "FileHandle", DataType = Opc.Ua.DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null } }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return propertyState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments Methods
        /// <summary>
        /// Builds the CloseAndUpdate OutputArguments property, which holds one Boolean result. Type
        /// mode gives id 540 with the Mandatory rule. Instance mode under a parent with GDS id 141
        /// gives id 643; any other instance case keeps 540 without a rule.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";

            propertyState.NodeId = NodeId.Create(540u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    propertyState.NodeId = NodeId.Create(643u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            propertyState.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            propertyState.NumericId = 540;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText("", "", "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            propertyState.DataType = Opc.Ua.DataTypeIds.Argument;
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 1 counts the single ApplyChangesRequired output.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // ApplyChangesRequired is a scalar Boolean with no dimensions or description.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument { Name = "ApplyChangesRequired", DataType = Opc.Ua.DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null } }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return propertyState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate Methods
        /// <summary>
        /// Builds the AddCertificate method node and attaches its input and output argument
        /// properties. Ids follow the same scheme as CloseAndUpdate: 541 in type mode, 644 (541 +
        /// 103) in instance mode under a parent with GDS id 141. In instance mode that parent
        /// selects the CreateDirectory_ argument builders; other instance parents get the
        /// type-level builders called with true.
        /// </summary>
        internal static AddCertificateMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new AddCertificateMethodState(parent);
            methodState.SymbolicName = "AddCertificate";

            methodState.NodeId = NodeId.Create(541u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.NodeId = NodeId.Create(644u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // Points the node at the core TrustListType AddCertificate declaration.
            methodState.MethodDeclarationId = Opc.Ua.MethodIds.TrustListType_AddCertificate;
            methodState.BrowseName = new QualifiedName("AddCertificate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            methodState.DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", "", "AddCertificate");
            methodState.NumericId = 541;
            methodState.WriteMask = AttributeWriteMask.None;
            methodState.UserWriteMask = AttributeWriteMask.None;
            methodState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            methodState.Executable = true;
            methodState.UserExecutable = true;

            // As in CloseAndUpdate, the 141 test picks between the Directory_ and type-level
            // builders. It is repeated for inputs and outputs, so the copies must stay in step.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context, methodState, true), false);
                }
                else
                {
                    methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context, methodState, true), false);
                }
            }
            else
            {
                // Reached when forInstance is false or parent is null. forInstance flows through,
                // so only type mode gives the arguments a Mandatory rule.
                methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context, methodState, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_OutputArguments(context, methodState, true), false);
                }
                else
                {
                    methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_OutputArguments(context, methodState, true), false);
                }
            }
            else
            {
                // In type mode this output property comes out as id 488, not 542 + 1. The argument
                // ids are taken from their own factories, not derived from the method id.
                methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_OutputArguments(context, methodState, forInstance), false);
            }

            if (!forInstance)
            {
                methodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return methodState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments Methods
        /// <summary>
        /// Builds the AddCertificate InputArguments property with two entries. Type mode gives id
        /// 542 and the Mandatory rule. Instance mode under a parent with GDS id 141 gives 645.
        /// Other instance calls keep 542 with no rule.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";

            propertyState.NodeId = NodeId.Create(542u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    propertyState.NodeId = NodeId.Create(645u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            propertyState.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            propertyState.NumericId = 542;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText("", "", "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            propertyState.DataType = Opc.Ua.DataTypeIds.Argument;
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 2 matches the two Argument entries below. Method arguments are positional, so
            // the array order (Certificate first, IsTrustedCertificate second) is the order
            // callers must supply them.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // Certificate is a scalar ByteString and IsTrustedCertificate a scalar Boolean;
            // neither has array dimensions or a description.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
 new Argument { Name = "Certificate", DataType = Opc.Ua.DataTypeIds.ByteString, ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
 new Argument { Name = "IsTrustedCertificate", DataType = Opc.Ua.DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
}), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return propertyState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_OutputArguments Methods
        /// <summary>
        /// Builds the AddCertificate OutputArguments property, which declares no outputs but still
        /// exists as a node. Type mode gives id 488 with the Mandatory rule. Instance mode under a
        /// parent with GDS id 141 gives id 972.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";

            // The pair 488 and 972 breaks the +103 pattern of the neighbouring nodes (541 → 644,
            // 542 → 645): 972 − 488 = 484. These ids cannot be computed from the others by offset.
            propertyState.NodeId = NodeId.Create(488u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    propertyState.NodeId = NodeId.Create(972u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            propertyState.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            propertyState.NumericId = 488;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Unlike the CloseAndUpdate argument properties, this display name carries a lookup
            // key alongside the text.
            propertyState.DisplayName = new LocalizedText("TrustListType_AddCertificate_OutputArguments_(1)_DisplayName", "", "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            propertyState.DataType = Opc.Ua.DataTypeIds.Argument;
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 0 matches the empty argument array below. The property declares a list with
            // no entries rather than being omitted.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // An empty Argument array, not a null value, is what clients reading this property
            // receive.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return propertyState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate Methods
        /// <summary>
        /// Builds the RemoveCertificate method node and its argument properties, mirroring the
        /// AddCertificate factory. Type mode gives id 543 with the Mandatory rule. Instance mode
        /// under a parent with GDS id 141 gives 646 and routes to the CreateDirectory_ builders.
        /// Other instance parents keep 543 and use the type-level builders with true.
        /// </summary>
        internal static RemoveCertificateMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new RemoveCertificateMethodState(parent);
            methodState.SymbolicName = "RemoveCertificate";

            methodState.NodeId = NodeId.Create(543u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.NodeId = NodeId.Create(646u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // Points the node at the core TrustListType RemoveCertificate declaration.
            methodState.MethodDeclarationId = Opc.Ua.MethodIds.TrustListType_RemoveCertificate;
            methodState.BrowseName = new QualifiedName("RemoveCertificate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            methodState.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", "", "RemoveCertificate");
            methodState.NumericId = 543;
            methodState.WriteMask = AttributeWriteMask.None;
            methodState.UserWriteMask = AttributeWriteMask.None;
            methodState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            methodState.Executable = true;
            methodState.UserExecutable = true;

            // The 141 test is evaluated once for the inputs and again for the outputs, just as in
            // the other two method factories.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context, methodState, true), false);
                }
                else
                {
                    methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context, methodState, true), false);
                }
            }
            else
            {
                // forInstance flows through on this path, so a type-mode call yields Mandatory
                // argument properties with ids 544 and 489.
                methodState.CreateOrReplaceInputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context, methodState, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_OutputArguments(context, methodState, true), false);
                }
                else
                {
                    methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_OutputArguments(context, methodState, true), false);
                }
            }
            else
            {
                methodState.CreateOrReplaceOutputArguments(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_OutputArguments(context, methodState, forInstance), false);
            }

            if (!forInstance)
            {
                methodState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return methodState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments Methods
        /// <summary>
        /// Builds the RemoveCertificate InputArguments property with two positional entries. Type
        /// mode gives id 544 and the Mandatory rule. Instance mode under a parent with GDS id 141
        /// gives 647 (544 + 103).
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";

            propertyState.NodeId = NodeId.Create(544u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    propertyState.NodeId = NodeId.Create(647u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            propertyState.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            propertyState.NumericId = 544;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText("", "", "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            propertyState.DataType = Opc.Ua.DataTypeIds.Argument;
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 2 matches Thumbprint and IsTrustedCertificate, in that order.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // The certificate is selected by a scalar String thumbprint, not by the ByteString
            // certificate body that AddCertificate takes; IsTrustedCertificate is the same Boolean
            // as in AddCertificate.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
 new Argument { Name = "Thumbprint", DataType = Opc.Ua.DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
 new Argument { Name = "IsTrustedCertificate", DataType = Opc.Ua.DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
}), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return propertyState;
        }
        #endregion

        #region CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_OutputArguments Methods
        /// <summary>
        /// Builds the empty RemoveCertificate OutputArguments property. Type mode gives id 489 with
        /// the Mandatory rule. Instance mode under a parent with GDS id 141 gives 973, again an
        /// offset of 484 rather than 103.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";

            // 489 and 973 sit next to the AddCertificate output ids 488 and 972, not to the 54x
            // and 64x ids of this method.
            propertyState.NodeId = NodeId.Create(489u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    propertyState.NodeId = NodeId.Create(973u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            propertyState.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            propertyState.NumericId = 489;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // This display name carries a lookup key, like the AddCertificate output property.
            propertyState.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_OutputArguments_(1)_DisplayName", "", "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            propertyState.DataType = Opc.Ua.DataTypeIds.Argument;
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Zero length matches the empty Argument array below.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // Like AddCertificate, RemoveCertificate declares an empty, non-null list of outputs.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return propertyState;
        }
        #endregion
    }
}
