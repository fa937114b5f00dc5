#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua
{
	/// <summary>
	/// Typed client for the Opc.Ua.PubSubKeyPushTargetType ObjectType.
	/// </summary>
	/// <remarks>
	/// The client wraps an opaque <see cref="NodeId"/> for a node typed as
	/// OPC UA ObjectType 'PubSubKeyPushTargetType'.
	///
	/// Methods declared on this type are exposed as asynchronous helpers.
	/// </remarks>
	[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
	public class PubSubKeyPushTargetTypeClient : BaseObjectTypeClient
	{
		/// <inheritdoc/>
		public PubSubKeyPushTargetTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
		    : base(session, objectId, telemetry)
		{
		}

		/// <summary>
		/// Invoke the 'ConnectSecurityGroups' method declared on this instance.
		/// </summary>
		public async ValueTask<ArrayOf<StatusCode>> ConnectSecurityGroupsAsync(ArrayOf<NodeId> securityGroupIds, CancellationToken ct = default)
		{
		    ArrayOf<Variant> outputArguments = await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetType_ConnectSecurityGroups, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "ConnectSecurityGroups",
		        ct,
		        Variant.From(securityGroupIds)).ConfigureAwait(false);
		    if (outputArguments.Count < 1)
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ConnectSecurityGroups' returned fewer output arguments than expected.");
		    }

		    ArrayOf<StatusCode> ConnectResults;
		    if (outputArguments[0].IsNull)
		    {
		        ConnectResults = default;
		    }
		    else if (!outputArguments[0].TryGetValue(out ConnectResults))
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ConnectSecurityGroups' returned an unexpected value for output 'ConnectResults'.");
		    }

		    return ConnectResults;
		}

		/// <summary>
		/// Invoke the 'DisconnectSecurityGroups' method declared on this instance.
		/// </summary>
		public async ValueTask<ArrayOf<StatusCode>> DisconnectSecurityGroupsAsync(ArrayOf<NodeId> securityGroupIds, CancellationToken ct = default)
		{
		    ArrayOf<Variant> outputArguments = await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetType_DisconnectSecurityGroups, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "DisconnectSecurityGroups",
		        ct,
		        Variant.From(securityGroupIds)).ConfigureAwait(false);
		    if (outputArguments.Count < 1)
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DisconnectSecurityGroups' returned fewer output arguments than expected.");
		    }

		    ArrayOf<StatusCode> DisconnectResults;
		    if (outputArguments[0].IsNull)
		    {
		        DisconnectResults = default;
		    }
		    else if (!outputArguments[0].TryGetValue(out DisconnectResults))
		    {
		        throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DisconnectSecurityGroups' returned an unexpected value for output 'DisconnectResults'.");
		    }

		    return DisconnectResults;
		}

		/// <summary>
		/// Invoke the 'TriggerKeyUpdate' method declared on this instance.
		/// </summary>
		public async ValueTask TriggerKeyUpdateAsync(CancellationToken ct = default)
		{
		    await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubKeyPushTargetType_TriggerKeyUpdate, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "TriggerKeyUpdate",
		        ct).ConfigureAwait(false);
		}
	}
}
