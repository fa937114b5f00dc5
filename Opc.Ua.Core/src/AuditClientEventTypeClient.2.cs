#nullable enable

using System.CodeDom.Compiler;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The AuditClientEventType
    /// Base type for events which may be the result of a mismatch in the client/server configuration.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AuditClientEventTypeClient : Opc.Ua.AuditEventTypeClient
    {
        #region Constructors
        public AuditClientEventTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        #endregion
    }
    #endregion
}
#nullable restore
