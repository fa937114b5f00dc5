/*
 * Wraps an EccCurve448ApplicationCertificate object. It adds nothing to
 * EccApplicationCertificateTypeClient and just forwards the constructor arguments.
 */
#pragma warning disable CS1591
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class EccCurve448ApplicationCertificateTypeClient : EccApplicationCertificateTypeClient
    {
        public EccCurve448ApplicationCertificateTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        
    }
}
