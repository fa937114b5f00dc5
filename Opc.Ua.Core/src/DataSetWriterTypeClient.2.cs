using Opc.Ua;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class DataSetWriterTypeClient : BaseObjectTypeClient
    {
        private PubSubDiagnosticsDataSetWriterTypeClient m_diagnostics;
        private DataSetWriterMessageTypeClient m_messageSettings;
        private PubSubStatusTypeClient m_status;
        private DataSetWriterTransportTypeClient m_transportSettings;
        public DataSetWriterTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Fetches the Diagnostics child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<PubSubDiagnosticsDataSetWriterTypeClient> GetDiagnosticsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_diagnostics != null)
            {
                return m_diagnostics;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.Diagnostics,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new PubSubDiagnosticsDataSetWriterTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_diagnostics, fresh, null) ?? fresh;
        }
        /// <summary>
        /// Fetches the MessageSettings child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<DataSetWriterMessageTypeClient> GetMessageSettingsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_messageSettings != null)
            {
                return m_messageSettings;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.MessageSettings,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new DataSetWriterMessageTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_messageSettings, fresh, null) ?? fresh;
        }
        /// <summary>
        /// Fetches the Status child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<PubSubStatusTypeClient> GetStatusAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_status != null)
            {
                return m_status;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.Status,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new PubSubStatusTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_status, fresh, null) ?? fresh;
        }
        /// <summary>
        /// Fetches the TransportSettings child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<DataSetWriterTransportTypeClient> GetTransportSettingsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_transportSettings != null)
            {
                return m_transportSettings;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.TransportSettings,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new DataSetWriterTransportTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_transportSettings, fresh, null) ?? fresh;
        }
    }
}
