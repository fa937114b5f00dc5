using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Microsoft.Extensions.Logging;

#pragma warning disable CS1591, CS8625

namespace Opc.Ua
{
    #region AuditChannelEventType Class
    /// <summary>
    /// Stores an instance of the AuditChannelEventType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class AuditChannelEventTypeClient : AuditSecurityEventTypeClient
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="AuditChannelEventTypeClient"/> class.
        /// </summary>
        public AuditChannelEventTypeClient(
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
