#nullable enable

using System.CodeDom.Compiler;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The ApplicationConfigurationFolderType
    /// This type defines a folder containing application configuration information for the Server.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ApplicationConfigurationFolderTypeClient : Opc.Ua.FolderTypeClient
    {
        #region Constructors
        public ApplicationConfigurationFolderTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        #endregion
    }
    #endregion
}
#nullable restore
