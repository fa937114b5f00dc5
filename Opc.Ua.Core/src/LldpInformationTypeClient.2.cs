using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class LldpInformationTypeClient : BaseObjectTypeClient
    {
        private LldpLocalSystemTypeClient m_localSystemData;

        private FolderTypeClient m_ports;

        private LldpRemoteStatisticsTypeClient m_remoteStatistics;

        public LldpInformationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        public async ValueTask<LldpLocalSystemTypeClient?> GetLocalSystemDataAsync(ITelemetryContext? telemetry, CancellationToken ct = default)
        {
            if (m_localSystemData is not null)
            {
                return m_localSystemData;
            }

            NodeId resolvedNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "LocalSystemData", ct).ConfigureAwait(false);
            if (resolvedNodeId.IsNull)
            {
                return null;
            }

            var __created = new LldpLocalSystemTypeClient(Session, resolvedNodeId, telemetry!);
            return System.Threading.Interlocked.CompareExchange(ref m_localSystemData, __created, null) ?? __created;
        }

        public async ValueTask<FolderTypeClient?> GetPortsAsync(ITelemetryContext? telemetry, CancellationToken ct = default)
        {
            if (m_ports is not null)
            {
                return m_ports;
            }

            NodeId resolvedNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Ports", ct).ConfigureAwait(false);
            if (resolvedNodeId.IsNull)
            {
                return null;
            }

            var __created = new FolderTypeClient(Session, resolvedNodeId, telemetry!);
            return System.Threading.Interlocked.CompareExchange(ref m_ports, __created, null) ?? __created;
        }

        public async ValueTask<LldpRemoteStatisticsTypeClient?> GetRemoteStatisticsAsync(ITelemetryContext? telemetry, CancellationToken ct = default)
        {
            if (m_remoteStatistics is not null)
            {
                return m_remoteStatistics;
            }

            NodeId resolvedNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RemoteStatistics", ct).ConfigureAwait(false);
            if (resolvedNodeId.IsNull)
            {
                return null;
            }

            var __created = new LldpRemoteStatisticsTypeClient(Session, resolvedNodeId, telemetry!);
            return System.Threading.Interlocked.CompareExchange(ref m_remoteStatistics, __created, null) ?? __created;
        }
    }
}
