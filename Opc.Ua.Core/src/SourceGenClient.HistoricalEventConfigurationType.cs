/*
 * Client wrapper for a historical event configuration object whose one exposed child, EventTypes,
 * is resolved by browse name on first request, wrapped as a folder client on the same session and
 * cached for later calls.
 */
#pragma warning disable 1591

namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// Type for configuring historical event server capabilities.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class HistoricalEventConfigurationTypeClient : BaseObjectTypeClient
    {
        private FolderTypeClient? m_eventTypes;

        public HistoricalEventConfigurationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// <summary>
        /// Type all historical event types supported by the server.
        /// </summary>
        /// <returns>
        /// The FolderTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<FolderTypeClient?> GetEventTypesAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            // A cached folder is returned without contacting the server, and the telemetry and
            // token passed are then unused.
            if (m_eventTypes != null)
            {
                return m_eventTypes;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "EventTypes", ct).ConfigureAwait(false);
            // A null id yields null and leaves m_eventTypes empty, so the next call retries the
            // lookup.
            if (childId.IsNull) { return null; }
            var created = new FolderTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_eventTypes, created, null) ?? created;
        }
    }
}
#pragma warning restore 1591
