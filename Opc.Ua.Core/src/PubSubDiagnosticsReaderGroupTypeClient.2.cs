/*
 * Extends the ReaderGroup diagnostics wrapper with getters for its Counters and LiveValues
 * children. Each getter returns a cached wrapper if present, otherwise it finds the child by
 * browse name in the OPC UA namespace and wraps it as a BaseObjectTypeClient. The wrapper is
 * published with an atomic compare-and-swap so that concurrent callers share one instance. A
 * missing child yields null and leaves the cache empty, so a later call searches again.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;

namespace Opc.Ua
{
    /// <summary>
    /// A concrete client-side wrapper for <see cref="ObjectTypeIds.PubSubDiagnosticsReaderGroupType"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PubSubDiagnosticsReaderGroupTypeClient : PubSubDiagnosticsTypeClient
    {
        /// <summary>
        /// Cached Counters wrapper. It is null until the child is first found and is never reset
        /// here.
        /// </summary>
        private BaseObjectTypeClient m_counters;
        private BaseObjectTypeClient m_liveValues;

        public PubSubDiagnosticsReaderGroupTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Gets the 'Counters' child node.
        /// </summary>
        /// <remarks>
        /// Can be null if it does not exist.
        /// </remarks>
        public async ValueTask<BaseObjectTypeClient> GetCountersAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            // After the first success, the cached wrapper is returned without a server lookup, and
            // this call's telemetry is ignored.
            if (m_counters != null)
            {
                return m_counters;
            }

            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Counters", ct).ConfigureAwait(false);
            // An absent child returns null and is not cached, so each later call repeats the
            // lookup.
            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new BaseObjectTypeClient(Session, nodeId, telemetry);
            // CompareExchange returns null only to the caller whose wrapper it stored. The ?? then
            // hands that caller its own instance, while every other caller receives the stored
            // one.
            return System.Threading.Interlocked.CompareExchange(ref m_counters, instance, null) ?? instance;
        }

        /// <summary>
        /// Gets the 'LiveValues' child node.
        /// </summary>
        /// <remarks>
        /// Can be null if it does not exist.
        /// </remarks>
        public async ValueTask<BaseObjectTypeClient> GetLiveValuesAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_liveValues != null)
            {
                return m_liveValues;
            }

            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "LiveValues", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new BaseObjectTypeClient(Session, nodeId, telemetry);
            // Same compare-and-swap as for Counters, kept in a separate field so each child is
            // cached independently.
            return System.Threading.Interlocked.CompareExchange(ref m_liveValues, instance, null) ?? instance;
        }
    }
}
