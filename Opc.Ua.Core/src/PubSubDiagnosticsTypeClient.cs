/*
 * Wraps a server-side diagnostics object so a client can call its Reset method and reach its
 * Counters and LiveValues child objects. Reset turns a standard method identifier into a NodeId
 * through the session's namespace table and then invokes it on the wrapped object. Each child
 * getter looks up its child by browse name on first use, wraps it, and stores the wrapper in a
 * field so later calls skip the server round trip.
 */
#nullable enable
#pragma warning disable CS1591
#pragma warning disable CS0108
namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Client-side type wrapper for PubSubDiagnosticsType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubDiagnosticsTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the client type wrapper.
        /// </summary>
        public PubSubDiagnosticsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <remarks>Resets the diagnostic counters.</remarks>
        public async ValueTask ResetAsync(CancellationToken ct = default)
        {
            // Session is dereferenced with the null-forgiving operator, so the wrapper needs a
            // live session before this is called. No output arguments are read.
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubDiagnosticsType_Reset, Session!.MessageContext.NamespaceUris), Namespaces.OpcUa, "Reset", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Cache for GetCountersAsync. It stays null until the child is found and then holds the
        /// first wrapper stored.
        /// </summary>
        private BaseObjectTypeClient? m_counters;

        /// <remarks>Diagnostic counters for the configuration version of the PubSub connection.</remarks>
        public async ValueTask<BaseObjectTypeClient?> GetCountersAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_counters != null)
            {
                return m_counters;
            }
            // A missing child comes back as a null NodeId and is not cached, so every later call
            // asks the server again.
            NodeId objectId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Counters", ct).ConfigureAwait(false);
            if (objectId.IsNull)
            {
                return null;
            }
            BaseObjectTypeClient newObject = new(
                Session,
                objectId,
                telemetry);
            // If two callers race, both may build a wrapper, but CompareExchange keeps only the
            // first one and the other caller gets that stored instance back. Once a wrapper is
            // cached, the telemetry argument of later calls is ignored.
            return Interlocked.CompareExchange(ref m_counters, newObject, null) ?? newObject;
        }

        private BaseObjectTypeClient? m_liveValues;

        /// <remarks>Diagnostic counters for the live values of the PubSub connection.</remarks>
        public async ValueTask<BaseObjectTypeClient?> GetLiveValuesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_liveValues != null)
            {
                return m_liveValues;
            }
            NodeId objectId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "LiveValues", ct).ConfigureAwait(false);
            if (objectId.IsNull)
            {
                return null;
            }
            BaseObjectTypeClient newObject = new(
                Session,
                objectId,
                telemetry);
            return Interlocked.CompareExchange(ref m_liveValues, newObject, null) ?? newObject;
        }
    }
}
