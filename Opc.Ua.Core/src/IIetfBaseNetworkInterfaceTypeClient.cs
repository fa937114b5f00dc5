using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the IIetfBaseNetworkInterfaceType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class IIetfBaseNetworkInterfaceTypeClient : BaseInterfaceTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IIetfBaseNetworkInterfaceTypeClient"/> class.
        /// </summary>
        public IIetfBaseNetworkInterfaceTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
