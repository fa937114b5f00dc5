using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Schema.Types;

namespace Opc.Ua
{
    /// <summary>
    /// Client model for the <c>StandaloneSubscribedDataSetType</c> object type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class StandaloneSubscribedDataSetTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a client model for the <c>StandaloneSubscribedDataSetType</c> type represented by the specified node.
        /// </summary>
        /// <param name="session">The active session that owns the node.</param>
        /// <param name="objectId">The node identifier of the object or node set model.</param>
        /// <param name="telemetry">The telemetry context used for logging.</param>
        public StandaloneSubscribedDataSetTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        private SubscribedDataSetTypeClient m_subscribedDataSet;

        /// <summary>
        /// Component SubscribedDataSet of a StandaloneSubscribedDataSetType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<SubscribedDataSetTypeClient> GetSubscribedDataSetAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_subscribedDataSet != null)
            {
                return m_subscribedDataSet;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "SubscribedDataSet",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new SubscribedDataSetTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_subscribedDataSet, client, null) ?? client;
        }
    }
}
