/*
 * Builds OPC UA node-state objects for key credential services: an object type with three
 * properties and three methods, a management folder object, and the method and argument nodes of
 * the StartRequest and FinishRequest calls. Every builder takes the ISystemContext, resolves each
 * numeric identifier against its namespace URI through context.NamespaceUris, sets names and
 * masks, then sets the attributes of its node kind. Method builders create their argument property
 * nodes with themselves as parent and attach them as input and output arguments. The forInstance
 * flag picks between a declaration form, which gets a ModellingRuleId, and an instance form, which
 * gets access restrictions, role permissions or alternate identifiers.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
	public static partial class OpcUaGdsExtensions
	{
		/// <summary>
		/// Builds the FinishRequest method node used under a service-name placeholder. With
		/// forInstance false it is a declaration carrying a ModellingRuleId. With true it carries
		/// encryption and role rules instead. Its argument nodes are built with this method as
		/// parent and the same forInstance, so the whole subtree is in one form.
		/// </summary>
		internal static KeyCredentialFinishRequestMethodState CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			// The parent only goes to the constructor here. Nothing in this method adds the node
			// to the parent's child list; CreateKeyCredentialServiceType shows callers doing that
			// with AddChild.
			KeyCredentialFinishRequestMethodState keyCredentialFinishRequestMethodState = new KeyCredentialFinishRequestMethodState(parent);
			// The same object seen through its NodeState base, so writes through either reference
			// change the one node.
			NodeState simbolicName = keyCredentialFinishRequestMethodState;
			simbolicName.SymbolicName = "FinishRequest";
			// NodeId.Create resolves the GDS namespace URI through context.NamespaceUris, so the
			// resulting namespace index depends on that table's contents at call time.
			simbolicName.NodeId = NodeId.Create(196, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// The declaration id (1026) differs from this node's own id (196), so the placeholder
			// method points at a separately numbered declaration. StartRequest, by contrast, uses
			// 1023 for both.
			keyCredentialFinishRequestMethodState.MethodDeclarationId = NodeId.Create(1026, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// GetIndexOrAppend returns the URI's index in the shared namespace table and appends
			// the URI first if it is absent, so this call can grow context.NamespaceUris.
			simbolicName.BrowseName = new QualifiedName("FinishRequest",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			// The first argument is a lookup key and the last is the fixed text. The key names
			// KeyCredentialServiceType's FinishRequest, not the placeholder, so any translation is
			// looked up under that name.
			simbolicName.DisplayName = new LocalizedText("KeyCredentialServiceType_FinishRequest_DisplayName", string.Empty, "FinishRequest");
			((BaseInstanceState)keyCredentialFinishRequestMethodState).NumericId = (uint)196;
			// Zero masks leave no attribute marked writable, either in general or for the current
			// user.
			simbolicName.WriteMask = 0;
			simbolicName.UserWriteMask = 0;
			((BaseInstanceState)keyCredentialFinishRequestMethodState).ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
			// Both flags are set in the type and instance forms alike. Per-role limits on
			// instances come from the role permissions below.
			keyCredentialFinishRequestMethodState.Executable = true;
			keyCredentialFinishRequestMethodState.UserExecutable = true;
			// Instance-only security: the declaration gets neither restrictions nor role
			// permissions, so these apply only to nodes built with forInstance true.
			if (forInstance)
			{
				// Marks the node as reachable only over encrypted connections under the OPC UA
				// access-restriction rules.
				simbolicName.AccessRestrictions = new AccessRestrictionType?(AccessRestrictionType.EncryptionRequired);
				((NodeState)keyCredentialFinishRequestMethodState).RolePermissions = (ArrayOf<RolePermissionType>)(new RolePermissionType[]
				{
					new RolePermissionType
					{
						// Two roles, one per namespace. The first gets permission value 1 only.
						// The second gets 4097, which is 4096 plus 1, so it holds the first role's
						// bit plus bit 12.
						RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris),
						Permissions = 1U
					},
					new RolePermissionType
					{
						RoleId = NodeId.Create(1718, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
						Permissions = 4097U
					}
				});
			}
			// The input argument node is built with this method as its parent before it is
			// attached, so it already has that parent when the method takes it.
			keyCredentialFinishRequestMethodState.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest_InputArguments(context, keyCredentialFinishRequestMethodState, forInstance), false);
			// Outputs are built and attached the same way as the inputs, with the same
			// forInstance.
			keyCredentialFinishRequestMethodState.CreateOrReplaceOutputArguments(context, (BaseInstanceState)CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest_OutputArguments(context, keyCredentialFinishRequestMethodState, forInstance), false);
			// Only declarations get a modelling rule. Every node built in this class uses 78,
			// except SecurityPolicyUris, which uses 80, and the object type itself, which gets
			// none.
			if (!forInstance)
			{
				((BaseInstanceState)keyCredentialFinishRequestMethodState).ModellingRuleId = new NodeId(78U);
			}
			return keyCredentialFinishRequestMethodState;
		}

		/// <summary>
		/// Builds the InputArguments property of the placeholder FinishRequest: a two-element array
		/// of Argument structures, RequestId and CancelRequest. Its NodeId (202) is fixed whatever
		/// the parent is, unlike the StartRequest argument builders.
		/// </summary>
		internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			// The StructureBuilder type argument pairs with the structure-typed value assigned
			// below; the string and string-array properties use VariantBuilder instead.
			PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			((NodeState)propertyState).SymbolicName = "InputArguments";
			((NodeState)propertyState).NodeId = NodeId.Create(202, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// Alias used for the name and mask writes that follow.
			NodeState node = (NodeState)propertyState;
			((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseInstanceState)propertyState).NumericId = 202U;
			// Argument properties take their browse name from the core UA namespace, not the GDS
			// one used for the method itself.
			node.BrowseName = new QualifiedName("InputArguments",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
			// No lookup key or locale is given, so only the fixed text is available.
			node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).ValueRank = 1;
			((BaseVariableState)propertyState).ArrayDimensions = (ArrayOf<uint>)(new uint[]
			{
				2U
			});
			((BaseVariableState)propertyState).AccessLevel = 1;
			((BaseVariableState)propertyState).UserAccessLevel = 1;
			((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
			((BaseVariableState)propertyState).Historizing = false;
			((BaseVariableState)propertyState).WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
			{
				new Argument
				{
					// The declared ArrayDimensions of 2 must match the number of Argument entries
					// here, so adding or removing an argument means updating both. Scalar
					// arguments use ValueRank -1 with default dimensions.
					Name = "RequestId",
					DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "CancelRequest",
					DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				}
			}), false);
			// Declaration form only, as in the method builder.
			if (!forInstance)
			{
				((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78U);
			}
			return propertyState;
		}

		/// <summary>
		/// Builds the OutputArguments property of the placeholder FinishRequest: five Argument
		/// entries, matching ArrayDimensions {5}. Like the input builder, its NodeId (203) does not
		/// depend on the parent.
		/// </summary>
		internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			((NodeState)propertyState).SymbolicName = "OutputArguments";
			((NodeState)propertyState).NodeId = NodeId.Create(203, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			NodeState node = (NodeState)propertyState;
			((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseInstanceState)propertyState).NumericId = 203U;
			// As with the inputs, the browse name lives in the core UA namespace.
			node.BrowseName = new QualifiedName("OutputArguments",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).ValueRank = 1;
			((BaseVariableState)propertyState).ArrayDimensions = (ArrayOf<uint>)(new uint[]
			{
				5U
			});
			((BaseVariableState)propertyState).AccessLevel = 1;
			((BaseVariableState)propertyState).UserAccessLevel = 1;
			((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
			((BaseVariableState)propertyState).Historizing = false;
			((BaseVariableState)propertyState).WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
			{
				new Argument
				{
					// GrantedRoles, the last entry, is the only array here: ValueRank 1 with
					// dimension 0, which in OPC UA means any length. The other four entries are
					// scalars. Changes must keep the count of five in step with ArrayDimensions.
					Name = "CredentialId",
					DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "CredentialSecret",
					DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "CertificateThumbprint",
					DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "SecurityPolicyUri",
					DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "GrantedRoles",
					DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = 1,
					ArrayDimensions = (ArrayOf<uint>)(new uint[]
					{
						0U
					}),
					Description = LocalizedText.Null
				}
			}), false);
			if (!forInstance)
			{
				((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78U);
			}
			return propertyState;
		}

		/// <summary>
		/// Builds the KeyCredentialManagement folder object as a standalone node. It has no parent,
		/// and forInstance defaults to true here, unlike the other builders, so by default no
		/// ModellingRuleId is set.
		/// </summary>
		internal static KeyCredentialManagementFolderState CreateKeyCredentialManagement(this ISystemContext context, bool forInstance = true)
		{
			// With a null parent, the folder is linked into the address space only by the
			// reference added below.
			KeyCredentialManagementFolderState keyCredentialManagementFolderState = new KeyCredentialManagementFolderState(null);
			((NodeState)keyCredentialManagementFolderState).SymbolicName = "KeyCredentialManagement";
			((NodeState)keyCredentialManagementFolderState).NodeId = NodeId.Create(1008, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			NodeState node = (NodeState)keyCredentialManagementFolderState;
			((BaseInstanceState)keyCredentialManagementFolderState).NumericId = 1008U;
			// Unlike the argument properties, the folder's browse name is in the GDS namespace.
			node.BrowseName = new QualifiedName("KeyCredentialManagement",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("KeyCredentialManagement_DisplayName", string.Empty, "KeyCredentialManagement");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)keyCredentialManagementFolderState).TypeDefinitionId = NodeId.Create(55, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			((BaseInstanceState)keyCredentialManagementFolderState).ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseObjectState)keyCredentialManagementFolderState).EventNotifier = 0;
			((NodeState)keyCredentialManagementFolderState).AddReference(NodeId.Create(35, "http://opcfoundation.org/UA/", context.NamespaceUris), true, (ExpandedNodeId)NodeId.Create(85, "http://opcfoundation.org/UA/", context.NamespaceUris));
			// The AddReference call just above passes true for isInverse, so the link is recorded
			// as running from core node 85 to this folder. The folder gets a modelling rule only
			// when a caller passes false explicitly.
			if (!forInstance)
			{
				((BaseInstanceState)keyCredentialManagementFolderState).ModellingRuleId = new NodeId(78U);
			}
			return keyCredentialManagementFolderState;
		}

		/// <summary>
		/// Builds the KeyCredentialServiceType object type node and its six children in a fixed
		/// order: three properties, then the StartRequest, FinishRequest and Revoke methods. Each
		/// child builder gets this type node as parent and the same forInstance.
		/// </summary>
		internal static BaseObjectTypeState CreateKeyCredentialServiceType(this ISystemContext context, bool forInstance = false)
		{
			// Type nodes have no parent. The children below are attached with AddChild, whereas
			// the method and argument builders only pass the parent to a constructor.
			BaseObjectTypeState baseObjectTypeState = new BaseObjectTypeState();
			NodeState node = baseObjectTypeState;
			node.SymbolicName = "KeyCredentialServiceType";
			// This NodeId (1020) is what the children see as parent.NodeId. It never equals GDS
			// 61, which the shown property and StartRequest builders test for, so children built
			// here keep their default ids.
			node.NodeId = NodeId.Create(1020, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			node.BrowseName = new QualifiedName("KeyCredentialServiceType",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("KeyCredentialServiceType_DisplayName", string.Empty, "KeyCredentialServiceType");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseTypeState)baseObjectTypeState).SuperTypeId = NodeId.Create(58, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseTypeState)baseObjectTypeState).IsAbstract = false;
			((NodeState)baseObjectTypeState).AddChild((BaseInstanceState)CreateKeyCredentialServiceType_ResourceUri(context, baseObjectTypeState, forInstance));
			((NodeState)baseObjectTypeState).AddChild((BaseInstanceState)CreateKeyCredentialServiceType_ProfileUris(context, baseObjectTypeState, forInstance));
			((NodeState)baseObjectTypeState).AddChild((BaseInstanceState)CreateKeyCredentialServiceType_SecurityPolicyUris(context, baseObjectTypeState, forInstance));
			((NodeState)baseObjectTypeState).AddChild((BaseInstanceState)CreateKeyCredentialServiceType_StartRequest(context, baseObjectTypeState, forInstance));
			((NodeState)baseObjectTypeState).AddChild((BaseInstanceState)CreateKeyCredentialServiceType_FinishRequest(context, baseObjectTypeState, forInstance));
			((NodeState)baseObjectTypeState).AddChild((BaseInstanceState)CreateKeyCredentialServiceType_Revoke(context, baseObjectTypeState, forInstance));
			// IsPartOfTypeHierarchy is raised only in the declaration form; the type is concrete
			// (IsAbstract false) in either form.
			if (!forInstance)
			{
				node.IsPartOfTypeHierarchy = true;
			}
			return baseObjectTypeState;
		}

		/// <summary>
		/// Builds the ResourceUri property, a scalar string that starts out null. With forInstance
		/// true under a parent whose NodeId is GDS 61, the node is renumbered to 83; otherwise it
		/// keeps 1021.
		/// </summary>
		internal static PropertyState<string> CreateKeyCredentialServiceType_ResourceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<string> propertyState = PropertyState<string>.With<VariantBuilder>(parent);
			NodeState node = propertyState;
			node.SymbolicName = "ResourceUri";
			node.NodeId = NodeId.Create(1021, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// Example: forInstance true with a parent whose NodeId is GDS 61 gives NodeId 83. The
			// same call with forInstance false, a null parent or any other parent id keeps 1021.
			// The null check has to come before parent.NodeId is read, and the && short-circuit
			// guarantees that.
			if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{
				// Only NodeId changes. NumericId below stays 1021 in both cases, so the two differ
				// on a renumbered node.
				node.NodeId = NodeId.Create(83, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
			((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseInstanceState)propertyState).NumericId = 1021U;
			node.BrowseName = new QualifiedName("ResourceUri",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("KeyCredentialServiceType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).ValueRank = -1;
			((BaseVariableState)propertyState).AccessLevel = 1;
			((BaseVariableState)propertyState).UserAccessLevel = 1;
			((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
			((BaseVariableState)propertyState).Historizing = false;
			((BaseVariableState)propertyState).WrappedValue = Variant.From((string)null);
			// A null string is set as the value just above, so a fresh node reports no URI until
			// something writes one.
			if (!forInstance)
			{
				((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78U);
			}
			return propertyState;
		}

		/// <summary>
		/// Builds ProfileUris, a one-dimensional string array that starts empty. The same parent-61
		/// rule renumbers it from 1022 to 162 for that instance.
		/// </summary>
		internal static PropertyState<ArrayOf<string>> CreateKeyCredentialServiceType_ProfileUris(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<string>> propertyState = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
			NodeState node = propertyState;
			node.SymbolicName = "ProfileUris";
			node.NodeId = NodeId.Create(1022, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{
				// Same swap as ResourceUri; NumericId still stays 1022.
				node.NodeId = NodeId.Create(162, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
			((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseInstanceState)propertyState).NumericId = 1022U;
			node.BrowseName = new QualifiedName("ProfileUris",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("KeyCredentialServiceType_ProfileUris_DisplayName", string.Empty, "ProfileUris");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).ValueRank = 1;
			((BaseVariableState)propertyState).ArrayDimensions = (ArrayOf<uint>)(new uint[]
			{
				0U
			});
			((BaseVariableState)propertyState).AccessLevel = 1;
			((BaseVariableState)propertyState).UserAccessLevel = 1;
			((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
			((BaseVariableState)propertyState).Historizing = false;
			((BaseVariableState)propertyState).WrappedValue = Variant.From(ArrayOf.Empty<string>());
			if (!forInstance)
			{
				((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78U);
			}
			return propertyState;
		}

		/// <summary>
		/// Builds SecurityPolicyUris, a string array like ProfileUris, but with no parent-dependent
		/// renumbering. It is 495 under every parent.
		/// </summary>
		internal static PropertyState<ArrayOf<string>> CreateKeyCredentialServiceType_SecurityPolicyUris(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<string>> propertyState = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
			((NodeState)propertyState).SymbolicName = "SecurityPolicyUris";
			((NodeState)propertyState).NodeId = NodeId.Create(495, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			NodeState node = (NodeState)propertyState;
			((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseInstanceState)propertyState).NumericId = 495U;
			node.BrowseName = new QualifiedName("SecurityPolicyUris",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("KeyCredentialServiceType_SecurityPolicyUris_DisplayName", string.Empty, "SecurityPolicyUris");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).ValueRank = 1;
			((BaseVariableState)propertyState).ArrayDimensions = (ArrayOf<uint>)(new uint[]
			{
				0U
			});
			((BaseVariableState)propertyState).AccessLevel = 1;
			((BaseVariableState)propertyState).UserAccessLevel = 1;
			((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
			((BaseVariableState)propertyState).Historizing = false;
			((BaseVariableState)propertyState).WrappedValue = Variant.From(ArrayOf.Empty<string>());
			if (!forInstance)
			{
				((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(80U);
			}
			return propertyState;
		}

		/// <summary>
		/// Builds the StartRequest method node. Three separate checks of the same parent-61
		/// condition choose its NodeId (168 instead of 1023) and which pair of argument builders
		/// supply its arguments. Role permissions and encryption depend only on forInstance.
		/// </summary>
		internal static KeyCredentialStartRequestMethodState CreateKeyCredentialServiceType_StartRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			KeyCredentialStartRequestMethodState keyCredentialStartRequestMethodState = new KeyCredentialStartRequestMethodState(parent);
			NodeState node = keyCredentialStartRequestMethodState;
			node.SymbolicName = "StartRequest";
			node.NodeId = NodeId.Create(1023, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// Example: forInstance true under parent GDS 61 gives NodeId 168 and the placeholder
			// argument builders. Under the KeyCredentialServiceType node (1020) it keeps 1023 and
			// uses the type's own argument builders.
			if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{
				node.NodeId = NodeId.Create(168, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
			// MethodDeclarationId stays 1023 in both cases, so a renumbered instance still points
			// at the type's declaration.
			keyCredentialStartRequestMethodState.MethodDeclarationId = NodeId.Create(1023, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			node.BrowseName = new QualifiedName("StartRequest",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("KeyCredentialServiceType_StartRequest_DisplayName", string.Empty, "StartRequest");
			((BaseInstanceState)keyCredentialStartRequestMethodState).NumericId = 1023U;
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)keyCredentialStartRequestMethodState).ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
			keyCredentialStartRequestMethodState.Executable = true;
			keyCredentialStartRequestMethodState.UserExecutable = true;
			// Same instance-only restriction and the same two role entries, with values 1 and
			// 4097, as the placeholder FinishRequest.
			if (forInstance)
			{
				node.AccessRestrictions = new AccessRestrictionType?(AccessRestrictionType.EncryptionRequired);
				((NodeState)keyCredentialStartRequestMethodState).RolePermissions = (ArrayOf<RolePermissionType>)(new RolePermissionType[]
				{
					new RolePermissionType
					{
						RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris),
						Permissions = 1U
					},
					new RolePermissionType
					{
						RoleId = NodeId.Create(1718, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
						Permissions = 4097U
					}
				});
			}
			// The condition is repeated rather than stored, and all three checks must agree, so
			// changing the parent test means changing each one. In the matching branch the
			// placeholder builder is given true, which equals forInstance there anyway.
			if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{
				keyCredentialStartRequestMethodState.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_InputArguments(context, keyCredentialStartRequestMethodState, true), false);
			}
			else
			{
				// The type's own input builder runs its parent-61 test against this method, whose
				// NodeId in this branch is 1023. That test can never pass from this call, so the
				// input node stays 1024.
				keyCredentialStartRequestMethodState.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateKeyCredentialServiceType_StartRequest_InputArguments(context, keyCredentialStartRequestMethodState, forInstance), false);
			}
			if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{
				keyCredentialStartRequestMethodState.CreateOrReplaceOutputArguments(context, (BaseInstanceState)CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_OutputArguments(context, keyCredentialStartRequestMethodState, true), false);
			}
			else
			{
				// Likewise the output node keeps 1025, since its parent is this method and not GDS
				// 61.
				keyCredentialStartRequestMethodState.CreateOrReplaceOutputArguments(context, (BaseInstanceState)CreateKeyCredentialServiceType_StartRequest_OutputArguments(context, keyCredentialStartRequestMethodState, forInstance), false);
			}
			if (!forInstance)
			{
				((BaseInstanceState)keyCredentialStartRequestMethodState).ModellingRuleId = new NodeId(78U);
			}
			return keyCredentialStartRequestMethodState;
		}

		/// <summary>
		/// Builds StartRequest's InputArguments: four Argument entries matching ArrayDimensions
		/// {4}. Its own renumbering to 171 only happens when a caller passes a parent with id GDS
		/// 61 directly, which the StartRequest builder never does.
		/// </summary>
		internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_StartRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = propertyState;
			node.SymbolicName = "InputArguments";
			node.NodeId = NodeId.Create(1024, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{
				node.NodeId = NodeId.Create(171, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
			((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseInstanceState)propertyState).NumericId = 1024U;
			// Browse name in the core UA namespace, as for the other argument properties.
			node.BrowseName = new QualifiedName("InputArguments",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).ValueRank = 1;
			((BaseVariableState)propertyState).ArrayDimensions = (ArrayOf<uint>)(new uint[]
			{
				4U
			});
			((BaseVariableState)propertyState).AccessLevel = 1;
			((BaseVariableState)propertyState).UserAccessLevel = 1;
			((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
			((BaseVariableState)propertyState).Historizing = false;
			((BaseVariableState)propertyState).WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
			{
				new Argument
				{
					// RequestedRoles, the last entry, is the only array argument; the first three
					// are scalars. The count must stay equal to the declared dimension of 4.
					Name = "ApplicationUri",
					DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "PublicKey",
					DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "SecurityPolicyUri",
					DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				},
				new Argument
				{
					Name = "RequestedRoles",
					DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = 1,
					ArrayDimensions = (ArrayOf<uint>)(new uint[]
					{
						0U
					}),
					Description = LocalizedText.Null
				}
			}), false);
			if (!forInstance)
			{
				((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78U);
			}
			return propertyState;
		}

		/// <summary>
		/// Builds StartRequest's OutputArguments: a single RequestId entry, so the declared
		/// dimension is 1. Renumbering to 195 follows the same parent-61 rule as the inputs.
		/// </summary>
		internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_StartRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = propertyState;
			node.SymbolicName = "OutputArguments";
			node.NodeId = NodeId.Create(1025, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{
				node.NodeId = NodeId.Create(195, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
			((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseInstanceState)propertyState).NumericId = 1025U;
			node.BrowseName = new QualifiedName("OutputArguments",((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
			node.WriteMask = 0;
			node.UserWriteMask = 0;
			((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
			((BaseVariableState)propertyState).ValueRank = 1;
			((BaseVariableState)propertyState).ArrayDimensions = (ArrayOf<uint>)(new uint[]
			{
				1U
			});
			((BaseVariableState)propertyState).AccessLevel = 1;
			((BaseVariableState)propertyState).UserAccessLevel = 1;
			((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
			((BaseVariableState)propertyState).Historizing = false;
			((BaseVariableState)propertyState).WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
			{
				new Argument
				{
					// Matches the first FinishRequest input in name and data type (17).
					Name = "RequestId",
					DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
					ValueRank = -1,
					ArrayDimensions = default(ArrayOf<uint>),
					Description = LocalizedText.Null
				}
			}), false);
			if (!forInstance)
			{
				((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78U);
			}
			return propertyState;
		}
	}
}
