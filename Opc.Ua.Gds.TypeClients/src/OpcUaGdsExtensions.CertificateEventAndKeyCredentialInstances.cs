/*
 * Extension methods on ISystemContext that each build one node state from the GDS information
 * model: three certificate audit events, a key credential folder and service, three key credential
 * methods and a key credential requested audit event. Each follows one sequence: construct the
 * state under the optional parent, set its NodeId and its type or method declaration id from one
 * fixed identifier in the GDS namespace, name it, fix masks and reference type, attach children
 * through per-child factories, and reassign ids when a browse name was supplied and a
 * NodeIdFactory is present. Every id lookup reads the context's namespace table, and the
 * default-name branch may append the GDS URI to it.
 */
using Opc.Ua;

namespace Opc.Ua.Gds
{
	public static partial class OpcUaGdsExtensions
	{
		/// <summary>
		/// Creates a new instance of a <see cref="CertificateRequestedAuditEventState"/>.
		/// </summary>
		public static CertificateRequestedAuditEventState CreateInstanceOfCertificateRequestedAuditEventType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// The parent is only passed to the constructor; this method does not itself add the
			// new node to the parent's references.
			var node = new CertificateRequestedAuditEventState(parent);

			// NodeId.Create looks up the GDS URI's index in context.NamespaceUris. The resulting
			// namespace index therefore follows the order of the context's table rather than being
			// fixed. This id stays on the node unless the reassignment block at the end runs.
			node.NodeId = NodeId.Create(
				91u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			// A QualifiedName whose IsNull is true, such as the default parameter value, selects
			// the fallback names below. Any other browse name supplies the symbolic name, browse
			// name and display name at once, and keeps its own namespace index unchanged.
			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				// The display name is built from the name part only, so it carries no locale and
				// no translation key.
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				// Without a caller name, the node is labelled after its type with an "InstanceOf"
				// prefix. The same string serves as symbolic name, browse name and display text.
				node.SymbolicName = "InstanceOfCertificateRequestedAuditEventType";

				// GetIndexOrAppend returns the index of the GDS URI and adds the URI to the
				// context's namespace table when it is absent. This branch can therefore change
				// the table that later NodeId.Create calls read.
				node.BrowseName = new QualifiedName(
					"InstanceOfCertificateRequestedAuditEventType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				// The three-argument LocalizedText takes a key, a locale and a text; here both key
				// and locale are empty.
				node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfCertificateRequestedAuditEventType");
			}

			// The type definition uses the same identifier as the NodeId, 91. Until reassignment,
			// the instance and its type definition share one id.
			node.TypeDefinitionId = NodeId.Create(
				91u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			// Both write masks are None, so no attribute of this node is marked writable. Every
			// factory in this file sets these same two values.
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			// The reference type is left null for this event node, whereas the three method
			// factories below set HasComponent.
			node.ReferenceTypeId = NodeId.Null;
			// An EventNotifier of 0 sets none of the notifier bits.
			node.EventNotifier = (byte)0;

			// Two role entries are set. The anonymous role may browse and read the node, and the
			// security admin role may also receive its events. Permissions is stored as a uint, so
			// each flag combination is cast.
			node.RolePermissions = new RolePermissionType[]
			{
				new RolePermissionType()
				{
					// WellKnownRole_Anonymous and WellKnownRole_SecurityAdmin are resolved against
					// the core OPC UA namespace, not the GDS one, through the same namespace
					// table.
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read)
				},
				new RolePermissionType()
				{
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read | Opc.Ua.PermissionType.ReceiveEvents)
				}
			};

