#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS8618 // Non-nullable property/field must contain a non-null value (OPC UA types with XmlEncoder are safe)
#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS8603 // Possible null reference return (XmlEncoder decode result)

using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A client class for the ReaderGroupType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ReaderGroupTypeClient : PubSubGroupTypeClient
    {
        public ReaderGroupTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the AddDataSetReader method.
        /// </summary>
        public async ValueTask<NodeId> AddDataSetReaderAsync(
            DataSetReaderDataType configuration,
            CancellationToken ct = default)
        {
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            var response = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ReaderGroupType_AddDataSetReader, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddDataSetReader",
                ct,
                Variant.FromStructure(configuration)).ConfigureAwait(false);

            if (response.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetReader' returned fewer output arguments than expected.");
            }

            NodeId dataSetReaderNodeId;
            if (response[0].IsNull)
            {
                dataSetReaderNodeId = default;
            }
            else if (!response[0].TryGetValue(out dataSetReaderNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetReader' returned an unexpected value for output 'DataSetReaderNodeId'.");
            }

            return dataSetReaderNodeId;
        }

        /// <summary>
        /// Calls the RemoveDataSetReader method.
        /// </summary>
        public async ValueTask RemoveDataSetReaderAsync(
            NodeId dataSetReaderNodeId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ReaderGroupType_RemoveDataSetReader, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveDataSetReader",
                ct,
                Variant.From(dataSetReaderNodeId)).ConfigureAwait(false);
        }

        private PubSubDiagnosticsReaderGroupTypeClient? m_diagnostics;

        /// <summary>
        /// The Diagnostics child.
        /// </summary>
        public async ValueTask<PubSubDiagnosticsReaderGroupTypeClient?> GetDiagnosticsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_diagnostics is not null)
            {
                return m_diagnostics;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Diagnostics", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var clientObject = new PubSubDiagnosticsReaderGroupTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_diagnostics, clientObject, null) ?? clientObject;
        }

        private ReaderGroupMessageTypeClient? m_messageSettings;

        /// <summary>
        /// The MessageSettings child.
        /// </summary>
        public async ValueTask<ReaderGroupMessageTypeClient?> GetMessageSettingsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_messageSettings is not null)
            {
                return m_messageSettings;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "MessageSettings", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var clientObject = new ReaderGroupMessageTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_messageSettings, clientObject, null) ?? clientObject;
        }

        private ReaderGroupTransportTypeClient? m_transportSettings;

        /// <summary>
        /// The TransportSettings child.
        /// </summary>
        public async ValueTask<ReaderGroupTransportTypeClient?> GetTransportSettingsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_transportSettings is not null)
            {
                return m_transportSettings;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "TransportSettings", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var clientObject = new ReaderGroupTransportTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_transportSettings, clientObject, null) ?? clientObject;
        }
    }
}
