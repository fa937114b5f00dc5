using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A node manager that reads attribute values.
    /// </summary>
    public interface IReadAsyncNodeManager
    {
        /// <summary>
        /// Reads the items it owns; it marks each handled item processed and fills its value
        /// and error at the same index.
        /// </summary>
        ValueTask ReadAsync(
            OperationContext context,
            double maxAge,
            ArrayOf<ReadValueId> nodesToRead,
            IList<DataValue> values,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that writes attribute values.
    /// </summary>
    public interface IWriteAsyncNodeManager
    {
        /// <summary>Writes the items it owns.</summary>
        ValueTask WriteAsync(
            OperationContext context,
            ArrayOf<WriteValue> nodesToWrite,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that browses the references of its nodes.
    /// </summary>
    public interface IBrowseAsyncNodeManager
    {
        /// <summary>
        /// Adds the references of the continuation point's node; returns a continuation point when
        /// more references remain, else null.
        /// </summary>
        ValueTask<ContinuationPoint?> BrowseAsync(
            OperationContext context,
            ContinuationPoint continuationPoint,
            IList<ReferenceDescription> references,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that follows browse paths.
    /// </summary>
    public interface ITranslateBrowsePathAsyncNodeManager
    {
        /// <summary>
        /// Adds the targets of one path element that starts at the source handle. Targets owned
        /// by other node managers go to <paramref name="unresolvedTargetIds"/>.
        /// </summary>
        ValueTask TranslateBrowsePathAsync(
            OperationContext context,
            object sourceHandle,
            RelativePathElement relativePath,
            IList<ExpandedNodeId> targetIds,
            IList<NodeId> unresolvedTargetIds,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that calls methods.
    /// </summary>
    public interface ICallAsyncNodeManager
    {
        /// <summary>Calls the methods it owns.</summary>
        ValueTask CallAsync(
            OperationContext context,
            ArrayOf<CallMethodRequest> methodsToCall,
            IList<CallMethodResult> results,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that reads history.
    /// </summary>
    public interface IHistoryReadAsyncNodeManager
    {
        /// <summary>Reads the history of the items it owns.</summary>
        ValueTask HistoryReadAsync(
            OperationContext context,
            HistoryReadDetails details,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            ArrayOf<HistoryReadValueId> nodesToRead,
            IList<HistoryReadResult> results,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that updates history.
    /// </summary>
    public interface IHistoryUpdateAsyncNodeManager
    {
        /// <summary>Updates the history of the items it owns.</summary>
        ValueTask HistoryUpdateAsync(
            OperationContext context,
            Type detailsType,
            ArrayOf<HistoryUpdateDetails> nodesToUpdate,
            IList<HistoryUpdateResult> results,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that creates monitored items for data changes.
    /// </summary>
    public interface ICreateMonitoredItemsAsyncNodeManager
    {
        /// <summary>Creates the monitored items of the nodes it owns.</summary>
        ValueTask CreateMonitoredItemsAsync(
            OperationContext context,
            uint subscriptionId,
            double publishingInterval,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<MonitoredItemCreateRequest> itemsToCreate,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            IList<IMonitoredItem> monitoredItems,
            bool createDurable,
            MonitoredItemIdFactory monitoredItemIdFactory,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that modifies its monitored items.
    /// </summary>
    public interface IModifyMonitoredItemsAsyncNodeManager
    {
        /// <summary>Modifies the monitored items it owns; processed marks handled ones.</summary>
        ValueTask ModifyMonitoredItemsAsync(
            OperationContext context,
            TimestampsToReturn timestampsToReturn,
            IList<IMonitoredItem> monitoredItems,
            ArrayOf<MonitoredItemModifyRequest> itemsToModify,
            IList<ServiceResult> errors,
            IList<MonitoringFilterResult> filterResults,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that deletes its monitored items.
    /// </summary>
    public interface IDeleteMonitoredItemsAsyncNodeManager
    {
        /// <summary>Deletes the monitored items it owns; processed marks handled ones.</summary>
        ValueTask DeleteMonitoredItemsAsync(
            OperationContext context,
            IList<IMonitoredItem> monitoredItems,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that changes the monitoring mode of its monitored items.
    /// </summary>
    public interface ISetMonitoringModeAsyncNodeManager
    {
        /// <summary>Changes the monitoring mode of the items it owns.</summary>
        ValueTask SetMonitoringModeAsync(
            OperationContext context,
            MonitoringMode monitoringMode,
            IList<IMonitoredItem> monitoredItems,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that takes over monitored items of a transferred subscription.
    /// </summary>
    public interface ITransferMonitoredItemsAsyncNodeManager
    {
        /// <summary>Takes over the items it owns.</summary>
        ValueTask TransferMonitoredItemsAsync(
            OperationContext context,
            bool sendInitialValues,
            IList<IMonitoredItem> monitoredItems,
            IList<bool> processedItems,
            IList<ServiceResult> errors,
            MonitoredItemTransferOptions? options,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that refreshes conditions for event monitored items.
    /// </summary>
    public interface IConditionRefreshAsyncNodeManager
    {
        /// <summary>Reports the current state of its conditions to the items.</summary>
        ValueTask ConditionRefreshAsync(
            OperationContext context,
            IList<IEventMonitoredItem> monitoredItems,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that reports events of its notifiers.
    /// </summary>
    public interface IEventSubscriptionAsyncNodeManager
    {
        /// <summary>Subscribes or unsubscribes an item to the events of a notifier it owns.</summary>
        ValueTask<ServiceResult> SubscribeToEventsAsync(
            OperationContext context,
            object sourceId,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            CancellationToken cancellationToken = default);

        /// <summary>Subscribes or unsubscribes an item to all events it reports.</summary>
        ValueTask<ServiceResult> SubscribeToAllEventsAsync(
            OperationContext context,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that can bind all-events subscriptions to a generation binding.
    /// </summary>
    public interface IAllEventsSubscriptionAsyncNodeManager
    {
        /// <summary>Subscribes or unsubscribes an item to all events with its binding.</summary>
        ValueTask<ServiceResult> SubscribeToAllEventsAsync(
            OperationContext context,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            AllEventsBinding binding,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The asynchronous node manager: owns the nodes of its namespaces and serves the
    /// services for them.
    /// </summary>
    public interface IAsyncNodeManager :
        IReadAsyncNodeManager,
        IWriteAsyncNodeManager,
        IBrowseAsyncNodeManager,
        ITranslateBrowsePathAsyncNodeManager,
        ICallAsyncNodeManager,
        IHistoryReadAsyncNodeManager,
        IHistoryUpdateAsyncNodeManager,
        ICreateMonitoredItemsAsyncNodeManager,
        IModifyMonitoredItemsAsyncNodeManager,
        IDeleteMonitoredItemsAsyncNodeManager,
        ISetMonitoringModeAsyncNodeManager,
        ITransferMonitoredItemsAsyncNodeManager,
        IConditionRefreshAsyncNodeManager,
        IEventSubscriptionAsyncNodeManager
    {
        /// <summary>The namespaces the node manager owns.</summary>
        IEnumerable<string> NamespaceUris { get; }

        /// <summary>The synchronous node manager behind an adapter, else null.</summary>
        INodeManager? SyncNodeManager { get; }

        /// <summary>Loads the predefined nodes into the address space.</summary>
        ValueTask LoadPredefinedNodesAsync(ISystemContext context, CancellationToken cancellationToken = default);

        /// <summary>Creates the address space and returns references to nodes of other managers.</summary>
        ValueTask CreateAddressSpaceAsync(
            IDictionary<NodeId, IList<IReference>> externalReferences,
            CancellationToken cancellationToken = default);

        /// <summary>Deletes the address space.</summary>
        ValueTask DeleteAddressSpaceAsync(CancellationToken cancellationToken = default);

        /// <summary>Tells the node manager that a schema change was committed.</summary>
        ValueTask ChangeSchemaCommittedAsync(bool isReferences, CancellationToken cancellationToken = default);

        /// <summary>Returns the handle of a node it owns, else null.</summary>
        ValueTask<object?> GetManagerHandleAsync(NodeId nodeId, CancellationToken cancellationToken = default);

        /// <summary>Adds references from nodes it owns to nodes of other managers.</summary>
        ValueTask AddReferencesAsync(
            IDictionary<NodeId, IList<IReference>> references,
            CancellationToken cancellationToken = default);

        /// <summary>Removes references from nodes it owns.</summary>
        ValueTask RemoveReferencesAsync(
            IDictionary<NodeId, IList<IReference>> references,
            CancellationToken cancellationToken = default);

        /// <summary>Returns the metadata of a node it owns.</summary>
        ValueTask<NodeMetadata?> GetNodeMetadataAsync(
            OperationContext context,
            object targetHandle,
            BrowseResultMask resultMask,
            CancellationToken cancellationToken = default);

        /// <summary>Restores monitored items of durable subscriptions.</summary>
        ValueTask RestoreMonitoredItemsAsync(
            IList<IStoredMonitoredItem> itemsToRestore,
            IList<IMonitoredItem> monitoredItems,
            IUserIdentity savedOwnerIdentity,
            CancellationToken cancellationToken = default);

        /// <summary>Called when a session was activated.</summary>
        ValueTask SessionActivatedAsync(
            OperationContext context,
            NodeId sessionId,
            CancellationToken cancellationToken = default);

        /// <summary>Called when a session is closing.</summary>
        ValueTask SessionClosingAsync(
            OperationContext context,
            NodeId sessionId,
            bool deleteSubscriptions,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The synchronous node manager of earlier servers; it joins through
    /// <see cref="AsyncNodeManagerAdapter"/>.
    /// </summary>
    [Obsolete("Implement IAsyncNodeManager instead.")]
    public interface INodeManager
    {
        /// <summary>The namespaces the node manager owns.</summary>
        IEnumerable<string> NamespaceUris { get; }

        /// <summary>Creates the address space.</summary>
        void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences);

        /// <summary>Deletes the address space.</summary>
        void DeleteAddressSpace();

        /// <summary>Returns the handle of a node it owns, else null.</summary>
        object? GetManagerHandle(NodeId nodeId);
    }

    /// <summary>
    /// Creates an asynchronous node manager for a server.
    /// </summary>
    public interface IAsyncNodeManagerFactory
    {
        /// <summary>The namespaces of the node managers it creates.</summary>
        ArrayOf<string> NamespacesUris { get; }

        /// <summary>Creates the node manager.</summary>
        ValueTask<IAsyncNodeManager> CreateAsync(
            IServerInternal server,
            ApplicationConfiguration configuration,
            CancellationToken ct = default);
    }

    /// <summary>
    /// Creates a synchronous node manager for a server.
    /// </summary>
    [Obsolete("Implement IAsyncNodeManagerFactory instead.")]
    public interface INodeManagerFactory
    {
        /// <summary>The namespaces of the node managers it creates.</summary>
        ArrayOf<string> NamespacesUris { get; }

        /// <summary>Creates the node manager.</summary>
        INodeManager Create(IServerInternal server, ApplicationConfiguration configuration);
    }

    /// <summary>
    /// A factory whose replacement node manager can take over node ids of its predecessor.
    /// </summary>
    public interface INodeIdHandoffNodeManagerFactory : IAsyncNodeManagerFactory
    {
        /// <summary>Creates the node manager and its handoff candidate.</summary>
        ValueTask<(IAsyncNodeManager, NodeManagerHandoffCandidate)> CreateAsync(
            IServerInternal server,
            ApplicationConfiguration configuration,
            IAsyncNodeManager? predecessor,
            CancellationToken ct = default);
    }

    /// <summary>
    /// A node manager that prepares its operational state when its generation becomes ready.
    /// </summary>
    public interface INodeManagerReadinessInitializer
    {
        /// <summary>Initializes the generation's readiness snapshot.</summary>
        ValueTask InitializeReadinessAsync(
            NodeManagerReadinessContext context,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager told when the server (or its generation) is ready.
    /// </summary>
    public interface INodeManagerReadinessNotification
    {
        /// <summary>Called when the server is ready.</summary>
        ValueTask OnServerReadyAsync(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager that prepares for shutdown before it is disposed.
    /// </summary>
    public interface INodeManagerShutdown
    {
        /// <summary>Prepares for shutdown.</summary>
        ValueTask PrepareForShutdownAsync();
    }
}
