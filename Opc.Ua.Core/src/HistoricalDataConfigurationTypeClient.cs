/*
 * Gives typed, lazily created clients for two children of a historical data configuration object:
 * AggregateConfiguration and the AggregateFunctions folder. Each getter returns its cached client
 * if one is present. Otherwise it resolves the child by name in the OPC UA namespace, wraps it on
 * the same Session, and publishes it with a compare-and-swap so racing callers share one instance.
 * A child that resolves to a null NodeId gives null and is not cached.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the HistoricalDataConfigurationType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class HistoricalDataConfigurationTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Written only by GetAggregateConfigurationAsync's compare-and-swap, and null until that
        /// child resolves.
        /// </summary>
        private AggregateConfigurationTypeClient m_aggregateConfiguration;
        private FolderTypeClient m_aggregateFunctions;
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalDataConfigurationTypeClient"/> class.
        /// </summary>
        public HistoricalDataConfigurationTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>
        /// Returns the AggregateConfiguration child client.
        /// </summary>
        public async ValueTask<AggregateConfigurationTypeClient> GetAggregateConfigurationAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_aggregateConfiguration != null) return m_aggregateConfiguration;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "AggregateConfiguration", ct).ConfigureAwait(false);
            // A miss is not cached: a null NodeId returns null, so a later call retries the
            // lookup.
            if (childId.IsNull) return null;
            var result = new AggregateConfigurationTypeClient(Session, childId, telemetry);
            // If another caller published first, its instance is returned and the one built here
            // is dropped.
            return System.Threading.Interlocked.CompareExchange(ref m_aggregateConfiguration, result, null) ?? result;
        }
        /// <summary>
        /// Returns the AggregateFunctions child client.
        /// </summary>
        public async ValueTask<FolderTypeClient> GetAggregateFunctionsAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_aggregateFunctions != null) return m_aggregateFunctions;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "AggregateFunctions", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new FolderTypeClient(Session, childId, telemetry);
            // Same publication rule as GetAggregateConfigurationAsync, for the folder client.
            return System.Threading.Interlocked.CompareExchange(ref m_aggregateFunctions, result, null) ?? result;
        }
    }
}
