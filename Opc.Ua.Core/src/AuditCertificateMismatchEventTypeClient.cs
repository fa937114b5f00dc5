using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Microsoft.Extensions.Logging;

#pragma warning disable CS1591, CS8625

namespace Opc.Ua
{
    #region AuditCertificateMismatchEventType Class
    /// <summary>
    /// Stores an instance of the AuditCertificateMismatchEventType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class AuditCertificateMismatchEventTypeClient : AuditCertificateEventTypeClient
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="AuditCertificateMismatchEventTypeClient"/> class.
        /// </summary>
        public AuditCertificateMismatchEventTypeClient(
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
