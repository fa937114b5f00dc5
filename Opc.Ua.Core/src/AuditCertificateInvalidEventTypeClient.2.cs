#nullable enable

using System.CodeDom.Compiler;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The AuditCertificateInvalidEventType
    /// Used to report the use of a Certificate or Certificate chain which contains an invalid Certificate.
    /// This is normally caused by an invalid signature.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AuditCertificateInvalidEventTypeClient : Opc.Ua.AuditCertificateEventTypeClient
    {
        #region Constructors
        public AuditCertificateInvalidEventTypeClient(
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
