#pragma warning disable CS1591

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Opc.Ua
{
    #region PubSubStatusTypeClient Class
#if COMPLEXTYPECLIENT_ASYNC
    /// <summary>
    /// A typed client for PubSubStatusType ua:Object nodes.
    /// </summary>
#else
    /// <summary>
    /// A typed client for PubSubStatusType ua:Object nodes.
    /// </summary>
#endif
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PubSubStatusTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes the client with the specified session and node ID.
        /// </summary>
#if COMPLEXTYPECLIENT_ASYNC_AOT
        /// <param name="session">A session implementation.</param>
#else
        /// <param name="session">A session implementation.</param>
#endif
        /// <param name="objectId">The node ID of the ua:Object.</param>
        /// <param name="telemetry">The telemetry context to use.</param>
        public PubSubStatusTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the Disable method.
        /// </summary>
        public async ValueTask DisableAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                     ExpandedNodeId.ToNodeId(MethodIds.PubSubStatusType_Disable, Session.MessageContext.NamespaceUris),
                     Namespaces.OpcUa,
                     "Disable",
                     ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Enable method.
        /// </summary>
        public async ValueTask EnableAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                     ExpandedNodeId.ToNodeId(MethodIds.PubSubStatusType_Enable, Session.MessageContext.NamespaceUris),
                     Namespaces.OpcUa,
                     "Enable",
                     ct).ConfigureAwait(false);
        }
    }

    #endregion
}
