using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Opc.Ua.Client;

namespace Opc.Ua
{
    /// <summary>
    /// The DataSetReaderTransportType ObjectType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DataSetReaderTransportTypeClient : BaseObjectTypeClient
    {
        /// <inheritdoc/>
        public DataSetReaderTransportTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
