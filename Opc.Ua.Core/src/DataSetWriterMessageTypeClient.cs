/*
 * Wraps a DataSetWriter message-settings object for a session. It adds no members and passes the
 * session, object NodeId and telemetry straight to BaseObjectTypeClient.
 */
#pragma warning disable CS1591
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DataSetWriterMessageTypeClient : BaseObjectTypeClient
    {
        public DataSetWriterMessageTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        
    }
}
