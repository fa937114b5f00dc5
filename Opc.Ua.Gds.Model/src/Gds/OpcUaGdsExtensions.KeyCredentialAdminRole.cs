/*
 * Builds the in-memory address-space nodes for a well-known role object and its children. These
 * are the role itself, five properties that hold its identity, application and endpoint lists and
 * their exclude flags, method nodes for changing those lists, and the InputArguments property each
 * method carries. Every helper assigns a fixed numeric NodeId in the GDS namespace and resolves
 * namespace URIs against context.NamespaceUris, so all nodes must be built with the same context
 * to get consistent namespace indexes. CreateWellKnownRole_KeyCredentialAdmin is the entry point:
 * it creates the role with no parent, builds each child with the role as parent, and attaches it
 * through the role's matching CreateOrReplace call. A forInstance flag flows down the calls and
 * decides whether each node is stamped with the Mandatory modelling rule; one further helper
 * builds, in the same pattern, the argument list for a RemoveEndpoint method of another role.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region WellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint InputArguments Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Created against the given parent, but nothing here adds it to that parent; the
            // method helpers below do that themselves by passing the result to
            // CreateOrReplaceInputArguments.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // NodeId.Create looks up the GDS namespace URI in context.NamespaceUris, so the
            // namespace index in the result depends on that table. NumericId below repeats the
            // same number and has to be changed together with it.
            variable.NodeId = NodeId.Create(1717, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1717;
            // The browse name is qualified by the base OPC UA namespace rather than the GDS one.
            // GetIndexOrAppend adds that URI to the context's table when it is absent, so this
            // call can grow the table as a side effect.
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            // WriteMask None keeps every attribute other than Value unchangeable by clients;
            // whether the Value itself can be written is decided separately by AccessLevel.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A one-dimensional array whose declared length of 1 matches the single Argument
            // placed in the value below; adding a second argument means raising this dimension as
            // well.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value is the signature a client reads before calling the method: a list holding
            // exactly one scalar argument.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() {
                    // The argument's DataType uses the same numeric id, 15528, as the DataType of
                    // the Endpoints property further down, so the argument holds one element of
                    // the kind that list stores.
                    Name = "Endpoint",
                    DataType = NodeId.Create(15528, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Only the InputArguments properties in this file set Specification; the role's own
            // property nodes leave it unset.
            variable.Specification = "Part5";

            // The Mandatory modelling rule is stamped only when forInstance is false, which is
            // this helper's default; a caller building a concrete instance passes true and the
            // node keeps no modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region KeyCredentialAdmin Object Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static RoleState CreateWellKnownRole_KeyCredentialAdmin(this ISystemContext context, bool forInstance = true)
        {
            // The role is built with no parent node; its position in the hierarchy comes only from
            // the inverse reference added below, while its children all receive this object as
            // their parent.
            RoleState _child = new RoleState((NodeState)null);

            _child.SymbolicName = "WellKnownRole_KeyCredentialAdmin";
            _child.NodeId = NodeId.Create(1718, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            _child.NumericId = 1718;
            // Unlike every child below, the role's browse name is qualified by the GDS namespace.
            // A browse path lookup therefore needs the GDS index for this step and the OPC UA
            // index for the child names.
            _child.BrowseName = new QualifiedName("KeyCredentialAdmin", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The first LocalizedText argument is a resource key used to find translations, and
            // the third is the default text used when none is found.
            _child.DisplayName = new LocalizedText("WellKnownRole_KeyCredentialAdmin_DisplayName", "", "KeyCredentialAdmin");
            _child.Description = new LocalizedText("WellKnownRole_KeyCredentialAdmin_Description", "", "This Role grants rights to request or revoke any KeyCredential.");
            _child.WriteMask = AttributeWriteMask.None;
            _child.UserWriteMask = AttributeWriteMask.None;
            // TypeDefinitionId and ReferenceTypeId are both resolved in the base OPC UA namespace,
            // not the GDS one.
            _child.TypeDefinitionId = NodeId.Create(15620, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            _child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            _child.EventNotifier = EventNotifiers.None;
            // Two entries: the role with id 15644 may only browse and read this object, while the
            // role with id 15704 gets mask 131071u. That same id and mask recur as the single
            // entry on every child, so the browse-and-read entry is granted on the role object
            // only.
            _child.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = (uint) (PermissionType.Browse | PermissionType.Read)
                },
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            // Adds an inverse HasComponent reference (isInverse is true), which states that node
            // 15606 in the OPC UA namespace holds this role as a component. Only this side of the
            // link is created here; the node at the other end is not touched.
            _child.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), true, (ExpandedNodeId)NodeId.Create(15606, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));

            // Every child is built with forInstance hard-coded to true, whatever this method's own
            // flag is, so no child gets a modelling rule on this path.
            _child.CreateOrReplaceIdentities(context, CreateWellKnownRole_KeyCredentialAdmin_Identities(context, _child, true), false);

            // Exclusion Variable
            _child.CreateOrReplaceApplicationsExclude(context, CreateWellKnownRole_KeyCredentialAdmin_ApplicationsExclude(context, _child, true), false);

            // The list properties are read-only at the Value level, so their contents cannot be
            // changed by a plain write; only the exclude flags beside them can be written
            // directly.
            _child.CreateOrReplaceApplications(context, CreateWellKnownRole_KeyCredentialAdmin_Applications(context, _child, true), false);

            // Exclusion Variable
            _child.CreateOrReplaceEndpointsExclude(context, CreateWellKnownRole_KeyCredentialAdmin_EndpointsExclude(context, _child, true), false);

            _child.CreateOrReplaceEndpoints(context, CreateWellKnownRole_KeyCredentialAdmin_Endpoints(context, _child, true), false);

            // Method nodes are attached after the properties. Each method helper receives the role
            // as parent and in turn builds and attaches its own InputArguments child.
            _child.CreateOrReplaceAddIdentity(context, CreateWellKnownRole_KeyCredentialAdmin_AddIdentity(context, _child, true), false);

            _child.CreateOrReplaceRemoveIdentity(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity(context, _child, true), false);

            _child.CreateOrReplaceAddApplication(context, CreateWellKnownRole_KeyCredentialAdmin_AddApplication(context, _child, true), false);

            _child.CreateOrReplaceRemoveApplication(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication(context, _child, true), false);

            _child.CreateOrReplaceAddEndpoint(context, CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint(context, _child, true), false);

            _child.CreateOrReplaceRemoveEndpoint(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint(context, _child, true), false);

            // This helper defaults forInstance to true, unlike the child helpers' default of
            // false. A plain call therefore yields a tree with no modelling rule anywhere, and
            // passing false marks only the role itself Mandatory, since its children were already
            // built with true.
            if (!forInstance)
            {
                _child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return _child;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin Identities Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_KeyCredentialAdmin_Identities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // A list of identity mapping rules, so it uses a structure builder typed to that rule
            // type rather than the plain VariantBuilder.
            PropertyState<ArrayOf<IdentityMappingRuleType>> variable = PropertyState<ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);

            variable.SymbolicName = "Identities";
            variable.NodeId = NodeId.Create(1719, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1719;
            variable.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_Identities_DisplayName", "", "Identities");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // DataType id 15634 is the same one used for the Rule argument of AddIdentity and
            // RemoveIdentity, so list entries and method arguments share one type.
            variable.DataType = NodeId.Create(15634, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // A dimension of 0 leaves the array length open, unlike the fixed length of 1 on the
            // InputArguments properties.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Starts as an empty array, so a freshly built role maps no identities until rules are
            // added.
            variable.WrappedValue = Variant.FromStructure<IdentityMappingRuleType>(ArrayOf.Empty<IdentityMappingRuleType>(), false);
            // EncryptionRequired restricts access to this node to encrypted connections, on top of
            // the role permissions that follow.
            variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // A single entry with the same role id and mask as the second entry on the role
            // object; the role's browse-and-read entry is not repeated here.
            variable.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin ApplicationsExclude Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_KeyCredentialAdmin_ApplicationsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // A scalar Boolean, so it uses the plain VariantBuilder and sets no ArrayDimensions.
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ApplicationsExclude";
            variable.NodeId = NodeId.Create(1720, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1720;
            variable.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_ApplicationsExclude_DisplayName", "", "ApplicationsExclude");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            // Unlike the list properties, the Value can be both read and written, so a permitted
            // client can flip the flag directly; WriteMask None still blocks changes to every
            // other attribute.
            variable.AccessLevel = AccessLevels.CurrentReadOrWrite;
            variable.UserAccessLevel = AccessLevels.CurrentReadOrWrite;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Starts false. In the OPC UA role model, false makes the Applications list name the
            // applications included, and true makes it name those excluded.
            variable.WrappedValue = Variant.From(false);
            variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            variable.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin Applications Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateWellKnownRole_KeyCredentialAdmin_Applications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // A plain string array, so VariantBuilder is enough and no structure builder is
            // needed.
            PropertyState<ArrayOf<string>> variable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Applications";
            variable.NodeId = NodeId.Create(1721, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1721;
            variable.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_Applications_DisplayName", "", "Applications");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The String element type matches the single ApplicationUri argument that
            // AddApplication takes.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The starting value is an empty string array rather than no value, so a read returns
            // zero elements.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            variable.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin EndpointsExclude Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_KeyCredentialAdmin_EndpointsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same shape and defaults as ApplicationsExclude, but it is a separate node with its
            // own id, 1722, and qualifies the Endpoints list instead.
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "EndpointsExclude";
            variable.NodeId = NodeId.Create(1722, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1722;
            variable.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_EndpointsExclude_DisplayName", "", "EndpointsExclude");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            // Read and write access, as on the other exclude flag.
            variable.AccessLevel = AccessLevels.CurrentReadOrWrite;
            variable.UserAccessLevel = AccessLevels.CurrentReadOrWrite;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Starts false, the same default as ApplicationsExclude.
            variable.WrappedValue = Variant.From(false);
            variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            variable.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin Endpoints Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<EndpointType>> CreateWellKnownRole_KeyCredentialAdmin_Endpoints(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // An array of endpoint structures, so it uses a structure builder typed to that
            // element.
            PropertyState<ArrayOf<EndpointType>> variable = PropertyState<ArrayOf<EndpointType>>.With<StructureBuilder<EndpointType>>(parent);

            variable.SymbolicName = "Endpoints";
            variable.NodeId = NodeId.Create(1723, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1723;
            variable.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("RoleType_Endpoints_DisplayName", "", "Endpoints");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // DataType id 15528 matches the Endpoint argument built by the RemoveEndpoint
            // InputArguments helper earlier in this file.
            variable.DataType = NodeId.Create(15528, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Starts empty, so no endpoints are listed until entries are added.
            variable.WrappedValue = Variant.FromStructure<EndpointType>(ArrayOf.Empty<EndpointType>(), false);
            variable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            variable.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin_AddIdentity Method Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static AddIdentityMethodState CreateWellKnownRole_KeyCredentialAdmin_AddIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Only attributes and the argument list are set on this method state; no call handler
            // is assigned here.
            AddIdentityMethodState method = new AddIdentityMethodState(parent);

            method.SymbolicName = "AddIdentity";
            method.NodeId = NodeId.Create(1725, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId points at the declaring method in the OPC UA namespace, while
            // NodeId gives this node its own id, 1725, in the GDS namespace.
            method.MethodDeclarationId = NodeId.Create(15624, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("RoleType_AddIdentity_DisplayName", "", "AddIdentity");
            method.NumericId = 1725;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both executable flags are true, so the node itself does not block calls; who may
            // call it is left to AccessRestrictions and RolePermissions.
            method.Executable = true;
            method.UserExecutable = true;
            method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // The same single role id and mask as on the role's properties.
            method.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            // Unlike the role helper, this passes its own forInstance through unchanged. When
            // called from the role, it is true, so neither the method nor its arguments gets a
            // modelling rule.
            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_AddIdentity_InputArguments(context, method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin_AddIdentity InputArguments Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The same construction as the other InputArguments helpers; only the node id and the
            // argument differ.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(1726, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1726;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The length is fixed at 1, matching the single Rule argument below.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Rule is a scalar, so each call carries exactly one identity mapping rule.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() {
                    Name = "Rule",
                    DataType = NodeId.Create(15634, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Marked as belonging to Part5, like the other InputArguments properties in this file.
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin_RemoveIdentity Method Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static RemoveIdentityMethodState CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Mirrors AddIdentity, but with its own node id, 1727, and its own method declaration
            // id, 15626.
            RemoveIdentityMethodState method = new RemoveIdentityMethodState(parent);

            method.SymbolicName = "RemoveIdentity";
            method.NodeId = NodeId.Create(1727, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(15626, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("RemoveIdentity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("RoleType_RemoveIdentity_DisplayName", "", "RemoveIdentity");
            method.NumericId = 1727;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            method.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            // forInstance is passed through here too, so the argument list gets the same
            // modelling-rule choice as this method.
            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity_InputArguments(context, method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin_RemoveIdentity InputArguments Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveIdentity_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(1728, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1728;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The same single Rule argument as AddIdentity, so adding and removing take the same
            // value shape.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() {
                    Name = "Rule",
                    DataType = NodeId.Create(15634, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin_AddApplication Method Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static AddApplicationMethodState CreateWellKnownRole_KeyCredentialAdmin_AddApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Built the same way as the identity methods, with node id 1729 and method declaration
            // id 16176.
            AddApplicationMethodState method = new AddApplicationMethodState(parent);

            method.SymbolicName = "AddApplication";
            method.NodeId = NodeId.Create(1729, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(16176, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("RoleType_AddApplication_DisplayName", "", "AddApplication");
            method.NumericId = 1729;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            method.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType
                {
                    RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071u
                }
            };

            // Builds and attaches the single-argument list with this method as parent, passing
            // forInstance through.
            method.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_AddApplication_InputArguments(context, method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }
        #endregion

        #region WellKnownRole_KeyCredentialAdmin_AddApplication InputArguments Variable Helper
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(1730, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1730;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // One scalar String argument, ApplicationUri, matching the element type of the
            // Applications list property.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
            }), false);
            // Specification is set here as on the other argument lists, and the Mandatory rule
            // below again applies only when forInstance is false.
            variable.Specification = "Part5";

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion
    }
}
