using Opc.Ua;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class DataSetReaderTypeClient : BaseObjectTypeClient
    {
        private PubSubDiagnosticsDataSetReaderTypeClient m_diagnostics;
        private DataSetReaderMessageTypeClient m_messageSettings;
        private PubSubStatusTypeClient m_status;
        private SubscribedDataSetTypeClient m_subscribedDataSet;
        private DataSetReaderTransportTypeClient m_transportSettings;
        public DataSetReaderTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the CreateDataSetMirror method.
        /// </summary>
        public async ValueTask<NodeId> CreateDataSetMirrorAsync(
            string parentNodeName,
            ArrayOf<RolePermissionType> rolePermissions,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetReaderType_CreateDataSetMirror, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "CreateDataSetMirror",
                ct,
                Variant.From(parentNodeName),
                Variant.FromStructure<RolePermissionType>(rolePermissions)).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'CreateDataSetMirror' returned fewer output arguments than expected.");
            }

            NodeId parentNodeId = outputArguments[0].IsNull ? default : outputArguments[0].GetNodeId();

            return parentNodeId;
        }

        /// <summary>
        /// Invokes the CreateTargetVariables method.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> CreateTargetVariablesAsync(
            ConfigurationVersionDataType configurationVersion,
            ArrayOf<FieldTargetDataType> targetVariablesToAdd,
            CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(configurationVersion);

            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetReaderType_CreateTargetVariables, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "CreateTargetVariables",
                ct,
                Variant.FromStructure<ConfigurationVersionDataType>(configurationVersion),
                Variant.FromStructure<FieldTargetDataType>(targetVariablesToAdd)).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'CreateTargetVariables' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> addResults = outputArguments[0].IsNull ? default : outputArguments[0].GetStatusCodeArray();

            return addResults;
        }

        /// <summary>
        /// Fetches the Diagnostics child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<PubSubDiagnosticsDataSetReaderTypeClient> GetDiagnosticsAsync(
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

            var fresh = new PubSubDiagnosticsDataSetReaderTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_diagnostics, fresh, null) ?? fresh;
        }
        /// <summary>
        /// Fetches the MessageSettings child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<DataSetReaderMessageTypeClient> GetMessageSettingsAsync(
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

            var fresh = new DataSetReaderMessageTypeClient(Session, childNodeId, telemetry);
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
        /// Fetches the SubscribedDataSet child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<SubscribedDataSetTypeClient> GetSubscribedDataSetAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_subscribedDataSet != null)
            {
                return m_subscribedDataSet;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.SubscribedDataSet,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new SubscribedDataSetTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_subscribedDataSet, fresh, null) ?? fresh;
        }
        /// <summary>
        /// Fetches the TransportSettings child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<DataSetReaderTransportTypeClient> GetTransportSettingsAsync(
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

            var fresh = new DataSetReaderTransportTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_transportSettings, fresh, null) ?? fresh;
        }
    }
}
