using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client facet over an OPC UA QuantityType instance.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class QuantityTypeClient : BaseObjectTypeClient
    {
        private BaseObjectTypeClient m_serverUnits;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuantityTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session used to communicate with the server.</param>
        /// <param name="objectId">The node ID of the underlying OPC UA object instance.</param>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        public QuantityTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Gets the typed client facet over the server's ServerUnits child object.
        /// Returns null if the child object is absent in the server type.
        /// </summary>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<BaseObjectTypeClient> GetServerUnitsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_serverUnits is not null)
            {
                return m_serverUnits;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ServerUnits", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            BaseObjectTypeClient created = new BaseObjectTypeClient(Session, childNodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverUnits, created, null) ?? created;
        }

    }
}
