using Opc.Ua;
using System.Runtime.CompilerServices;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class EccBrainpoolP256r1ApplicationCertificateTypeClient : EccApplicationCertificateTypeClient
    {
        public EccBrainpoolP256r1ApplicationCertificateTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
