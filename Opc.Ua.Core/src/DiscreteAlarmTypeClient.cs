/*
 * Wraps a DiscreteAlarm object. It inherits all behaviour from AlarmConditionTypeClient and only
 * forwards the constructor arguments.
 */
#pragma warning disable CS1591
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DiscreteAlarmTypeClient : AlarmConditionTypeClient
    {
        public DiscreteAlarmTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        
    }
}
