/*
 * Client wrapper for an Ethernet VLAN tag interface object, adding nothing beyond construction.
 */
#pragma warning disable 1591

namespace Opc.Ua
{
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// Ethernet VLAN tag.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class IIeeeTsnVlanTagTypeClient : BaseInterfaceTypeClient
    {
        /// <summary>
        /// All three arguments go unchanged to the interface base class, and nothing is resolved or
        /// cached here.
        /// </summary>
        public IIeeeTsnVlanTagTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore 1591
