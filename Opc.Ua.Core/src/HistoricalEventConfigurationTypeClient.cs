/*
 * Gives a lazily created FolderTypeClient for the EventTypes child of a historical event
 * configuration object. The getter resolves the child by name in the OPC UA namespace on first use
 * and caches the client once a compare-and-swap publishes it. A null NodeId returns null without
 * caching, so later calls retry.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the HistoricalEventConfigurationType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class HistoricalEventConfigurationTypeClient : BaseObjectTypeClient
    {
        private FolderTypeClient m_eventTypes;
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalEventConfigurationTypeClient"/> class.
        /// </summary>
        public HistoricalEventConfigurationTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>
        /// Returns the EventTypes child client.
        /// </summary>
        public async ValueTask<FolderTypeClient> GetEventTypesAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_eventTypes != null) return m_eventTypes;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "EventTypes", ct).ConfigureAwait(false);
            // A miss leaves m_eventTypes null, so the lookup is repeated on the next call.
            if (childId.IsNull) return null;
            var result = new FolderTypeClient(Session, childId, telemetry);
            // Racing callers all receive whichever client was stored first.
            return System.Threading.Interlocked.CompareExchange(ref m_eventTypes, result, null) ?? result;
        }
    }
}
