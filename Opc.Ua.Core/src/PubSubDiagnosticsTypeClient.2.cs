#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua
{
	/// <summary>
	/// Typed client for the Opc.Ua.PubSubDiagnosticsType ObjectType.
	/// </summary>
	/// <remarks>
	/// The client wraps an opaque <see cref="NodeId"/> for a node typed as
	/// OPC UA ObjectType 'PubSubDiagnosticsType'.
	///
	/// Methods and child Objects declared on this type are exposed as
	/// asynchronous helpers.
	/// </remarks>
	[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
	public class PubSubDiagnosticsTypeClient : BaseObjectTypeClient
	{
		private BaseObjectTypeClient? m_counters;

		private BaseObjectTypeClient? m_liveValues;

		/// <inheritdoc/>
		public PubSubDiagnosticsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
		    : base(session, objectId, telemetry)
		{
		}

		/// <summary>
		/// Invoke the 'Reset' method declared on this instance.
		/// </summary>
		public async ValueTask ResetAsync(CancellationToken ct = default)
		{
		    await CallMethodAsync(
		        ExpandedNodeId.ToNodeId(MethodIds.PubSubDiagnosticsType_Reset, Session.MessageContext.NamespaceUris),
		        "http://opcfoundation.org/UA/",
		        "Reset",
		        ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Get a client for the 'Counters' child node. The node is resolved
		/// once and the client is cached.
		/// </summary>
		public async ValueTask<BaseObjectTypeClient?> GetCountersAsync(ITelemetryContext telemetry, CancellationToken ct = default)
		{
		    if (m_counters != null)
		    {
		        return m_counters;
		    }
		    NodeId nodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Counters", ct).ConfigureAwait(false);
		    if (nodeId.IsNull)
		    {
		        return null;
		    }
		    var typedClient = new BaseObjectTypeClient(Session, nodeId, telemetry);
		    return Interlocked.CompareExchange(ref m_counters, typedClient, null) ?? typedClient;
		}

		/// <summary>
		/// Get a client for the 'LiveValues' child node. The node is resolved
		/// once and the client is cached.
		/// </summary>
		public async ValueTask<BaseObjectTypeClient?> GetLiveValuesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
		{
		    if (m_liveValues != null)
		    {
		        return m_liveValues;
		    }
		    NodeId nodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "LiveValues", ct).ConfigureAwait(false);
		    if (nodeId.IsNull)
		    {
		        return null;
		    }
		    var typedClient = new BaseObjectTypeClient(Session, nodeId, telemetry);
		    return Interlocked.CompareExchange(ref m_liveValues, typedClient, null) ?? typedClient;
		}
	}
}
