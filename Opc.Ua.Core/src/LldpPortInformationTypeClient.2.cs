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
    public class LldpPortInformationTypeClient : BaseObjectTypeClient
    {
        private FolderTypeClient m_remoteSystemsData;

        public LldpPortInformationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        public async ValueTask<FolderTypeClient?> GetRemoteSystemsDataAsync(ITelemetryContext? telemetry, CancellationToken ct = default)
        {
            if (m_remoteSystemsData is not null)
            {
                return m_remoteSystemsData;
            }

            NodeId resolvedNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RemoteSystemsData", ct).ConfigureAwait(false);
            if (resolvedNodeId.IsNull)
            {
                return null;
            }

            var __created = new FolderTypeClient(Session, resolvedNodeId, telemetry!);
            return System.Threading.Interlocked.CompareExchange(ref m_remoteSystemsData, __created, null) ?? __created;
        }
    }
}
