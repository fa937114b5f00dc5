/*
 * Browses a set of nodes in batches and follows each node's continuation points to collect its
 * full reference list, returning one list and one status per node in input order. The list-taking
 * BrowseAsync runs passes over the pending node indices. In each pass, BrowseBatchAsync sends one
 * Browse per batch, records failures, queues nodes refused with BadNoContinuationPoints for the
 * next pass, and hands each good first result to FollowAsync. FollowAsync calls BrowseNext until
 * the point runs out, and ReleaseAsync frees it when the policy, the MoreReferences handler or too
 * many empty pages stop it early. The results, errors and retry collections are shared by node
 * index between these methods.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Browses nodes of a session and follows the continuation points the server returns.
    /// </summary>
    public class Browser
    {
        /// <summary>
        /// How many pages in a row may come back empty with a continuation point.
        /// </summary>
        private const int kMaxEmptyPages = 16;

        /// <summary>
        /// How often nodes refused for lack of continuation points are browsed again.
        /// </summary>
        private const int kMaxPasses = 8;

        private readonly ISessionClient m_session;
        private readonly ILogger m_logger;

        /// <summary>
        /// Creates a browser of a session with options.
        /// </summary>
        public Browser(ISessionClient session, BrowserOptions? options = null)
        {
            // A null session throws at once, and missing options fall back to the defaults.
            m_session = session ?? throw new ArgumentNullException(nameof(session));
            Options = options ?? new BrowserOptions();
            m_logger = session.MessageContext.Telemetry.CreateLogger<Browser>();
        }

        /// <summary>
        /// The options the browser browses with.
        /// </summary>
        public BrowserOptions Options { get; set; }

        /// <summary>
        /// Raised when the server returned a continuation point; a handler can stop or let the
        /// browser fetch the rest without asking again.
        /// </summary>
        public event EventHandler<BrowserEventArgs>? MoreReferences;

        /// <summary>
        /// Browses one node and returns all its references.
        /// </summary>
        public async ValueTask<ArrayOf<ReferenceDescription>> BrowseAsync(NodeId nodeId, CancellationToken ct = default)
        {
            (ArrayOf<ArrayOf<ReferenceDescription>> results, ArrayOf<ServiceResult> errors) =
                await BrowseAsync([nodeId], ct).ConfigureAwait(false);
            // With one node, errors[0] and results[0] belong to it, so a bad status becomes an
            // exception instead of an empty list.
            if (ServiceResult.IsBad(errors[0]))
            {
                throw new ServiceResultException(errors[0]);
            }
            return results[0];
        }

        /// <summary>
        /// Browses nodes and returns one reference list and one result per node.
        /// </summary>
        public async ValueTask<(ArrayOf<ArrayOf<ReferenceDescription>> Results, ArrayOf<ServiceResult> Errors)> BrowseAsync(
            ArrayOf<NodeId> nodesToBrowse,
            CancellationToken ct = default)
        {
            // Each node starts with an empty list and Good, so a node that is only retried keeps a
            // Good status until the final loop overwrites it.
            var results = new List<ReferenceDescription>[nodesToBrowse.Count];
            var errors = new ServiceResult[nodesToBrowse.Count];
            var pending = new List<int>();
            for (int ii = 0; ii < nodesToBrowse.Count; ii++)
            {
                results[ii] = [];
                errors[ii] = ServiceResult.Good;
                pending.Add(ii);
            }
            // At most 8 passes; nodes still refused after the last pass are marked below.
            for (int pass = 0; pending.Count > 0 && pass < kMaxPasses; pass++)
            {
                var retry = new List<int>();
                // For example, with 25 pending nodes, MaxNodesPerBrowse 0 and
                // MaxBrowseContinuationPoints 10, the batch size becomes 10, which gives batches
                // of 10, 10 and 5. The cap keeps one Browse from asking for more continuation
                // points than the server allows.
                int batchSize = Options.MaxNodesPerBrowse == 0 ? pending.Count : (int)Options.MaxNodesPerBrowse;
                if (Options.MaxBrowseContinuationPoints > 0)
                {
                    batchSize = Math.Min(batchSize, Options.MaxBrowseContinuationPoints);
                }
                for (int start = 0; start < pending.Count; start += batchSize)
                {
                    // The last batch takes only the remaining indices.
                    List<int> batch = pending.GetRange(start, Math.Min(batchSize, pending.Count - start));
                    await BrowseBatchAsync(nodesToBrowse, batch, results, errors, retry, ct).ConfigureAwait(false);
                }
                if (retry.Count > 0)
                {
                    m_logger.ManagedBrowsePassPassCountErrorS(pass, retry.Count, nameof(StatusCodes.BadNoContinuationPoints));
                }
                // Only the refused nodes go into the next pass.
                pending = retry;
            }
            // Nodes the server still refused continuation points for keep that error.
            foreach (int index in pending)
            {
                errors[index] = new ServiceResult(StatusCodes.BadNoContinuationPoints);
            }
            // TrueForAll is true for an empty array, so browsing no nodes also logs completion and
            // returns two empty arrays.
            if (Array.TrueForAll(errors, error => ServiceResult.IsGood(error)))
            {
                m_logger.ManagedBrowseCompletedNoErrors();
            }
            return (
                ArrayOf.Wrapped(Array.ConvertAll(results, list => ArrayOf.Wrapped(list.ToArray()))),
                ArrayOf.Wrapped(errors));
        }

        /// <summary>
        /// Browses a batch of nodes and follows their continuation points.
        /// </summary>
        private async ValueTask BrowseBatchAsync(
            ArrayOf<NodeId> nodesToBrowse,
            List<int> batch,
            List<ReferenceDescription>[] results,
            ServiceResult[] errors,
            List<int> retry,
            CancellationToken ct)
        {
            // The descriptions keep the batch order, so response.Results[ii] belongs to node
            // batch[ii].
            ArrayOf<BrowseDescription> descriptions = ArrayOf.Wrapped(batch.ConvertAll(index => new BrowseDescription
            {
                NodeId = nodesToBrowse[index],
                BrowseDirection = Options.BrowseDirection,
                ReferenceTypeId = Options.ReferenceTypeId,
                IncludeSubtypes = Options.IncludeSubtypes,
                NodeClassMask = (uint)Options.NodeClassMask,
                ResultMask = Options.ResultMask
            }).ToArray());
            BrowseResponse response = await m_session.BrowseAsync(
                Options.RequestHeader,
                Options.View,
                Options.MaxReferencesReturned,
                descriptions,
                ct).ConfigureAwait(false);
            // The results are checked against the request before they are indexed by batch
            // position.
            ClientBase.ValidateResponse(response.Results, descriptions);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, descriptions);
            for (int ii = 0; ii < batch.Count; ii++)
            {
                int index = batch[ii];
                BrowseResult result = response.Results[ii];
                // A refused node gets no references and no error here; it is browsed again in the
                // next pass.
                if (result.StatusCode == StatusCodes.BadNoContinuationPoints)
                {
                    retry.Add(index);
                    continue;
                }
                if (StatusCode.IsBad(result.StatusCode))
                {
                    errors[index] = new ServiceResult(result.StatusCode);
                    continue;
                }
                // The first page goes into the list before any continuation point is followed, and
                // FollowAsync's outcome replaces the Good status.
                results[index].AddRange(result.References);
                errors[index] = await FollowAsync(result, results[index], ct).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Fetches the pages behind a continuation point into a list.
        /// </summary>
        private async ValueTask<ServiceResult> FollowAsync(
            BrowseResult first,
            List<ReferenceDescription> references,
            CancellationToken ct)
        {
            ByteString continuationPoint = first.ContinuationPoint;
            bool untilDone = false;
            // Counts consecutive empty pages, including the first one, so an empty first page with
            // a point already counts as 1.
            int emptyPages = first.References.IsEmpty ? 1 : 0;
            while (!continuationPoint.IsEmpty)
            {
                // Under the Release policy the rest is dropped at once, and the node keeps the
                // references gathered so far.
                bool release = Options.ContinuationPointPolicy == ContinuationPointPolicy.Release;
                // The handler is asked before each BrowseNext until it sets ContinueUntilDone. It
                // receives a copy of the references gathered so far, and setting Cancel stops the
                // browse.
                if (!release && !untilDone && MoreReferences != null)
                {
                    var args = new BrowserEventArgs(ArrayOf.Wrapped(references.ToArray()));
                    MoreReferences(this, args);
                    release = args.Cancel;
                    untilDone = args.ContinueUntilDone;
                }
                // For example, an empty first page followed by 15 more empty pages brings the
                // count to 16, and the point is released.
                if (!release && emptyPages >= kMaxEmptyPages)
                {
                    m_logger.BrowserServerReturnedEmptyReferencesBut(emptyPages);
                    release = true;
                }
                if (release)
                {
                    await ReleaseAsync(continuationPoint).ConfigureAwait(false);
                    // A browse cut short still reports Good with its partial list.
                    return ServiceResult.Good;
                }
                ArrayOf<ByteString> continuationPoints = [continuationPoint];
                BrowseNextResponse response = await m_session.BrowseNextAsync(
                    Options.RequestHeader,
                    false,
                    continuationPoints,
                    ct).ConfigureAwait(false);
                ClientBase.ValidateResponse(response.Results, continuationPoints);
                // Only one point was sent, so there is one result.
                BrowseResult next = response.Results[0];
                if (StatusCode.IsBad(next.StatusCode))
                {
                    m_logger.BrowserStoppedFollowingContinuationPoint(next.StatusCode, "BrowseNext failed");
                    // References added before this page stay in the list and are returned with the
                    // bad status.
                    return new ServiceResult(next.StatusCode);
                }
                references.AddRange(next.References);
                // A page with references resets the count, so only an unbroken run of empty pages
                // stops the browse.
                emptyPages = next.References.IsEmpty ? emptyPages + 1 : 0;
                continuationPoint = next.ContinuationPoint;
            }
            return ServiceResult.Good;
        }

        /// <summary>
        /// Releases a continuation point; a failure is logged.
        /// </summary>
        private async ValueTask ReleaseAsync(ByteString continuationPoint)
        {
            try
            {
                // Passing true releases the point instead of fetching more. CancellationToken.None
                // keeps a cancelled browse from skipping the release.
                await m_session.BrowseNextAsync(null, true, [continuationPoint], CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // The failure is only logged, so the browse result already decided stands.
                m_logger.BrowserFailedReleaseContinuationPoints(e);
            }
        }
    }
}
