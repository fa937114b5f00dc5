/*
 * Most methods here turn their parameters into one service request and pass it, with the
 * cancellation token, to SendAsync; they return the typed response that SendAsync gives back. None
 * of them checks array lengths or result codes, so empty arrays go out as they are and per-item
 * status is left to SendAsync or the caller. Three methods add logic on top of this.
 * ReadHistoryAsync checks a generation number and then delegates to HistoryReadAsync.
 * ReadValueAsync wraps ReadAsync for one value and validates the reply. ManagedBrowseAsync hands
 * its work to a Browser instead of sending a request itself.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client
{
    /// <summary>
    /// The services a session sends.
    /// </summary>
    public partial class Session
    {
        /// <inheritdoc/>
        public ValueTask<ReadResponse> ReadAsync(
            RequestHeader? requestHeader,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            CancellationToken ct = default)
        {
            // The null-forgiving operator only silences the nullable warning, so a null header
            // reaches SendAsync as null. Every request builder below does the same.
            return SendAsync<ReadResponse>(new ReadRequest
            {
                RequestHeader = requestHeader!,
                MaxAge = maxAge,
                TimestampsToReturn = timestampsToReturn,
                NodesToRead = nodesToRead
            }, ct);
        }

        /// <inheritdoc/>
        public ValueTask<WriteResponse> WriteAsync(
            RequestHeader? requestHeader,
            ArrayOf<WriteValue> nodesToWrite,
            CancellationToken ct = default)
        {
            // Each WriteValue goes out as given, and the response comes back without its per-item
            // results being inspected here.
            return SendAsync<WriteResponse>(new WriteRequest
            {
                RequestHeader = requestHeader!,
                NodesToWrite = nodesToWrite
            }, ct);
        }

        /// <inheritdoc/>
        public ValueTask<CallResponse> CallAsync(
            RequestHeader? requestHeader,
            ArrayOf<CallMethodRequest> methodsToCall,
            CancellationToken ct = default)
        {
            // Method calls are batched in one request, and results come back in the order of
            // methodsToCall for the caller to match by index.
            return SendAsync<CallResponse>(new CallRequest
            {
                RequestHeader = requestHeader!,
                MethodsToCall = methodsToCall
            }, ct);
        }

        /// <inheritdoc/>
        public ValueTask<BrowseResponse> BrowseAsync(
            RequestHeader? requestHeader,
            ViewDescription? view,
            uint requestedMaxReferencesPerNode,
            ArrayOf<BrowseDescription> nodesToBrowse,
            CancellationToken ct = default)
        {
            // A null view is replaced with a default-constructed ViewDescription, so the request
            // always carries a view object while requestHeader may still be null.
            return SendAsync<BrowseResponse>(new BrowseRequest
            {
                RequestHeader = requestHeader!,
                View = view ?? new ViewDescription(),
                RequestedMaxReferencesPerNode = requestedMaxReferencesPerNode,
                NodesToBrowse = nodesToBrowse
            }, ct);
        }

        /// <inheritdoc/>
        public ValueTask<BrowseNextResponse> BrowseNextAsync(
            RequestHeader? requestHeader,
            bool releaseContinuationPoints,
            ArrayOf<ByteString> continuationPoints,
            CancellationToken ct = default)
        {
            // With releaseContinuationPoints set to true, the points in continuationPoints are
            // freed instead of used to fetch the next references.
            return SendAsync<BrowseNextResponse>(new BrowseNextRequest
            {
                RequestHeader = requestHeader!,
                ReleaseContinuationPoints = releaseContinuationPoints,
                ContinuationPoints = continuationPoints
            }, ct);
        }

        /// <inheritdoc/>
        public ValueTask<TranslateBrowsePathsToNodeIdsResponse> TranslateBrowsePathsToNodeIdsAsync(
            RequestHeader? requestHeader,
            ArrayOf<BrowsePath> browsePaths,
            CancellationToken ct = default)
        {
            // The browse paths are sent unchanged, and any resolution failures show up only in the
            // returned per-path results.
            return SendAsync<TranslateBrowsePathsToNodeIdsResponse>(new TranslateBrowsePathsToNodeIdsRequest
            {
                RequestHeader = requestHeader!,
                BrowsePaths = browsePaths
            }, ct);
        }

        /// <inheritdoc/>
        public ValueTask<DeleteNodesResponse> DeleteNodesAsync(
            RequestHeader? requestHeader,
            ArrayOf<DeleteNodesItem> nodesToDelete,
            CancellationToken ct = default)
        {
            // No check here stops an empty nodesToDelete from being sent.
            return SendAsync<DeleteNodesResponse>(new DeleteNodesRequest
            {
                RequestHeader = requestHeader!,
                NodesToDelete = nodesToDelete
            }, ct);
        }

        /// <summary>
        /// Reads the history of nodes.
        /// </summary>
        public ValueTask<HistoryReadResponse> HistoryReadAsync(
            RequestHeader? requestHeader,
            ExtensionObject historyReadDetails,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            ArrayOf<HistoryReadValueId> nodesToRead,
            CancellationToken ct = default)
        {
            // The details arrive already wrapped as an ExtensionObject, and ReadHistoryAsync
            // relies on this for its final step. The returned continuation points belong to the
            // current session.
            return SendAsync<HistoryReadResponse>(new HistoryReadRequest
            {
                RequestHeader = requestHeader!,
                HistoryReadDetails = historyReadDetails,
                TimestampsToReturn = timestampsToReturn,
                ReleaseContinuationPoints = releaseContinuationPoints,
                NodesToRead = nodesToRead
            }, ct);
        }

        /// <summary>
        /// Reads the history of nodes with typed details. When a generation is given, a session
        /// reconnected since then is refused, as its continuation points are gone.
        /// </summary>
        public ValueTask<HistoryReadResponse> ReadHistoryAsync(
            RequestHeader? requestHeader,
            HistoryReadDetails historyReadDetails,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            ArrayOf<HistoryReadValueId> nodesToRead,
            long? expectedGeneration,
            CancellationToken ct = default)
        {
            // The check runs only when a generation is supplied, and a null value skips it. For
            // example, if expectedGeneration is 3 and RequestContextGeneration is now 4, the call
            // is refused. If both are 4, it proceeds.
            if (expectedGeneration is long generation && generation != RequestContextGeneration)
            {
                // The method is not async, so this exception is thrown directly at the call site
                // instead of being stored in the returned ValueTask, and no request is sent.
                throw new ServiceResultException(
                    StatusCodes.BadSessionIdInvalid,
                    "The session was reconnected since the history read started.");
            }
            // The typed details are wrapped in an ExtensionObject so that the untyped overload can
            // build and send the request.
            return HistoryReadAsync(
                requestHeader,
                new ExtensionObject(historyReadDetails),
                timestampsToReturn,
                releaseContinuationPoints,
                nodesToRead,
                ct);
        }

        /// <summary>
        /// Updates the history of nodes.
        /// </summary>
        public ValueTask<HistoryUpdateResponse> HistoryUpdateAsync(
            RequestHeader? requestHeader,
            ArrayOf<ExtensionObject> historyUpdateDetails,
            CancellationToken ct = default)
        {
            // Each history update item is already an ExtensionObject, and the items are forwarded
            // unchanged.
            return SendAsync<HistoryUpdateResponse>(new HistoryUpdateRequest
            {
                RequestHeader = requestHeader!,
                HistoryUpdateDetails = historyUpdateDetails
            }, ct);
        }

        /// <summary>
        /// Closes the session on the server.
        /// </summary>
        public ValueTask<CloseSessionResponse> CloseSessionAsync(
            RequestHeader? requestHeader,
            bool deleteSubscriptions,
            CancellationToken ct = default)
        {
            // deleteSubscriptions is passed as is and decides whether the server also removes this
            // session's subscriptions when it closes.
            return SendAsync<CloseSessionResponse>(new CloseSessionRequest
            {
                RequestHeader = requestHeader!,
                DeleteSubscriptions = deleteSubscriptions
            }, ct);
        }

        /// <summary>
        /// Creates a subscription.
        /// </summary>
        public ValueTask<CreateSubscriptionResponse> CreateSubscriptionAsync(
            RequestHeader? requestHeader,
            double requestedPublishingInterval,
            uint requestedLifetimeCount,
            uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish,
            bool publishingEnabled,
            byte priority,
            CancellationToken ct = default)
        {
            // All requested values are forwarded as given. The server may revise them, so the
            // revised values in the response are the ones to rely on.
            return SendAsync<CreateSubscriptionResponse>(new CreateSubscriptionRequest
            {
                RequestHeader = requestHeader!,
                RequestedPublishingInterval = requestedPublishingInterval,
                RequestedLifetimeCount = requestedLifetimeCount,
                RequestedMaxKeepAliveCount = requestedMaxKeepAliveCount,
                MaxNotificationsPerPublish = maxNotificationsPerPublish,
                PublishingEnabled = publishingEnabled,
                Priority = priority
            }, ct);
        }

        /// <summary>
        /// Modifies a subscription.
        /// </summary>
        public ValueTask<ModifySubscriptionResponse> ModifySubscriptionAsync(
            RequestHeader? requestHeader,
            uint subscriptionId,
            double requestedPublishingInterval,
            uint requestedLifetimeCount,
            uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish,
            byte priority,
            CancellationToken ct = default)
        {
            // This mirrors CreateSubscriptionAsync but has no publishingEnabled flag;
            // SetPublishingModeAsync changes that separately.
            return SendAsync<ModifySubscriptionResponse>(new ModifySubscriptionRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionId = subscriptionId,
                RequestedPublishingInterval = requestedPublishingInterval,
                RequestedLifetimeCount = requestedLifetimeCount,
                RequestedMaxKeepAliveCount = requestedMaxKeepAliveCount,
                MaxNotificationsPerPublish = maxNotificationsPerPublish,
                Priority = priority
            }, ct);
        }

        /// <summary>
        /// Deletes subscriptions.
        /// </summary>
        public ValueTask<DeleteSubscriptionsResponse> DeleteSubscriptionsAsync(
            RequestHeader? requestHeader,
            ArrayOf<uint> subscriptionIds,
            CancellationToken ct = default)
        {
            // Several subscriptions can be deleted in one request, with one result per id in the
            // same order.
            return SendAsync<DeleteSubscriptionsResponse>(new DeleteSubscriptionsRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionIds = subscriptionIds
            }, ct);
        }

        /// <summary>
        /// Enables or disables the publishing of subscriptions.
        /// </summary>
        public ValueTask<SetPublishingModeResponse> SetPublishingModeAsync(
            RequestHeader? requestHeader,
            bool publishingEnabled,
            ArrayOf<uint> subscriptionIds,
            CancellationToken ct = default)
        {
            // A single publishingEnabled flag applies to every id in subscriptionIds.
            return SendAsync<SetPublishingModeResponse>(new SetPublishingModeRequest
            {
                RequestHeader = requestHeader!,
                PublishingEnabled = publishingEnabled,
                SubscriptionIds = subscriptionIds
            }, ct);
        }

        /// <summary>
        /// Creates monitored items in a subscription.
        /// </summary>
        public ValueTask<CreateMonitoredItemsResponse> CreateMonitoredItemsAsync(
            RequestHeader? requestHeader,
            uint subscriptionId,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            CancellationToken ct = default)
        {
            // The timestampsToReturn value covers all items in this request, and items cannot
            // choose different settings within one call.
            return SendAsync<CreateMonitoredItemsResponse>(new CreateMonitoredItemsRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionId = subscriptionId,
                TimestampsToReturn = timestampsToReturn,
                ItemsToCreate = itemsToCreate
            }, ct);
        }

        /// <summary>
        /// Modifies monitored items of a subscription.
        /// </summary>
        public ValueTask<ModifyMonitoredItemsResponse> ModifyMonitoredItemsAsync(
            RequestHeader? requestHeader,
            uint subscriptionId,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            CancellationToken ct = default)
        {
            // As with creation, one timestamps setting covers every item being modified.
            return SendAsync<ModifyMonitoredItemsResponse>(new ModifyMonitoredItemsRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionId = subscriptionId,
                TimestampsToReturn = timestampsToReturn,
                ItemsToModify = itemsToModify
            }, ct);
        }

        /// <summary>
        /// Deletes monitored items of a subscription.
        /// </summary>
        public ValueTask<DeleteMonitoredItemsResponse> DeleteMonitoredItemsAsync(
            RequestHeader? requestHeader,
            uint subscriptionId,
            ArrayOf<uint> monitoredItemIds,
            CancellationToken ct = default)
        {
            // Items are addressed by the ids the server gave them, and those ids are scoped to
            // subscriptionId.
            return SendAsync<DeleteMonitoredItemsResponse>(new DeleteMonitoredItemsRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionId = subscriptionId,
                MonitoredItemIds = monitoredItemIds
            }, ct);
        }

        /// <summary>
        /// Sets the monitoring mode of monitored items.
        /// </summary>
        public ValueTask<SetMonitoringModeResponse> SetMonitoringModeAsync(
            RequestHeader? requestHeader,
            uint subscriptionId,
            MonitoringMode monitoringMode,
            ArrayOf<uint> monitoredItemIds,
            CancellationToken ct = default)
        {
            // One monitoring mode applies to every listed item.
            return SendAsync<SetMonitoringModeResponse>(new SetMonitoringModeRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionId = subscriptionId,
                MonitoringMode = monitoringMode,
                MonitoredItemIds = monitoredItemIds
            }, ct);
        }

        /// <summary>
        /// Adds and removes triggering links of a monitored item.
        /// </summary>
        public ValueTask<SetTriggeringResponse> SetTriggeringAsync(
            RequestHeader? requestHeader,
            uint subscriptionId,
            uint triggeringItemId,
            ArrayOf<uint> linksToAdd,
            ArrayOf<uint> linksToRemove,
            CancellationToken ct = default)
        {
            // Links can be added and removed in one request around the single triggering item.
            return SendAsync<SetTriggeringResponse>(new SetTriggeringRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionId = subscriptionId,
                TriggeringItemId = triggeringItemId,
                LinksToAdd = linksToAdd,
                LinksToRemove = linksToRemove
            }, ct);
        }

        /// <summary>
        /// Asks for a notification message, acknowledging received ones.
        /// </summary>
        public ValueTask<PublishResponse> PublishAsync(
            RequestHeader? requestHeader,
            ArrayOf<SubscriptionAcknowledgement> subscriptionAcknowledgements,
            CancellationToken ct = default)
        {
            // The acknowledgements confirm earlier notification messages, and this request also
            // asks the server for the next message.
            return SendAsync<PublishResponse>(new PublishRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionAcknowledgements = subscriptionAcknowledgements
            }, ct);
        }

        /// <summary>
        /// Asks again for a notification message the server keeps.
        /// </summary>
        public ValueTask<RepublishResponse> RepublishAsync(
            RequestHeader? requestHeader,
            uint subscriptionId,
            uint retransmitSequenceNumber,
            CancellationToken ct = default)
        {
            // The sequence number names one notification message the server still holds for
            // subscriptionId.
            return SendAsync<RepublishResponse>(new RepublishRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionId = subscriptionId,
                RetransmitSequenceNumber = retransmitSequenceNumber
            }, ct);
        }

        /// <summary>
        /// Moves subscriptions to this session.
        /// </summary>
        public ValueTask<TransferSubscriptionsResponse> TransferSubscriptionsAsync(
            RequestHeader? requestHeader,
            ArrayOf<uint> subscriptionIds,
            bool sendInitialValues,
            CancellationToken ct = default)
        {
            // sendInitialValues is passed as is to the transfer request.
            return SendAsync<TransferSubscriptionsResponse>(new TransferSubscriptionsRequest
            {
                RequestHeader = requestHeader!,
                SubscriptionIds = subscriptionIds,
                SendInitialValues = sendInitialValues
            }, ct);
        }

        /// <inheritdoc/>
        public async ValueTask<DataValue> ReadValueAsync(NodeId nodeId, CancellationToken ct = default)
        {
            // The read is for one node and its Value attribute only, so the response is expected
            // to hold exactly one result.
            ArrayOf<ReadValueId> nodes = [new ReadValueId { NodeId = nodeId, AttributeId = Attributes.Value }];
            // A maxAge of 0 asks the server for a fresh value instead of a cached one. Source and
            // server timestamps are both requested, and no request header is given.
            ReadResponse response = await ReadAsync(null, 0, TimestampsToReturn.Both, nodes, ct).ConfigureAwait(false);
            // This validation runs before Results is indexed, and the index on the last line
            // relies on it.
            ClientBase.ValidateResponse(response.Results, nodes);
            // Diagnostic infos are checked against the same one-element request list.
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, nodes);
            // Index 0 is the only node requested, and the DataValue is returned as the server gave
            // it, status code included.
            return response.Results[0];
        }

        /// <inheritdoc/>
        public ValueTask<(ArrayOf<ArrayOf<ReferenceDescription>> Results, ArrayOf<ServiceResult> Errors)> ManagedBrowseAsync(
            RequestHeader? requestHeader,
            ViewDescription? view,
            ArrayOf<NodeId> nodesToBrowse,
            uint maxResultsToReturn,
            BrowseDirection browseDirection,
            NodeId referenceTypeId,
            bool includeSubtypes,
            uint nodeClassMask,
            CancellationToken ct = default)
        {
            // The call maps its parameters onto BrowserOptions instead of sending a BrowseRequest
            // directly. maxResultsToReturn becomes MaxReferencesReturned, and nodeClassMask is
            // cast from uint to int. In the default unchecked context, masks above int.MaxValue
            // wrap to negative numbers, so 0xFFFFFFFF becomes -1.
            var browser = new Browser(this, new BrowserOptions
            {
                RequestHeader = requestHeader,
                View = view,
                MaxReferencesReturned = maxResultsToReturn,
                BrowseDirection = browseDirection,
                ReferenceTypeId = referenceTypeId,
                IncludeSubtypes = includeSubtypes,
                NodeClassMask = (int)nodeClassMask
            });
            // A new Browser is built for each call and not kept. Its BrowseAsync result, the
            // references per node together with the errors, is returned directly.
            return browser.BrowseAsync(nodesToBrowse, ct);
        }
    }
}
