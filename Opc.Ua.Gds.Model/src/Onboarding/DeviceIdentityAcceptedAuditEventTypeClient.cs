/*
 * Adds nothing to its base client; the constructor hands session, node id and telemetry straight
 * through.
 */
#nullable enable

namespace Opc.Ua.Onboarding
{
    public class DeviceIdentityAcceptedAuditEventTypeClient : DeviceRegistrationAuditEventTypeClient
    {
        public DeviceIdentityAcceptedAuditEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
