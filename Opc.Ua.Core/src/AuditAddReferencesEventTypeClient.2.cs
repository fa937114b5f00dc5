#nullable enable

using System.CodeDom.Compiler;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The AuditAddReferencesEventType
    /// Used to report changes to Node.ReferencesAdded made by a Client using the AddReferences Service.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AuditAddReferencesEventTypeClient : Opc.Ua.AuditNodeManagementEventTypeClient
    {
        #region Constructors
        public AuditAddReferencesEventTypeClient(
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