			// Each child is produced by its own Create…(context, node, true) factory and installed
			// by the matching CreateOrReplace call with false as its last argument. The children
			// are attached before the id block at the end, so AssignInstanceChildNodeIds runs over
			// a node that already holds them.
			node.CreateOrReplaceEventId(context, CreateCertificateRequestedAuditEventType_EventId(context, node, true), false);
			node.CreateOrReplaceEventType(context, CreateCertificateRequestedAuditEventType_EventType(context, node, true), false);
			node.CreateOrReplaceSourceNode(context, CreateCertificateRequestedAuditEventType_SourceNode(context, node, true), false);
			node.CreateOrReplaceSourceName(context, CreateCertificateRequestedAuditEventType_SourceName(context, node, true), false);
			node.CreateOrReplaceTime(context, CreateCertificateRequestedAuditEventType_Time(context, node, true), false);
			node.CreateOrReplaceReceiveTime(context, CreateCertificateRequestedAuditEventType_ReceiveTime(context, node, true), false);
			node.CreateOrReplaceMessage(context, CreateCertificateRequestedAuditEventType_Message(context, node, true), false);
			node.CreateOrReplaceSeverity(context, CreateCertificateRequestedAuditEventType_Severity(context, node, true), false);
			node.CreateOrReplaceActionTimeStamp(context, CreateCertificateRequestedAuditEventType_ActionTimeStamp(context, node, true), false);
			node.CreateOrReplaceStatus(context, CreateCertificateRequestedAuditEventType_Status(context, node, true), false);
			node.CreateOrReplaceServerId(context, CreateCertificateRequestedAuditEventType_ServerId(context, node, true), false);
			node.CreateOrReplaceClientAuditEntryId(context, CreateCertificateRequestedAuditEventType_ClientAuditEntryId(context, node, true), false);
			node.CreateOrReplaceClientUserId(context, CreateCertificateRequestedAuditEventType_ClientUserId(context, node, true), false);
			node.CreateOrReplaceMethodId(context, CreateCertificateRequestedAuditEventType_MethodId(context, node, true), false);
			node.CreateOrReplaceInputArguments(context, CreateCertificateRequestedAuditEventType_InputArguments(context, node, true), false);
			// After the fifteen base audit children, the certificate requested event adds
			// CertificateGroup and CertificateType.
			node.CreateOrReplaceCertificateGroup(context, CreateCertificateRequestedAuditEventType_CertificateGroup(context, node, true), false);
			node.CreateOrReplaceCertificateType(context, CreateCertificateRequestedAuditEventType_CertificateType(context, node, true), false);

			// Ids are reassigned only when a browse name was supplied and the context also carries
			// a NodeIdFactory. With the default browse name, or with no factory, the node keeps
			// the NodeId built from 91 above.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				// AssignInstanceNodeId runs first, and its result is passed to
				// AssignInstanceChildNodeIds as the node's id for the children. The two calls must
				// therefore stay in this order.
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			// The node is returned as built; placing it in an address space is left to the caller.
			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="CertificateDeliveredAuditEventState"/>.
		/// </summary>
		public static CertificateDeliveredAuditEventState CreateInstanceOfCertificateDeliveredAuditEventType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// This is the same construction as the certificate requested event, with identifier
			// 109 for both the NodeId and the type definition.
			var node = new CertificateDeliveredAuditEventState(parent);

			node.NodeId = NodeId.Create(
				109u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				node.SymbolicName = "InstanceOfCertificateDeliveredAuditEventType";

				node.BrowseName = new QualifiedName(
					"InstanceOfCertificateDeliveredAuditEventType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				// As in the other event factories, the fallback display text has an empty key and
				// locale.
				node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfCertificateDeliveredAuditEventType");
			}

			node.TypeDefinitionId = NodeId.Create(
				109u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			node.ReferenceTypeId = NodeId.Null;
			node.EventNotifier = (byte)0;

			node.RolePermissions = new RolePermissionType[]
			{
				new RolePermissionType()
				{
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read)
				},
				new RolePermissionType()
				{
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read | Opc.Ua.PermissionType.ReceiveEvents)
				}
			};

