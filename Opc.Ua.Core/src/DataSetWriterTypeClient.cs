/*
 * Wraps a DataSetWriter object and hands out wrappers for four of its children: Diagnostics,
 * MessageSettings, Status and TransportSettings. Each getter returns the cached wrapper when one
 * exists. Otherwise it resolves the child by namespace URI and name and publishes a new wrapper
 * with Interlocked.CompareExchange, so racing callers get the same instance. Failed resolutions
 * are not cached.
 */
#pragma warning disable CS1591
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DataSetWriterTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Null until first successful resolution; afterwards fixed, since the only write is a
        /// compare-exchange against null.
        /// </summary>
        private PubSubDiagnosticsDataSetWriterTypeClient? m_diagnostics;
        private DataSetWriterMessageTypeClient? m_messageSettings;
        private PubSubStatusTypeClient? m_status;
        private DataSetWriterTransportTypeClient? m_transportSettings;

        public DataSetWriterTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        
        /// <summary>
        /// The telemetry used is the one passed on the first call that creates the wrapper; later
        /// calls reuse that wrapper unchanged.
        /// </summary>
        public async ValueTask<PubSubDiagnosticsDataSetWriterTypeClient?> GetDiagnosticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_diagnostics;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Diagnostics", ct).ConfigureAwait(false);
            // A null NodeId returns null without caching, so a child that appears later can still
            // be found by a repeated call.
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new PubSubDiagnosticsDataSetWriterTypeClient(Session, childNodeId, telemetry);
            // If another caller stored a wrapper first, that one is returned and the locally built
            // client is discarded.
            return Interlocked.CompareExchange(ref m_diagnostics, client, null) ?? client;
        }
        
        /// <summary>
        /// Resolves the MessageSettings child the same way and caches a
        /// DataSetWriterMessageTypeClient.
        /// </summary>
        public async ValueTask<DataSetWriterMessageTypeClient?> GetMessageSettingsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_messageSettings;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "MessageSettings", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new DataSetWriterMessageTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_messageSettings, client, null) ?? client;
        }
        
        /// <summary>
        /// Resolves the Status child and caches a PubSubStatusTypeClient.
        /// </summary>
        public async ValueTask<PubSubStatusTypeClient?> GetStatusAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_status;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Status", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new PubSubStatusTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_status, client, null) ?? client;
        }
        
        /// <summary>
        /// Resolves the TransportSettings child and caches a DataSetWriterTransportTypeClient.
        /// </summary>
        public async ValueTask<DataSetWriterTransportTypeClient?> GetTransportSettingsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_transportSettings;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "TransportSettings", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new DataSetWriterTransportTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_transportSettings, client, null) ?? client;
        }
    }
}
