using Opc.Ua;
namespace Opc.Ua.Gds
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public class AccessTokenIssuedAuditEventTypeClient : AuditUpdateMethodEventTypeClient
    {
        public AccessTokenIssuedAuditEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
