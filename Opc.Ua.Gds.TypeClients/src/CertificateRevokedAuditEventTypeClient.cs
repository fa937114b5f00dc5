#nullable enable
#pragma warning disable CS8625, CS8619, CS8524
namespace Opc.Ua.Gds
{
    using System.Xml.Serialization;
    using Opc.Ua;

    /// <summary>
    /// A typed proxy for a CertificateRevokedAuditEventType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public class CertificateRevokedAuditEventTypeClient : AuditUpdateMethodEventTypeClient
    {
        #region Constructors
        public CertificateRevokedAuditEventTypeClient(Opc.Ua.ISessionClient session, Opc.Ua.NodeId objectId, Opc.Ua.ITelemetryContext telemetry) : 
                base(session, objectId, telemetry)
        {
        }
        #endregion
    }
}
#pragma warning restore CS8625, CS8619, CS8524
#nullable restore
