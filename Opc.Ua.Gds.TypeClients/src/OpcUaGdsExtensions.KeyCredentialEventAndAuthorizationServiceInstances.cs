/*
 * Builds standalone OPC UA node instances as extension methods on ISystemContext. It covers two
 * key-credential audit events, an authorization services folder, an authorization service object,
 * five authorization and token method nodes, and an access-token-requested audit event. Every
 * factory follows the same sequence: construct the state under the optional parent using the
 * type's own GDS id as its NodeId, pick default or caller-supplied names, set fixed attributes,
 * attach child nodes through matching Create…Type_X helpers, then assign instance ids only when a
 * browse name was given and the context has a NodeIdFactory. The methods read and write no shared
 * fields; the context's namespace table serves every id lookup.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Immutable;
using Opc.Ua;
using Opc.Ua.Export;

namespace Opc.Ua.Gds
{
	public static partial class OpcUaGdsExtensions
	{
		#region KeyCredentialDeliveredAuditEventState
		/// <summary>Creates a new instance the KeyCredentialDeliveredAuditEventType_Object.</summary>
		public static KeyCredentialDeliveredAuditEventState CreateInstanceOfKeyCredentialDeliveredAuditEventType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// The new event node starts with id 1057 in the GDS namespace, the same number set
			// below as TypeDefinitionId. An instance built without a browse name, or in a context
			// without a NodeIdFactory, therefore keeps the type's id as its own NodeId.
			KeyCredentialDeliveredAuditEventState instance = new KeyCredentialDeliveredAuditEventState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(1057u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			// There are two naming paths. When browseName.IsNull is true, the node gets a fixed
			// InstanceOf… name in the GDS namespace. Otherwise the caller's QualifiedName is used
			// as is, namespace index included, and its Name is reused for both SymbolicName and
			// DisplayName.
			if (browseName.IsNull)
			{
				instance.SymbolicName = "InstanceOfKeyCredentialDeliveredAuditEventType";
				// GetIndexOrAppend returns the GDS namespace index and adds the URI to the
				// context's table when it is missing. Building a default-named node can therefore
				// grow context.NamespaceUris as a side effect.
				instance.BrowseName = new QualifiedName("InstanceOfKeyCredentialDeliveredAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				// The three-argument LocalizedText takes an empty key and an empty locale plus the
				// fixed text. The custom-name branch uses the one-argument form with
				// browseName.Name instead.
				instance.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfKeyCredentialDeliveredAuditEventType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			// TypeDefinitionId repeats the numeric id used for the starting NodeId. Changing only
			// one of them leaves a default instance whose id no longer matches its type.
			instance.TypeDefinitionId = Opc.Ua.NodeId.Create(1057u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			// Both write masks are None, so no attribute of this node is marked writable, either
			// generally or for the current user.
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			// Object instances here leave ReferenceTypeId null, while the method factories further
			// down preset HasComponent.
			instance.ReferenceTypeId = NodeId.Null;
			instance.EventNotifier = EventNotifiers.None;
			// Two role entries with fixed role ids from the base OPC UA namespace are attached.
			// They differ only in their permission values, and the same pair recurs on all three
			// audit event factories in this file.
			instance.RolePermissions = new RolePermissionType[]
			{
				new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)0x00000021 },
				new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15704u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)0x00000821 },
			};

			// Sixteen children are attached in a fixed order, each built by its Create…_X helper
			// with the new instance as parent. They all exist before the id-assignment block below
			// runs, so that block's single AssignInstanceChildNodeIds call happens after every
			// child is in place.
			instance.CreateOrReplaceEventId(context, CreateKeyCredentialDeliveredAuditEventType_EventId(context, instance, true), false);
			instance.CreateOrReplaceEventType(context, CreateKeyCredentialDeliveredAuditEventType_EventType(context, instance, true), false);
			instance.CreateOrReplaceSourceNode(context, CreateKeyCredentialDeliveredAuditEventType_SourceNode(context, instance, true), false);
			instance.CreateOrReplaceSourceName(context, CreateKeyCredentialDeliveredAuditEventType_SourceName(context, instance, true), false);
			instance.CreateOrReplaceTime(context, CreateKeyCredentialDeliveredAuditEventType_Time(context, instance, true), false);
			instance.CreateOrReplaceReceiveTime(context, CreateKeyCredentialDeliveredAuditEventType_ReceiveTime(context, instance, true), false);
			instance.CreateOrReplaceMessage(context, CreateKeyCredentialDeliveredAuditEventType_Message(context, instance, true), false);
			instance.CreateOrReplaceSeverity(context, CreateKeyCredentialDeliveredAuditEventType_Severity(context, instance, true), false);
			instance.CreateOrReplaceActionTimeStamp(context, CreateKeyCredentialDeliveredAuditEventType_ActionTimeStamp(context, instance, true), false);
			instance.CreateOrReplaceStatus(context, CreateKeyCredentialDeliveredAuditEventType_Status(context, instance, true), false);
			instance.CreateOrReplaceServerId(context, CreateKeyCredentialDeliveredAuditEventType_ServerId(context, instance, true), false);
			instance.CreateOrReplaceClientAuditEntryId(context, CreateKeyCredentialDeliveredAuditEventType_ClientAuditEntryId(context, instance, true), false);
			instance.CreateOrReplaceClientUserId(context, CreateKeyCredentialDeliveredAuditEventType_ClientUserId(context, instance, true), false);
			instance.CreateOrReplaceMethodId(context, CreateKeyCredentialDeliveredAuditEventType_MethodId(context, instance, true), false);
			instance.CreateOrReplaceInputArguments(context, CreateKeyCredentialDeliveredAuditEventType_InputArguments(context, instance, true), false);
			// ResourceUri is the last child. The revoked-event factory attaches the same sixteen,
			// while the access-token-requested event factory stops before this one.
			instance.CreateOrReplaceResourceUri(context, CreateKeyCredentialDeliveredAuditEventType_ResourceUri(context, instance, true), false);

			// Ids are assigned only when both conditions hold. For example, a default browse name
			// with a NodeIdFactory present still skips this block, and so does a supplied name in
			// a context without a factory; in both cases the construction-time NodeId remains.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				// The id obtained for the instance is handed to AssignInstanceChildNodeIds as the
				// parent id for its children, so this call has to come first.
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region KeyCredentialRevokedAuditEventState
		/// <summary>Creates a new instance the KeyCredentialRevokedAuditEventType_Object.</summary>
		public static KeyCredentialRevokedAuditEventState CreateInstanceOfKeyCredentialRevokedAuditEventType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// This builds the same shape as the delivered-event factory, using GDS id 1075 both as
			// the starting NodeId and, below, as the TypeDefinitionId.
			KeyCredentialRevokedAuditEventState instance = new KeyCredentialRevokedAuditEventState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(1075u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			// The naming rules match the delivered event: a fixed InstanceOf name in the GDS
			// namespace by default, or the caller's name reused for all three name fields.
			if (browseName.IsNull)
			{
				instance.SymbolicName = "InstanceOfKeyCredentialRevokedAuditEventType";
				instance.BrowseName = new QualifiedName("InstanceOfKeyCredentialRevokedAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				instance.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfKeyCredentialRevokedAuditEventType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			// This must stay equal to the 1075 used in the initializer for default instances to
			// carry their type's id.
			instance.TypeDefinitionId = Opc.Ua.NodeId.Create(1075u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = NodeId.Null;
			instance.EventNotifier = EventNotifiers.None;
			// The role ids and permission values are identical to those on the delivered event.
			instance.RolePermissions = new RolePermissionType[]
			{
				new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)0x00000021 },
				new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15704u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)0x00000821 },
			};

			// The child list and order match the delivered event exactly, ending in ResourceUri;
			// only the helper names differ.
			instance.CreateOrReplaceEventId(context, CreateKeyCredentialRevokedAuditEventType_EventId(context, instance, true), false);
			instance.CreateOrReplaceEventType(context, CreateKeyCredentialRevokedAuditEventType_EventType(context, instance, true), false);
			instance.CreateOrReplaceSourceNode(context, CreateKeyCredentialRevokedAuditEventType_SourceNode(context, instance, true), false);
			instance.CreateOrReplaceSourceName(context, CreateKeyCredentialRevokedAuditEventType_SourceName(context, instance, true), false);
			instance.CreateOrReplaceTime(context, CreateKeyCredentialRevokedAuditEventType_Time(context, instance, true), false);
			instance.CreateOrReplaceReceiveTime(context, CreateKeyCredentialRevokedAuditEventType_ReceiveTime(context, instance, true), false);
			instance.CreateOrReplaceMessage(context, CreateKeyCredentialRevokedAuditEventType_Message(context, instance, true), false);
			instance.CreateOrReplaceSeverity(context, CreateKeyCredentialRevokedAuditEventType_Severity(context, instance, true), false);
			instance.CreateOrReplaceActionTimeStamp(context, CreateKeyCredentialRevokedAuditEventType_ActionTimeStamp(context, instance, true), false);
			instance.CreateOrReplaceStatus(context, CreateKeyCredentialRevokedAuditEventType_Status(context, instance, true), false);
			instance.CreateOrReplaceServerId(context, CreateKeyCredentialRevokedAuditEventType_ServerId(context, instance, true), false);
			instance.CreateOrReplaceClientAuditEntryId(context, CreateKeyCredentialRevokedAuditEventType_ClientAuditEntryId(context, instance, true), false);
			instance.CreateOrReplaceClientUserId(context, CreateKeyCredentialRevokedAuditEventType_ClientUserId(context, instance, true), false);
			instance.CreateOrReplaceMethodId(context, CreateKeyCredentialRevokedAuditEventType_MethodId(context, instance, true), false);
			instance.CreateOrReplaceInputArguments(context, CreateKeyCredentialRevokedAuditEventType_InputArguments(context, instance, true), false);
			instance.CreateOrReplaceResourceUri(context, CreateKeyCredentialRevokedAuditEventType_ResourceUri(context, instance, true), false);

			// Id assignment follows the same rule as the other factories: it needs both a supplied
			// browse name and a NodeIdFactory.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region AuthorizationServicesFolderState
		/// <summary>Creates a new instance the AuthorizationServicesFolderType_Object.</summary>
		public static AuthorizationServicesFolderState CreateInstanceOfAuthorizationServicesFolderType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// The folder factory is the plainest one here, with id 233, no role permissions, no
			// references and no children. It sets only names and base attributes.
			AuthorizationServicesFolderState instance = new AuthorizationServicesFolderState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(233u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			// Default naming falls back to a fixed InstanceOf name in the GDS namespace, exactly
			// as the event factories do.
			if (browseName.IsNull)
			{
				instance.SymbolicName = "InstanceOfAuthorizationServicesFolderType";
				instance.BrowseName = new QualifiedName("InstanceOfAuthorizationServicesFolderType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				instance.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfAuthorizationServicesFolderType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			// The type id 233 matches the starting NodeId, so a default folder carries its type's
			// id.
			instance.TypeDefinitionId = Opc.Ua.NodeId.Create(233u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = NodeId.Null;
			instance.EventNotifier = EventNotifiers.None;

			// Child id assignment still runs when enabled, even though this factory attaches no
			// children of its own. Any children present on the returned folder come from
			// elsewhere.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region AuthorizationServiceState
		/// <summary>Creates a new instance the AuthorizationServiceType_Object.</summary>
		public static AuthorizationServiceState CreateInstanceOfAuthorizationServiceType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// The service object starts with GDS id 966, which is also used below as its
			// TypeDefinitionId.
			AuthorizationServiceState instance = new AuthorizationServiceState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(966u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			if (browseName.IsNull)
			{
				instance.SymbolicName = "InstanceOfAuthorizationServiceType";
				instance.BrowseName = new QualifiedName("InstanceOfAuthorizationServiceType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				instance.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfAuthorizationServiceType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			instance.TypeDefinitionId = Opc.Ua.NodeId.Create(966u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = NodeId.Null;
			instance.EventNotifier = EventNotifiers.None;
			// Two forward references (isInverse false) of the same base reference type point at
			// GDS nodes 111 and 975. GDS id 111 is also the type id that
			// CreateInstanceOfAccessTokenRequestedAuditEventType uses below.
			instance.AddReference(Opc.Ua.NodeId.Create(41u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, Opc.Ua.NodeId.Create(111u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris));
			instance.AddReference(Opc.Ua.NodeId.Create(41u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, Opc.Ua.NodeId.Create(975u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris));

			// Three children are attached: the ServiceUri and ServiceCertificate nodes, then the
			// GetServiceDescription method node, all before id assignment.
			instance.CreateOrReplaceServiceUri(context, CreateAuthorizationServiceType_ServiceUri(context, instance, true), false);
			instance.CreateOrReplaceServiceCertificate(context, CreateAuthorizationServiceType_ServiceCertificate(context, instance, true), false);
			instance.CreateOrReplaceGetServiceDescription(context, CreateAuthorizationServiceType_GetServiceDescription(context, instance, true), false);

			// This uses the same id-assignment rule as the other factories.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region GetServiceDescriptionMethodState
		/// <summary>Creates a new instance the GetServiceDescriptionMethodType_Method.</summary>
		public static GetServiceDescriptionMethodState CreateInstanceOfGetServiceDescriptionMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// Method factories differ from the object factories: the id (here 1006) becomes
			// MethodDeclarationId rather than TypeDefinitionId, and the default names drop the
			// InstanceOf prefix.
			GetServiceDescriptionMethodState instance = new GetServiceDescriptionMethodState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(1006u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			if (browseName.IsNull)
			{
				instance.SymbolicName = "GetServiceDescriptionMethodType";
				instance.BrowseName = new QualifiedName("GetServiceDescriptionMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				// Unlike the object factories, the default DisplayName carries a resource key
				// ending in _DisplayName rather than an empty key. The custom-name branch still
				// uses the key-less one-argument form.
				instance.DisplayName = new LocalizedText("GetServiceDescriptionMethodType_DisplayName", String.Empty, "GetServiceDescriptionMethodType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			// MethodDeclarationId reuses the 1006 from the initializer, so a default method node's
			// own id and its declaration id coincide.
			instance.MethodDeclarationId = Opc.Ua.NodeId.Create(1006u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			// HasComponent is preset as the reference type from the parent. The method is marked
			// executable both in general and for the current user.
			instance.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			instance.Executable = true;
			instance.UserExecutable = true;

			// Only an output-arguments child is attached. This is the only method factory in this
			// file without an input-arguments child.
			instance.CreateOrReplaceOutputArguments(context, CreateGetServiceDescriptionMethodType_OutputArguments(context, instance, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region RequestAccessTokenMethodState
		/// <summary>Creates a new instance the RequestAccessTokenMethodType_Method.</summary>
		public static RequestAccessTokenMethodState CreateInstanceOfRequestAccessTokenMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// This builds the request-access-token method with GDS id 995. It sets no
			// ReleaseStatus, unlike the Start, Finish and Refresh token methods that follow.
			RequestAccessTokenMethodState instance = new RequestAccessTokenMethodState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(995u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			if (browseName.IsNull)
			{
				instance.SymbolicName = "RequestAccessTokenMethodType";
				instance.BrowseName = new QualifiedName("RequestAccessTokenMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				// The default DisplayName has the same resource-key form as the other method
				// factories.
				instance.DisplayName = new LocalizedText("RequestAccessTokenMethodType_DisplayName", String.Empty, "RequestAccessTokenMethodType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			instance.MethodDeclarationId = Opc.Ua.NodeId.Create(995u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			instance.Executable = true;
			instance.UserExecutable = true;

			// Input arguments are attached before output arguments, and both are in place before
			// any id assignment.
			instance.CreateOrReplaceInputArguments(context, CreateRequestAccessTokenMethodType_InputArguments(context, instance, true), false);
			instance.CreateOrReplaceOutputArguments(context, CreateRequestAccessTokenMethodType_OutputArguments(context, instance, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region StartRequestTokenMethodState
		/// <summary>Creates a new instance the StartRequestTokenMethodType_Method.</summary>
		public static StartRequestTokenMethodState CreateInstanceOfStartRequestTokenMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// The start-request-token method uses GDS id 101 for both its starting NodeId and its
			// MethodDeclarationId.
			StartRequestTokenMethodState instance = new StartRequestTokenMethodState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(101u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			if (browseName.IsNull)
			{
				instance.SymbolicName = "StartRequestTokenMethodType";
				instance.BrowseName = new QualifiedName("StartRequestTokenMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				instance.DisplayName = new LocalizedText("StartRequestTokenMethodType_DisplayName", String.Empty, "StartRequestTokenMethodType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			instance.MethodDeclarationId = Opc.Ua.NodeId.Create(101u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			instance.Executable = true;
			instance.UserExecutable = true;
			// ReleaseStatus is set to Draft here, as it is on FinishRequestToken, RefreshToken and
			// the access-token-requested audit event. The other factories in this file leave it
			// unset.
			instance.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

			// Same child pattern as RequestAccessToken: inputs first, then outputs.
			instance.CreateOrReplaceInputArguments(context, CreateStartRequestTokenMethodType_InputArguments(context, instance, true), false);
			instance.CreateOrReplaceOutputArguments(context, CreateStartRequestTokenMethodType_OutputArguments(context, instance, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region FinishRequestTokenMethodState
		/// <summary>Creates a new instance the FinishRequestTokenMethodType_Method.</summary>
		public static FinishRequestTokenMethodState CreateInstanceOfFinishRequestTokenMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// The finish-request-token method uses GDS id 104 for both its starting NodeId and its
			// MethodDeclarationId.
			FinishRequestTokenMethodState instance = new FinishRequestTokenMethodState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(104u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			if (browseName.IsNull)
			{
				instance.SymbolicName = "FinishRequestTokenMethodType";
				instance.BrowseName = new QualifiedName("FinishRequestTokenMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				instance.DisplayName = new LocalizedText("FinishRequestTokenMethodType_DisplayName", String.Empty, "FinishRequestTokenMethodType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			instance.MethodDeclarationId = Opc.Ua.NodeId.Create(104u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			instance.Executable = true;
			instance.UserExecutable = true;
			// Draft, matching the start-request-token method.
			instance.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

			// Input and output argument children are attached before ids are assigned, so a
			// supplied browse name gives them ids too.
			instance.CreateOrReplaceInputArguments(context, CreateFinishRequestTokenMethodType_InputArguments(context, instance, true), false);
			instance.CreateOrReplaceOutputArguments(context, CreateFinishRequestTokenMethodType_OutputArguments(context, instance, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region RefreshTokenMethodState
		/// <summary>Creates a new instance the RefreshTokenMethodType_Method.</summary>
		public static RefreshTokenMethodState CreateInstanceOfRefreshTokenMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// The refresh-token method uses GDS id 70 for both its starting NodeId and its
			// MethodDeclarationId.
			RefreshTokenMethodState instance = new RefreshTokenMethodState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(70u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			if (browseName.IsNull)
			{
				instance.SymbolicName = "RefreshTokenMethodType";
				instance.BrowseName = new QualifiedName("RefreshTokenMethodType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				instance.DisplayName = new LocalizedText("RefreshTokenMethodType_DisplayName", String.Empty, "RefreshTokenMethodType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			instance.MethodDeclarationId = Opc.Ua.NodeId.Create(70u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			instance.Executable = true;
			instance.UserExecutable = true;
			// Draft, like the other two token-flow methods.
			instance.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

			// Same two-child layout as the other token methods, inputs first, then outputs.
			instance.CreateOrReplaceInputArguments(context, CreateRefreshTokenMethodType_InputArguments(context, instance, true), false);
			instance.CreateOrReplaceOutputArguments(context, CreateRefreshTokenMethodType_OutputArguments(context, instance, true), false);

			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion

		#region AccessTokenRequestedAuditEventState
		/// <summary>Creates a new instance the AccessTokenRequestedAuditEventType_Object.</summary>
		public static AccessTokenRequestedAuditEventState CreateInstanceOfAccessTokenRequestedAuditEventType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
		{
			// The access-token-requested event uses GDS id 111, the same node the
			// AuthorizationService factory references above.
			AccessTokenRequestedAuditEventState instance = new AccessTokenRequestedAuditEventState(parent)
			{
				NodeId = Opc.Ua.NodeId.Create(111u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris),
			};

			if (browseName.IsNull)
			{
				instance.SymbolicName = "InstanceOfAccessTokenRequestedAuditEventType";
				instance.BrowseName = new QualifiedName("InstanceOfAccessTokenRequestedAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
				instance.DisplayName = new LocalizedText(String.Empty, String.Empty, "InstanceOfAccessTokenRequestedAuditEventType");
			}
			else
			{
				instance.SymbolicName = browseName.Name;
				instance.BrowseName = browseName;
				instance.DisplayName = new LocalizedText(browseName.Name);
			}

			instance.TypeDefinitionId = Opc.Ua.NodeId.Create(111u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
			instance.WriteMask = AttributeWriteMask.None;
			instance.UserWriteMask = AttributeWriteMask.None;
			instance.ReferenceTypeId = NodeId.Null;
			instance.EventNotifier = EventNotifiers.None;
			// This is the only audit event factory here marked Draft; the two key-credential
			// events leave ReleaseStatus unset.
			instance.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
			// It gets the same two role entries and permission values as the key-credential audit
			// events.
			instance.RolePermissions = new RolePermissionType[]
			{
				new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)0x00000021 },
				new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15704u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)0x00000821 },
			};

			// Fifteen children are attached, the same list and order as the key-credential events
			// minus ResourceUri, which this factory never attaches.
			instance.CreateOrReplaceEventId(context, CreateAccessTokenRequestedAuditEventType_EventId(context, instance, true), false);
			instance.CreateOrReplaceEventType(context, CreateAccessTokenRequestedAuditEventType_EventType(context, instance, true), false);
			instance.CreateOrReplaceSourceNode(context, CreateAccessTokenRequestedAuditEventType_SourceNode(context, instance, true), false);
			instance.CreateOrReplaceSourceName(context, CreateAccessTokenRequestedAuditEventType_SourceName(context, instance, true), false);
			instance.CreateOrReplaceTime(context, CreateAccessTokenRequestedAuditEventType_Time(context, instance, true), false);
			instance.CreateOrReplaceReceiveTime(context, CreateAccessTokenRequestedAuditEventType_ReceiveTime(context, instance, true), false);
			instance.CreateOrReplaceMessage(context, CreateAccessTokenRequestedAuditEventType_Message(context, instance, true), false);
			instance.CreateOrReplaceSeverity(context, CreateAccessTokenRequestedAuditEventType_Severity(context, instance, true), false);
			instance.CreateOrReplaceActionTimeStamp(context, CreateAccessTokenRequestedAuditEventType_ActionTimeStamp(context, instance, true), false);
			instance.CreateOrReplaceStatus(context, CreateAccessTokenRequestedAuditEventType_Status(context, instance, true), false);
			instance.CreateOrReplaceServerId(context, CreateAccessTokenRequestedAuditEventType_ServerId(context, instance, true), false);
			instance.CreateOrReplaceClientAuditEntryId(context, CreateAccessTokenRequestedAuditEventType_ClientAuditEntryId(context, instance, true), false);
			instance.CreateOrReplaceClientUserId(context, CreateAccessTokenRequestedAuditEventType_ClientUserId(context, instance, true), false);
			instance.CreateOrReplaceMethodId(context, CreateAccessTokenRequestedAuditEventType_MethodId(context, instance, true), false);
			instance.CreateOrReplaceInputArguments(context, CreateAccessTokenRequestedAuditEventType_InputArguments(context, instance, true), false);

			// Final id assignment follows the same rule: it needs a caller-supplied browse name
			// and a NodeIdFactory, or else the instance keeps id 111.
			if (!browseName.IsNull && context.NodeIdFactory != null)
			{
				NodeId id = context.AssignInstanceNodeId(instance);
				context.AssignInstanceChildNodeIds(instance, id);
			}

			return instance;
		}
		#endregion
	}
}
