using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the IIeeeBaseEthernetPortType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class IIeeeBaseEthernetPortTypeClient : BaseInterfaceTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IIeeeBaseEthernetPortTypeClient"/> class.
        /// </summary>
        public IIeeeBaseEthernetPortTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
