#nullable enable

using System.CodeDom.Compiler;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The AuditConditionEventType
    /// Used to report that a Condition has changed state.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AuditConditionEventTypeClient : Opc.Ua.AuditUpdateMethodEventTypeClient
    {
        #region Constructors
        public AuditConditionEventTypeClient(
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
