/*
 * Reads a node's history as an async stream of DataValues and reads how a notifier's event history
 * is configured. ReadRawAsync and ReadProcessedAsync only build the request details and hand them
 * to ReadValuesAsync. ReadValuesAsync sends one HistoryRead per page, yields that page's values,
 * and carries the continuation point into the next request until the server returns none. The
 * Options value caps each read by page size, page count, values per page and elapsed time.
 * Whenever a read stops with a continuation point still held, a release request is sent for it.
 * ReadEventConfigurationAsync browses the HasHistoricalConfiguration target of a notifier and
 * reads its known children one by one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Historian
{
    /// <summary>
    /// Reads the history of nodes as typed streams, following the continuation points page by
    /// page within the limits of its options.
    /// </summary>
    public sealed class HistoryClient
    {
        /// <summary>
        /// The page size when neither the call nor the options name one.
        /// </summary>
        private const uint kDefaultMaxValuesPerNode = 1000;

        /// <summary>
        /// Creates a client over a session or managed session.
        /// </summary>
        public HistoryClient(ISession session, HistoryClientOptions? options = null)
        {
            // A null session fails here rather than at the first read.
            Session = session ?? throw new ArgumentNullException(nameof(session));
            // Without options, timestamps default to Both and every limit keeps its default;
            // options that are passed are used exactly as given.
            Options = options ?? new HistoryClientOptions { DefaultTimestampsToReturn = TimestampsToReturn.Both };
        }

        /// <summary>
        /// The session the history is read through.
        /// </summary>
        public ISession Session { get; }

        /// <summary>
        /// The options of the client.
        /// </summary>
        public HistoryClientOptions Options { get; }

        /// <summary>
        /// Reads the raw values of a node between two times.
        /// </summary>
        public IAsyncEnumerable<DataValue> ReadRawAsync(
            NodeId nodeId,
            DateTime startTime,
            DateTime endTime,
            uint maxValuesPerNode = 0,
            bool returnBounds = false,
            HistoryReadNodeOptions? nodeOptions = null,
            CancellationToken ct = default)
        {
            // IsReadModified false asks for raw rather than modified values. With maxValuesPerNode
            // 0 the page size comes from DefaultPageSize, so 0 means "use the default" and never
            // "unlimited".
            var details = new ReadRawModifiedDetails
            {
                IsReadModified = false,
                StartTime = startTime,
                EndTime = endTime,
                NumValuesPerNode = maxValuesPerNode != 0 ? maxValuesPerNode : DefaultPageSize,
                ReturnBounds = returnBounds
            };
            return ReadValuesAsync(nodeId, details, nodeOptions, ct);
        }

        /// <summary>
        /// Reads the values of an aggregate of a node over intervals between two times.
        /// </summary>
        public IAsyncEnumerable<DataValue> ReadProcessedAsync(
            NodeId nodeId,
            DateTime startTime,
            DateTime endTime,
            NodeId aggregateType,
            double processingInterval,
            HistoryReadNodeOptions? nodeOptions = null,
            CancellationToken ct = default)
        {
            // Only one aggregate is requested, so the server returns one result stream. No page
            // size is set here, so the server chooses how many values go in each page.
            var details = new ReadProcessedDetails
            {
                StartTime = startTime,
                EndTime = endTime,
                ProcessingInterval = processingInterval,
                AggregateType = [aggregateType]
            };
            return ReadValuesAsync(nodeId, details, nodeOptions, ct);
        }

        /// <summary>
        /// Reads how the history of a notifier's events is configured.
        /// </summary>
        public async ValueTask<HistoricalEventConfigurationInfo> ReadEventConfigurationAsync(
            NodeId notifierId,
            CancellationToken ct = default)
        {
            (ArrayOf<ArrayOf<ReferenceDescription>> configurations, ArrayOf<ServiceResult> errors) = await Session.ManagedBrowseAsync(
                null, null, [notifierId], 0, BrowseDirection.Forward,
                OpcUaClientNodeIds.HasHistoricalConfiguration, true, 0, ct).ConfigureAwait(false);
            // A single node was browsed, so index 0 holds its result, and a bad browse status is
            // thrown.
            if (ServiceResult.IsBad(errors[0]))
            {
                throw new ServiceResultException(errors[0]);
            }
            // When the notifier has no HasHistoricalConfiguration reference, only HasConfiguration
            // is set and every other field keeps its default.
            if (configurations[0].Count == 0)
            {
                return new HistoricalEventConfigurationInfo { HasConfiguration = false };
            }
            // Only the first referenced configuration node is read, even when several are
            // referenced.
            NodeId configurationId = ExpandedNodeId.ToNodeId(configurations[0][0].NodeId, Session.NamespaceUris);
            (ArrayOf<ArrayOf<ReferenceDescription>> children, _) = await Session.ManagedBrowseAsync(
                null, null, [configurationId], 0, BrowseDirection.Forward,
                ReferenceTypeIds.HierarchicalReferences, true, 0, ct).ConfigureAwait(false);
            // These defaults remain in the result for any child the configuration node does not
            // have.
            DateTime? startOfArchive = null;
            DateTime? startOfOnlineArchive = null;
            ArrayOf<SimpleAttributeOperand> sortBy = [];
            ArrayOf<NodeId> eventTypes = [];
            foreach (ReferenceDescription child in children[0])
            {
                NodeId childId = ExpandedNodeId.ToNodeId(child.NodeId, Session.NamespaceUris);
                // Children are matched by the name part of the browse name only, so the namespace
                // is ignored. Children with other names are skipped.
                switch (child.BrowseName.Name)
                {
                    case "StartOfArchive":
                        // ReadTimeAsync returns null when the read is bad or the value is not a
                        // DateTimeUtc, so a missing time and an unreadable time look the same.
                        startOfArchive = await ReadTimeAsync(childId, ct).ConfigureAwait(false);
                        break;
                    case "StartOfOnlineArchive":
                        startOfOnlineArchive = await ReadTimeAsync(childId, ct).ConfigureAwait(false);
                        break;
                    case "SortByEventFields":
                        DataValue sortValue = await Session.ReadValueAsync(childId, ct).ConfigureAwait(false);
                        // sortBy stays empty unless the read is good and the value is an array of
                        // ExtensionObjects. An operand that does not decode as
                        // SimpleAttributeOperand becomes a null entry, so the array keeps its
                        // original length.
                        if (!StatusCode.IsBad(sortValue.StatusCode) &&
                            sortValue.WrappedValue.TryGetValue(out ArrayOf<ExtensionObject> operands))
                        {
                            sortBy = operands.ConvertAll(operand => operand.TryGetEncodeable(out SimpleAttributeOperand value) ? value : null!);
                        }
                        break;
                    case "EventTypes":
                        (ArrayOf<ArrayOf<ReferenceDescription>> types, _) = await Session.ManagedBrowseAsync(
                            null, null, [childId], 0, BrowseDirection.Forward,
                            ReferenceTypeIds.Organizes, true, 0, ct).ConfigureAwait(false);
                        // The event types are the targets of the EventTypes node's Organizes
                        // references, turned into NodeIds through the session's namespace table.
                        eventTypes = types[0].ConvertAll(type => ExpandedNodeId.ToNodeId(type.NodeId, Session.NamespaceUris));
                        break;
                }
            }
            return new HistoricalEventConfigurationInfo
            {
                HasConfiguration = true,
                EventTypes = eventTypes,
                StartOfArchive = startOfArchive,
                StartOfOnlineArchive = startOfOnlineArchive,
                SortByEventFields = sortBy
            };
        }

        /// <summary>
        /// Picks the page size in order: the options value, then the constant. For example, options
        /// at 0 give 1000 and options at 500 give 500.
        /// </summary>
        private uint DefaultPageSize => Options.DefaultMaxValuesPerNode != 0 ? Options.DefaultMaxValuesPerNode : kDefaultMaxValuesPerNode;

        /// <summary>
        /// Returns null instead of throwing, so one unreadable archive time does not fail the whole
        /// configuration read.
        /// </summary>
        private async ValueTask<DateTime?> ReadTimeAsync(NodeId nodeId, CancellationToken ct)
        {
            DataValue value = await Session.ReadValueAsync(nodeId, ct).ConfigureAwait(false);
            return !StatusCode.IsBad(value.StatusCode) && value.WrappedValue.TryGetValue(out DateTimeUtc time)
                ? time.ToDateTime()
                : null;
        }

        /// <summary>
        /// Reads pages of values until the server has no more, releasing the continuation point
        /// when the read ends early.
        /// </summary>
        private async IAsyncEnumerable<DataValue> ReadValuesAsync(
            NodeId nodeId,
            HistoryReadDetails details,
            HistoryReadNodeOptions? nodeOptions,
            [EnumeratorCancellation] CancellationToken ct)
        {
            // The paged reads need the concrete Session. A ManagedSession gives its current one,
            // which throws BadNotConnected while it is not connected, and any other ISession fails
            // the cast.
            Session session = Session as Session ?? ((ManagedSession)Session).Session;
            // The generation is captured once, before the first page, and passed with every page
            // request. When binding is off, null is passed instead.
            long? generation = Options.BindSessionGeneration ? session.RequestContextGeneration : null;
            var nodeToRead = new HistoryReadValueId
            {
                NodeId = nodeId,
                IndexRange = nodeOptions?.IndexRange.ToString(),
                DataEncoding = nodeOptions?.DataEncoding ?? QualifiedName.Null
            };
            var stopwatch = Stopwatch.StartNew();
            ByteString continuationPoint = default;
            try
            {
                // The page number counts the pages already received. For example, with
                // MaxPagesPerRead 3, pages 1 to 3 are read, and if page 3 still has a continuation
                // point the read throws instead of asking for page 4.
                for (uint page = 1; ; page++)
                {
                    // The first request carries the empty continuation point. Each later request
                    // carries the point returned by the page before it.
                    nodeToRead.ContinuationPoint = continuationPoint;
                    HistoryReadResponse response = await session.ReadHistoryAsync(
                        null, details, Options.DefaultTimestampsToReturn, false, [nodeToRead], generation, ct).ConfigureAwait(false);
                    // Checks that the response has one result for the one node requested before
                    // index 0 is read.
                    ClientBase.ValidateResponse(response.Results, ArrayOf.Create(nodeToRead));
                    HistoryReadResult result = response.Results[0];
                    if (StatusCode.IsBad(result.StatusCode))
                    {
                        // When this throws, continuationPoint still holds the previous page's
                        // point, so the finally block releases that point.
                        throw new ServiceResultException(result.StatusCode);
                    }
                    // The point is stored before any value is yielded, so if the consumer stops
                    // inside this page, the finally block can still release it.
                    continuationPoint = result.ContinuationPoint;
                    if (result.HistoryData.TryGetEncodeable(out HistoryData data))
                    {
                        // A limit of 0 turns off this check. An oversized page is rejected before
                        // any of its values is yielded.
                        if (Options.MaxDecodedPageItems > 0 && data.DataValues.Count > Options.MaxDecodedPageItems)
                        {
                            throw new ServiceResultException(
                                StatusCodes.BadEncodingLimitsExceeded,
                                "A history page holds more values than the client decodes.");
                        }
                        foreach (DataValue value in data.DataValues)
                        {
                            yield return value;
                        }
                    }
                    // An empty continuation point means the server has nothing more. Ending here
                    // leaves nothing for the finally block to release.
                    if (continuationPoint.IsEmpty)
                    {
                        yield break;
                    }
                    if (page >= Options.MaxPagesPerRead)
                    {
                        throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded, "The history read spans more pages than allowed.");
                    }
                    // A duration of zero or less turns off this check. Elapsed time includes the
                    // time the consumer spends on yielded values, and it is checked only between
                    // pages, so a request already sent is never cut short.
                    if (Options.MaxReadDuration > TimeSpan.Zero && stopwatch.Elapsed > Options.MaxReadDuration)
                    {
                        throw new ServiceResultException(StatusCodes.BadTimeout, "The history read takes longer than allowed.");
                    }
                }
            }
            finally
            {
                // Runs after any early stop: the consumer disposing the enumerator, cancellation,
                // or one of the limit throws. The release is sent with releaseContinuationPoints
                // true, no generation and CancellationToken.None, so it still goes out after the
                // caller's token has been cancelled.
                if (!continuationPoint.IsEmpty)
                {
                    nodeToRead.ContinuationPoint = continuationPoint;
                    await session.ReadHistoryAsync(
                        null, details, Options.DefaultTimestampsToReturn, true, [nodeToRead], null, CancellationToken.None).ConfigureAwait(false);
                }
            }
        }
    }
}
