using System.CodeDom.Compiler;

#pragma warning disable CS1591, CS8625

namespace Opc.Ua.Onboarding
{
    #region DeviceRegistrationAuditEventType Class
    /// <summary>
    /// Stores an instance of the DeviceRegistrationAuditEventType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DeviceRegistrationAuditEventTypeClient : AuditEventTypeClient
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceRegistrationAuditEventTypeClient"/> class.
        /// </summary>
        public DeviceRegistrationAuditEventTypeClient(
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
