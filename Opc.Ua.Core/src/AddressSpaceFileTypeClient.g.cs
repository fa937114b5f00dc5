using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Strong-typed client wrapper for the AddressSpaceFileType type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AddressSpaceFileTypeClient : FileTypeClient
    {
        /// <summary>
        /// Initializes a new instance from an existing session.
        /// </summary>
        public AddressSpaceFileTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the ExportNamespace method.
        /// </summary>
        public async ValueTask ExportNamespaceAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AddressSpaceFileType_ExportNamespace, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "ExportNamespace", ct).ConfigureAwait(false);
        }
    }
}
