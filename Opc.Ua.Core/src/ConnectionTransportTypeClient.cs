using Opc.Ua.Types;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client for OPC UA object type ConnectionTransportType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ConnectionTransportTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance bound to the specified session and node.
        /// </summary>
        public ConnectionTransportTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
