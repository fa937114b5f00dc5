using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Single-node forms of the services a session sends.
    /// </summary>
    public static class SessionClientExtensions
    {
        /// <summary>
        /// Browses one node and returns its first page of references with the continuation
        /// point of the next; a bad result for the node is thrown.
        /// </summary>
        public static async ValueTask<(ResponseHeader ResponseHeader, ByteString ContinuationPoint, ArrayOf<ReferenceDescription> References)> BrowseAsync(
            this ISessionClient session,
            RequestHeader? requestHeader,
            ViewDescription? view,
            NodeId nodeId,
            uint maxReferencesPerNode,
            BrowseDirection direction,
            NodeId referenceTypeId,
            bool includeSubtypes,
            uint nodeClassMask,
            CancellationToken ct = default)
        {
            ArrayOf<BrowseDescription> nodesToBrowse =
            [
                new BrowseDescription
                {
                    NodeId = nodeId,
                    BrowseDirection = direction,
                    ReferenceTypeId = referenceTypeId,
                    IncludeSubtypes = includeSubtypes,
                    NodeClassMask = nodeClassMask,
                    ResultMask = (uint)BrowseResultMask.All
                }
            ];
            BrowseResponse response = await session.BrowseAsync(
                requestHeader,
                view,
                maxReferencesPerNode,
                nodesToBrowse,
                ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, nodesToBrowse);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, nodesToBrowse);
            return (response.ResponseHeader, RequireGood(response.Results[0]), response.Results[0].References);
        }

        /// <summary>
        /// Continues the browse of one continuation point, or releases it.
        /// </summary>
        public static async ValueTask<(ResponseHeader ResponseHeader, ByteString ContinuationPoint, ArrayOf<ReferenceDescription> References)> BrowseNextAsync(
            this ISessionClient session,
            RequestHeader? requestHeader,
            bool releaseContinuationPoint,
            ByteString continuationPoint,
            CancellationToken ct = default)
        {
            ArrayOf<ByteString> continuationPoints = [continuationPoint];
            BrowseNextResponse response = await session.BrowseNextAsync(
                requestHeader,
                releaseContinuationPoint,
                continuationPoints,
                ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, continuationPoints);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, continuationPoints);
            return (response.ResponseHeader, RequireGood(response.Results[0]), response.Results[0].References);
        }

        /// <summary>
        /// Releases a continuation point on the server; an empty one needs no release. The release
        /// is not cancelled by the caller, and a failure is logged and thrown.
        /// </summary>
        public static async ValueTask ReleaseContinuationPointAsync(
            this ISessionClient session,
            ByteString continuationPoint,
            ILogger logger)
        {
            if (continuationPoint.IsEmpty)
            {
                return;
            }
            try
            {
                await session.BrowseNextAsync(null, true, continuationPoint, CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.BrowserFailedReleaseContinuationPoints(e);
                throw;
            }
        }

        /// <summary>
        /// Reads the values of nodes; each value comes with the result of its read.
        /// </summary>
        public static async ValueTask<(ArrayOf<DataValue> Values, ArrayOf<ServiceResult> Errors)> ReadValuesAsync(
            this ISessionClient session,
            ArrayOf<NodeId> nodeIds,
            CancellationToken ct = default)
        {
            ArrayOf<ReadValueId> nodesToRead = nodeIds.ConvertAll(
                nodeId => new ReadValueId { NodeId = nodeId, AttributeId = Attributes.Value });
            ReadResponse response = await session.ReadAsync(
                null,
                0,
                TimestampsToReturn.Both,
                nodesToRead,
                ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, nodesToRead);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, nodesToRead);
            var errors = new ServiceResult[response.Results.Count];
            for (int ii = 0; ii < errors.Length; ii++)
            {
                StatusCode status = response.Results[ii]?.StatusCode ?? StatusCodes.BadUnexpectedError;
                errors[ii] = StatusCode.IsBad(status) ? new ServiceResult(status) : ServiceResult.Good;
            }
            return (response.Results, errors);
        }

        /// <summary>
        /// The continuation point of a result, which must not be bad.
        /// </summary>
        private static ByteString RequireGood(BrowseResult result)
        {
            if (StatusCode.IsBad(result.StatusCode))
            {
                throw new ServiceResultException(result.StatusCode);
            }
            return result.ContinuationPoint;
        }
    }
}
