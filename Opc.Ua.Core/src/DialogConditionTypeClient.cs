/*
 * Wraps a dialog condition and adds two calls that send a chosen response to the server. Both
 * convert the ExpandedNodeId method id with the session's namespace table and discard any output
 * arguments.
 */
#pragma warning disable CS1591
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DialogConditionTypeClient : ConditionTypeClient
    {
        public DialogConditionTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Sends only the integer selectedResponse; no range check is made here.
        /// </summary>
        public async ValueTask RespondAsync(int selectedResponse, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DialogConditionType_Respond, Session.MessageContext.NamespaceUris),
            "http://opcfoundation.org/UA/",
            "Respond",
                ct,
                Variant.From(selectedResponse)).ConfigureAwait(false);
        }
        /// <summary>
        /// Same as RespondAsync but also sends the LocalizedText comment, after the response index.
        /// </summary>
        public async ValueTask Respond2Async(int selectedResponse, LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DialogConditionType_Respond2, Session.MessageContext.NamespaceUris),
            "http://opcfoundation.org/UA/",
            "Respond2",
                ct,
                Variant.From(selectedResponse),
                Variant.From(comment)).ConfigureAwait(false);
        }
    }
}
