/*
 * Gives a lazily created FolderTypeClient for the AggregateFunctions child of a history server
 * capabilities object. The client is resolved by name in the OPC UA namespace, cached per instance
 * after a compare-and-swap, and shared by concurrent callers. A child that resolves to a null
 * NodeId returns null and is not cached.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the HistoryServerCapabilitiesType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class HistoryServerCapabilitiesTypeClient : BaseObjectTypeClient
    {
        private FolderTypeClient m_aggregateFunctions;
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryServerCapabilitiesTypeClient"/> class.
        /// </summary>
        public HistoryServerCapabilitiesTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>
        /// Returns the AggregateFunctions child client.
        /// </summary>
        public async ValueTask<FolderTypeClient> GetAggregateFunctionsAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            // Once published, the cached folder client is returned, and this call's telemetry
            // argument goes unused.
            if (m_aggregateFunctions != null) return m_aggregateFunctions;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "AggregateFunctions", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new FolderTypeClient(Session, childId, telemetry);
            // Only the first stored client survives; a client built by a losing caller is
            // discarded.
            return System.Threading.Interlocked.CompareExchange(ref m_aggregateFunctions, result, null) ?? result;
        }
    }
}
