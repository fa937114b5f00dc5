/*
 * Extends the root PubSub diagnostics wrapper with access to its LiveValues child. The child is
 * found by browse name on first use, wrapped as a plain BaseObjectTypeClient and cached in
 * m_liveValues. If the child is absent, null is returned and nothing is cached, so the next call
 * searches again.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;

namespace Opc.Ua
{
    /// <summary>
    /// A concrete client-side wrapper for <see cref="ObjectTypeIds.PubSubDiagnosticsRootType"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PubSubDiagnosticsRootTypeClient : PubSubDiagnosticsTypeClient
    {
        /// <summary>
        /// Holds the first wrapper stored by GetLiveValuesAsync. It stays null until the child is
        /// found.
        /// </summary>
        private BaseObjectTypeClient m_liveValues;

        public PubSubDiagnosticsRootTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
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
            // Once cached, the wrapper is returned directly and the telemetry argument is ignored.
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
            // CompareExchange keeps only the first stored wrapper, so concurrent first calls all
            // receive the same instance even if several were built.
            return System.Threading.Interlocked.CompareExchange(ref m_liveValues, instance, null) ?? instance;
        }
    }
}
