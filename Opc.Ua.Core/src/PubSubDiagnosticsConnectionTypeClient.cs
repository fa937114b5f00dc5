using System;
using System.Threading;
using System.Threading.Tasks;
namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubDiagnosticsConnectionTypeClient : PubSubDiagnosticsTypeClient
    {
        private BaseObjectTypeClient m_liveValues;
        public PubSubDiagnosticsConnectionTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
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
