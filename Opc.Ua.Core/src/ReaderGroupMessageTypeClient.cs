using Opc.Ua;
using System.CodeDom.Compiler;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client facet over an OPC UA ReaderGroupMessageType instance.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ReaderGroupMessageTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReaderGroupMessageTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session used to communicate with the server.</param>
        /// <param name="objectId">The node ID of the underlying OPC UA object instance.</param>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        public ReaderGroupMessageTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
