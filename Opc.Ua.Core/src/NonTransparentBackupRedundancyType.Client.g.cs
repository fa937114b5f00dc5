#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client proxy for <see cref="ObjectTypeIds.NonTransparentBackupRedundancyType"/>.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class NonTransparentBackupRedundancyTypeClient : NonTransparentRedundancyTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonTransparentBackupRedundancyTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session.</param>
        /// <param name="objectId">The NodeId of the instance on the server.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public NonTransparentBackupRedundancyTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the Failover method.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask FailoverAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.NonTransparentBackupRedundancyType_Failover, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Failover",
                ct
            ).ConfigureAwait(false);
        }
    }
}
