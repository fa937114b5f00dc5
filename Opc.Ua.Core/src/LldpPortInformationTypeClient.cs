using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class LldpPortInformationTypeClient : BaseObjectTypeClient
    {
        private FolderTypeClient? m_remoteSystemsData;

        public LldpPortInformationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// The Remote Systems received by this Port.
        /// </summary>
        public async ValueTask<FolderTypeClient?> GetRemoteSystemsDataAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_remoteSystemsData != null)
            {
                return m_remoteSystemsData;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RemoteSystemsData", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            FolderTypeClient typeClient = new(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_remoteSystemsData, typeClient, null) ?? typeClient;
        }
    }
}
