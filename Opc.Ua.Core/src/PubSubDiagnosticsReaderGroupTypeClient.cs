using System;
using System.Threading;
using System.Threading.Tasks;
namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubDiagnosticsReaderGroupTypeClient : PubSubDiagnosticsTypeClient
    {
        private BaseObjectTypeClient m_counters;
        private BaseObjectTypeClient m_liveValues;
        public PubSubDiagnosticsReaderGroupTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Gets the 'Counters' child element.
        /// </summary>
        /// <returns>No description available.</returns>
        public async ValueTask<BaseObjectTypeClient> GetCountersAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_counters is not null)
            {
                return m_counters;
            }
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Counters", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var client = new BaseObjectTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_counters, client, null) ?? client;
        }

        /// <summary>
        /// Gets the 'LiveValues' child element.
        /// </summary>
        /// <returns>No description available.</returns>
        public async ValueTask<BaseObjectTypeClient> GetLiveValuesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_liveValues is not null)
            {
                return m_liveValues;
            }
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "LiveValues", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var client = new BaseObjectTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_liveValues, client, null) ?? client;
        }
    }
}
