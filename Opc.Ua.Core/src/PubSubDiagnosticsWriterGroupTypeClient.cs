/*
 * Adds Counters and LiveValues getters for a writer group, using the same resolve-once,
 * cache-with-CompareExchange pattern as the base diagnostics wrapper. Both getters and their cache
 * fields are declared again here and hide the base class members of the same names. A writer-group
 * wrapper therefore keeps its own caches, separate from the base class ones.
 */
#nullable enable
#pragma warning disable CS1591
#pragma warning disable CS0108
namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Client-side type wrapper for PubSubDiagnosticsWriterGroupType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubDiagnosticsWriterGroupTypeClient : PubSubDiagnosticsTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the client type wrapper.
        /// </summary>
        public PubSubDiagnosticsWriterGroupTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// This field is separate from the base class field of the same name. Which cache a call
        /// fills depends on whether the reference's static type reaches this method or the base
        /// one.
        /// </summary>
        private BaseObjectTypeClient? m_counters;

        /// <remarks>Diagnostic counters for the configuration version of the writer group.</remarks>
        public async ValueTask<BaseObjectTypeClient?> GetCountersAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_counters != null)
            {
                return m_counters;
            }
            // A null NodeId means the server exposes no Counters child. Null is returned and
            // nothing is stored, so the lookup repeats on the next call.
            NodeId objectId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Counters", ct).ConfigureAwait(false);
            if (objectId.IsNull)
            {
                return null;
            }
            BaseObjectTypeClient newObject = new(
                Session,
                objectId,
                telemetry);
            return Interlocked.CompareExchange(ref m_counters, newObject, null) ?? newObject;
        }

        private BaseObjectTypeClient? m_liveValues;

        /// <remarks>Diagnostic counters for the live values of a writer group.</remarks>
        public async ValueTask<BaseObjectTypeClient?> GetLiveValuesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_liveValues != null)
            {
                return m_liveValues;
            }
            NodeId objectId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "LiveValues", ct).ConfigureAwait(false);
            if (objectId.IsNull)
            {
                return null;
            }
            BaseObjectTypeClient newObject = new(
                Session,
                objectId,
                telemetry);
            // CompareExchange stores newObject only if no other caller stored one first. Otherwise
            // the earlier wrapper is returned and newObject is dropped.
            return Interlocked.CompareExchange(ref m_liveValues, newObject, null) ?? newObject;
        }
    }
}
