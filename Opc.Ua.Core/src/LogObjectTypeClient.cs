using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class LogObjectTypeClient : BaseObjectTypeClient
    {
        public LogObjectTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Retrieves log records from the tail of the log.
        /// </summary>
        /// <param name="startTime">Best-effort filter, only return records with timestamps after this time. Optional. UtcNow if not specified</param>
        /// <param name="endTime">Best-effort filter, only return records with timestamps before this time. Optional. DateTime.MinValue if not specified</param>
        /// <param name="maxReturnRecords">Maximum number of records to return (actual returned may be slightly more). 0: no enforcement from client.</param>
        /// <param name="minimumSeverity">Best-effort filter. Optional. Treated as 0 if not defined (which is the default severity)</param>
        /// <param name="requestMask">Bitmask for which log record fields to collect. NOTE: LogRecordTypeFields</param>
        /// <param name="continuationPointIn">Identifies a previous call to start with. Optional.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>Result of the operation.</returns>
        public async ValueTask<(LogRecordsDataType Results, ByteString ContinuationPointOut)> GetRecordsAsync(DateTimeUtc startTime, DateTimeUtc endTime, uint maxReturnRecords, ushort minimumSeverity, uint requestMask, ByteString continuationPointIn, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.LogObjectType_GetRecords, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "GetRecords", ct, Variant.From(startTime), Variant.From(endTime), Variant.From(maxReturnRecords), Variant.From(minimumSeverity), Variant.From(requestMask), Variant.From(continuationPointIn)).ConfigureAwait(false);
            if (outputs.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRecords' returned fewer output arguments than expected.");
            }

            LogRecordsDataType? results = null;
            if (outputs[0].IsNull)
            {
                results = null;
            }
            else if (!outputs[0].TryGetValue<LogRecordsDataType>(ref results, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRecords' returned an unexpected value for output 'Results'.");
            }

            ByteString continuationPointOut = default;
            if (outputs[1].IsNull)
            {
                continuationPointOut = default(ByteString);
            }
            else if (!outputs[1].TryGetValue(ref continuationPointOut))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRecords' returned an unexpected value for output 'ContinuationPointOut'.");
            }
            return (results!, continuationPointOut);
        }

        /// <summary>
        /// Release a continuation point.
        /// </summary>
        /// <param name="continuationPointIn">Identifies a previous continuation point that is no longer needed.</param>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask ReleaseContinuationPointAsync(ByteString continuationPointIn, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.LogObjectType_ReleaseContinuationPoint, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "ReleaseContinuationPoint", ct, Variant.From(continuationPointIn)).ConfigureAwait(false);
        }
    }
}
