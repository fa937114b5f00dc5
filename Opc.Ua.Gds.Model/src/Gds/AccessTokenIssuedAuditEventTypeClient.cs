using System.Collections.Frozen;
using Opc.Ua;
using Opc.Ua.Gds;
#if NET8_0_OR_GREATER
using System.Collections.Frozen;
#endif


using System.CodeDom.Compiler;

namespace Opc.Ua.Gds
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class AccessTokenIssuedAuditEventTypeClient : AuditUpdateMethodEventTypeClient
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="session">The session</param>
        /// <param name="objectId">The object id</param>
        /// <param name="telemetry">The telemetry context.</param>
        public AccessTokenIssuedAuditEventTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
    }
}
