#nullable enable
using System.CodeDom.Compiler;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client proxy for <see cref="ObjectTypeIds.NonTransparentRedundancyType"/>.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class NonTransparentRedundancyTypeClient : ServerRedundancyTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonTransparentRedundancyTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session.</param>
        /// <param name="objectId">The NodeId of the instance on the server.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public NonTransparentRedundancyTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
