#pragma warning disable CS1591

using System;
using Microsoft.Extensions.DependencyInjection;

namespace Opc.Ua
{
    #region PubSubTransportLimitsExceedEventTypeClient Class
#if COMPLEXTYPECLIENT_ASYNC
    /// <summary>
    /// A typed client for PubSubTransportLimitsExceedEventType ua:Object nodes.
    /// </summary>
#else
    /// <summary>
    /// A typed client for PubSubTransportLimitsExceedEventType ua:Object nodes.
    /// </summary>
#endif
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PubSubTransportLimitsExceedEventTypeClient : PubSubStatusEventTypeClient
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
        public PubSubTransportLimitsExceedEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    #endregion
}
