using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class LogObjectTypeClient : BaseObjectTypeClient
    {
        public LogObjectTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        
        public async ValueTask<(LogRecordsDataType, ByteString)> GetRecordsAsync(DateTimeUtc startTime, DateTimeUtc endTime, uint maxReturnRecords, ushort minimumSeverity, uint requestMask, ByteString continuationPointIn, CancellationToken ct = default)
        {
            var result = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.LogObjectType_GetRecords, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "GetRecords", ct, Variant.From(startTime), Variant.From(endTime), Variant.From(maxReturnRecords), Variant.From(minimumSeverity), Variant.From(requestMask), Variant.From(continuationPointIn)).ConfigureAwait(false);
            if (result.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRecords' returned fewer output arguments than expected.");
            }
            LogRecordsDataType results;
            if (result[0].IsNull)
            {
                results = default;
            }
            else if (!result[0].TryGetValue<LogRecordsDataType>(out results!, Session.MessageContext)) { throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRecords' returned an unexpected value for output 'Results'."); }
            ByteString continuationPointOut;
            if (result[1].IsNull)
            {
                continuationPointOut = default;
            }
            else if (!result[1].TryGetValue(out continuationPointOut!)) { throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRecords' returned an unexpected value for output 'ContinuationPointOut'."); }
            return (results, continuationPointOut);
        }
        
        public async ValueTask ReleaseContinuationPointAsync(ByteString continuationPointIn, CancellationToken ct = default)
        {
            _ = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.LogObjectType_ReleaseContinuationPoint, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "ReleaseContinuationPoint", ct, Variant.From(continuationPointIn)).ConfigureAwait(false);
        }
    }
}
