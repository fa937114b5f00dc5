/*
 * Builds address-space node states for members of a certificate directory type: one read-only
 * property holding a NodeId array, and three methods, each with properties that describe its
 * arguments. Every builder starts from a type-level NodeId in the GDS namespace. When it is called
 * for an instance whose parent has GDS NodeId 141, it swaps in a different fixed NodeId. Method
 * builders pass the new method node as parent to the argument builders, so the method's NodeId
 * must already be set when they run. Type-level calls mark each node Mandatory; instance calls
 * instead give the methods access restrictions and role permissions.
 */
using System;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Static class with extension methods that allow to create type and instance model
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the CertificateTypes property as an empty one-dimensional array. With
        /// forInstance false, or with no parent, NodeId stays GDS 545; an instance under the parent
        /// with NodeId GDS 141 gets 648 instead. NumericId is set to 545 in both cases, so it does
        /// not follow the override: in the 141 case NodeId is 648 while NumericId reads 545.
        /// </summary>
        internal static PropertyState<ArrayOf<NodeId>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_CertificateTypes(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<NodeId>>.With<VariantBuilder>(parent)!;
            PropertyState<ArrayOf<NodeId>> State = node!;
            State.SymbolicName = "CertificateTypes";
            // NodeId.Create resolves the GDS namespace URI against context.NamespaceUris, so the
            // same numeric id maps to whatever namespace index that URI has in this context.
            State.NodeId = NodeId.Create(545, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // Both conditions are needed: the null check keeps parent.NodeId from being read when
            // no parent is given, and type-level calls keep the default id even under the 141
            // parent.
            if (forInstance && parent != null)
            {
                // Only a parent whose NodeId equals GDS 141, resolved through the same namespace
                // table, triggers the override; any other parent keeps 545.
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(648, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // TypeDefinitionId, ReferenceTypeId and DataType are resolved in the base UA
            // namespace, while the node's own NodeId lives in the GDS namespace.
            State.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.NumericId = 545;
            // The BrowseName is qualified with the base UA namespace index. GetIndexOrAppend adds
            // that URI to the context's table if it is absent, so building this node can grow
            // context.NamespaceUris.
            State.BrowseName = new QualifiedName("CertificateTypes", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            State.DisplayName = new LocalizedText("CertificateGroupType_CertificateTypes_DisplayName", string.Empty, "CertificateTypes");
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank OneDimension with ArrayDimensions {0} declares a one-dimensional array
            // without a fixed length, which fits the empty initial value set below.
            State.ValueRank = ValueRanks.OneDimension;
            State.ArrayDimensions = new uint[] { 0 };
            // Access is read-only at both the plain and user level, and both write masks are None,
            // so no attribute of this node is declared writable.
            State.AccessLevel = AccessLevels.CurrentRead;
            State.UserAccessLevel = AccessLevels.CurrentRead;
            State.MinimumSamplingInterval = 0;
            State.Historizing = false;
            // The initial value is an empty array, so the property lists no entries until it is
            // assigned after construction.
            State.WrappedValue = Variant.From(ArrayOf.Empty<NodeId>());

            // Only type-level nodes get the Mandatory modelling rule; instance nodes are returned
            // without one.
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Creates the StartSigningRequest method node with default NodeId GDS 79, or 157 for an
        /// instance under the 141 parent. Its input and output argument properties are attached as
        /// children. Type-level nodes end with the Mandatory rule, and instance nodes carry signing
        /// restrictions and role permissions instead.
        /// </summary>
        internal static StartSigningRequestMethodState CreateCertificateDirectoryType_StartSigningRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new StartSigningRequestMethodState(parent);
            StartSigningRequestMethodState State = node!;
            State.SymbolicName = "StartSigningRequest";
            State.NodeId = NodeId.Create(79, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // Same override rule as the property builders: it needs forInstance, a non-null
            // parent, and the parent's NodeId equal to GDS 141.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(157, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // Unlike NodeId, this is never overridden: with the 141 parent, NodeId is 157 while
            // MethodDeclarationId and NumericId both stay 79, linking the instance back to its
            // declaration.
            State.MethodDeclarationId = NodeId.Create(79, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Methods are browsed in the GDS namespace, whereas their argument properties use the
            // base UA namespace for their BrowseNames.
            State.BrowseName = new QualifiedName("StartSigningRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            State.DisplayName = new LocalizedText("CertificateDirectoryType_StartSigningRequest_DisplayName", "", "StartSigningRequest");
            State.NumericId = 79;
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            // Methods use reference type id 47 from the base namespace, where the property
            // builders in this class use 46.
            State.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are true at type and instance level; limits on who may call come only
            // from the role permissions set for instances below.
            State.Executable = true;
            State.UserExecutable = true;


            // Instance-only settings. This method requires signing, whereas the other two methods
            // here require encryption. Role 15644 may only browse, while GDS role 1680 may browse
            // and call. Type-level nodes get neither restrictions nor permissions.
            if (forInstance)
            {
                State.AccessRestrictions = AccessRestrictionType.SigningRequired;
                State.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType() { RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)PermissionType.Browse },
                    new RolePermissionType() { RoleId = NodeId.Create(1680,  "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }
                };
            }

            // For an instance under the 141 parent, the arguments come from the CreateDirectory_
            // builders; in every other case they come from this type's builders. The method node
            // is passed as parent, so each argument builder's own 141 check compares against this
            // method's NodeId, which is already set above.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // Always passes true here, because this branch is reached only for instances.
                    State.CreateOrReplaceInputArguments(context, context.CreateDirectory_StartSigningRequest_InputArguments(State, true));
                }
                else
                {
                    State.CreateOrReplaceInputArguments(context, context.CreateCertificateDirectoryType_StartSigningRequest_InputArguments(State, true));
                }
            }
            else
            {
                // Runs for type-level calls and also when forInstance is true but parent is null.
                // In the second case true is passed through, so the arguments skip the Mandatory
                // rule. They still keep their default NodeIds, because the method's NodeId stayed
                // 79 and does not equal 141.
                State.CreateOrReplaceInputArguments(context, context.CreateCertificateDirectoryType_StartSigningRequest_InputArguments(State, forInstance));
            }
            // Output arguments follow the same three-way choice as the inputs, tested separately
            // with the same condition, so inputs and outputs always come from the same family of
            // builders.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.CreateOrReplaceOutputArguments(context, context.CreateDirectory_StartSigningRequest_OutputArguments(State, true));
                }
                else
                {
                    State.CreateOrReplaceOutputArguments(context, context.CreateCertificateDirectoryType_StartSigningRequest_OutputArguments(State, true));
                }
            }
            else
            {
                State.CreateOrReplaceOutputArguments(context, context.CreateCertificateDirectoryType_StartSigningRequest_OutputArguments(State, forInstance));
            }
            // Mandatory is applied only at type level, after both argument properties are
            // attached.
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Builds the StartSigningRequest InputArguments property: default NodeId GDS 80, or 158
        /// when an instance's parent has NodeId 141, with NumericId kept at 80. Its value lists
        /// four scalar arguments in a fixed order. Method inputs are matched by position, so
        /// reordering the entries changes the call signature.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartSigningRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent)!;
            PropertyState<ArrayOf<Argument>> State = node!;
            State.SymbolicName = "InputArguments";
            State.NodeId = NodeId.Create(80, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(158, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            State.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.NumericId = 80;
            State.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display name has an empty key and locale, so only the default text is supplied.
            State.DisplayName = new LocalizedText("", "", "InputArguments");
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.ValueRank = ValueRanks.OneDimension;
            // The length 4 equals the number of Argument entries in the value below; adding or
            // removing an argument means changing both.
            State.ArrayDimensions = new uint[] { 4 };
            State.AccessLevel = AccessLevels.CurrentRead;
            State.UserAccessLevel = AccessLevels.CurrentRead;
            State.MinimumSamplingInterval = 0;
            State.Historizing = false;
            // Variant.FromStructure wraps the Argument array. The first three arguments share
            // element type id 17 and CertificateRequest uses id 15. All four are scalar, with
            // default dimensions and a null description.
            State.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "ApplicationId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  },
                new Argument() { Name = "CertificateGroupId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  },
                new Argument() { Name = "CertificateTypeId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  },
                new Argument() { Name = "CertificateRequest", DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  }})
            );
            // As in every builder here, only type-level nodes get the Mandatory rule.
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Builds the StartSigningRequest OutputArguments property: default NodeId GDS 81, or 159
        /// for an instance whose parent has NodeId 141, with NumericId kept at 81. It declares a
        /// single scalar output named RequestId.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartSigningRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent)!;
            PropertyState<ArrayOf<Argument>> State = node!;
            State.SymbolicName = "OutputArguments";
            State.NodeId = NodeId.Create(81, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(159, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            State.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.NumericId = 81;
            State.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            State.DisplayName = new LocalizedText("", "", "OutputArguments");
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single RequestId entry in the value.
            State.ArrayDimensions = new uint[] { 1 };
            State.AccessLevel = AccessLevels.CurrentRead;
            State.UserAccessLevel = AccessLevels.CurrentRead;
            State.MinimumSamplingInterval = 0;
            State.Historizing = false;
            // RequestId uses element type id 17, the same id as ApplicationId and the other id
            // inputs of this method.
            State.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() {Name = "RequestId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null }})
            );
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Builds the StartNewKeyPairRequest method node: default NodeId GDS 76, or 154 for an
        /// instance under the 141 parent, with MethodDeclarationId and NumericId staying 76.
        /// Construction follows StartSigningRequest step for step, except that instances require
        /// encryption instead of signing.
        /// </summary>
        internal static StartNewKeyPairRequestMethodState CreateCertificateDirectoryType_StartNewKeyPairRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new StartNewKeyPairRequestMethodState(parent);
            StartNewKeyPairRequestMethodState State = node!;
            State.SymbolicName = "StartNewKeyPairRequest";
            // Set before any child is built, because the argument builders read this NodeId
            // through their parent parameter.
            State.NodeId = NodeId.Create(76, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(154, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            State.MethodDeclarationId = NodeId.Create(76, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            State.BrowseName = new QualifiedName("StartNewKeyPairRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            State.DisplayName = new LocalizedText("CertificateDirectoryType_StartNewKeyPairRequest_DisplayName", "", "StartNewKeyPairRequest");
            State.NumericId = 76;
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.Executable = true;
            State.UserExecutable = true;


            // Instance-only settings: encryption is required, with the same two role permissions
            // as StartSigningRequest. Role 15644 may only browse, and GDS role 1680 may browse and
            // call.
            if (forInstance)
            {
                State.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                State.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType() { RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)PermissionType.Browse },
                    new RolePermissionType() { RoleId = NodeId.Create(1680,  "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }
                };
            }

            // Arguments come from the CreateDirectory_ builders only for an instance under the 141
            // parent; otherwise this type's builders are used.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.CreateOrReplaceInputArguments(context, context.CreateDirectory_StartNewKeyPairRequest_InputArguments(State, true));
                }
                else
                {
                    State.CreateOrReplaceInputArguments(context, context.CreateCertificateDirectoryType_StartNewKeyPairRequest_InputArguments(State, true));
                }
            }
            else
            {
                // Reached for type-level calls and for instances with no parent. The method's
                // NodeId is then 76, so the argument builder keeps its default id 77.
                State.CreateOrReplaceInputArguments(context, context.CreateCertificateDirectoryType_StartNewKeyPairRequest_InputArguments(State, forInstance));
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.CreateOrReplaceOutputArguments(context, context.CreateDirectory_StartNewKeyPairRequest_OutputArguments(State, true));
                }
                else
                {
                    State.CreateOrReplaceOutputArguments(context, context.CreateCertificateDirectoryType_StartNewKeyPairRequest_OutputArguments(State, true));
                }
            }
            else
            {
                State.CreateOrReplaceOutputArguments(context, context.CreateCertificateDirectoryType_StartNewKeyPairRequest_OutputArguments(State, forInstance));
            }
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Builds the StartNewKeyPairRequest InputArguments property: NodeId GDS 77, or 155 for an
        /// instance under the 141 parent, with NumericId 77. It declares seven arguments, and
        /// ArrayDimensions {7} must stay equal to that count.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartNewKeyPairRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent)!;
            PropertyState<ArrayOf<Argument>> State = node!;
            State.SymbolicName = "InputArguments";
            State.NodeId = NodeId.Create(77, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(155, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            State.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.NumericId = 77;
            State.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            State.DisplayName = new LocalizedText("", "", "InputArguments");
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.ValueRank = ValueRanks.OneDimension;
            State.ArrayDimensions = new uint[] { 7 };
            State.AccessLevel = AccessLevels.CurrentRead;
            State.UserAccessLevel = AccessLevels.CurrentRead;
            State.MinimumSamplingInterval = 0;
            State.Historizing = false;
            // The three id arguments use element type 17 and the remaining four use type 12.
            // DomainNames is the only array argument: it is OneDimension with dimension 0, so it
            // takes any number of entries, while every other argument is scalar.
            State.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument() { Name = "ApplicationId", DataType = NodeId.Create(17,  "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  },
                new Argument() { Name = "CertificateGroupId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar , ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument() { Name = "CertificateTypeId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  },
                new Argument() { Name = "SubjectName", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument() { Name = "DomainNames", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null },
                new Argument() { Name = "PrivateKeyFormat", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument() { Name = "PrivateKeyPassword", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }));
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Builds the StartNewKeyPairRequest OutputArguments property: NodeId GDS 78, or 156 for an
        /// instance under the 141 parent, with NumericId 78. It holds the same single scalar
        /// RequestId as the StartSigningRequest outputs.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartNewKeyPairRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent)!;
            PropertyState<ArrayOf<Argument>> State = node!;
            State.SymbolicName = "OutputArguments";
            State.NodeId = NodeId.Create(78, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(156, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            State.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.NumericId = 78;
            State.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            State.DisplayName = new LocalizedText("", "", "OutputArguments");
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single RequestId entry below.
            State.ArrayDimensions = new uint[] { 1 };
            State.AccessLevel = AccessLevels.CurrentRead;
            State.UserAccessLevel = AccessLevels.CurrentRead;
            State.MinimumSamplingInterval = 0;
            State.Historizing = false;
            State.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument() {Name = "RequestId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
            }));
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Builds the FinishRequest method node: NodeId GDS 85, or 163 for an instance under the
        /// 141 parent, with MethodDeclarationId and NumericId staying 85. Like
        /// StartNewKeyPairRequest, it requires encryption on instances. Of the two listed roles,
        /// only GDS role 1680 may call it.
        /// </summary>
        internal static FinishRequestMethodState CreateCertificateDirectoryType_FinishRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new FinishRequestMethodState(parent);
            FinishRequestMethodState State = node!;
            State.SymbolicName = "FinishRequest";
            State.NodeId = NodeId.Create(85, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(163, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // Stays 85 even when the instance override above sets NodeId to 163.
            State.MethodDeclarationId = NodeId.Create(85, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            State.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            State.DisplayName = new LocalizedText("CertificateDirectoryType_FinishRequest_DisplayName", "", "FinishRequest");
            State.NumericId = 85;
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.Executable = true;
            State.UserExecutable = true;


            if (forInstance)
            {
                // The same restriction and permission pattern as StartNewKeyPairRequest;
                // type-level FinishRequest nodes carry neither.
                State.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                State.RolePermissions = new RolePermissionType[] {
                    new RolePermissionType() { RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)PermissionType.Browse },
                    new RolePermissionType() { RoleId = NodeId.Create(1680,  "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }
                };
            }

            // The argument source is chosen the same way as for the other two methods: the
            // CreateDirectory_ builders for an instance under the 141 parent, and this type's
            // builders otherwise.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.CreateOrReplaceInputArguments(context, context.CreateDirectory_FinishRequest_InputArguments(State, true));
                }
                else
                {
                    State.CreateOrReplaceInputArguments(context, context.CreateCertificateDirectoryType_FinishRequest_InputArguments(State, true));
                }
            }
            else
            {
                State.CreateOrReplaceInputArguments(context, context.CreateCertificateDirectoryType_FinishRequest_InputArguments(State, forInstance));
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.CreateOrReplaceOutputArguments(context, context.CreateDirectory_FinishRequest_OutputArguments(State, true));
                }
                else
                {
                    State.CreateOrReplaceOutputArguments(context, context.CreateCertificateDirectoryType_FinishRequest_OutputArguments(State, true));
                }
            }
            else
            {
                State.CreateOrReplaceOutputArguments(context, context.CreateCertificateDirectoryType_FinishRequest_OutputArguments(State, forInstance));
            }
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }

        /// <summary>
        /// Builds the FinishRequest InputArguments property: NodeId GDS 86, or 164 for an instance
        /// under the 141 parent, with NumericId 86. It takes two scalar arguments, ApplicationId
        /// then RequestId, both with element type 17. The RequestId here has the same type id as
        /// the RequestId returned by the two Start methods.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FinishRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent)!;
            PropertyState<ArrayOf<Argument>> State = node!;
            State.SymbolicName = "InputArguments";
            State.NodeId = NodeId.Create(86, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    State.NodeId = NodeId.Create(164, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            State.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.NumericId = 86;
            State.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            State.DisplayName = new LocalizedText("", "", "InputArguments");
            State.WriteMask = AttributeWriteMask.None;
            State.UserWriteMask = AttributeWriteMask.None;
            State.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            State.ValueRank = ValueRanks.OneDimension;
            // Length 2 matches the two Argument entries below; the two values have to change
            // together.
            State.ArrayDimensions = new uint[] { 2 };
            State.AccessLevel = AccessLevels.CurrentRead;
            State.UserAccessLevel = AccessLevels.CurrentRead;
            State.MinimumSamplingInterval = 0;
            State.Historizing = false;
            State.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "ApplicationId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  },
                new Argument() { Name = "RequestId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default,  Description = LocalizedText.Null  }}));
            if (!forInstance)
            {
                State.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return State;
        }
    }
}
