using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Strong-typed client wrapper for the AlarmMetricsType type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AlarmMetricsTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance from an existing session.
        /// </summary>
        public AlarmMetricsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the Reset method.
        /// </summary>
        public async ValueTask ResetAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmMetricsType_Reset, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Reset", ct).ConfigureAwait(false);
        }
    }
}
