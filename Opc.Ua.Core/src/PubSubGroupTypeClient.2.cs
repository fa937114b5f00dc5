#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua
{
	/// <summary>
	/// Typed client for the Opc.Ua.PubSubGroupType ObjectType.
	/// </summary>
	/// <remarks>
	/// The client wraps an opaque <see cref="NodeId"/> for a node typed as
	/// OPC UA ObjectType 'PubSubGroupType'.
	///
	/// Child Objects declared on this type are exposed as asynchronous helpers.
	/// </remarks>
	[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
	public class PubSubGroupTypeClient : BaseObjectTypeClient
	{
		private PubSubStatusTypeClient? m_status;

		/// <inheritdoc/>
		public PubSubGroupTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
		    : base(session, objectId, telemetry)
		{
		}

		/// <summary>
		/// Get a client for the 'Status' child node. The node is resolved
		/// once and the client is cached.
		/// </summary>
		public async ValueTask<PubSubStatusTypeClient?> GetStatusAsync(ITelemetryContext telemetry, CancellationToken ct = default)
		{
		    if (m_status != null)
		    {
		        return m_status;
		    }
		    NodeId nodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Status", ct).ConfigureAwait(false);
		    if (nodeId.IsNull)
		    {
		        return null;
		    }
		    var typedClient = new PubSubStatusTypeClient(Session, nodeId, telemetry);
		    return Interlocked.CompareExchange(ref m_status, typedClient, null) ?? typedClient;
		}
	}
}
