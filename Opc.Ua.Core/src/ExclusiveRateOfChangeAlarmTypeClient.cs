using System.CodeDom.Compiler;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ExclusiveRateOfChangeAlarmTypeClient : ExclusiveLimitAlarmTypeClient
    {
        public ExclusiveRateOfChangeAlarmTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
