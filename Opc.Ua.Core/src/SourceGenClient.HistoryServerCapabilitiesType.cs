/*
 * Client wrapper for a history server capabilities object. Its single getter finds the
 * AggregateFunctions folder by browse name in the standard namespace, wraps it as a folder client
 * and caches that wrapper in a field.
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
    /// Specifies the capabilities of a history server.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class HistoryServerCapabilitiesTypeClient : BaseObjectTypeClient
    {
        private FolderTypeClient? m_aggregateFunctions;

        public HistoryServerCapabilitiesTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// <summary>
        /// Folder containing all of the supported aggregates.
        /// </summary>
        /// <returns>
        /// The FolderTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<FolderTypeClient?> GetAggregateFunctionsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            // Once cached, the folder is returned with no lookup. Before that, a null lookup
            // result is returned as null and not stored.
            if (m_aggregateFunctions != null)
            {
                return m_aggregateFunctions;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "AggregateFunctions", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new FolderTypeClient(Session, childId, telemetry);
            // CompareExchange stores the new wrapper only if the field is still null and returns
            // any wrapper already there, so racing callers all end up with the same folder client.
            return Interlocked.CompareExchange(ref m_aggregateFunctions, created, null) ?? created;
        }
    }
}
#pragma warning restore 1591
