using System;
using System.Threading;
using System.Threading.Tasks;
namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubConnectionTypeClient : BaseObjectTypeClient
    {
        private NetworkAddressTypeClient m_address;
        private PubSubDiagnosticsConnectionTypeClient m_diagnostics;
        private PubSubStatusTypeClient m_status;
        private ConnectionTransportTypeClient m_transportSettings;
        public PubSubConnectionTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Adds a new ReaderGroup to the PubSubConnection.
        /// </summary>
        /// <param name="configuration">No description available.</param>
        /// <returns>No description available.</returns>
        public async ValueTask<NodeId> AddReaderGroupAsync(ReaderGroupDataType configuration, CancellationToken ct = default)
        {
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubConnectionType_AddReaderGroup, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "AddReaderGroup", ct, Variant.FromStructure(configuration)).ConfigureAwait(false);

            if (output.Count < 1)
            {
                throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'AddReaderGroup' returned fewer output arguments than expected.");
            }
            NodeId tmpGroupId = default;
            NodeId groupId = output[0].IsNull
                ? default
                : output[0].TryGetValue(ref tmpGroupId)
                    ? tmpGroupId
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'AddReaderGroup' returned an unexpected value for output 'GroupId'.");

            return groupId;
        }

        /// <summary>
        /// Adds a new WriterGroup to the PubSubConnection.
        /// </summary>
        /// <param name="configuration">No description available.</param>
        /// <returns>No description available.</returns>
        public async ValueTask<NodeId> AddWriterGroupAsync(WriterGroupDataType configuration, CancellationToken ct = default)
        {
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubConnectionType_AddWriterGroup, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "AddWriterGroup", ct, Variant.FromStructure(configuration)).ConfigureAwait(false);

            if (output.Count < 1)
            {
                throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'AddWriterGroup' returned fewer output arguments than expected.");
            }
            NodeId tmpGroupId = default;
            NodeId groupId = output[0].IsNull
                ? default
                : output[0].TryGetValue(ref tmpGroupId)
                    ? tmpGroupId
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'AddWriterGroup' returned an unexpected value for output 'GroupId'.");

            return groupId;
        }

        /// <summary>
        /// Removes a group from the PubSubConnection.
        /// </summary>
        /// <param name="groupId">No description available.</param>
        public async ValueTask RemoveGroupAsync(NodeId groupId, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubConnectionType_RemoveGroup, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "RemoveGroup", ct, Variant.From(groupId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the 'Address' child element.
        /// </summary>
        /// <returns>No description available.</returns>
        public async ValueTask<NetworkAddressTypeClient> GetAddressAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_address is not null)
            {
                return m_address;
            }
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Address", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var client = new NetworkAddressTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_address, client, null) ?? client;
        }

        /// <summary>
        /// Gets the 'Diagnostics' child element.
        /// </summary>
        /// <returns>No description available.</returns>
        public async ValueTask<PubSubDiagnosticsConnectionTypeClient> GetDiagnosticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_diagnostics is not null)
            {
                return m_diagnostics;
            }
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Diagnostics", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var client = new PubSubDiagnosticsConnectionTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_diagnostics, client, null) ?? client;
        }

        /// <summary>
        /// Gets the 'Status' child element.
        /// </summary>
        /// <returns>No description available.</returns>
        public async ValueTask<PubSubStatusTypeClient> GetStatusAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_status is not null)
            {
                return m_status;
            }
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Status", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var client = new PubSubStatusTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_status, client, null) ?? client;
        }

        /// <summary>
        /// Gets the 'TransportSettings' child element.
        /// </summary>
        /// <returns>No description available.</returns>
        public async ValueTask<ConnectionTransportTypeClient> GetTransportSettingsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_transportSettings is not null)
            {
                return m_transportSettings;
            }
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "TransportSettings", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var client = new ConnectionTransportTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_transportSettings, client, null) ?? client;
        }
    }
}