			node.CreateOrReplaceEventId(context, CreateCertificateDeliveredAuditEventType_EventId(context, node, true), false);
			node.CreateOrReplaceEventType(context, CreateCertificateDeliveredAuditEventType_EventType(context, node, true), false);
			node.CreateOrReplaceSourceNode(context, CreateCertificateDeliveredAuditEventType_SourceNode(context, node, true), false);
			node.CreateOrReplaceSourceName(context, CreateCertificateDeliveredAuditEventType_SourceName(context, node, true), false);
			node.CreateOrReplaceTime(context, CreateCertificateDeliveredAuditEventType_Time(context, node, true), false);
			node.CreateOrReplaceReceiveTime(context, CreateCertificateDeliveredAuditEventType_ReceiveTime(context, node, true), false);
			node.CreateOrReplaceMessage(context, CreateCertificateDeliveredAuditEventType_Message(context, node, true), false);
			node.CreateOrReplaceSeverity(context, CreateCertificateDeliveredAuditEventType_Severity(context, node, true), false);
			node.CreateOrReplaceActionTimeStamp(context, CreateCertificateDeliveredAuditEventType_ActionTimeStamp(context, node, true), false);
			node.CreateOrReplaceStatus(context, CreateCertificateDeliveredAuditEventType_Status(context, node, true), false);
			node.CreateOrReplaceServerId(context, CreateCertificateDeliveredAuditEventType_ServerId(context, node, true), false);
			node.CreateOrReplaceClientAuditEntryId(context, CreateCertificateDeliveredAuditEventType_ClientAuditEntryId(context, node, true), false);
			node.CreateOrReplaceClientUserId(context, CreateCertificateDeliveredAuditEventType_ClientUserId(context, node, true), false);
			node.CreateOrReplaceMethodId(context, CreateCertificateDeliveredAuditEventType_MethodId(context, node, true), false);
			node.CreateOrReplaceInputArguments(context, CreateCertificateDeliveredAuditEventType_InputArguments(context, node, true), false);
			node.CreateOrReplaceCertificateGroup(context, CreateCertificateDeliveredAuditEventType_CertificateGroup(context, node, true), false);
			// Like the requested event, this one ends with CertificateGroup and CertificateType
			// after the fifteen base audit children.
			node.CreateOrReplaceCertificateType(context, CreateCertificateDeliveredAuditEventType_CertificateType(context, node, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			// The caller receives the delivered-event node with either its fixed id or the
			// reassigned one, depending on the block above.
			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="CertificateRevokedAuditEventState"/>.
		/// </summary>
		public static CertificateRevokedAuditEventState CreateInstanceOfCertificateRevokedAuditEventType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// This event is built the same way with identifier 27. It receives the role
			// permissions and the fifteen base audit children, but unlike the two events above it
			// gets no CertificateGroup or CertificateType children.
			var node = new CertificateRevokedAuditEventState(parent);

			node.NodeId = NodeId.Create(
				27u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				node.SymbolicName = "InstanceOfCertificateRevokedAuditEventType";

				node.BrowseName = new QualifiedName(
					"InstanceOfCertificateRevokedAuditEventType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfCertificateRevokedAuditEventType");
			}

			node.TypeDefinitionId = NodeId.Create(
				27u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			node.ReferenceTypeId = NodeId.Null;
			node.EventNotifier = (byte)0;

			node.RolePermissions = new RolePermissionType[]
			{
				new RolePermissionType()
				{
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read)
				},
				new RolePermissionType()
				{
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read | Opc.Ua.PermissionType.ReceiveEvents)
				}
			};

			node.CreateOrReplaceEventId(context, CreateCertificateRevokedAuditEventType_EventId(context, node, true), false);
			node.CreateOrReplaceEventType(context, CreateCertificateRevokedAuditEventType_EventType(context, node, true), false);
			node.CreateOrReplaceSourceNode(context, CreateCertificateRevokedAuditEventType_SourceNode(context, node, true), false);
			node.CreateOrReplaceSourceName(context, CreateCertificateRevokedAuditEventType_SourceName(context, node, true), false);
			node.CreateOrReplaceTime(context, CreateCertificateRevokedAuditEventType_Time(context, node, true), false);
			node.CreateOrReplaceReceiveTime(context, CreateCertificateRevokedAuditEventType_ReceiveTime(context, node, true), false);
			node.CreateOrReplaceMessage(context, CreateCertificateRevokedAuditEventType_Message(context, node, true), false);
			node.CreateOrReplaceSeverity(context, CreateCertificateRevokedAuditEventType_Severity(context, node, true), false);
			node.CreateOrReplaceActionTimeStamp(context, CreateCertificateRevokedAuditEventType_ActionTimeStamp(context, node, true), false);
			node.CreateOrReplaceStatus(context, CreateCertificateRevokedAuditEventType_Status(context, node, true), false);
			node.CreateOrReplaceServerId(context, CreateCertificateRevokedAuditEventType_ServerId(context, node, true), false);
			node.CreateOrReplaceClientAuditEntryId(context, CreateCertificateRevokedAuditEventType_ClientAuditEntryId(context, node, true), false);
			node.CreateOrReplaceClientUserId(context, CreateCertificateRevokedAuditEventType_ClientUserId(context, node, true), false);
			node.CreateOrReplaceMethodId(context, CreateCertificateRevokedAuditEventType_MethodId(context, node, true), false);
			// InputArguments is the last child attached for the revoked event.
			node.CreateOrReplaceInputArguments(context, CreateCertificateRevokedAuditEventType_InputArguments(context, node, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="KeyCredentialManagementFolderState"/>.
		/// </summary>
		public static KeyCredentialManagementFolderState CreateInstanceOfKeyCredentialManagementFolderType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// The key credential folder uses identifier 55 and sets only names, masks, a null
			// reference type and an EventNotifier of 0. This method attaches no role permissions
			// and no children.
			var node = new KeyCredentialManagementFolderState(parent);

			node.NodeId = NodeId.Create(
				55u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				node.SymbolicName = "InstanceOfKeyCredentialManagementFolderType";

				node.BrowseName = new QualifiedName(
					"InstanceOfKeyCredentialManagementFolderType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				// The fallback display name follows the same "InstanceOf" pattern with an empty
				// key and locale.
				node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfKeyCredentialManagementFolderType");
			}

			node.TypeDefinitionId = NodeId.Create(
				55u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			node.ReferenceTypeId = NodeId.Null;
			node.EventNotifier = (byte)0;

			// When this block runs, AssignInstanceChildNodeIds is still called, even though this
			// method attached no children.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="KeyCredentialServiceState"/>.
		/// </summary>
		public static KeyCredentialServiceState CreateInstanceOfKeyCredentialServiceType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// The key credential service uses identifier 1020 and, like the folder, sets no role
			// permissions.
			var node = new KeyCredentialServiceState(parent);

			node.NodeId = NodeId.Create(
				1020u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				node.SymbolicName = "InstanceOfKeyCredentialServiceType";

				node.BrowseName = new QualifiedName(
					"InstanceOfKeyCredentialServiceType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfKeyCredentialServiceType");
			}

			node.TypeDefinitionId = NodeId.Create(
				1020u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			node.ReferenceTypeId = NodeId.Null;
			node.EventNotifier = (byte)0;

			// Four children are attached, ResourceUri, ProfileUris, StartRequest and
			// FinishRequest, each from its own KeyCredentialServiceType factory. As elsewhere,
			// they are attached before the id reassignment.
			node.CreateOrReplaceResourceUri(context, CreateKeyCredentialServiceType_ResourceUri(context, node, true), false);
			node.CreateOrReplaceProfileUris(context, CreateKeyCredentialServiceType_ProfileUris(context, node, true), false);
			node.CreateOrReplaceStartRequest(context, CreateKeyCredentialServiceType_StartRequest(context, node, true), false);
			node.CreateOrReplaceFinishRequest(context, CreateKeyCredentialServiceType_FinishRequest(context, node, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="KeyCredentialStartRequestMethodState"/>.
		/// </summary>
		public static KeyCredentialStartRequestMethodState CreateInstanceOfKeyCredentialStartRequestMethodType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// This method node uses identifier 1031. Unlike the object and event factories, it
			// sets a MethodDeclarationId instead of a TypeDefinitionId, a HasComponent reference
			// type and the executable flags.
			var node = new KeyCredentialStartRequestMethodState(parent);

			node.NodeId = NodeId.Create(
				1031u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				// For method nodes, the default names are the type name itself, with no
				// "InstanceOf" prefix.
				node.SymbolicName = "KeyCredentialStartRequestMethodType";

				node.BrowseName = new QualifiedName(
					"KeyCredentialStartRequestMethodType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				// Here the display text carries a translation key, formed as the type name plus
				// "_DisplayName", while the locale stays empty.
				node.DisplayName = new LocalizedText("KeyCredentialStartRequestMethodType_DisplayName", string.Empty, "KeyCredentialStartRequestMethodType");
			}

			// MethodDeclarationId repeats identifier 1031, so the default instance id and its
			// declaration id are equal.
			node.MethodDeclarationId = NodeId.Create(
				1031u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			// HasComponent is resolved in the core OPC UA namespace, so its index comes from the
			// context's table like the role ids in the event factories.
			node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			// Both Executable and UserExecutable are true, so neither flag blocks calling the
			// method.
			node.Executable = true;
			node.UserExecutable = true;

			// Two argument children are attached, input arguments first and output arguments
			// second.
			node.CreateOrReplaceInputArguments(context, CreateKeyCredentialStartRequestMethodType_InputArguments(context, node, true), false);
			node.CreateOrReplaceOutputArguments(context, CreateKeyCredentialStartRequestMethodType_OutputArguments(context, node, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="KeyCredentialFinishRequestMethodState"/>.
		/// </summary>
		public static KeyCredentialFinishRequestMethodState CreateInstanceOfKeyCredentialFinishRequestMethodType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// This has the same shape as the start request method, with identifier 1034 for both
			// the NodeId and the MethodDeclarationId.
			var node = new KeyCredentialFinishRequestMethodState(parent);

			node.NodeId = NodeId.Create(
				1034u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				node.SymbolicName = "KeyCredentialFinishRequestMethodType";

				node.BrowseName = new QualifiedName(
					"KeyCredentialFinishRequestMethodType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				// The translation key again is the type name followed by "_DisplayName".
				node.DisplayName = new LocalizedText("KeyCredentialFinishRequestMethodType_DisplayName", string.Empty, "KeyCredentialFinishRequestMethodType");
			}

			node.MethodDeclarationId = NodeId.Create(
				1034u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			node.Executable = true;
			node.UserExecutable = true;

			// Input and output arguments come from the finish request factories, in the same order
			// as for the start request.
			node.CreateOrReplaceInputArguments(context, CreateKeyCredentialFinishRequestMethodType_InputArguments(context, node, true), false);
			node.CreateOrReplaceOutputArguments(context, CreateKeyCredentialFinishRequestMethodType_OutputArguments(context, node, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="KeyCredentialRevokeMethodState"/>.
		/// </summary>
		public static KeyCredentialRevokeMethodState CreateInstanceOfKeyCredentialRevokeMethodType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// This has the same method shape again, with identifier 1037 for both ids.
			var node = new KeyCredentialRevokeMethodState(parent);

			node.NodeId = NodeId.Create(
				1037u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				node.SymbolicName = "KeyCredentialRevokeMethodType";

				node.BrowseName = new QualifiedName(
					"KeyCredentialRevokeMethodType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				node.DisplayName = new LocalizedText("KeyCredentialRevokeMethodType_DisplayName", string.Empty, "KeyCredentialRevokeMethodType");
			}

			node.MethodDeclarationId = NodeId.Create(
				1037u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			node.Executable = true;
			node.UserExecutable = true;

			// Only input arguments are attached; this method creates no output arguments child.
			node.CreateOrReplaceInputArguments(context, CreateKeyCredentialRevokeMethodType_InputArguments(context, node, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			return node;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="KeyCredentialRequestedAuditEventState"/>.
		/// </summary>
		public static KeyCredentialRequestedAuditEventState CreateInstanceOfKeyCredentialRequestedAuditEventType(
			this ISystemContext context,
			NodeState parent = null,
			QualifiedName browseName = default
			)
		{
			// This event uses identifier 1039 and is built like the certificate audit events, with
			// the same masks, null reference type and EventNotifier.
			var node = new KeyCredentialRequestedAuditEventState(parent);

			node.NodeId = NodeId.Create(
				1039u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			if (!browseName.IsNull)
			{
				node.SymbolicName = browseName.Name;
				node.BrowseName = browseName;
				node.DisplayName = new LocalizedText(browseName.Name);
			}
			else
			{
				node.SymbolicName = "InstanceOfKeyCredentialRequestedAuditEventType";

				node.BrowseName = new QualifiedName(
					"InstanceOfKeyCredentialRequestedAuditEventType",
					context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")
					);
				node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfKeyCredentialRequestedAuditEventType");
			}

			node.TypeDefinitionId = NodeId.Create(
				1039u,
				"http://opcfoundation.org/UA/GDS/",
				context.NamespaceUris
				);

			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			node.ReferenceTypeId = NodeId.Null;
			node.EventNotifier = (byte)0;

			// The role permission array matches the certificate audit events: anonymous may browse
			// and read, and security admin may browse, read and receive events.
			node.RolePermissions = new RolePermissionType[]
			{
				new RolePermissionType()
				{
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read)
				},
				new RolePermissionType()
				{
					RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
					Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read | Opc.Ua.PermissionType.ReceiveEvents)
				}
			};

			node.CreateOrReplaceEventId(context, CreateKeyCredentialRequestedAuditEventType_EventId(context, node, true), false);
			node.CreateOrReplaceEventType(context, CreateKeyCredentialRequestedAuditEventType_EventType(context, node, true), false);
			node.CreateOrReplaceSourceNode(context, CreateKeyCredentialRequestedAuditEventType_SourceNode(context, node, true), false);
			node.CreateOrReplaceSourceName(context, CreateKeyCredentialRequestedAuditEventType_SourceName(context, node, true), false);
			node.CreateOrReplaceTime(context, CreateKeyCredentialRequestedAuditEventType_Time(context, node, true), false);
			node.CreateOrReplaceReceiveTime(context, CreateKeyCredentialRequestedAuditEventType_ReceiveTime(context, node, true), false);
			node.CreateOrReplaceMessage(context, CreateKeyCredentialRequestedAuditEventType_Message(context, node, true), false);
			node.CreateOrReplaceSeverity(context, CreateKeyCredentialRequestedAuditEventType_Severity(context, node, true), false);
			node.CreateOrReplaceActionTimeStamp(context, CreateKeyCredentialRequestedAuditEventType_ActionTimeStamp(context, node, true), false);
			node.CreateOrReplaceStatus(context, CreateKeyCredentialRequestedAuditEventType_Status(context, node, true), false);
			node.CreateOrReplaceServerId(context, CreateKeyCredentialRequestedAuditEventType_ServerId(context, node, true), false);
			node.CreateOrReplaceClientAuditEntryId(context, CreateKeyCredentialRequestedAuditEventType_ClientAuditEntryId(context, node, true), false);
			node.CreateOrReplaceClientUserId(context, CreateKeyCredentialRequestedAuditEventType_ClientUserId(context, node, true), false);
			node.CreateOrReplaceMethodId(context, CreateKeyCredentialRequestedAuditEventType_MethodId(context, node, true), false);
			node.CreateOrReplaceInputArguments(context, CreateKeyCredentialRequestedAuditEventType_InputArguments(context, node, true), false);
			// After the fifteen base audit children, this event adds ResourceUri, a child name it
			// shares with the key credential service.
			node.CreateOrReplaceResourceUri(context, CreateKeyCredentialRequestedAuditEventType_ResourceUri(context, node, true), false);

			// As in every factory here, ids are reassigned only for a caller-supplied browse name
			// when a NodeIdFactory exists. Otherwise the node keeps the id built from 1039.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				var id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
				NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
			}

			return node;
		}
	}
}
