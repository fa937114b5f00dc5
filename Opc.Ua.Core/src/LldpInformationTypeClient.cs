using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class LldpInformationTypeClient : BaseObjectTypeClient
    {
        private LldpLocalSystemTypeClient? m_localSystemData;
        private FolderTypeClient? m_ports;
        private LldpRemoteStatisticsTypeClient? m_remoteStatistics;

        public LldpInformationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// A component containing status and reporting information for the Local System.
        /// </summary>
        public async ValueTask<LldpLocalSystemTypeClient?> GetLocalSystemDataAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_localSystemData != null)
            {
                return m_localSystemData;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "LocalSystemData", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            LldpLocalSystemTypeClient typeClient = new(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_localSystemData, typeClient, null) ?? typeClient;
        }

        /// <summary>
        /// The Ports exposed by the Local System.
        /// </summary>
        public async ValueTask<FolderTypeClient?> GetPortsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_ports != null)
            {
                return m_ports;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Ports", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            FolderTypeClient typeClient = new(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_ports, typeClient, null) ?? typeClient;
        }

        /// <summary>
        /// General LLDP statistics for the Local System gathered from the Remote Systems.
        /// </summary>
        public async ValueTask<LldpRemoteStatisticsTypeClient?> GetRemoteStatisticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_remoteStatistics != null)
            {
                return m_remoteStatistics;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RemoteStatistics", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            LldpRemoteStatisticsTypeClient typeClient = new(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_remoteStatistics, typeClient, null) ?? typeClient;
        }
    }
}
