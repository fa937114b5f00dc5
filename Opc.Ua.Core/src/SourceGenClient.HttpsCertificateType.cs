#pragma warning disable 1591

namespace Opc.Ua
{
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// A type of certificate represented by X509v3 certificate that contains an OPTIONAL Application URI in the subjectAltName.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class HttpsCertificateTypeClient : CertificateTypeClient
    {
        /// <summary>
        /// This type adds no members. It only specializes CertificateTypeClient for HTTPS
        /// certificate objects.
        /// </summary>
        public HttpsCertificateTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore 1591
