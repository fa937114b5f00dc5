using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Schema.Types;

namespace Opc.Ua
{
    /// <summary>
    /// Client model for the <c>ServerUnitType</c> object type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ServerUnitTypeClient : UnitTypeClient
    {
        /// <summary>
        /// Creates a client model for the <c>ServerUnitType</c> type represented by the specified node.
        /// </summary>
        /// <param name="session">The active session that owns the node.</param>
        /// <param name="objectId">The node identifier of the object or node set model.</param>
        /// <param name="telemetry">The telemetry context used for logging.</param>
        public ServerUnitTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        private BaseObjectTypeClient m_alternativeUnits;

        /// <summary>
        /// Component AlternativeUnits of a ServerUnitType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<BaseObjectTypeClient> GetAlternativeUnitsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_alternativeUnits != null)
            {
                return m_alternativeUnits;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "AlternativeUnits",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new BaseObjectTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_alternativeUnits, client, null) ?? client;
        }

        private UnitTypeClient m_coherentUnit;

        /// <summary>
        /// Component CoherentUnit of a ServerUnitType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<UnitTypeClient> GetCoherentUnitAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_coherentUnit != null)
            {
                return m_coherentUnit;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "CoherentUnit",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new UnitTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_coherentUnit, client, null) ?? client;
        }
    }
}
