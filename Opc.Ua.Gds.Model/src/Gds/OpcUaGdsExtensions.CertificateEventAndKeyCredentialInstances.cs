/*
 * Builds standalone node-state instances for GDS certificate audit events and for key-credential
 * folders, services and methods, each as an extension method on an ISystemContext. Every builder
 * follows the same sequence. It constructs the state under the optional parent and resolves a
 * numeric node id and a type definition or method declaration id through the context's namespace
 * table. It takes its naming from the supplied browse name or from a fixed default, sets both
 * write masks to None, and then attaches child nodes built by per-child helpers that receive the
 * new state as their parent. Instance node ids are reassigned through the context's NodeIdFactory
 * only when the caller passed a browse name and the context has a factory.
 */
using Opc.Ua;
using Opc.Ua.Types;
using System;
using Opc.Ua.Gds;
#pragma warning disable CS1591
#pragma warning disable BCP21
#pragma warning disable CA1002
#pragma warning disable CA1065
#pragma warning disable CA2227
#pragma warning disable IDE0016
#pragma warning disable IDE0017
#pragma warning disable IDE1006
#pragma warning disable CS8981
namespace Opc.Ua.Gds
{
    #region Type extension methods

    public static partial class OpcUaGdsExtensions
    {
        #region CertificateRequestedAuditEvent Instance Constructor

