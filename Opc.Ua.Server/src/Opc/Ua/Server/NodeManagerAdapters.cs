using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

#pragma warning disable CS0618 // The adapters bridge the obsolete synchronous node manager contract.

namespace Opc.Ua.Server
{
    /// <summary>
    /// A synchronous node manager of earlier servers that keeps its nodes in an
    /// <see cref="AsyncCustomNodeManager"/>.
    /// </summary>
    [Obsolete("Derive from AsyncCustomNodeManager instead.")]
    public class CustomNodeManager2 : INodeManager, IDisposable
    {
        /// <summary>
        /// Creates the node manager for the namespaces.
        /// </summary>
        public CustomNodeManager2(IServerInternal server, ApplicationConfiguration? configuration, params string[] namespaceUris)
        {
            // The asynchronous manager is created eagerly and owned by this object. Server,
            // NamespaceUris and every operation read from or delegate to it, and Dispose passes
            // disposal on to it.
            AsyncNodeManager = new AsyncCustomNodeManager(server, configuration, namespaceUris);
        }

        /// <summary>The node manager that keeps the nodes.</summary>
        public AsyncCustomNodeManager AsyncNodeManager { get; }

        /// <summary>The server.</summary>
        public IServerInternal Server => AsyncNodeManager.Server;

        /// <inheritdoc/>
        public IEnumerable<string> NamespaceUris => AsyncNodeManager.NamespaceUris;

        /// <inheritdoc/>
        public virtual void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
            // Blocks the calling thread until the asynchronous creation finishes. AsTask turns the
            // ValueTask into a task that is waited on once. GetAwaiter().GetResult() rethrows the
            // original exception instead of wrapping it in an AggregateException. No token is
            // passed, so the default token applies.
            AsyncNodeManager.CreateAddressSpaceAsync(externalReferences).AsTask().GetAwaiter().GetResult();
        }

        /// <inheritdoc/>
        public virtual void DeleteAddressSpace()
        {
            // Uses the same blocking bridge as creation, so an exception from the asynchronous
            // deletion reaches the caller unwrapped.
            AsyncNodeManager.DeleteAddressSpaceAsync().AsTask().GetAwaiter().GetResult();
        }

