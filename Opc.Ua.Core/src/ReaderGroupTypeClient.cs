using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client facet over an OPC UA ReaderGroupType instance.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ReaderGroupTypeClient : PubSubGroupTypeClient
    {
        private PubSubDiagnosticsReaderGroupTypeClient m_diagnostics;
        private ReaderGroupMessageTypeClient m_messageSettings;
        private ReaderGroupTransportTypeClient m_transportSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReaderGroupTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session used to communicate with the server.</param>
        /// <param name="objectId">The node ID of the underlying OPC UA object instance.</param>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        public ReaderGroupTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the OPC UA AddDataSetReader method on the server.
        /// </summary>
        /// <param name="configuration">The configuration of a data set reader.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<NodeId> AddDataSetReaderAsync(DataSetReaderDataType configuration, CancellationToken ct = default)
        {
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            ArrayOf<Variant> outputs = (await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ReaderGroupType_AddDataSetReader, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddDataSetReader",
                ct,
                Variant.FromStructure(configuration)).ConfigureAwait(false));
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetReader' returned fewer output arguments than expected.");
            }
            NodeId dataSetReaderNodeId;
            if (outputs[0].IsNull)
            {
                dataSetReaderNodeId = default;
            }
            else if (!outputs[0].TryGetValue(out dataSetReaderNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetReader' returned an unexpected value for output 'DataSetReaderNodeId'.");
            }
            return dataSetReaderNodeId;
        }

        /// <summary>
        /// Invokes the OPC UA RemoveDataSetReader method on the server.
        /// </summary>
        /// <param name="dataSetReaderNodeId">The DataSetReaders instance which should be removed.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        public async ValueTask RemoveDataSetReaderAsync(NodeId dataSetReaderNodeId, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ReaderGroupType_RemoveDataSetReader, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "RemoveDataSetReader",
                ct,
                Variant.From(dataSetReaderNodeId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the typed client facet over the server's Diagnostics child object.
        /// Returns null if the child object is absent in the server type.
        /// </summary>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<PubSubDiagnosticsReaderGroupTypeClient> GetDiagnosticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_diagnostics is not null)
            {
                return m_diagnostics;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Diagnostics", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            PubSubDiagnosticsReaderGroupTypeClient created = new PubSubDiagnosticsReaderGroupTypeClient(Session, childNodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_diagnostics, created, null) ?? created;
        }

        /// <summary>
        /// Gets the typed client facet over the server's MessageSettings child object.
        /// Returns null if the child object is absent in the server type.
        /// </summary>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<ReaderGroupMessageTypeClient> GetMessageSettingsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_messageSettings is not null)
            {
                return m_messageSettings;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "MessageSettings", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            ReaderGroupMessageTypeClient created = new ReaderGroupMessageTypeClient(Session, childNodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_messageSettings, created, null) ?? created;
        }

        /// <summary>
        /// Gets the typed client facet over the server's TransportSettings child object.
        /// Returns null if the child object is absent in the server type.
        /// </summary>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<ReaderGroupTransportTypeClient> GetTransportSettingsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_transportSettings is not null)
            {
                return m_transportSettings;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "TransportSettings", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            ReaderGroupTransportTypeClient created = new ReaderGroupTransportTypeClient(Session, childNodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_transportSettings, created, null) ?? created;
        }

    }
}
