#pragma warning disable 1591

namespace Opc.Ua
{
    using Opc.Ua;

    /// <summary>
    /// <summary>
    /// General folder used for structuring the AddressSpace.
    /// </summary>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class FolderTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// This type adds no members. It is returned by getters that resolve folder children, such
        /// as AggregateFunctions and EventTypes.
        /// </summary>
        public FolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore 1591
