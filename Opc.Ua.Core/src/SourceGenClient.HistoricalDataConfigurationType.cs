/*
 * Client wrapper for a historical data configuration object that exposes two children on demand:
 * an aggregate configuration object and a folder of aggregate functions. Each getter resolves its
 * child by browse name in the standard OPC UA namespace on first use, wraps it on the same
 * session, and caches it with a compare-and-exchange so concurrent callers share one instance.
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
    /// General type for configuring historical data for variables.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class HistoricalDataConfigurationTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// These lazily filled caches stay null until the matching getter resolves its child, and
        /// once set they are never replaced.
        /// </summary>
        private AggregateConfigurationTypeClient? m_aggregateConfiguration;
        private FolderTypeClient? m_aggregateFunctions;

        public HistoricalDataConfigurationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// <summary>
        /// Contains configuration information for aggregate calculations.
        /// </summary>
        /// <returns>
        /// The AggregateConfigurationTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<AggregateConfigurationTypeClient?> GetAggregateConfigurationAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_aggregateConfiguration != null)
            {
                return m_aggregateConfiguration;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "AggregateConfiguration", ct).ConfigureAwait(false);
            // A null id returns null without caching, so a later call tries the lookup again.
            if (childId.IsNull) { return null; }
            var created = new AggregateConfigurationTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_aggregateConfiguration, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        /// A folder containing the instances of supported aggregate functions.
        /// </summary>
        /// <returns>
        /// The FolderTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<FolderTypeClient?> GetAggregateFunctionsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_aggregateFunctions != null)
            {
                return m_aggregateFunctions;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "AggregateFunctions", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new FolderTypeClient(Session, childId, telemetry);
            // The first wrapper stored wins, and a racing caller gets that stored instance back
            // and drops its own. The cached wrapper therefore keeps the telemetry of the winning
            // call.
            return Interlocked.CompareExchange(ref m_aggregateFunctions, created, null) ?? created;
        }
    }
}
#pragma warning restore 1591
