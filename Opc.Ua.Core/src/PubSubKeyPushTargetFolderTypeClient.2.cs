#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua
{
	/// <summary>
	/// Typed client for the Opc.Ua.PubSubKeyPushTargetFolderType ObjectType.
	/// </summary>
	/// <remarks>
	/// The client wraps an opaque <see cref="NodeId"/> for a node typed as
	/// OPC UA ObjectType 'PubSubKeyPushTargetFolderType'.
	///
	/// Methods declared on this type are exposed as asynchronous helpers.
	/// </remarks>
	[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
	public class PubSubKeyPushTargetFolderTypeClient : FolderTypeClient
	{
		/// <inheritdoc/>
		public PubSubKeyPushTargetFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
		    : base(session, objectId, telemetry)
		{
		}

		/// <summary>
		/// Invoke the 'AddPushTarget' method declared on this instance.
		/// </summary>
		public async ValueTask<NodeId> AddPushTargetAsync(
		    string applicationUri,
		    string endpointUrl,
		    string securityPolicyUri,
		    UserTokenPolicy userTokenType,
		    ushort requestedKeyCount,
		    double retryInterval,
		    CancellationToken ct = default)
		{
		    if (userTokenType == null) { throw new ArgumentNullException(nameof(userTokenType)); }

		    ArrayOf<Variant> outputArguments = await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_AddPushTarget, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "AddPushTarget",
		        ct,
		        Variant.From(applicationUri),
		        Variant.From(endpointUrl),
		        Variant.From(securityPolicyUri),
		        Variant.FromStructure(userTokenType, false),
		        Variant.From(requestedKeyCount),
		        Variant.From(retryInterval)).ConfigureAwait(false);
		    if (outputArguments.Count < 1)
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTarget' returned fewer output arguments than expected.");
		    }

		    NodeId PushTargetId;
		    if (outputArguments[0].IsNull)
		    {
		        PushTargetId = default;
		    }
		    else if (!outputArguments[0].TryGetValue(out PushTargetId))
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTarget' returned an unexpected value for output 'PushTargetId'.");
		    }

		    return PushTargetId;
		}

		/// <summary>
		/// Invoke the 'AddPushTargetFolder' method declared on this instance.
		/// </summary>
		public async ValueTask<NodeId> AddPushTargetFolderAsync(string name, CancellationToken ct = default)
		{
		    ArrayOf<Variant> outputArguments = await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_AddPushTargetFolder, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "AddPushTargetFolder",
		        ct,
		        Variant.From(name)).ConfigureAwait(false);
		    if (outputArguments.Count < 1)
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTargetFolder' returned fewer output arguments than expected.");
		    }

		    NodeId PushTargetFolderNodeId;
		    if (outputArguments[0].IsNull)
		    {
		        PushTargetFolderNodeId = default;
		    }
		    else if (!outputArguments[0].TryGetValue(out PushTargetFolderNodeId))
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPushTargetFolder' returned an unexpected value for output 'PushTargetFolderNodeId'.");
		    }

		    return PushTargetFolderNodeId;
		}

		/// <summary>
		/// Invoke the 'RemovePushTarget' method declared on this instance.
		/// </summary>
		public async ValueTask RemovePushTargetAsync(NodeId pushTargetId, CancellationToken ct = default)
		{
		    await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_RemovePushTarget, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "RemovePushTarget",
		        ct,
		        Variant.From(pushTargetId)).ConfigureAwait(false);
		}

		/// <summary>
		/// Invoke the 'RemovePushTargetFolder' method declared on this instance.
		/// </summary>
		public async ValueTask RemovePushTargetFolderAsync(NodeId pushTargetFolderNodeId, CancellationToken ct = default)
		{
		    await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetFolderType_RemovePushTargetFolder, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "RemovePushTargetFolder",
		        ct,
		        Variant.From(pushTargetFolderNodeId)).ConfigureAwait(false);
		}
	}
}
