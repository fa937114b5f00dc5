namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Provides typed access to ServerDiagnosticsType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ServerDiagnosticsTypeClient : BaseObjectTypeClient
    {
        private SessionsDiagnosticsSummaryTypeClient m_sessionsDiagnosticsSummary;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="session">The session to use.</param>
        /// <param name="objectId">The node id of the object instance.</param>
        /// <param name="telemetry">The telemetry context for logging.</param>
        public ServerDiagnosticsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <inheritdoc cref="GetSessionsDiagnosticsSummaryAsync(ITelemetryContext, CancellationToken)" />
        public async ValueTask<SessionsDiagnosticsSummaryTypeClient> GetSessionsDiagnosticsSummaryAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_sessionsDiagnosticsSummary != null)
            {
                return m_sessionsDiagnosticsSummary;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, Opc.Ua.BrowseNames.SessionsDiagnosticsSummary, ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            SessionsDiagnosticsSummaryTypeClient client = new SessionsDiagnosticsSummaryTypeClient(this.Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_sessionsDiagnosticsSummary, client, null) ?? client;
        }
    }
}