        /// <summary>
        /// Creates a certificate-requested audit event instance with a two-role permission table
        /// and seventeen child fields. Example: with browseName left at default, SymbolicName and
        /// BrowseName become "InstanceOfCertificateRequestedAuditEventType" in the GDS namespace,
        /// and NodeId stays equal to TypeDefinitionId. With a caller name such as "Req1", that name
        /// is used for all three naming attributes, and node ids may then be reassigned at the end.
        /// </summary>
        public static CertificateRequestedAuditEventState CreateInstanceOfCertificateRequestedAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // The parent defaults to null when omitted and is passed straight to the constructor;
            // the state must exist before any child helper below is called, because each helper
            // receives it as parent.
            CertificateRequestedAuditEventState state = new CertificateRequestedAuditEventState(parent);
            // The namespace index is looked up in context.NamespaceUris rather than fixed. Until
            // ids are reassigned at the end, this is the same value as the type definition id set
            // further down.
            state.NodeId = NodeId.Create(91u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // An omitted browse name arrives as the parameter default, which reports IsNull and
            // selects the fixed default naming branch.
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                // The caller's qualified name is stored whole, so its own namespace index is kept
                // rather than being replaced by the GDS namespace.
                state.BrowseName = browseName;
                // The display text is built from the name part only, with no key or locale.
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfCertificateRequestedAuditEventType";
                // GetIndexOrAppend adds the GDS namespace URI to the context's table if it is
                // missing, so the default browse name gets a usable index even on a context that
                // has not registered GDS yet.
                state.BrowseName = new QualifiedName("InstanceOfCertificateRequestedAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                // The empty key and locale leave the text as the only meaningful part of the
                // display name; the method builders below pass a resource key here instead.
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfCertificateRequestedAuditEventType");
            }
            // The same numeric id as the NodeId above, so a default-named instance shares its id
            // with its type definition.
            state.TypeDefinitionId = NodeId.Create(91u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // No attribute is writable through either mask.
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // Object and event instances leave the reference type null, whereas the method
            // builders in this file set HasComponent.
            state.ReferenceTypeId = NodeId.Null;
            // No event notifier bits are set, so this instance does not advertise itself as an
            // event source or history holder.
            state.EventNotifier = EventNotifiers.None;
            // Anonymous sessions get Browse and Read only, while the role with numeric id 15704 in
            // the OPC UA namespace also gets ReceiveEvents. Permissions is a uint bitmask, so the
            // flag union is cast.
            state.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new RolePermissionType() {
                    // Both role ids are resolved against the core OPC UA namespace in the
                    // context's table rather than assuming a fixed index.
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read),
                },
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read |
                        Opc.Ua.PermissionType.ReceiveEvents),
                }
            };
            // Each child is built by a matching helper that gets the context, this state and true,
            // and the result is handed to the CreateOrReplace setter with false. No call reads
            // another's result, so a child can be added or removed here without touching the
            // others.
            state.CreateOrReplaceEventId(context, CreateCertificateRequestedAuditEventType_EventId(context, state, true), false);
            state.CreateOrReplaceEventType(context, CreateCertificateRequestedAuditEventType_EventType(context, state, true), false);
            state.CreateOrReplaceSourceNode(context, CreateCertificateRequestedAuditEventType_SourceNode(context, state, true), false);
            state.CreateOrReplaceSourceName(context, CreateCertificateRequestedAuditEventType_SourceName(context, state, true), false);
            state.CreateOrReplaceTime(context, CreateCertificateRequestedAuditEventType_Time(context, state, true), false);
            state.CreateOrReplaceReceiveTime(context, CreateCertificateRequestedAuditEventType_ReceiveTime(context, state, true), false);
            state.CreateOrReplaceMessage(context, CreateCertificateRequestedAuditEventType_Message(context, state, true), false);
            state.CreateOrReplaceSeverity(context, CreateCertificateRequestedAuditEventType_Severity(context, state, true), false);
            state.CreateOrReplaceActionTimeStamp(context, CreateCertificateRequestedAuditEventType_ActionTimeStamp(context, state, true), false);
            state.CreateOrReplaceStatus(context, CreateCertificateRequestedAuditEventType_Status(context, state, true), false);
            state.CreateOrReplaceServerId(context, CreateCertificateRequestedAuditEventType_ServerId(context, state, true), false);
            state.CreateOrReplaceClientAuditEntryId(context, CreateCertificateRequestedAuditEventType_ClientAuditEntryId(context, state, true), false);
            state.CreateOrReplaceClientUserId(context, CreateCertificateRequestedAuditEventType_ClientUserId(context, state, true), false);
            state.CreateOrReplaceMethodId(context, CreateCertificateRequestedAuditEventType_MethodId(context, state, true), false);
            state.CreateOrReplaceInputArguments(context, CreateCertificateRequestedAuditEventType_InputArguments(context, state, true), false);
            // CertificateGroup and CertificateType are the two children this builder adds beyond
            // the revoked-event builder's list, which ends at InputArguments.
            state.CreateOrReplaceCertificateGroup(context, CreateCertificateRequestedAuditEventType_CertificateGroup(context, state, true), false);
            state.CreateOrReplaceCertificateType(context, CreateCertificateRequestedAuditEventType_CertificateType(context, state, true), false);
            // Id assignment is skipped when no browse name was given or when the context has no
            // NodeIdFactory; in both cases the fixed type-derived NodeId remains.
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    // The parent's id is assigned first, and the returned id is passed together
                    // with the state to AssignInstanceChildNodeIds, so children are handled only
                    // after the parent.
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            // The state is returned with all its children attached, whether or not ids were
            // reassigned.
            return state;
        }
        #endregion

        #region CertificateDeliveredAuditEvent Instance Constructor

        /// <summary>
        /// Builds a certificate-delivered audit event with the same steps, permission table and
        /// seventeen children as the requested-event builder. Its own numeric id is used for both
        /// NodeId and TypeDefinitionId.
        /// </summary>
        public static CertificateDeliveredAuditEventState CreateInstanceOfCertificateDeliveredAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            CertificateDeliveredAuditEventState state = new CertificateDeliveredAuditEventState(parent);
            // With no browse name this id remains the instance's NodeId, so two default-named
            // instances from this builder carry the same id.
            state.NodeId = NodeId.Create(109u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                // The default symbolic name and browse name use the same text, so the instance is
                // located by the same string in both.
                state.SymbolicName = "InstanceOfCertificateDeliveredAuditEventType";
                state.BrowseName = new QualifiedName("InstanceOfCertificateDeliveredAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfCertificateDeliveredAuditEventType");
            }
            state.TypeDefinitionId = NodeId.Create(109u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Null;
            state.EventNotifier = EventNotifiers.None;
            // This is the same two-role table as the other audit events: only the non-anonymous
            // role is granted ReceiveEvents.
            state.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read),
                },
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read |
                        Opc.Ua.PermissionType.ReceiveEvents),
                }
            };
            // The children run from EventId through InputArguments and are shared in the same
            // order by every audit builder in this file.
            state.CreateOrReplaceEventId(context, CreateCertificateDeliveredAuditEventType_EventId(context, state, true), false);
            state.CreateOrReplaceEventType(context, CreateCertificateDeliveredAuditEventType_EventType(context, state, true), false);
            state.CreateOrReplaceSourceNode(context, CreateCertificateDeliveredAuditEventType_SourceNode(context, state, true), false);
            state.CreateOrReplaceSourceName(context, CreateCertificateDeliveredAuditEventType_SourceName(context, state, true), false);
            state.CreateOrReplaceTime(context, CreateCertificateDeliveredAuditEventType_Time(context, state, true), false);
            state.CreateOrReplaceReceiveTime(context, CreateCertificateDeliveredAuditEventType_ReceiveTime(context, state, true), false);
            state.CreateOrReplaceMessage(context, CreateCertificateDeliveredAuditEventType_Message(context, state, true), false);
            state.CreateOrReplaceSeverity(context, CreateCertificateDeliveredAuditEventType_Severity(context, state, true), false);
            state.CreateOrReplaceActionTimeStamp(context, CreateCertificateDeliveredAuditEventType_ActionTimeStamp(context, state, true), false);
            state.CreateOrReplaceStatus(context, CreateCertificateDeliveredAuditEventType_Status(context, state, true), false);
            state.CreateOrReplaceServerId(context, CreateCertificateDeliveredAuditEventType_ServerId(context, state, true), false);
            state.CreateOrReplaceClientAuditEntryId(context, CreateCertificateDeliveredAuditEventType_ClientAuditEntryId(context, state, true), false);
            state.CreateOrReplaceClientUserId(context, CreateCertificateDeliveredAuditEventType_ClientUserId(context, state, true), false);
            state.CreateOrReplaceMethodId(context, CreateCertificateDeliveredAuditEventType_MethodId(context, state, true), false);
            state.CreateOrReplaceInputArguments(context, CreateCertificateDeliveredAuditEventType_InputArguments(context, state, true), false);
            // Like the requested event, the delivered event keeps the certificate group and type
            // fields.
            state.CreateOrReplaceCertificateGroup(context, CreateCertificateDeliveredAuditEventType_CertificateGroup(context, state, true), false);
            state.CreateOrReplaceCertificateType(context, CreateCertificateDeliveredAuditEventType_CertificateType(context, state, true), false);
            if (!browseName.IsNull)
            {
                // Without a NodeIdFactory the method returns normally, and the instance keeps its
                // type-derived id even though a browse name was supplied.
                if (context.NodeIdFactory != null)
                {
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            return state;
        }
        #endregion

        #region CertificateRevokedAuditEvent Instance Constructor

        /// <summary>
        /// Builds a certificate-revoked audit event with fifteen children: the shared audit fields
        /// from EventId through InputArguments, without CertificateGroup or CertificateType.
        /// Naming, masks and permissions follow the same rules as the other audit builders.
        /// </summary>
        public static CertificateRevokedAuditEventState CreateInstanceOfCertificateRevokedAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            CertificateRevokedAuditEventState state = new CertificateRevokedAuditEventState(parent);
            // The NodeId and TypeDefinitionId both use this builder's own numeric id.
            state.NodeId = NodeId.Create(27u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfCertificateRevokedAuditEventType";
                state.BrowseName = new QualifiedName("InstanceOfCertificateRevokedAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfCertificateRevokedAuditEventType");
            }
            state.TypeDefinitionId = NodeId.Create(27u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Null;
            state.EventNotifier = EventNotifiers.None;
            // Anonymous sessions can browse and read this event but, unlike the second role, are
            // not granted ReceiveEvents.
            state.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read),
                },
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read |
                        Opc.Ua.PermissionType.ReceiveEvents),
                }
            };
            state.CreateOrReplaceEventId(context, CreateCertificateRevokedAuditEventType_EventId(context, state, true), false);
            state.CreateOrReplaceEventType(context, CreateCertificateRevokedAuditEventType_EventType(context, state, true), false);
            state.CreateOrReplaceSourceNode(context, CreateCertificateRevokedAuditEventType_SourceNode(context, state, true), false);
            state.CreateOrReplaceSourceName(context, CreateCertificateRevokedAuditEventType_SourceName(context, state, true), false);
            state.CreateOrReplaceTime(context, CreateCertificateRevokedAuditEventType_Time(context, state, true), false);
            state.CreateOrReplaceReceiveTime(context, CreateCertificateRevokedAuditEventType_ReceiveTime(context, state, true), false);
            state.CreateOrReplaceMessage(context, CreateCertificateRevokedAuditEventType_Message(context, state, true), false);
            state.CreateOrReplaceSeverity(context, CreateCertificateRevokedAuditEventType_Severity(context, state, true), false);
            state.CreateOrReplaceActionTimeStamp(context, CreateCertificateRevokedAuditEventType_ActionTimeStamp(context, state, true), false);
            state.CreateOrReplaceStatus(context, CreateCertificateRevokedAuditEventType_Status(context, state, true), false);
            state.CreateOrReplaceServerId(context, CreateCertificateRevokedAuditEventType_ServerId(context, state, true), false);
            state.CreateOrReplaceClientAuditEntryId(context, CreateCertificateRevokedAuditEventType_ClientAuditEntryId(context, state, true), false);
            state.CreateOrReplaceClientUserId(context, CreateCertificateRevokedAuditEventType_ClientUserId(context, state, true), false);
            state.CreateOrReplaceMethodId(context, CreateCertificateRevokedAuditEventType_MethodId(context, state, true), false);
            // InputArguments is the last child for this event type; adding certificate-specific
            // fields would mean extending this list.
            state.CreateOrReplaceInputArguments(context, CreateCertificateRevokedAuditEventType_InputArguments(context, state, true), false);
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    // The id assignment reaches all fifteen children through
                    // AssignInstanceChildNodeIds.
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            return state;
        }
        #endregion

        #region KeyCredentialManagementFolder Instance Constructor

        /// <summary>
        /// Builds a key-credential management folder with no children and no role permissions, so
        /// it is only a named shell with no writable attributes. Any contents must be added by the
        /// caller after it is returned.
        /// </summary>
        public static KeyCredentialManagementFolderState CreateInstanceOfKeyCredentialManagementFolderType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            KeyCredentialManagementFolderState state = new KeyCredentialManagementFolderState(parent);
            // The NodeId and TypeDefinitionId share this builder's numeric id until the factory
            // reassigns the NodeId.
            state.NodeId = NodeId.Create(55u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfKeyCredentialManagementFolderType";
                state.BrowseName = new QualifiedName("InstanceOfKeyCredentialManagementFolderType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfKeyCredentialManagementFolderType");
            }
            state.TypeDefinitionId = NodeId.Create(55u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Null;
            // The folder sets no event notifier bits, matching the other object builders.
            state.EventNotifier = EventNotifiers.None;
            // Even with no children, AssignInstanceChildNodeIds still runs once the parent id has
            // been assigned.
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            return state;
        }
        #endregion

        #region KeyCredentialService Instance Constructor

        /// <summary>
        /// Builds a key-credential service object with four children: ResourceUri, ProfileUris,
        /// StartRequest and FinishRequest. Unlike the audit events, it sets no RolePermissions, so
        /// no per-role permission table is stored on the instance.
        /// </summary>
        public static KeyCredentialServiceState CreateInstanceOfKeyCredentialServiceType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            KeyCredentialServiceState state = new KeyCredentialServiceState(parent);
            state.NodeId = NodeId.Create(1020u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfKeyCredentialServiceType";
                // The default browse name is qualified with the GDS namespace index, which is
                // added to the context's table if it is missing.
                state.BrowseName = new QualifiedName("InstanceOfKeyCredentialServiceType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfKeyCredentialServiceType");
            }
            state.TypeDefinitionId = NodeId.Create(1020u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Null;
            state.EventNotifier = EventNotifiers.None;
            // The four children are created in sequence, each by its own helper that is given this
            // service state as its parent.
            state.CreateOrReplaceResourceUri(context, CreateKeyCredentialServiceType_ResourceUri(context, state, true), false);
            state.CreateOrReplaceProfileUris(context, CreateKeyCredentialServiceType_ProfileUris(context, state, true), false);
            // The StartRequest and FinishRequest children are attached here; the revoke method
            // builder further down is not called by this service builder.
            state.CreateOrReplaceStartRequest(context, CreateKeyCredentialServiceType_StartRequest(context, state, true), false);
            state.CreateOrReplaceFinishRequest(context, CreateKeyCredentialServiceType_FinishRequest(context, state, true), false);
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    // The service's new id is passed on, so its two method children are given ids
                    // after the service itself.
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            return state;
        }
        #endregion

        #region KeyCredentialStartRequestMethod Instance Constructor

        /// <summary>
        /// Builds a standalone start-request method node. It sets MethodDeclarationId instead of
        /// TypeDefinitionId, and its default names omit the InstanceOf prefix used by the object
        /// builders. It gets input and output argument children.
        /// </summary>
        public static KeyCredentialStartRequestMethodState CreateInstanceOfKeyCredentialStartRequestMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            KeyCredentialStartRequestMethodState state = new KeyCredentialStartRequestMethodState(parent);
            // The same numeric id is used below as MethodDeclarationId, so a default-named method
            // is its own declaration until ids are reassigned.
            state.NodeId = NodeId.Create(1031u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "KeyCredentialStartRequestMethodType";
                state.BrowseName = new QualifiedName("KeyCredentialStartRequestMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                // The display name carries a resource key ending in _DisplayName, so a
                // localization lookup can supply translated text; the object builders pass an
                // empty key.
                state.DisplayName = new LocalizedText("KeyCredentialStartRequestMethodType_DisplayName", string.Empty, "KeyCredentialStartRequestMethodType");
            }
            state.MethodDeclarationId = NodeId.Create(1031u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is set up front because a method node is attached to its owning object
            // through that reference.
            state.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // Both executable flags start as true, so the method is callable for every user until
            // something else clears them.
            state.Executable = true;
            state.UserExecutable = true;
            // Input arguments are created before output arguments; each helper receives this
            // method state as its parent.
            state.CreateOrReplaceInputArguments(context, CreateKeyCredentialStartRequestMethodType_InputArguments(context, state, true), false);
            state.CreateOrReplaceOutputArguments(context, CreateKeyCredentialStartRequestMethodType_OutputArguments(context, state, true), false);
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            return state;
        }
        #endregion

        #region KeyCredentialFinishRequestMethod Instance Constructor

        /// <summary>
        /// Builds a standalone finish-request method node that mirrors the start-request builder,
        /// with its own numeric declaration id and with both input and output argument children.
        /// </summary>
        public static KeyCredentialFinishRequestMethodState CreateInstanceOfKeyCredentialFinishRequestMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            KeyCredentialFinishRequestMethodState state = new KeyCredentialFinishRequestMethodState(parent);
            state.NodeId = NodeId.Create(1034u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "KeyCredentialFinishRequestMethodType";
                state.BrowseName = new QualifiedName("KeyCredentialFinishRequestMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                // This follows the same resource key convention as the start-request method, with
                // the key ending in _DisplayName.
                state.DisplayName = new LocalizedText("KeyCredentialFinishRequestMethodType_DisplayName", string.Empty, "KeyCredentialFinishRequestMethodType");
            }
            state.MethodDeclarationId = NodeId.Create(1034u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // As with the other method builders, the method is marked as a component of whatever
            // object it is attached to.
            state.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            state.Executable = true;
            state.UserExecutable = true;
            // As with the start request, this builder attaches both an input and an output
            // argument list.
            state.CreateOrReplaceInputArguments(context, CreateKeyCredentialFinishRequestMethodType_InputArguments(context, state, true), false);
            state.CreateOrReplaceOutputArguments(context, CreateKeyCredentialFinishRequestMethodType_OutputArguments(context, state, true), false);
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            return state;
        }
        #endregion

        #region KeyCredentialRevokeMethod Instance Constructor

        /// <summary>
        /// Builds a revoke method node that gets only an InputArguments child, unlike the start and
        /// finish builders, so it exposes no output argument list.
        /// </summary>
        public static KeyCredentialRevokeMethodState CreateInstanceOfKeyCredentialRevokeMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            KeyCredentialRevokeMethodState state = new KeyCredentialRevokeMethodState(parent);
            state.NodeId = NodeId.Create(1037u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "KeyCredentialRevokeMethodType";
                state.BrowseName = new QualifiedName("KeyCredentialRevokeMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                // The display name carries a resource key built the same way as for the other
                // method builders.
                state.DisplayName = new LocalizedText("KeyCredentialRevokeMethodType_DisplayName", string.Empty, "KeyCredentialRevokeMethodType");
            }
            state.MethodDeclarationId = NodeId.Create(1037u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // The method is executable by default for the node and for the current user.
            state.Executable = true;
            state.UserExecutable = true;
            // Only one child is created, so AssignInstanceChildNodeIds has just this argument list
            // to handle.
            state.CreateOrReplaceInputArguments(context, CreateKeyCredentialRevokeMethodType_InputArguments(context, state, true), false);
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    var nodeId = context.AssignInstanceNodeId(state);
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            return state;
        }
        #endregion

        #region KeyCredentialRequestedAuditEvent Instance Constructor

        /// <summary>
        /// Builds a key-credential-requested audit event with sixteen children: the fifteen shared
        /// audit fields plus ResourceUri. It uses the same two-role permission table as the
        /// certificate audit events.
        /// </summary>
        public static KeyCredentialRequestedAuditEventState CreateInstanceOfKeyCredentialRequestedAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            KeyCredentialRequestedAuditEventState state = new KeyCredentialRequestedAuditEventState(parent);
            // The NodeId and TypeDefinitionId both use this builder's numeric id, so a
            // default-named instance is identified by its type id.
            state.NodeId = NodeId.Create(1039u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfKeyCredentialRequestedAuditEventType";
                state.BrowseName = new QualifiedName("InstanceOfKeyCredentialRequestedAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfKeyCredentialRequestedAuditEventType");
            }
            state.TypeDefinitionId = NodeId.Create(1039u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Null;
            state.EventNotifier = EventNotifiers.None;
            // As in every audit builder here, anonymous sessions get Browse and Read, and only the
            // second role also receives events.
            state.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read),
                },
                new RolePermissionType() {
                    RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(
                        Opc.Ua.PermissionType.Browse |
                        Opc.Ua.PermissionType.Read |
                        Opc.Ua.PermissionType.ReceiveEvents),
                }
            };
            state.CreateOrReplaceEventId(context, CreateKeyCredentialRequestedAuditEventType_EventId(context, state, true), false);
            state.CreateOrReplaceEventType(context, CreateKeyCredentialRequestedAuditEventType_EventType(context, state, true), false);
            state.CreateOrReplaceSourceNode(context, CreateKeyCredentialRequestedAuditEventType_SourceNode(context, state, true), false);
            state.CreateOrReplaceSourceName(context, CreateKeyCredentialRequestedAuditEventType_SourceName(context, state, true), false);
            state.CreateOrReplaceTime(context, CreateKeyCredentialRequestedAuditEventType_Time(context, state, true), false);
            state.CreateOrReplaceReceiveTime(context, CreateKeyCredentialRequestedAuditEventType_ReceiveTime(context, state, true), false);
            state.CreateOrReplaceMessage(context, CreateKeyCredentialRequestedAuditEventType_Message(context, state, true), false);
            state.CreateOrReplaceSeverity(context, CreateKeyCredentialRequestedAuditEventType_Severity(context, state, true), false);
            state.CreateOrReplaceActionTimeStamp(context, CreateKeyCredentialRequestedAuditEventType_ActionTimeStamp(context, state, true), false);
            state.CreateOrReplaceStatus(context, CreateKeyCredentialRequestedAuditEventType_Status(context, state, true), false);
            state.CreateOrReplaceServerId(context, CreateKeyCredentialRequestedAuditEventType_ServerId(context, state, true), false);
            state.CreateOrReplaceClientAuditEntryId(context, CreateKeyCredentialRequestedAuditEventType_ClientAuditEntryId(context, state, true), false);
            state.CreateOrReplaceClientUserId(context, CreateKeyCredentialRequestedAuditEventType_ClientUserId(context, state, true), false);
            state.CreateOrReplaceMethodId(context, CreateKeyCredentialRequestedAuditEventType_MethodId(context, state, true), false);
            state.CreateOrReplaceInputArguments(context, CreateKeyCredentialRequestedAuditEventType_InputArguments(context, state, true), false);
            // ResourceUri is the one child that this event adds beyond the revoked-certificate
            // event's list.
            state.CreateOrReplaceResourceUri(context, CreateKeyCredentialRequestedAuditEventType_ResourceUri(context, state, true), false);
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    var nodeId = context.AssignInstanceNodeId(state);
                    // All sixteen children are covered by the child id assignment that follows the
                    // parent's new id.
                    context.AssignInstanceChildNodeIds(state, nodeId);
                }
            }

            // The caller gets back the fully populated event state, whether or not the
            // NodeIdFactory reassigned its ids.
            return state;
        }
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
#pragma warning restore BCP21
#pragma warning restore CA1002
#pragma warning restore CA1065
#pragma warning restore CA2227
#pragma warning restore IDE0016
#pragma warning restore IDE0017
#pragma warning restore IDE1006
#pragma warning restore CS8981
