/*
 * Client wrapper for the listener side of a TSN network interface stream configuration. It
 * specializes the TSN interface configuration client and adds nothing of its own.
 */
#pragma warning disable 1591

namespace Opc.Ua
{
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// TSN network interface listener side stream configuration.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class IIeeeTsnInterfaceConfigurationListenerTypeClient : IIeeeTsnInterfaceConfigurationTypeClient
    {
        /// <summary>
        /// Passes its arguments to the TSN interface configuration client, which in turn passes
        /// them unchanged to the interface base class.
        /// </summary>
        public IIeeeTsnInterfaceConfigurationListenerTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore 1591
