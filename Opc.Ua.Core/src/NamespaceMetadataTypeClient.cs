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
    public class NamespaceMetadataTypeClient : BaseObjectTypeClient
    {
        private AddressSpaceFileTypeClient m_namespaceFile;

        public NamespaceMetadataTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        public async ValueTask<AddressSpaceFileTypeClient?> GetNamespaceFileAsync(ITelemetryContext? telemetry, CancellationToken ct = default)
        {
            if (m_namespaceFile is not null)
            {
                return m_namespaceFile;
            }

            NodeId resolvedNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "NamespaceFile", ct).ConfigureAwait(false);
            if (resolvedNodeId.IsNull)
            {
                return null;
            }

            var __created = new AddressSpaceFileTypeClient(Session, resolvedNodeId, telemetry!);
            return System.Threading.Interlocked.CompareExchange(ref m_namespaceFile, __created, null) ?? __created;
        }
    }
}
