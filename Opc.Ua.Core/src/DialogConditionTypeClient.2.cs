using Opc.Ua;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class DialogConditionTypeClient : ConditionTypeClient
    {
        public DialogConditionTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>
        /// Set the response to the latest prompt.
        /// </summary>
        public async ValueTask RespondAsync(
            int selectedResponse,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DialogConditionType_Respond, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "Respond",
                ct,
                Variant.From(selectedResponse)).ConfigureAwait(false);

        }
        /// <summary>
        /// Set the response to the latest prompt.
        /// </summary>
        public async ValueTask Respond2Async(
            int selectedResponse,
            LocalizedText comment,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DialogConditionType_Respond2, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "Respond2",
                ct,
                Variant.From(selectedResponse),
                Variant.From(comment)).ConfigureAwait(false);

        }
    }
}
