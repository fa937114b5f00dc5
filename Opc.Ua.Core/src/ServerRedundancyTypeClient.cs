namespace Opc.Ua
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Provides typed access to ServerRedundancyType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ServerRedundancyTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="session">The session to use.</param>
        /// <param name="objectId">The node id of the object instance.</param>
        /// <param name="telemetry">The telemetry context for logging.</param>
        public ServerRedundancyTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
