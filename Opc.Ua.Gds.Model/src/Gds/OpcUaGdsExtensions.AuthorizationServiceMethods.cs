/*
 * Builds the node objects for the methods of an authorization service type and for each method's
 * input and output argument properties, as context extension methods in a partial static class.
 * Each method builder creates its method node and sets its identifiers, names and access
 * attributes. It then calls the matching argument builders with the method as parent and attaches
 * their results as input or output arguments. Every NodeId is resolved from a numeric id plus a
 * namespace URI through the context's namespace table. The forInstance flag separates type
 * declarations, which get a modelling rule, from instance copies, which get none.
 */
using System;
using System.Collections.Immutable;
using System.Collections.Concurrent;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
		#region AuthorizationServiceType Node Constructors
        /// <summary>
        /// Builds the GetServiceDescription method node under parent. Usually both NodeId and
        /// MethodDeclarationId are 1004 and the outputs come from
        /// CreateAuthorizationServiceType_GetServiceDescription_OutputArguments. When forInstance
        /// is true and parent has NodeId 234 in the GDS namespace, only the NodeId becomes 238 and
        /// the outputs come from the placeholder builder instead.
        /// </summary>
        internal static GetServiceDescriptionMethodState CreateAuthorizationServiceType_GetServiceDescription(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			GetServiceDescriptionMethodState method = new GetServiceDescriptionMethodState(parent);
			// node and ctrlnode are the same object as method, typed as its base classes so both
			// the shared NodeState attributes and the MethodState-specific ones can be set through
			// plain names.
			NodeState node = method;
			MethodState ctrlnode = method;

			node.SymbolicName="GetServiceDescription";
			// Default NodeId, used for type declarations. NodeId.Create maps the GDS namespace URI
			// to its index in context.NamespaceUris, so the same numeric id can get a different
			// namespace index under a different table.
			node.NodeId = NodeId.Create(1004u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// The override applies only to instances with a known parent. A null parent keeps id
			// 1004 even when forInstance is true, and the null check keeps parent.NodeId from
			// being read on null.
			if (forInstance && parent != null)
			{
				if(parent.NodeId.Equals(NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
				{
					node.NodeId = NodeId.Create(238u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
				}
			}
			// MethodDeclarationId stays 1004 even when the NodeId was changed to 238, so an
			// instance still points at the type's method declaration.
			ctrlnode.MethodDeclarationId = NodeId.Create(1004u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// GetIndexOrAppend adds the GDS URI to the namespace table when it is absent, so the
			// browse name always gets an index. The method name lives in the GDS namespace, while
			// the argument properties below use the core UA namespace.
			node.BrowseName = new QualifiedName("GetServiceDescription", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			// The first argument is a resource key for localized lookup and the last is the
			// default text; argument properties below pass an empty key.
			node.DisplayName = new LocalizedText("AuthorizationServiceType_GetServiceDescription_DisplayName", "", "GetServiceDescription");
			// NumericId repeats the numeric part of the default NodeId and is not changed by the
			// 238 override.
			ctrlnode.NumericId = 1004u;
			// Both write masks are None, so no attribute of the method node is writable by clients
			// or users.
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			// Linked from its parent as a component, the reference used for methods of an object
			// or type.
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			// Executable and UserExecutable are both true, so the method is offered as callable
			// both in general and for the current user.
			ctrlnode.Executable = true;
			ctrlnode.UserExecutable = true;
			// Repeats the test that chose NodeId 238, so the choice of output builder always
			// agrees with the NodeId. In this branch the placeholder builder is called with
			// forInstance forced to true.
			if (forInstance && parent!=null && parent.NodeId.Equals(NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
			{

				method.CreateOrReplaceOutputArguments(
					context,
					CreateAuthorizationServicesFolderType_ServiceName_Placeholder_GetServiceDescription_OutputArguments(context, method, forInstance: true),
					false);
			}
			else
			{
				// Otherwise the type's own output builder runs with method as parent. The method's
				// NodeId is assigned above first, because that builder compares parent.NodeId.
				method.CreateOrReplaceOutputArguments(
					context,
					CreateAuthorizationServiceType_GetServiceDescription_OutputArguments(context, method, forInstance),
					false
				);
			}
			// Only type declarations get a modelling rule. Mandatory means every instance of the
			// type must carry this method; instance copies leave ModellingRuleId unset.
			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return method;
		}

        /// <summary>
        /// Builds the three-entry OutputArguments property of GetServiceDescription. Its NodeId is
        /// 1005, or 239 when forInstance is true and parent has NodeId 234 in the GDS namespace.
        /// The value is fixed here and is only readable by clients.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_GetServiceDescription_OutputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			// Creates a property whose value is an array of Argument structures; node and ctrlnode
			// alias it as NodeState and BaseVariableState.
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="OutputArguments";
			node.NodeId = NodeId.Create(1005u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			if (forInstance && parent != null)
			{
				if(parent.NodeId.Equals(NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
				{
					node.NodeId = NodeId.Create(239u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
				}
			}
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 1005u;
			// The browse name OutputArguments is in the core UA namespace, not GDS, because
			// clients locate method argument properties by that standard name.
			node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "OutputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			// Attached by HasProperty with the PropertyType type definition, the standard form for
			// method argument properties.
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			// A one-dimensional array whose declared length, 3, must match the number of Argument
			// entries in the value below. Adding or removing an argument means changing both.
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			ctrlnode.ArrayDimensions = new uint[]{3};
			// Read-only at both access levels: clients can read the current value but never write
			// it.
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			// Sampling interval 0 and no history, since the value is set once here and not updated
			// afterwards.
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
			// Entry order is the output order seen by callers: a scalar string, a scalar byte
			// string, then an array of UserTokenPolicy. ArrayDimensions {0} on the array entry
			// leaves its length open. Scalar entries use default dimensions, and all descriptions
			// are null.
			ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						Name = "ServiceUri",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "ServiceCertificate",
						DataType = Opc.Ua.DataTypeIds.ByteString,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "UserTokenPolicies",
						DataType = Opc.Ua.DataTypeIds.UserTokenPolicy,
						ValueRank = Opc.Ua.ValueRanks.OneDimension,
						ArrayDimensions = new uint[]{0},
						Description = LocalizedText.Null
					}
				}),
				false
			);

			// Mandatory on type declarations, so the property must exist wherever the method is
			// instantiated.
			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        /// <summary>
        /// Builds the RequestAccessToken method with id 969 and its input and output properties.
        /// Unlike GetServiceDescription, no NodeId override applies, so instances keep id 969
        /// whatever their parent.
        /// </summary>
        internal static RequestAccessTokenMethodState CreateAuthorizationServiceType_RequestAccessToken(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			RequestAccessTokenMethodState method = new RequestAccessTokenMethodState(parent);
			NodeState node = method;
			MethodState ctrlnode = method;

			node.SymbolicName="RequestAccessToken";
			node.NodeId = NodeId.Create(969u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.MethodDeclarationId = NodeId.Create(969u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			node.BrowseName = new QualifiedName("RequestAccessToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("AuthorizationServiceType_RequestAccessToken_DisplayName", "", "RequestAccessToken");
			ctrlnode.NumericId = 969u;
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			ctrlnode.Executable = true;
			ctrlnode.UserExecutable = true;
			// Inputs are attached before outputs. Each builder gets method as parent and the same
			// forInstance flag, so an instance build leaves modelling rules off the whole subtree.
			method.CreateOrReplaceInputArguments(
				context,
				CreateAuthorizationServiceType_RequestAccessToken_InputArguments(context, method, forInstance),
				false
			);
			method.CreateOrReplaceOutputArguments(
				context,
				CreateAuthorizationServiceType_RequestAccessToken_OutputArguments(context, method, forInstance),
				false
			);
			if (!forInstance)
			{
				// Optional means instances of the type may omit this method. Its argument
				// properties are still Mandatory relative to the method.
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
			}
			return method;
		}

        /// <summary>
        /// Input property of RequestAccessToken, id 970: an identity token followed by a resource
        /// id string. The declared length 2 matches the two entries.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_RequestAccessToken_InputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="InputArguments";
			node.NodeId = NodeId.Create(970u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 970u;
			node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "InputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			ctrlnode.ArrayDimensions = new uint[]{2};
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
		   // Entry order gives callers' positional input order: IdentityToken first, ResourceId
		   // second.
		   ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						Name = "IdentityToken",
						DataType = Opc.Ua.DataTypeIds.UserIdentityToken,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "ResourceId",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					}
				}),
				false
			);

			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        /// <summary>
        /// Single output, AccessToken, a scalar string, with id 971. The declared length is 1.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_RequestAccessToken_OutputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="OutputArguments";
			node.NodeId = NodeId.Create(971u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 971u;
			node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "OutputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			ctrlnode.ArrayDimensions = new uint[]{1};
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
			ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						Name = "AccessToken",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					}
				}),
				false
			);

			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        /// <summary>
        /// Builds the StartRequestToken method with id 95 and marks it Draft. Each of its argument
        /// properties sets Draft again on its own node.
        /// </summary>
        internal static StartRequestTokenMethodState CreateAuthorizationServiceType_StartRequestToken(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			StartRequestTokenMethodState method = new StartRequestTokenMethodState(parent);
			NodeState node = method;
			MethodState ctrlnode = method;

			node.SymbolicName="StartRequestToken";
			node.NodeId = NodeId.Create(95u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.MethodDeclarationId = NodeId.Create(95u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			node.BrowseName = new QualifiedName("StartRequestToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("AuthorizationServiceType_StartRequestToken_DisplayName", "", "StartRequestToken");
			ctrlnode.NumericId = 95u;
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			ctrlnode.Executable = true;
			ctrlnode.UserExecutable = true;
			// Draft is set on the method node here. The argument builders assign it separately on
			// their own nodes.
			node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
			method.CreateOrReplaceInputArguments(
				context,
				CreateAuthorizationServiceType_StartRequestToken_InputArguments(context, method, forInstance),
				false
			);
			method.CreateOrReplaceOutputArguments(
				context,
				CreateAuthorizationServiceType_StartRequestToken_OutputArguments(context, method, forInstance),
				false
			);
			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
			}
			return method;
		}

        /// <summary>
        /// Three scalar inputs, id 96: ResourceId and PolicyId as strings, then RequestorData as a
        /// byte string. The declared length is 3.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_StartRequestToken_InputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="InputArguments";
			node.NodeId = NodeId.Create(96u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 96u;
			node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "InputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			ctrlnode.ArrayDimensions = new uint[]{3};
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
			ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						Name = "ResourceId",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "PolicyId",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "RequestorData",
						DataType = Opc.Ua.DataTypeIds.ByteString,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					}
				}),
				false
			);
		   // Draft marks this property the same way as its method.
		   node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        /// <summary>
        /// Outputs of StartRequestToken, id 97: ServiceData as a byte string and RequestId as a
        /// Guid. The declared length is 2.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_StartRequestToken_OutputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="OutputArguments";
			node.NodeId = NodeId.Create(97u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 97u;
			node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "OutputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			ctrlnode.ArrayDimensions = new uint[]{2};
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
			// RequestId is returned as a Guid. The same name and type appear as the first input of
			// FinishRequestToken below.
			ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						Name = "ServiceData",
						DataType = Opc.Ua.DataTypeIds.ByteString,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "RequestId",
						DataType = Opc.Ua.DataTypeIds.Guid,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					}
				}),
				false
			);
		   node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        /// <summary>
        /// Builds the FinishRequestToken method with id 98, marked Draft and Optional on type
        /// declarations, with four inputs and four outputs.
        /// </summary>
        internal static FinishRequestTokenMethodState CreateAuthorizationServiceType_FinishRequestToken(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			FinishRequestTokenMethodState method = new FinishRequestTokenMethodState(parent);
			NodeState node = method;
			MethodState ctrlnode = method;

			node.SymbolicName="FinishRequestToken";
			node.NodeId = NodeId.Create(98u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.MethodDeclarationId = NodeId.Create(98u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			node.BrowseName = new QualifiedName("FinishRequestToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("AuthorizationServiceType_FinishRequestToken_DisplayName", "", "FinishRequestToken");
			ctrlnode.NumericId = 98u;
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			ctrlnode.Executable = true;
			ctrlnode.UserExecutable = true;
			node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
			method.CreateOrReplaceInputArguments(
				context,
				CreateAuthorizationServiceType_FinishRequestToken_InputArguments(context, method, forInstance),
				false
			);
			method.CreateOrReplaceOutputArguments(
				context,
				CreateAuthorizationServiceType_FinishRequestToken_OutputArguments(context, method, forInstance),
				false
			);
			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
			}
			return method;
		}

        /// <summary>
        /// Inputs, id 99: RequestId as a Guid, RequestedRoles as a string array, then a user
        /// identity token and its signature. The declared length 4 matches the four entries.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_FinishRequestToken_InputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="InputArguments";
			node.NodeId = NodeId.Create(99u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 99u;
			node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "InputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			ctrlnode.ArrayDimensions = new uint[]{4};
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
			// Only RequestedRoles is an array, with ArrayDimensions {0} so any number of roles is
			// accepted; the other three are scalars.
			ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						Name = "RequestId",
						DataType = Opc.Ua.DataTypeIds.Guid,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "RequestedRoles",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.OneDimension,
						ArrayDimensions = new uint[]{0},
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "UserIdentityToken",
						DataType = Opc.Ua.DataTypeIds.UserIdentityToken,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "UserTokenSignature",
						DataType = Opc.Ua.DataTypeIds.SignatureData,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					}
				}),
				false
			);
		   node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        /// <summary>
        /// Outputs, id 100: an access token and a refresh token as strings, each followed by its
        /// DateTime expiry time. The declared length 4 matches the four entries.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_FinishRequestToken_OutputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="OutputArguments";
			node.NodeId = NodeId.Create(100u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 100u;
			node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "OutputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			ctrlnode.ArrayDimensions = new uint[]{4};
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
			ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						Name = "AccessToken",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "AccessTokenExpiryTime",
						DataType = Opc.Ua.DataTypeIds.DateTime,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "RefreshToken",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "RefreshTokenExpiryTime",
						DataType = Opc.Ua.DataTypeIds.DateTime,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					}
				}),
				false
			);
		   node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        /// <summary>
        /// Builds the RefreshToken method with id 64, marked Draft. It attaches input and output
        /// properties from the RefreshToken argument builders, with method as parent and the same
        /// forInstance flag.
        /// </summary>
        internal static RefreshTokenMethodState CreateAuthorizationServiceType_RefreshToken(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			RefreshTokenMethodState method = new RefreshTokenMethodState(parent);
			NodeState node = method;
			MethodState ctrlnode = method;

			node.SymbolicName="RefreshToken";
			node.NodeId = NodeId.Create(64u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			ctrlnode.MethodDeclarationId = NodeId.Create(64u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			node.BrowseName = new QualifiedName("RefreshToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
			node.DisplayName = new LocalizedText("AuthorizationServiceType_RefreshToken_DisplayName", "", "RefreshToken");
			ctrlnode.NumericId = 64u;
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
			ctrlnode.Executable = true;
			ctrlnode.UserExecutable = true;
			node.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
			method.CreateOrReplaceInputArguments(
				context,
				CreateAuthorizationServiceType_RefreshToken_InputArguments(context, method, forInstance),
				false
			);
			method.CreateOrReplaceOutputArguments(
				context,
				CreateAuthorizationServiceType_RefreshToken_OutputArguments(context, method, forInstance),
				false
			);
			// Optional on type declarations, like the other token methods; instances get no
			// modelling rule.
			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
			}
			return method;
		}
        #endregion
    }
}