        /// <inheritdoc/>
        public virtual object? GetManagerHandle(NodeId nodeId)
        {
            // Returns whatever handle the asynchronous manager produces, including null when it
            // does not own the node.
            return AsyncNodeManager.GetManagerHandleAsync(nodeId).AsTask().GetAwaiter().GetResult();
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Disposes only the inner manager, since this class holds no other resources.
            AsyncNodeManager.Dispose();
        }
    }

    /// <summary>
    /// Presents an asynchronous node manager as a synchronous one.
    /// </summary>
    public sealed class SyncNodeManagerAdapter : INodeManager
    {
        /// <summary>
        /// Creates the adapter.
        /// </summary>
        public SyncNodeManagerAdapter(IAsyncNodeManager asyncNodeManager)
        {
            // Null is rejected here so that every member can use AsyncNodeManager without checking
            // it.
            AsyncNodeManager = asyncNodeManager ?? throw new ArgumentNullException(nameof(asyncNodeManager));
        }

        /// <summary>The adapted node manager.</summary>
        public IAsyncNodeManager AsyncNodeManager { get; }

        /// <inheritdoc/>
        public IEnumerable<string> NamespaceUris => AsyncNodeManager.NamespaceUris;

        /// <inheritdoc/>
        public void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
            // Blocks until the asynchronous creation completes and passes no cancellation token,
            // so the call cannot be interrupted from this side.
            AsyncNodeManager.CreateAddressSpaceAsync(externalReferences).AsTask().GetAwaiter().GetResult();
        }

        /// <inheritdoc/>
        public void DeleteAddressSpace()
        {
            // Uses the same blocking bridge, and exceptions surface unwrapped through GetResult.
            AsyncNodeManager.DeleteAddressSpaceAsync().AsTask().GetAwaiter().GetResult();
        }

        /// <inheritdoc/>
        public object? GetManagerHandle(NodeId nodeId)
        {
            // Returns the asynchronous manager's handle, or null, after blocking for it.
            return AsyncNodeManager.GetManagerHandleAsync(nodeId).AsTask().GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// Creates the asynchronous adapters of synchronous node managers; one adapter per
    /// synchronous node manager, so it keeps one identity.
    /// </summary>
    public static class AsyncNodeManagerAdapterFactory
    {
        /// <summary>
        /// ConditionalWeakTable compares keys by reference and does not keep the synchronous
        /// manager alive. Once the manager is collected, its adapter entry can be collected with
        /// it, so the cache does not grow with discarded managers.
        /// </summary>
        private static readonly ConditionalWeakTable<INodeManager, IAsyncNodeManager> s_adapters = [];

        /// <summary>
        /// The asynchronous node manager of a synchronous one.
        /// </summary>
        public static IAsyncNodeManager ToAsyncNodeManager(INodeManager nodeManager)
        {
            // Null is rejected before the type test and the table lookup.
            ArgumentNullException.ThrowIfNull(nodeManager);
            // For a manager that is already an adapter over an asynchronous manager, returning the
            // wrapped object means a round trip from asynchronous to synchronous and back yields
            // the original manager, not a second layer of adapters.
            if (nodeManager is SyncNodeManagerAdapter adapter)
            {
                return adapter.AsyncNodeManager;
            }

            // GetValue stores one value per key. Concurrent first calls for the same manager
            // therefore all receive the same stored adapter, even if the factory lambda happens to
            // run more than once. The static lambda captures nothing.
            return s_adapters.GetValue(nodeManager, static sync => new AsyncNodeManagerAdapter(sync));
        }
    }

    /// <summary>
    /// Presents a synchronous node manager as an asynchronous one. The services of a
    /// <see cref="CustomNodeManager2"/> run on its node store; other synchronous node managers
    /// own their address space but serve no items.
    /// </summary>
    public class AsyncNodeManagerAdapter : IAsyncNodeManager
    {
        /// <summary>
        /// Null unless the wrapped manager is a CustomNodeManager2 or a subclass of it. Every
        /// service member tests it and falls back to a completed default result.
        /// </summary>
        private readonly IAsyncNodeManager? m_inner;

        /// <summary>
        /// Creates the adapter.
        /// </summary>
        public AsyncNodeManagerAdapter(INodeManager nodeManager)
        {
            // The synchronous manager serves the address-space calls, the readiness check and the
            // namespace URIs, whatever its concrete type.
            SyncNodeManager = nodeManager ?? throw new ArgumentNullException(nameof(nodeManager));
            // The as-cast gives null for other managers. For such a plain manager, ReadAsync
            // completes without touching values or errors, BrowseAsync yields a null continuation
            // point, and SubscribeToEventsAsync returns BadNotSupported.
            m_inner = (nodeManager as CustomNodeManager2)?.AsyncNodeManager;
        }

        /// <inheritdoc/>
        public INodeManager SyncNodeManager { get; }

        /// <summary>
        /// Whether the synchronous node manager takes part in readiness notification.
        /// </summary>
        public bool HasReadinessParticipant =>
            SyncNodeManager is INodeManagerReadinessInitializer or ISyncNodeManagerReadinessNotification;

        /// <inheritdoc/>
        public IEnumerable<string> NamespaceUris => SyncNodeManager.NamespaceUris;

        /// <inheritdoc/>
        public ValueTask CreateAddressSpaceAsync(IDictionary<NodeId, IList<IReference>> externalReferences, CancellationToken cancellationToken = default)
        {
            // Cancellation is checked only before the synchronous call starts; once
            // CreateAddressSpace is running, the token has no effect.
            cancellationToken.ThrowIfCancellationRequested();
            // For a CustomNodeManager2 this call itself blocks on the inner asynchronous manager,
            // so all the work finishes on the caller's thread before the ValueTask is returned.
            SyncNodeManager.CreateAddressSpace(externalReferences);
            // A default ValueTask is already completed. An exception from the synchronous call is
            // thrown directly out of this method rather than carried by the returned task.
            return default;
        }

        /// <inheritdoc/>
        public ValueTask DeleteAddressSpaceAsync(CancellationToken cancellationToken = default)
        {
            // Unlike creation, the token is not checked here, so deletion runs even when
            // cancellation was already requested.
            SyncNodeManager.DeleteAddressSpace();
            // Returns a completed ValueTask once the synchronous deletion has returned.
            return default;
        }

        /// <inheritdoc/>
        public ValueTask<object?> GetManagerHandleAsync(NodeId nodeId, CancellationToken cancellationToken = default)
        {
            // Wraps the synchronous result in an already-completed ValueTask; the cancellation
            // token is not consulted.
            return new ValueTask<object?>(SyncNodeManager.GetManagerHandle(nodeId));
        }

        /// <inheritdoc/>
        public ValueTask ReadAsync(OperationContext context, double maxAge, ArrayOf<ReadValueId> nodesToRead, IList<DataValue> values, IList<ServiceResult> errors, CancellationToken cancellationToken)
            => m_inner?.ReadAsync(context, maxAge, nodesToRead, values, errors, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask WriteAsync(OperationContext context, ArrayOf<WriteValue> nodesToWrite, IList<ServiceResult> errors, CancellationToken cancellationToken)
            => m_inner?.WriteAsync(context, nodesToWrite, errors, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask<ContinuationPoint?> BrowseAsync(OperationContext context, ContinuationPoint continuationPoint, IList<ReferenceDescription> references, CancellationToken cancellationToken)
            => m_inner?.BrowseAsync(context, continuationPoint, references, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask TranslateBrowsePathAsync(OperationContext context, object sourceHandle, RelativePathElement relativePath, IList<ExpandedNodeId> targetIds, IList<NodeId> unresolvedTargetIds, CancellationToken cancellationToken)
            => m_inner?.TranslateBrowsePathAsync(context, sourceHandle, relativePath, targetIds, unresolvedTargetIds, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask CallAsync(OperationContext context, ArrayOf<CallMethodRequest> methodsToCall, IList<CallMethodResult> results, IList<ServiceResult> errors, CancellationToken cancellationToken)
            => m_inner?.CallAsync(context, methodsToCall, results, errors, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask HistoryReadAsync(OperationContext context, HistoryReadDetails details, TimestampsToReturn timestampsToReturn, bool releaseContinuationPoints, ArrayOf<HistoryReadValueId> nodesToRead, IList<HistoryReadResult> results, IList<ServiceResult> errors, CancellationToken cancellationToken)
            => m_inner?.HistoryReadAsync(context, details, timestampsToReturn, releaseContinuationPoints, nodesToRead, results, errors, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask HistoryUpdateAsync(OperationContext context, Type detailsType, ArrayOf<HistoryUpdateDetails> nodesToUpdate, IList<HistoryUpdateResult> results, IList<ServiceResult> errors, CancellationToken cancellationToken)
            => m_inner?.HistoryUpdateAsync(context, detailsType, nodesToUpdate, results, errors, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask CreateMonitoredItemsAsync(OperationContext context, uint subscriptionId, double publishingInterval, TimestampsToReturn timestampsToReturn, ArrayOf<MonitoredItemCreateRequest> itemsToCreate, IList<ServiceResult> errors, IList<MonitoringFilterResult> filterResults, IList<IMonitoredItem> monitoredItems, bool createDurable, MonitoredItemIdFactory monitoredItemIdFactory, CancellationToken cancellationToken)
            => m_inner?.CreateMonitoredItemsAsync(context, subscriptionId, publishingInterval, timestampsToReturn, itemsToCreate, errors, filterResults, monitoredItems, createDurable, monitoredItemIdFactory, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask ModifyMonitoredItemsAsync(OperationContext context, TimestampsToReturn timestampsToReturn, IList<IMonitoredItem> monitoredItems, ArrayOf<MonitoredItemModifyRequest> itemsToModify, IList<ServiceResult> errors, IList<MonitoringFilterResult> filterResults, CancellationToken cancellationToken)
            => m_inner?.ModifyMonitoredItemsAsync(context, timestampsToReturn, monitoredItems, itemsToModify, errors, filterResults, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask DeleteMonitoredItemsAsync(OperationContext context, IList<IMonitoredItem> monitoredItems, IList<bool> processedItems, IList<ServiceResult> errors, CancellationToken cancellationToken)
            => m_inner?.DeleteMonitoredItemsAsync(context, monitoredItems, processedItems, errors, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask SetMonitoringModeAsync(OperationContext context, MonitoringMode monitoringMode, IList<IMonitoredItem> monitoredItems, IList<bool> processedItems, IList<ServiceResult> errors, CancellationToken cancellationToken)
            => m_inner?.SetMonitoringModeAsync(context, monitoringMode, monitoredItems, processedItems, errors, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask TransferMonitoredItemsAsync(OperationContext context, bool sendInitialValues, IList<IMonitoredItem> monitoredItems, IList<bool> processedItems, IList<ServiceResult> errors, MonitoredItemTransferOptions? options, CancellationToken cancellationToken)
            => m_inner?.TransferMonitoredItemsAsync(context, sendInitialValues, monitoredItems, processedItems, errors, options, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask ConditionRefreshAsync(OperationContext context, IList<IEventMonitoredItem> monitoredItems, CancellationToken cancellationToken)
            => m_inner?.ConditionRefreshAsync(context, monitoredItems, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask<ServiceResult> SubscribeToEventsAsync(OperationContext context, object sourceId, uint subscriptionId, IEventMonitoredItem monitoredItem, bool unsubscribe, CancellationToken cancellationToken)
            => m_inner?.SubscribeToEventsAsync(context, sourceId, subscriptionId, monitoredItem, unsubscribe, cancellationToken) ?? new ValueTask<ServiceResult>(StatusCodes.BadNotSupported);

        /// <inheritdoc/>
        public ValueTask<ServiceResult> SubscribeToAllEventsAsync(OperationContext context, uint subscriptionId, IEventMonitoredItem monitoredItem, bool unsubscribe, CancellationToken cancellationToken)
            => m_inner?.SubscribeToAllEventsAsync(context, subscriptionId, monitoredItem, unsubscribe, cancellationToken) ?? new ValueTask<ServiceResult>(StatusCodes.BadNotSupported);

        /// <inheritdoc/>
        public ValueTask LoadPredefinedNodesAsync(ISystemContext context, CancellationToken cancellationToken)
            => m_inner?.LoadPredefinedNodesAsync(context, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask ChangeSchemaCommittedAsync(bool isReferences, CancellationToken cancellationToken)
            => m_inner?.ChangeSchemaCommittedAsync(isReferences, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask AddReferencesAsync(IDictionary<NodeId, IList<IReference>> references, CancellationToken cancellationToken)
            => m_inner?.AddReferencesAsync(references, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask RemoveReferencesAsync(IDictionary<NodeId, IList<IReference>> references, CancellationToken cancellationToken)
            => m_inner?.RemoveReferencesAsync(references, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask<NodeMetadata?> GetNodeMetadataAsync(OperationContext context, object targetHandle, BrowseResultMask resultMask, CancellationToken cancellationToken)
            => m_inner?.GetNodeMetadataAsync(context, targetHandle, resultMask, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask RestoreMonitoredItemsAsync(IList<IStoredMonitoredItem> itemsToRestore, IList<IMonitoredItem> monitoredItems, IUserIdentity savedOwnerIdentity, CancellationToken cancellationToken)
            => m_inner?.RestoreMonitoredItemsAsync(itemsToRestore, monitoredItems, savedOwnerIdentity, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask SessionActivatedAsync(OperationContext context, NodeId sessionId, CancellationToken cancellationToken)
            => m_inner?.SessionActivatedAsync(context, sessionId, cancellationToken) ?? default;

        /// <inheritdoc/>
        public ValueTask SessionClosingAsync(OperationContext context, NodeId sessionId, bool deleteSubscriptions, CancellationToken cancellationToken)
            => m_inner?.SessionClosingAsync(context, sessionId, deleteSubscriptions, cancellationToken) ?? default;
    }
}
