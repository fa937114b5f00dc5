#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#nullable enable

namespace Opc.Ua
{

    #region SystemConditionClassTypeClient Class
    #if (!OPCUA_EXCLUDE_SystemConditionClassTypeClient)
    /// <summary>
    /// Client for SystemConditionClassType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class SystemConditionClassTypeClient : BaseConditionClassTypeClient
    {
        #region Constructors, Destructor, Initialization

        /// <summary>
        /// Creates an instance of the client based on a session and nodeId.
        /// </summary>
        /// <param name="session"> The session to use. </param>
        /// <param name="objectId"> The object identifier of the current object instance. </param>
        /// <param name="telemetry"> The telemetry context. </param>
        public SystemConditionClassTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        #endregion
    }
    #endif
    #endregion

}
