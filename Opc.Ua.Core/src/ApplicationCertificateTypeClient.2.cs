#nullable enable

using System.CodeDom.Compiler;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The ApplicationCertificateType
    /// An instance of this ObjectType describes the application certificate.
    /// The ObjectType is subtype of the CertificateType defined in [UA Part 5], 7.2.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ApplicationCertificateTypeClient : Opc.Ua.CertificateTypeClient
    {
        #region Constructors
        public ApplicationCertificateTypeClient(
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
