#pragma warning disable 1591

namespace Opc.Ua
{
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// The set of allowable current states for finite state machine.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class FiniteStateMachineTypeClient : StateMachineTypeClient
    {
        /// <summary>
        /// This type adds no members. It exists so that finite-state-machine instances get their
        /// own client type above StateMachineTypeClient.
        /// </summary>
        public FiniteStateMachineTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore 1591
