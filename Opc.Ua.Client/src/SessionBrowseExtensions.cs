/*
 * Exposes the references of one node as a lazy asynchronous stream. The public method checks its
 * arguments at once, then hands off to an iterator. The iterator issues one Browse call, then
 * BrowseNext calls with each returned continuation point, yielding references page by page. The
 * latest continuation point sits in a local shared by the loop and the finally block, so the one
 * left outstanding is released on completion, on an exception or when the caller disposes the
 * enumerator early.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;
using Opc.Ua;

#nullable enable

namespace Opc.Ua.Client
{
    /// <summary>
    /// Extension methods for iterating browse results without retaining
    /// every page in memory.
    /// </summary>
    public static class SessionBrowseExtensions
    {
        /// <summary>
        /// Enumerates browse references lazily and always releases an
        /// outstanding continuation point when enumeration completes.
        /// </summary>
        /// <remarks>
        /// Disposing the returned enumerator starts the same continuation-point
        /// release workflow as normal completion. The workflow is shielded from
        /// caller cancellation. Any remote exception still propagates from
        /// <see cref="IAsyncDisposable.DisposeAsync"/>.
        /// </remarks>
        public static IAsyncEnumerable<ReferenceDescription> EnumerateReferencesAsync(
            this ISessionClient session,
            NodeId nodeId,
            NodeId referenceTypeId,
            BrowseDirection direction = BrowseDirection.Forward,
            bool includeSubtypes = true,
            uint nodeClassMask = 0,
            uint pageSize = 100,
            CancellationToken ct = default)
        {
            if (session is null)
            {
                throw new System.ArgumentNullException(nameof(session));
            }

            // The page size must lie between 1 and 1000 and becomes the per-node reference limit
            // of every Browse request.
            if (pageSize == 0 || pageSize > 1000)
            {
                throw new System.ArgumentOutOfRangeException(nameof(pageSize));
            }

            // The checks above run inside this non-iterator method, so bad arguments throw at the
            // call rather than on the first MoveNextAsync.
            return EnumerateCoreAsync(session, nodeId, referenceTypeId, direction, includeSubtypes, nodeClassMask, pageSize, ct);
        }

        private static async IAsyncEnumerable<ReferenceDescription> EnumerateCoreAsync(
            ISessionClient session,
            NodeId nodeId,
            NodeId referenceTypeId,
            BrowseDirection direction,
            bool includeSubtypes,
            uint nodeClassMask,
            uint pageSize,
            [EnumeratorCancellation] CancellationToken ct)
        {
            // This caps consecutive empty pages that still carry a continuation point, so a
            // misbehaving server cannot keep the loop running forever.
            const int maxEmptyContinuationPages = 16;
            ILogger logger = session.MessageContext.Telemetry
                .CreateLogger("SessionBrowseExtensions");
            // Default means no continuation point is outstanding; each server response overwrites
            // it, so the finally block always sees the latest one.
            ByteString continuationPoint = default;
            int consecutiveEmptyPages = 0;
            try
            {
                ArrayOf<ReferenceDescription> references = ArrayOf<ReferenceDescription>.None;
                (_, continuationPoint, references) = await session.BrowseAsync(
                    requestHeader: null,
                    view: null,
                    nodeId: nodeId,
                    maxReferencesPerNode: pageSize,
                    direction: direction,
                    referenceTypeId: referenceTypeId,
                    includeSubtypes: includeSubtypes,
                    nodeClassMask: nodeClassMask,
                    ct: ct).ConfigureAwait(false);

                do
                {
                    for (int i = 0; i < references.Count; i++)
                    {
                        // Cancellation is checked before every yield, so a cancelled token stops
                        // enumeration even partway through a page.
                        ct.ThrowIfCancellationRequested();
                        yield return references[i];
                    }

                    if (continuationPoint.IsEmpty)
                    {
                        break;
                    }

                    // Any non-empty page resets the counter; for example, the pages empty, empty,
                    // non-empty give counts 1, 2, 0.
                    consecutiveEmptyPages = references.IsEmpty
                        ? consecutiveEmptyPages + 1
                        : 0;
                    if (consecutiveEmptyPages >= maxEmptyContinuationPages)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadNoData,
                            "The server repeatedly returned empty browse pages with a continuation point.");
                    }

                    // Passing false asks the server to return the next page rather than drop the
                    // point, and the returned point replaces the current one.
                    ct.ThrowIfCancellationRequested();
                    (_, continuationPoint, references) = await session.BrowseNextAsync(
                        requestHeader: null,
                        releaseContinuationPoint: false,
                        continuationPoint: continuationPoint,
                        ct: ct).ConfigureAwait(false);
                }
                while (true);
            }
            finally
            {
                // This runs on normal completion, on a thrown exception and on early disposal;
                // after the break above, the point passed here is empty.
                await session.ReleaseContinuationPointAsync(
                    continuationPoint,
                    logger).ConfigureAwait(false);
            }
        }
    }
}
