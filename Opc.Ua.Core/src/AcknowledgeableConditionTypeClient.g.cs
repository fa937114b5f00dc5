using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Strong-typed client wrapper for the AcknowledgeableConditionType type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AcknowledgeableConditionTypeClient : ConditionTypeClient
    {
        /// <summary>
        /// Initializes a new instance from an existing session.
        /// </summary>
        public AcknowledgeableConditionTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the Acknowledge method.
        /// </summary>
        public async ValueTask AcknowledgeAsync(ByteString eventId, LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AcknowledgeableConditionType_Acknowledge, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Acknowledge", ct, Variant.From(eventId), Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Confirm method.
        /// </summary>
        public async ValueTask ConfirmAsync(ByteString eventId, LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AcknowledgeableConditionType_Confirm, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Confirm", ct, Variant.From(eventId), Variant.From(comment)).ConfigureAwait(false);
        }
    }
}
