using System.CodeDom.Compiler;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Strong-typed client wrapper for the AlarmGroupType type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AlarmGroupTypeClient : FolderTypeClient
    {
        /// <summary>
        /// Initializes a new instance from an existing session.
        /// </summary>
        public AlarmGroupTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
