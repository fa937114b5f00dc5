#if NET8_0_OR_GREATER
#endif
#pragma warning disable CS1591

namespace Opc.Ua
{
    #region DataSetReaderTransportTypeClient Class
    /// <summary>
    /// DataSetReaderTransportType (http://opcfoundation.org/UA/PublishSubscribe_v201/)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class DataSetReaderTransportTypeClient : BaseObjectTypeClient
    {
        /// <inheritdoc/>
        public DataSetReaderTransportTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
    #endregion
}//namespace
