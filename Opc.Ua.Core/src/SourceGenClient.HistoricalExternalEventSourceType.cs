#pragma warning disable 1591

namespace Opc.Ua
{
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// A type for an object that represents an external data source from which Historical Events are retrieved.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class HistoricalExternalEventSourceTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// This type adds no members. It gives external historical event sources their own client
        /// type on top of the base object client.
        /// </summary>
        public HistoricalExternalEventSourceTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore 1591
