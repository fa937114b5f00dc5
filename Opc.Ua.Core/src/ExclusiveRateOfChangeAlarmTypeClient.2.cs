using Opc.Ua;
using System.CodeDom.Compiler;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Client-side typed proxy for the ExclusiveRateOfChangeAlarmType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ExclusiveRateOfChangeAlarmTypeClient : ExclusiveLimitAlarmTypeClient
    {

        /// <summary>
        /// Initializes a new client wrapper for the node identified by
        /// <paramref name="objectId"/>.
        /// </summary>
        public ExclusiveRateOfChangeAlarmTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(
                session,
                objectId,
                telemetry)
        {
        }
    }
}
