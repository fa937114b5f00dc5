#pragma warning disable 1591

namespace Opc.Ua
{
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// Classification for alarm conditions with a high degree of structure.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class HighlyManagedAlarmConditionClassTypeClient : BaseConditionClassTypeClient
    {
        /// <summary>
        /// This type adds no members. It marks this condition class as its own client type under
        /// BaseConditionClassTypeClient.
        /// </summary>
        public HighlyManagedAlarmConditionClassTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore 1591
