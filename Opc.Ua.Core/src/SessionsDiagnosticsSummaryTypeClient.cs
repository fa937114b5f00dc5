using Opc.Ua;
using Opc.Ua.Schema.Types;

namespace Opc.Ua
{
    /// <summary>
    /// Client model for the <c>SessionsDiagnosticsSummaryType</c> object type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class SessionsDiagnosticsSummaryTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a client model for the <c>SessionsDiagnosticsSummaryType</c> type represented by the specified node.
        /// </summary>
        /// <param name="session">The active session that owns the node.</param>
        /// <param name="objectId">The node identifier of the object or node set model.</param>
        /// <param name="telemetry">The telemetry context used for logging.</param>
        public SessionsDiagnosticsSummaryTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
