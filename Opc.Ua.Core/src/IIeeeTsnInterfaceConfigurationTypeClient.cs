using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the IIeeeTsnInterfaceConfigurationType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class IIeeeTsnInterfaceConfigurationTypeClient : BaseInterfaceTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IIeeeTsnInterfaceConfigurationTypeClient"/> class.
        /// </summary>
        public IIeeeTsnInterfaceConfigurationTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
