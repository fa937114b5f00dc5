/*
 * Builds OPC UA node-state objects as extension methods on ISystemContext: three method nodes
 * named RemoveApplication, AddEndpoint and RemoveEndpoint, each with a one-entry InputArguments
 * property, and a RoleState named AuthorizationServiceAdmin together with its property children
 * and an AddIdentity method. Each builder creates its node, fills in fixed attributes, and
 * resolves every NodeId against the URI table in context.NamespaceUris. It then attaches children
 * through the node's CreateOrReplace setters and returns the node. The method builders pass their
 * own forInstance flag down to their InputArguments builder, while the role builder passes true to
 * every child. ModellingRuleId 78 is set only when a builder's forInstance is false, and the
 * namespace table in the context is the only state the builders share.
 */
using System;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region WellKnownRole_KeyCredentialAdmin_RemoveApplicationMethodState Class

        #region WellKnownRole_KeyCredentialAdmin_RemoveApplicationMethodState Class

        /// <summary>
        /// An OPC UA Method.
        /// </summary>
        /// <exclude />
        internal static RemoveApplicationMethodState CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created first because the InputArguments property built at the
            // end of this method needs it as its parent.
            RemoveApplicationMethodState node = new RemoveApplicationMethodState(parent);
            node.SymbolicName = "RemoveApplication";
            // NodeId.Create pairs the numeric id 1731 with the GDS namespace URI and resolves that
            // URI through context.NamespaceUris, so the resulting namespace index depends on that
            // table's order in this context.
            node.NodeId = NodeId.Create(1731u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId uses the base UA namespace, not the GDS namespace of the NodeId,
            // so the declaration it names is identified by number 16178 in a different namespace
            // than this node.
            node.MethodDeclarationId = NodeId.Create(16178u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The BrowseName is qualified by the base UA namespace even though the NodeId is in
            // the GDS namespace; GetIndexOrAppend returns that URI's index and may add the URI to
            // context.NamespaceUris, so this line can change the context's table.
            node.BrowseName = new QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a localization key and the last is the text shown when no
            // translation for that key exists; the locale is left empty.
            node.DisplayName = new LocalizedText("RoleType_RemoveApplication_DisplayName", String.Empty, "RemoveApplication");
            // NumericId repeats the number inside the NodeId; if the id is changed, both values
            // must change together.
            node.NumericId = 1731u;
            // With both write masks at None, no attribute of this method node is marked writable.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The method nodes and the role in this file use reference type 47 from the UA
            // namespace for their link to the parent, while every property node uses 46.
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both executable flags are true; the restriction and permission settings that follow
            // are the only other call-related attributes this builder sets.
            node.Executable = true;
            node.UserExecutable = true;
            // EncryptionRequired is set on each method node here and on each of the role's own
            // properties, but not on the InputArguments properties.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // A single entry gives role 15704 in the UA namespace the permission mask 131071; the
            // role id is built with new NodeId and a namespace index rather than NodeId.Create
            // with a URI, but both routes resolve the same URI.
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };
            // The InputArguments property is built with this node as parent and the caller's
            // forInstance, so the child gets a ModellingRuleId exactly when this method node does.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication_InputArguments(context, node, forInstance), false);

            // A declaration (forInstance false) receives ModellingRuleId 78; an instance keeps
            // whatever default the node state has.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            // The node comes back fully populated; this method itself does not add it to any
            // address space.
            return node;
        }

        #endregion

        #region WellKnownRole_KeyCredentialAdmin_RemoveApplication_InputArguments Class

        #region WellKnownRole_KeyCredentialAdmin_RemoveApplication_InputArguments Class

        /// <summary>
        /// A typed version of the InputArguments variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created under the given parent through
            // With<StructureBuilder<Argument>>, matching its value type, an array of Argument
            // structures.
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // Id 1732 follows the method's 1731; each InputArguments property in this file takes
            // the number right after its method.
            node.NodeId = NodeId.Create(1732u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // TypeDefinitionId 68 in the UA namespace is used by every property node in this file.
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1732u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the method node, this DisplayName has no localization key, only the plain
            // text.
            node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Reference type 46 links this property to its method, in contrast to the 47 used for
            // method children.
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 296 is the element type, and ValueRank 1 makes the value a one-dimensional
            // array of those elements.
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // ArrayDimensions {1} agrees with the single Argument placed in the value below;
            // adding an argument means raising this length as well.
            node.ArrayDimensions = new uint[] {1};
            // Access level 1 is used for the InputArguments properties and the role's list
            // properties, while the role's two Exclude flags use 3.
            node.AccessLevel = (byte)1U;
            node.UserAccessLevel = (byte)1U;
            // A sampling interval of 0 and Historizing false are used on every property node here.
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // The value is one Argument named ApplicationUri with data type 12, a scalar rank,
            // default array dimensions and a null description, wrapped as a structure array.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Specification "Part5" is set on the InputArguments properties; the role's own
            // properties leave it unset.
            node.Specification = "Part5";

            // Same rule as the parent method: only forInstance false adds ModellingRuleId 78.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion

        #endregion

        #region WellKnownRole_KeyCredentialAdmin_AddEndpointMethodState Class

        #region WellKnownRole_KeyCredentialAdmin_AddEndpointMethodState Class

        /// <summary>
        /// An OPC UA Method.
        /// </summary>
        /// <exclude />
        internal static AddEndpointMethodState CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built the same way as RemoveApplication; only the node type, names, ids 1733 and
            // 1734, and the declaration id differ.
            AddEndpointMethodState node = new AddEndpointMethodState(parent);
            node.SymbolicName = "AddEndpoint";
            node.NodeId = NodeId.Create(1733u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id 16180 sits in the UA namespace while NodeId 1733 sits in the GDS
            // namespace.
            node.MethodDeclarationId = NodeId.Create(16180u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddEndpoint_DisplayName", String.Empty, "AddEndpoint");
            node.NumericId = 1733u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // EncryptionRequired and the single permission entry below are copied in each of the
            // three method builders, so a change to them must be made in every copy.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };
            // The forInstance flag of this call reaches the InputArguments builder unchanged, so
            // method and argument property agree on whether they carry a ModellingRuleId.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint_InputArguments(context, node, forInstance), false);

            // With forInstance false the method becomes a declaration with ModellingRuleId 78.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion

        #region WellKnownRole_KeyCredentialAdmin_AddEndpoint_InputArguments Class

        #region WellKnownRole_KeyCredentialAdmin_AddEndpoint_InputArguments Class

        /// <summary>
        /// A typed version of the InputArguments variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_AddEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The AddEndpoint argument list is created with this method node as parent, using the
            // same structure-array builder as the other argument lists.
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // NodeId 1734 follows the method's 1733, keeping the id pairing used for the other
            // methods.
            node.NodeId = NodeId.Create(1734u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1734u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // One dimension of length 1 fits the single Endpoint argument in the value set below.
            node.ArrayDimensions = new uint[] {1};
            node.AccessLevel = (byte)1U;
            node.UserAccessLevel = (byte)1U;
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // The single argument is named Endpoint with data type 15528, the same type that
            // serves as the element type of the role's Endpoints property.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    Name = "Endpoint",
                    DataType = NodeId.Create(15528u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Marked "Part5" like the other InputArguments properties.
            node.Specification = "Part5";

            // Only a declaration copy gets ModellingRuleId 78.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion

        #endregion

        #region WellKnownRole_KeyCredentialAdmin_RemoveEndpointMethodState Class

        #region WellKnownRole_KeyCredentialAdmin_RemoveEndpointMethodState Class

        /// <summary>
        /// An OPC UA Method.
        /// </summary>
        /// <exclude />
        internal static RemoveEndpointMethodState CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Third method of the same shape, with ids 1735 and 1736 and declaration id 16182.
            RemoveEndpointMethodState node = new RemoveEndpointMethodState(parent);
            node.SymbolicName = "RemoveEndpoint";
            node.NodeId = NodeId.Create(1735u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration lives in the UA namespace, while this node's NodeId 1735 is in the
            // GDS namespace.
            node.MethodDeclarationId = NodeId.Create(16182u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_RemoveEndpoint_DisplayName", String.Empty, "RemoveEndpoint");
            node.NumericId = 1735u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Access restrictions and the role-15704 permission entry match those on
            // RemoveApplication and AddEndpoint.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };
            // forInstance is forwarded to the argument builder, tying the argument property's
            // ModellingRuleId to this node's.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint_InputArguments(context, node, forInstance), false);

            // Declaration copies receive ModellingRuleId 78.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion

        #region WellKnownRole_KeyCredentialAdmin_RemoveEndpoint_InputArguments Class

        #region WellKnownRole_KeyCredentialAdmin_RemoveEndpoint_InputArguments Class

        /// <summary>
        /// A typed version of the InputArguments variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<ArrayOf<Argument>> CreateWellKnownRole_KeyCredentialAdmin_RemoveEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the RemoveEndpoint argument list under the method node passed as parent.
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // Id 1736 is the one after the method's 1735.
            node.NodeId = NodeId.Create(1736u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1736u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // Length 1 matches the one argument in the value.
            node.ArrayDimensions = new uint[] {1};
            node.AccessLevel = (byte)1U;
            node.UserAccessLevel = (byte)1U;
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // The argument definition is the same as AddEndpoint's: one scalar named Endpoint of
            // data type 15528.
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    Name = "Endpoint",
                    DataType = NodeId.Create(15528u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Same "Part5" marker as the other InputArguments properties.
            node.Specification = "Part5";

            // As elsewhere, ModellingRuleId 78 is set only for forInstance false.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion

        #endregion

        #region WellKnownRole_AuthorizationServiceAdminState Class

        #region WellKnownRole_AuthorizationServiceAdminState Class

        /// <summary>
        /// An OPC UA Object.
        /// </summary>
        /// <exclude />
        internal static RoleState CreateWellKnownRole_AuthorizationServiceAdmin(
            this ISystemContext context,
            bool forInstance = true)
        {
            // Unlike the other builders, the role takes no parent parameter and is constructed
            // with a null parent; its forInstance also defaults to true rather than false.
            RoleState node = new RoleState(null);
            node.SymbolicName = "WellKnownRole_AuthorizationServiceAdmin";
            // The role's NodeId is 1737 in the GDS namespace, and its properties and method take
            // the ids that follow.
            node.NodeId = NodeId.Create(1737u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.NumericId = 1737u;
            // The role's BrowseName is qualified by the GDS namespace, whereas the BrowseNames of
            // its children use the UA namespace.
            node.BrowseName = new QualifiedName("AuthorizationServiceAdmin", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("WellKnownRole_AuthorizationServiceAdmin_DisplayName", String.Empty, "AuthorizationServiceAdmin");
            // The description is localizable by its key, with the English sentence as the fallback
            // text.
            node.Description = new LocalizedText("WellKnownRole_AuthorizationServiceAdmin_Description", String.Empty, "This Role grants rights to request or revoke any KeyCredential.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // TypeDefinitionId 15620 in the UA namespace is the type this object is declared with.
            node.TypeDefinitionId = NodeId.Create(15620u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // EventNotifier 0 sets no event-notifier bits on the role.
            node.EventNotifier = (byte)0;
            // Two entries: mask 33 for role 15644 and mask 131071 for role 15704; every child
            // built below carries only the 15704 entry.
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 33U
                },
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };
            // Adds an inverse reference of type 47 to node 15606 in the UA namespace, so 15606 is
            // recorded on the source side of that link, holding this role.
            node.AddReference(NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(15606u, "http://opcfoundation.org/UA/", context.NamespaceUris));

            // Each child builder gets this role as parent and a literal true, whatever the role's
            // own forInstance, so none of the children built here sets a ModellingRuleId.
            node.CreateOrReplaceIdentities(context, CreateWellKnownRole_AuthorizationServiceAdmin_Identities(context, node, true), false);
            // ApplicationsExclude is attached right after Identities, before the Applications list
            // itself.
            node.CreateOrReplaceApplicationsExclude(context, CreateWellKnownRole_AuthorizationServiceAdmin_ApplicationsExclude(context, node, true), false);
            node.CreateOrReplaceApplications(context, CreateWellKnownRole_AuthorizationServiceAdmin_Applications(context, node, true), false);
            // EndpointsExclude and Endpoints are attached in the same order as the application
            // pair above.
            node.CreateOrReplaceEndpointsExclude(context, CreateWellKnownRole_AuthorizationServiceAdmin_EndpointsExclude(context, node, true), false);
            node.CreateOrReplaceEndpoints(context, CreateWellKnownRole_AuthorizationServiceAdmin_Endpoints(context, node, true), false);
            // The property children are attached first, then the seven method children, each
            // through its own CreateOrReplace setter on the role.
            node.CreateOrReplaceAddIdentity(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity(context, node, true), false);
            node.CreateOrReplaceRemoveIdentity(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveIdentity(context, node, true), false);
            node.CreateOrReplaceAddApplication(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddApplication(context, node, true), false);
            node.CreateOrReplaceRemoveApplication(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveApplication(context, node, true), false);
            node.CreateOrReplaceAddEndpoint(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddEndpoint(context, node, true), false);
            node.CreateOrReplaceRemoveEndpoint(context, CreateWellKnownRole_AuthorizationServiceAdmin_RemoveEndpoint(context, node, true), false);

            // Only the role honours its forInstance flag; with the default of true, a plain call
            // leaves the role without a ModellingRuleId.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            // The role is returned with all children attached but with no parent node.
            return node;
        }

        #endregion

        #region WellKnownRole_AuthorizationServiceAdmin_Identities Class

        #region WellKnownRole_AuthorizationServiceAdmin_Identities Class

        /// <summary>
        /// A typed version of the Identities variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<ArrayOf<IdentityMappingRuleType>> CreateWellKnownRole_AuthorizationServiceAdmin_Identities(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The Identities property holds an array of IdentityMappingRuleType structures, so it
            // uses the structure-array builder with that element type.
            PropertyState<ArrayOf<IdentityMappingRuleType>> node = PropertyState<ArrayOf<IdentityMappingRuleType>>.With<StructureBuilder<IdentityMappingRuleType>>(parent);
            node.SymbolicName = "Identities";
            // Id 1738 is the first id after the role's 1737.
            node.NodeId = NodeId.Create(1738u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1738u;
            node.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Identities_DisplayName", String.Empty, "Identities");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 15634 is the element type of the Identities array.
            node.DataType = NodeId.Create(15634u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // ArrayDimensions {0} goes with the empty value set below, where the InputArguments
            // properties use {1} for one entry.
            node.ArrayDimensions = new uint[] {0};
            // Access level 1 here, the same as the other list properties of the role.
            node.AccessLevel = (byte)1U;
            node.UserAccessLevel = (byte)1U;
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // The list starts empty; an empty IdentityMappingRuleType array is wrapped as a
            // structure value.
            node.WrappedValue = Variant.FromStructure(ArrayOf.Empty<IdentityMappingRuleType>(), false);
            // The role's properties carry their own EncryptionRequired restriction and permission
            // entry, which the InputArguments properties do not set.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };

            // When called from the role builder, forInstance is true and this branch is skipped.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion
        #region WellKnownRole_AuthorizationServiceAdmin_ApplicationsExclude Class

        #region WellKnownRole_AuthorizationServiceAdmin_ApplicationsExclude Class

        /// <summary>
        /// A typed version of the ApplicationsExclude variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<bool> CreateWellKnownRole_AuthorizationServiceAdmin_ApplicationsExclude(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A plain boolean value, so the property is created through VariantBuilder instead of
            // a structure builder.
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "ApplicationsExclude";
            // Id 1739 follows Identities' 1738.
            node.NodeId = NodeId.Create(1739u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1739u;
            node.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_ApplicationsExclude_DisplayName", String.Empty, "ApplicationsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 1 with a scalar ValueRank; no ArrayDimensions are set, as the value is not
            // an array.
            node.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            // Access level 3 differs from the 1 used by the list properties and InputArguments.
            node.AccessLevel = (byte)3U;
            node.UserAccessLevel = (byte)3U;
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // The flag starts as false.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };

            // Skipped when built by the role builder, which always passes true.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion

        #region WellKnownRole_AuthorizationServiceAdmin_Applications Class

        #region WellKnownRole_AuthorizationServiceAdmin_Applications Class

        /// <summary>
        /// A typed version of the Applications variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<ArrayOf<string>> CreateWellKnownRole_AuthorizationServiceAdmin_Applications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // An array of strings uses VariantBuilder rather than a structure builder, since its
            // elements are not structures.
            PropertyState<ArrayOf<string>> node = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            node.SymbolicName = "Applications";
            // Id 1740 follows ApplicationsExclude's 1739.
            node.NodeId = NodeId.Create(1740u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1740u;
            node.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Applications_DisplayName", String.Empty, "Applications");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 12 is the same type used for the ApplicationUri argument of
            // RemoveApplication.
            node.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // Length 0 matches the empty starting value.
            node.ArrayDimensions = new uint[] {0};
            node.AccessLevel = (byte)1U;
            node.UserAccessLevel = (byte)1U;
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // The empty string array goes through Variant.From, not Variant.FromStructure as the
            // structure arrays do.
            node.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };

            // As with the other role properties, the role builder's true skips this.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion

        #region WellKnownRole_AuthorizationServiceAdmin_EndpointsExclude Class

        #region WellKnownRole_AuthorizationServiceAdmin_EndpointsExclude Class

        /// <summary>
        /// A typed version of the EndpointsExclude variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<bool> CreateWellKnownRole_AuthorizationServiceAdmin_EndpointsExclude(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built like ApplicationsExclude, with id 1741 and the same scalar boolean setup.
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "EndpointsExclude";
            node.NodeId = NodeId.Create(1741u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1741u;
            node.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_EndpointsExclude_DisplayName", String.Empty, "EndpointsExclude");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 1 with a scalar ValueRank, as for ApplicationsExclude.
            node.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            // Access level 3, the same as the other Exclude flag.
            node.AccessLevel = (byte)3U;
            node.UserAccessLevel = (byte)3U;
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // Starts as false.
            node.WrappedValue = Variant.From(false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };

            // Not reached with the true passed by the role builder.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion

        #region WellKnownRole_AuthorizationServiceAdmin_Endpoints Class

        #region WellKnownRole_AuthorizationServiceAdmin_Endpoints Class

        /// <summary>
        /// A typed version of the Endpoints variable.
        /// </summary>
        /// <exclude />
        internal static PropertyState<ArrayOf<EndpointType>> CreateWellKnownRole_AuthorizationServiceAdmin_Endpoints(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The Endpoints list holds EndpointType structures, so it is created through
            // StructureBuilder<EndpointType>.
            PropertyState<ArrayOf<EndpointType>> node = PropertyState<ArrayOf<EndpointType>>.With<StructureBuilder<EndpointType>>(parent);
            node.SymbolicName = "Endpoints";
            // Id 1742 follows EndpointsExclude's 1741.
            node.NodeId = NodeId.Create(1742u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1742u;
            node.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_Endpoints_DisplayName", String.Empty, "Endpoints");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 15528 is the same type as the Endpoint argument of AddEndpoint and
            // RemoveEndpoint.
            node.DataType = NodeId.Create(15528u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // Length 0 goes with the empty list set below.
            node.ArrayDimensions = new uint[] {0};
            node.AccessLevel = (byte)1U;
            node.UserAccessLevel = (byte)1U;
            node.MinimumSamplingInterval = 0.0D;
            node.Historizing = false;
            // The list starts empty and is wrapped as a structure array.
            node.WrappedValue = Variant.FromStructure(ArrayOf.Empty<EndpointType>(), false);
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };

            // Only a direct call with forInstance false reaches this branch.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            return node;
        }

        #endregion
        #endregion

        #region WellKnownRole_AuthorizationServiceAdmin_AddIdentityMethodState Class

        #region WellKnownRole_AuthorizationServiceAdmin_AddIdentityMethodState Class

        /// <summary>
        /// An OPC UA Method.
        /// </summary>
        /// <exclude />
        internal static AddIdentityMethodState CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the AddIdentity method node under the role with NodeId 1744, in the same
            // shape as the three methods at the top of this file.
            AddIdentityMethodState node = new AddIdentityMethodState(parent);
            node.SymbolicName = "AddIdentity";
            node.NodeId = NodeId.Create(1744u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Declaration id 15624 lies in the UA namespace.
            node.MethodDeclarationId = NodeId.Create(15624u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddIdentity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("RoleType_AddIdentity_DisplayName", String.Empty, "AddIdentity");
            node.NumericId = 1744u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Carries the same encryption restriction and single permission entry as the other
            // method nodes.
            node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = 131071U
                }
            };
            // When the role builder calls this, forInstance is true, and it is forwarded to the
            // argument builder, so neither this node nor its InputArguments gets a
            // ModellingRuleId.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_AuthorizationServiceAdmin_AddIdentity_InputArguments(context, node, forInstance), false);

            // A direct call with forInstance false makes this a declaration with ModellingRuleId
            // 78.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u);
            }

            // Returned to the role builder, which attaches it with CreateOrReplaceAddIdentity.
            return node;
        }

        #endregion
        #endregion

        #endregion
    }
}
