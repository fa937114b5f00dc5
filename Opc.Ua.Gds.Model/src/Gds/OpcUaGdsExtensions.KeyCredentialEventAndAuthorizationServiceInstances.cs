/*
 * Builds OPC UA node-state objects for key-credential audit events, the authorization services
 * folder, authorization services, their token methods, and access-token audit events, as extension
 * methods on ISystemContext. Each method follows the same path. It constructs the state object
 * under the given parent, gives it the type's own NodeId, and names it from the supplied browse
 * name or a fixed default. It then sets access attributes and attaches child nodes built by
 * matching Create… helpers. The context's namespace table is shared by every call and may grow,
 * because the GDS and core namespace URIs are looked up with GetIndexOrAppend. Fresh instance ids
 * are assigned only at the very end, after all children exist, and only when a browse name and a
 * NodeIdFactory are both available.
 */
using System;
using System.Collections.Immutable;

using Opc.Ua;
using Opc.Ua.Security;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates an instance of the KeyCredentialDeliveredAuditEventType.
        /// </summary>
        public static KeyCredentialDeliveredAuditEventState CreateInstanceOfKeyCredentialDeliveredAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // The parent is only handed to the constructor; nothing in this method adds the new
            // node to the parent's list of children. A null context fails at the first
            // NamespaceUris access below, so callers must supply a context with a namespace table.
            var node = new KeyCredentialDeliveredAuditEventState(parent);

            // The instance starts with the same id as its type definition (numeric id 1057 in the
            // GDS namespace). It keeps that id unless the block at the end replaces it.
            node.NodeId = NodeId.Create(1057u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: browseName ("KeyDelivered", ns 3) gives SymbolicName "KeyDelivered",
            // BrowseName ns 3, and DisplayName "KeyDelivered". A default browse name gives the
            // "InstanceOf…" name in the GDS namespace instead.
            if (!browseName.IsNull)
            {
                // Only the Name part feeds the symbolic and display names. The namespace index of
                // the caller's browse name is kept as given, in BrowseName alone.
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                // The GetIndexOrAppend call on the next line adds the GDS namespace URI to the
                // context's table when it is absent. Even the default-name path can therefore
                // change shared context state.
                node.SymbolicName = "InstanceOfKeyCredentialDeliveredAuditEventType";
                node.BrowseName = new QualifiedName("InstanceOfKeyCredentialDeliveredAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                // Key and locale are left empty, so the display name is the plain text with no
                // localization resource behind it.
                node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfKeyCredentialDeliveredAuditEventType"); ;
            }
            // TypeDefinitionId uses the same numeric id as the initial NodeId. The two stay equal
            // only while the instance id is not reassigned at the end.
            node.TypeDefinitionId = NodeId.Create(1057u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Both masks are None, so no attribute of this instance is marked as writable.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // No reference type toward the parent is recorded here, unlike the method nodes
            // further down, which use HasComponent.
            node.ReferenceTypeId = NodeId.Null;
            node.EventNotifier = EventNotifiers.None;
            // Each call builds a new two-entry array, so instances never share one permissions
            // array. Both role ids live in the core OPC UA namespace, which is resolved, and
            // appended if absent, through GetIndexOrAppend. The permission values are raw numbers
            // passed through unchanged.
            node.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint) 33 },
                new RolePermissionType() { RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint) 2081 }
            };

            // Sixteen children are attached in a fixed order. Each Create… helper receives the new
            // node as its parent. The arguments true to the helper and false to CreateOrReplace
            // are the same on every line, so any added field should follow the same pattern.
            node.CreateOrReplaceEventId(context, CreateKeyCredentialDeliveredAuditEventType_EventId(context, node, true), false);
            node.CreateOrReplaceEventType(context, CreateKeyCredentialDeliveredAuditEventType_EventType(context, node, true), false);
            node.CreateOrReplaceSourceNode(context, CreateKeyCredentialDeliveredAuditEventType_SourceNode(context, node, true), false);
            node.CreateOrReplaceSourceName(context, CreateKeyCredentialDeliveredAuditEventType_SourceName(context, node, true), false);
            node.CreateOrReplaceTime(context, CreateKeyCredentialDeliveredAuditEventType_Time(context, node, true), false);
            node.CreateOrReplaceReceiveTime(context, CreateKeyCredentialDeliveredAuditEventType_ReceiveTime(context, node, true), false);
            node.CreateOrReplaceMessage(context, CreateKeyCredentialDeliveredAuditEventType_Message(context, node, true), false);
            node.CreateOrReplaceSeverity(context, CreateKeyCredentialDeliveredAuditEventType_Severity(context, node, true), false);
            // The fields from ActionTimeStamp through InputArguments follow the eight general
            // event fields above. Keeping the order matches how every audit event builder in this
            // class lists them.
            node.CreateOrReplaceActionTimeStamp(context, CreateKeyCredentialDeliveredAuditEventType_ActionTimeStamp(context, node, true), false);
            node.CreateOrReplaceStatus(context, CreateKeyCredentialDeliveredAuditEventType_Status(context, node, true), false);
            node.CreateOrReplaceServerId(context, CreateKeyCredentialDeliveredAuditEventType_ServerId(context, node, true), false);
            node.CreateOrReplaceClientAuditEntryId(context, CreateKeyCredentialDeliveredAuditEventType_ClientAuditEntryId(context, node, true), false);
            node.CreateOrReplaceClientUserId(context, CreateKeyCredentialDeliveredAuditEventType_ClientUserId(context, node, true), false);
            node.CreateOrReplaceMethodId(context, CreateKeyCredentialDeliveredAuditEventType_MethodId(context, node, true), false);
            node.CreateOrReplaceInputArguments(context, CreateKeyCredentialDeliveredAuditEventType_InputArguments(context, node, true), false);
            // ResourceUri is the last child and appears for both key-credential audit events, but
            // not for the access-token audit event at the end.
            node.CreateOrReplaceResourceUri(context, CreateKeyCredentialDeliveredAuditEventType_ResourceUri(context, node, true), false);

            // Both conditions must hold. A node built without a browse name, or in a context
            // without a NodeIdFactory, is returned still carrying its type's NodeId.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                // Runs only after every child is attached, so the child pass, which takes the new
                // instance id as its root, sees the complete set of children.
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            // The caller gets the fully populated node and is responsible for placing it into an
            // address space.
            return node;
        }

        /// <summary>
        /// Creates an instance of the KeyCredentialRevokedAuditEventType.
        /// </summary>
        public static KeyCredentialRevokedAuditEventState CreateInstanceOfKeyCredentialRevokedAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Same construction path as the delivered audit event. It differs only in state class,
            // type id 1075, and default names.
            var node = new KeyCredentialRevokedAuditEventState(parent);

            // Starts with the type's id 1075. It is replaced only under the
            // browse-name-and-factory condition further down.
            node.NodeId = NodeId.Create(1075u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "InstanceOfKeyCredentialRevokedAuditEventType";
                // Appends the GDS namespace URI to the shared context table if missing, as in
                // every default-name branch here.
                node.BrowseName = new QualifiedName("InstanceOfKeyCredentialRevokedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfKeyCredentialRevokedAuditEventType"); ;
            }
            node.TypeDefinitionId = NodeId.Create(1075u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Null;
            node.EventNotifier = EventNotifiers.None;
            // Repeats the same two role entries and permission values as the delivered audit
            // event, again as a fresh array per call.
            node.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint) 33 },
                new RolePermissionType() { RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint) 2081 }
            };

            // The child list and order mirror the delivered audit event one for one, ResourceUri
            // included. A change to one event's field set usually needs the same change in the
            // other.
            node.CreateOrReplaceEventId(context, CreateKeyCredentialRevokedAuditEventType_EventId(context, node, true), false);
            node.CreateOrReplaceEventType(context, CreateKeyCredentialRevokedAuditEventType_EventType(context, node, true), false);
            node.CreateOrReplaceSourceNode(context, CreateKeyCredentialRevokedAuditEventType_SourceNode(context, node, true), false);
            node.CreateOrReplaceSourceName(context, CreateKeyCredentialRevokedAuditEventType_SourceName(context, node, true), false);
            node.CreateOrReplaceTime(context, CreateKeyCredentialRevokedAuditEventType_Time(context, node, true), false);
            node.CreateOrReplaceReceiveTime(context, CreateKeyCredentialRevokedAuditEventType_ReceiveTime(context, node, true), false);
            node.CreateOrReplaceMessage(context, CreateKeyCredentialRevokedAuditEventType_Message(context, node, true), false);
            node.CreateOrReplaceSeverity(context, CreateKeyCredentialRevokedAuditEventType_Severity(context, node, true), false);
            node.CreateOrReplaceActionTimeStamp(context, CreateKeyCredentialRevokedAuditEventType_ActionTimeStamp(context, node, true), false);
            node.CreateOrReplaceStatus(context, CreateKeyCredentialRevokedAuditEventType_Status(context, node, true), false);
            node.CreateOrReplaceServerId(context, CreateKeyCredentialRevokedAuditEventType_ServerId(context, node, true), false);
            node.CreateOrReplaceClientAuditEntryId(context, CreateKeyCredentialRevokedAuditEventType_ClientAuditEntryId(context, node, true), false);
            node.CreateOrReplaceClientUserId(context, CreateKeyCredentialRevokedAuditEventType_ClientUserId(context, node, true), false);
            node.CreateOrReplaceMethodId(context, CreateKeyCredentialRevokedAuditEventType_MethodId(context, node, true), false);
            node.CreateOrReplaceInputArguments(context, CreateKeyCredentialRevokedAuditEventType_InputArguments(context, node, true), false);
            node.CreateOrReplaceResourceUri(context, CreateKeyCredentialRevokedAuditEventType_ResourceUri(context, node, true), false);

            // A default browse name leaves this node and its children with the ids taken from the
            // type.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the AuthorizationServicesFolderType.
        /// </summary>
        public static AuthorizationServicesFolderState CreateInstanceOfAuthorizationServicesFolderType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Simplest builder in the group. It sets naming and access attributes only, with no
            // role permissions and no child creation calls.
            var node = new AuthorizationServicesFolderState(parent);

            // Type id 233 doubles as the initial instance id until reassigned at the end.
            node.NodeId = NodeId.Create(233u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "InstanceOfAuthorizationServicesFolderType";
                // Default browse name sits in the GDS namespace, whose index is looked up or
                // appended on the shared context.
                node.BrowseName = new QualifiedName("InstanceOfAuthorizationServicesFolderType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfAuthorizationServicesFolderType"); ;
            }
            node.TypeDefinitionId = NodeId.Create(233u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Null;
            // EventNotifier None means the folder is not marked as a source of event
            // subscriptions.
            node.EventNotifier = EventNotifiers.None;

            // The naming rule still applies although no children were attached in this method. Any
            // children present come only from the state class itself.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the AuthorizationServiceType.
        /// </summary>
        public static AuthorizationServiceState CreateInstanceOfAuthorizationServiceType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Builds an authorization service object with three components: its URI, its
            // certificate and a description method.
            var node = new AuthorizationServiceState(parent);

            // Type id 966 is both the starting NodeId and, below, the TypeDefinitionId.
            node.NodeId = NodeId.Create(966u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "InstanceOfAuthorizationServiceType";
                node.BrowseName = new QualifiedName("InstanceOfAuthorizationServiceType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfAuthorizationServiceType"); ;
            }
            node.TypeDefinitionId = NodeId.Create(966u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Null;
            // No role permissions are set for this object, unlike the audit event builders.
            node.EventNotifier = EventNotifiers.None;

            // The helpers receive the new node as parent. The GetServiceDescription method child
            // is built by a dedicated helper here, not by
            // CreateInstanceOfGetServiceDescriptionMethodType below.
            node.CreateOrReplaceServiceUri(context, CreateAuthorizationServiceType_ServiceUri(context, node, true), false);
            node.CreateOrReplaceServiceCertificate(context, CreateAuthorizationServiceType_ServiceCertificate(context, node, true), false);
            node.CreateOrReplaceGetServiceDescription(context, CreateAuthorizationServiceType_GetServiceDescription(context, node, true), false);

            // Id reassignment follows the three children, so they are covered by the child pass.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the GetServiceDescriptionMethodType.
        /// </summary>
        public static GetServiceDescriptionMethodState CreateInstanceOfGetServiceDescriptionMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Method nodes differ from the object and event builders. They use MethodDeclarationId
            // instead of TypeDefinitionId, link to the parent by HasComponent, and use default
            // names without the "InstanceOf" prefix.
            var node = new GetServiceDescriptionMethodState(parent);

            // Method declaration id 1006 also serves as the initial NodeId.
            node.NodeId = NodeId.Create(1006u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                // The default symbolic and browse names equal the method type's own name.
                node.SymbolicName = "GetServiceDescriptionMethodType";
                node.BrowseName = new QualifiedName("GetServiceDescriptionMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                // Unlike the object defaults, the display text carries a resource key ending in
                // "_DisplayName" alongside the fallback text, leaving room for a localized lookup.
                node.DisplayName = new LocalizedText("GetServiceDescriptionMethodType_DisplayName", String.Empty, "GetServiceDescriptionMethodType");
            }
            // Points the instance back at its declaration. The value is the same id first given to
            // NodeId.
            node.MethodDeclarationId = NodeId.Create(1006u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is the reference type expected from the parent to this method.
            node.ReferenceTypeId = ReferenceTypes.HasComponent;
            // Both flags are true, so the method is marked callable in general and for the current
            // user. No per-user restriction is applied here.
            node.Executable = true;
            node.UserExecutable = true;

            // Only output arguments are created. The method takes no input arguments in this
            // model.
            node.CreateOrReplaceOutputArguments(context, CreateGetServiceDescriptionMethodType_OutputArguments(context, node, true), false);

            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the RequestAccessTokenMethodType.
        /// </summary>
        public static RequestAccessTokenMethodState CreateInstanceOfRequestAccessTokenMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Same method pattern with declaration id 995. It has both input and output arguments.
            var node = new RequestAccessTokenMethodState(parent);

            node.NodeId = NodeId.Create(995u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "RequestAccessTokenMethodType";
                node.BrowseName = new QualifiedName("RequestAccessTokenMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                // Resource key "RequestAccessTokenMethodType_DisplayName" with plain fallback
                // text.
                node.DisplayName = new LocalizedText("RequestAccessTokenMethodType_DisplayName", String.Empty, "RequestAccessTokenMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(995u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypes.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;

            // Inputs are attached before outputs. Both helpers get the method node as parent, and
            // the id reassignment that follows covers both.
            node.CreateOrReplaceInputArguments(context, CreateRequestAccessTokenMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateRequestAccessTokenMethodType_OutputArguments(context, node, true), false);

            // Without a browse name the method keeps id 995, so two default-named instances would
            // carry the same NodeId.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the StartRequestTokenMethodType.
        /// </summary>
        public static StartRequestTokenMethodState CreateInstanceOfStartRequestTokenMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Same method pattern with declaration id 101. This method and the following two are
            // marked Draft.
            var node = new StartRequestTokenMethodState(parent);

            node.NodeId = NodeId.Create(101u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "StartRequestTokenMethodType";
                node.BrowseName = new QualifiedName("StartRequestTokenMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                node.DisplayName = new LocalizedText("StartRequestTokenMethodType_DisplayName", String.Empty, "StartRequestTokenMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(101u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypes.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            // Marks the method as Draft in its exported release status. Other attributes are
            // unaffected.
            node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // Input and output argument children are created the same way as for
            // RequestAccessToken.
            node.CreateOrReplaceInputArguments(context, CreateStartRequestTokenMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateStartRequestTokenMethodType_OutputArguments(context, node, true), false);

            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the FinishRequestTokenMethodType.
        /// </summary>
        public static FinishRequestTokenMethodState CreateInstanceOfFinishRequestTokenMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Same method pattern with declaration id 104, also Draft.
            var node = new FinishRequestTokenMethodState(parent);

            node.NodeId = NodeId.Create(104u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "FinishRequestTokenMethodType";
                node.BrowseName = new QualifiedName("FinishRequestTokenMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                node.DisplayName = new LocalizedText("FinishRequestTokenMethodType_DisplayName", String.Empty, "FinishRequestTokenMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(104u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypes.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            // Draft release status, as for StartRequestToken and RefreshToken.
            node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // Argument children are attached before the conditional id assignment, as in the other
            // method builders.
            node.CreateOrReplaceInputArguments(context, CreateFinishRequestTokenMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateFinishRequestTokenMethodType_OutputArguments(context, node, true), false);

            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the RefreshTokenMethodType.
        /// </summary>
        public static RefreshTokenMethodState CreateInstanceOfRefreshTokenMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Same method pattern with declaration id 70, also Draft.
            var node = new RefreshTokenMethodState(parent);

            node.NodeId = NodeId.Create(70u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "RefreshTokenMethodType";
                node.BrowseName = new QualifiedName("RefreshTokenMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                node.DisplayName = new LocalizedText("RefreshTokenMethodType_DisplayName", String.Empty, "RefreshTokenMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(70u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypes.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            // Draft release status applied after the executable flags. The order has no effect,
            // since these are separate attributes.
            node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // Input and output arguments are built by RefreshToken-specific helpers.
            node.CreateOrReplaceInputArguments(context, CreateRefreshTokenMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateRefreshTokenMethodType_OutputArguments(context, node, true), false);

            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }

        /// <summary>
        /// Creates an instance of the AccessTokenRequestedAuditEventType.
        /// </summary>
        public static AccessTokenRequestedAuditEventState CreateInstanceOfAccessTokenRequestedAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // Audit event builder like the key-credential ones, with type id 111. Unlike them, it
            // is marked Draft and stops at InputArguments.
            var node = new AccessTokenRequestedAuditEventState(parent);

            // Type id 111 doubles as the starting NodeId until the browse-name-and-factory block
            // reassigns it.
            node.NodeId = NodeId.Create(111u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = browseName.Name;
            }
            else
            {
                node.SymbolicName = "InstanceOfAccessTokenRequestedAuditEventType";
                node.BrowseName = new QualifiedName("InstanceOfAccessTokenRequestedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                node.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfAccessTokenRequestedAuditEventType"); ;
            }
            node.TypeDefinitionId = NodeId.Create(111u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Null;
            node.EventNotifier = EventNotifiers.None;
            // The only audit event builder here that sets a Draft release status.
            node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            // Uses the same two core-namespace roles and raw permission values as the
            // key-credential audit events, in a fresh array.
            node.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint) 33 },
                new RolePermissionType() { RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint) 2081 }
            };

            // Fifteen children in the same order as the key-credential events, ending with
            // InputArguments. No ResourceUri child is created for this type.
            node.CreateOrReplaceEventId(context, CreateAccessTokenRequestedAuditEventType_EventId(context, node, true), false);
            node.CreateOrReplaceEventType(context, CreateAccessTokenRequestedAuditEventType_EventType(context, node, true), false);
            node.CreateOrReplaceSourceNode(context, CreateAccessTokenRequestedAuditEventType_SourceNode(context, node, true), false);
            node.CreateOrReplaceSourceName(context, CreateAccessTokenRequestedAuditEventType_SourceName(context, node, true), false);
            node.CreateOrReplaceTime(context, CreateAccessTokenRequestedAuditEventType_Time(context, node, true), false);
            node.CreateOrReplaceReceiveTime(context, CreateAccessTokenRequestedAuditEventType_ReceiveTime(context, node, true), false);
            node.CreateOrReplaceMessage(context, CreateAccessTokenRequestedAuditEventType_Message(context, node, true), false);
            node.CreateOrReplaceSeverity(context, CreateAccessTokenRequestedAuditEventType_Severity(context, node, true), false);
            node.CreateOrReplaceActionTimeStamp(context, CreateAccessTokenRequestedAuditEventType_ActionTimeStamp(context, node, true), false);
            node.CreateOrReplaceStatus(context, CreateAccessTokenRequestedAuditEventType_Status(context, node, true), false);
            node.CreateOrReplaceServerId(context, CreateAccessTokenRequestedAuditEventType_ServerId(context, node, true), false);
            node.CreateOrReplaceClientAuditEntryId(context, CreateAccessTokenRequestedAuditEventType_ClientAuditEntryId(context, node, true), false);
            node.CreateOrReplaceClientUserId(context, CreateAccessTokenRequestedAuditEventType_ClientUserId(context, node, true), false);
            node.CreateOrReplaceMethodId(context, CreateAccessTokenRequestedAuditEventType_MethodId(context, node, true), false);
            node.CreateOrReplaceInputArguments(context, CreateAccessTokenRequestedAuditEventType_InputArguments(context, node, true), false);

            // Identical final step: a new NodeId and child ids only when both a browse name and a
            // NodeIdFactory are present.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId);
            }

            return node;
        }
    }
}
