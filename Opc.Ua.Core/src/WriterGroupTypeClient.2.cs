#nullable enable
#pragma warning disable CS1591
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client;

namespace Opc.Ua
{
    /// <summary>
    /// Client-side wrapper for WriterGroupType. Provides typed CallMethodAsync helpers.
    /// </summary>
    /// <summary>
    /// A node to manage a group of writers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class WriterGroupTypeClient : PubSubGroupTypeClient
    {
        #region Constructors

        /// <summary>
        /// Creates a new <see cref="WriterGroupTypeClient"/> instance.
        /// </summary>
        public WriterGroupTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        #endregion

        #region Method Calls

        /// <summary>
        /// Add a dataset writer to a writer goup.
        /// </summary>
        public async ValueTask<NodeId> AddDataSetWriterAsync(
            DataSetWriterDataType configuration,
            CancellationToken ct = default)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            var _outputs = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.WriterGroupType_AddDataSetWriter, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddDataSetWriter",
                ct,
                Variant.FromStructure(configuration)).ConfigureAwait(false);
            if (_outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetWriter' returned fewer output arguments than expected.");
            }
            NodeId dataSetWriterNodeId;
            if (_outputs[0].IsNull)
            {
                dataSetWriterNodeId = default;
            }
            else if (!_outputs[0].TryGetValue(out dataSetWriterNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetWriter' returned an unexpected value for output 'DataSetWriterNodeId'.");
            }

            return dataSetWriterNodeId;
        }

        /// <summary>
        /// Remove a dataset writer from a writer group.
        /// </summary>
        public async ValueTask RemoveDataSetWriterAsync(
            NodeId dataSetWriterNodeId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.WriterGroupType_RemoveDataSetWriter, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveDataSetWriter",
                ct,
                Variant.From(dataSetWriterNodeId)).ConfigureAwait(false);
        }
        #endregion

        #region Child Accessors

        /// <summary>
        /// Gets the Diagnostics of the WriterGroup.
        /// </summary>
        public async ValueTask<PubSubDiagnosticsWriterGroupTypeClient?> GetDiagnosticsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_diagnostics != null)
            {
                return m_diagnostics;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Diagnostics", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var client = new PubSubDiagnosticsWriterGroupTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_diagnostics, client, null) ?? client;
        }
        /// <summary>
        /// Gets the MessageSettings of the WriterGroup.
        /// </summary>
        public async ValueTask<WriterGroupMessageTypeClient?> GetMessageSettingsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_messageSettings != null)
            {
                return m_messageSettings;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "MessageSettings", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var client = new WriterGroupMessageTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_messageSettings, client, null) ?? client;
        }
        /// <summary>
        /// Gets the TransportSettings of the WriterGroup.
        /// </summary>
        public async ValueTask<WriterGroupTransportTypeClient?> GetTransportSettingsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_transportSettings != null)
            {
                return m_transportSettings;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "TransportSettings", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var client = new WriterGroupTransportTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_transportSettings, client, null) ?? client;
        }
        #endregion

        #region Private Fields

        private PubSubDiagnosticsWriterGroupTypeClient? m_diagnostics;
        private WriterGroupMessageTypeClient? m_messageSettings;
        private WriterGroupTransportTypeClient? m_transportSettings;

        #endregion
    }
}
#pragma warning restore CS1591
#nullable disable
