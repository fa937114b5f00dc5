using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The lifecycle of the node managers of a running server: adds, replaces and removes
    /// node managers as prepared, then committed, batches.
    /// </summary>
    public interface INodeManagerLifecycle
    {
        /// <summary>The revision of the published routing; it grows with every commit.</summary>
        long Revision { get; }

        /// <summary>
        /// Prepares a batch of changes; nothing is published until the batch is committed.
        /// </summary>
        ValueTask<IPreparedNodeManagerBatch> PrepareAsync(
            ArrayOf<NodeManagerBatchChange> changes,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Prepares slot-based lifecycle changes as one publication.
        /// </summary>
        ValueTask<IPreparedLifecycleChanges> PrepareAsync(
            ArrayOf<LifecycleChange> changes,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Captures the current revision for an explicitly scheduled publication.
        /// </summary>
        ILifecycleCapture CaptureChanges();
    }

    /// <summary>
    /// Slot-based lifecycle changes prepared for one publication.
    /// </summary>
    public interface IPreparedLifecycleChanges : IAsyncDisposable
    {
        /// <summary>Publishes the prepared changes.</summary>
        ValueTask<LifecycleResult> CommitAsync(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A captured revision from which a lifecycle writer can be started.
    /// </summary>
    public interface ILifecycleCapture
    {
        /// <summary>Acquires the writer of the captured revision.</summary>
        ValueTask<ILifecycleWriter> BeginAsync(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// An explicitly scheduled publication that holds the lifecycle writer until disposed.
    /// </summary>
    public interface ILifecycleWriter : INodeManagerPublication
    {
    }

    /// <summary>
    /// One change of a prepared batch: an add, a replace or a remove.
    /// </summary>
    public sealed class NodeManagerBatchChange
    {
        private NodeManagerBatchChange(
            NodeManagerRegistration? current,
            IAsyncNodeManagerFactory? factory,
            NodeManagerMonitoredItemTransitionMode transitionMode)
        {
            Current = current;
            Factory = factory;
            TransitionMode = transitionMode;
        }

        /// <summary>The registration replaced or removed; null for an add.</summary>
        public NodeManagerRegistration? Current { get; }

        /// <summary>The factory of the new node manager; null for a remove.</summary>
        public IAsyncNodeManagerFactory? Factory { get; }

        /// <summary>What happens to the monitored items of a replaced node manager.</summary>
        public NodeManagerMonitoredItemTransitionMode TransitionMode { get; }

        /// <summary>Adds a node manager.</summary>
        public static NodeManagerBatchChange Add(IAsyncNodeManagerFactory factory)
        {
            return new(null, factory ?? throw new ArgumentNullException(nameof(factory)),
                NodeManagerMonitoredItemTransitionMode.Migrate);
        }

        /// <summary>Replaces a registered node manager.</summary>
        public static NodeManagerBatchChange Replace(
            NodeManagerRegistration current,
            IAsyncNodeManagerFactory factory,
            NodeManagerMonitoredItemTransitionMode transitionMode =
                NodeManagerMonitoredItemTransitionMode.Migrate)
        {
            if (transitionMode is not NodeManagerMonitoredItemTransitionMode.Migrate
                and not NodeManagerMonitoredItemTransitionMode.Invalidate)
            {
                throw new ArgumentOutOfRangeException(nameof(transitionMode));
            }

            return new(current ?? throw new ArgumentNullException(nameof(current)),
                factory ?? throw new ArgumentNullException(nameof(factory)),
                transitionMode);
        }

        /// <summary>Removes a registered node manager.</summary>
        public static NodeManagerBatchChange Remove(NodeManagerRegistration current)
        {
            return new(current ?? throw new ArgumentNullException(nameof(current)), null,
                NodeManagerMonitoredItemTransitionMode.Invalidate);
        }
    }

    /// <summary>
    /// The outcome of a committed batch.
    /// </summary>
    public sealed class NodeManagerBatchResult
    {
        internal NodeManagerBatchResult(
            ArrayOf<NodeManagerRegistration> registrations,
            LifecycleResult committedResult)
        {
            Registrations = registrations;
            CommittedResult = committedResult ?? throw new ArgumentNullException(nameof(committedResult));
        }

        /// <summary>The registrations, one per change; a removal keeps the removed one.</summary>
        public ArrayOf<NodeManagerRegistration> Registrations { get; }

        /// <summary>The authoritative lifecycle outcome.</summary>
        public LifecycleResult CommittedResult { get; }

        /// <summary>A post-commit failure, or null.</summary>
        public Exception? CleanupFailure => CommittedResult.CleanupFailure;

        /// <summary>The retirement of the replaced and removed generations.</summary>
        public Task Retirement => CommittedResult.Retired;
    }

    /// <summary>
    /// One registration as it was published by a lifecycle outcome.
    /// </summary>
    public readonly record struct NodeManagerRegistrationSnapshot(
        Guid SlotId,
        long Generation,
        IAsyncNodeManager NodeManager);

    /// <summary>
    /// The slot and generation identity of one published node manager.
    /// </summary>
    public readonly record struct NodeManagerGenerationSnapshot(
        Guid SlotId,
        long Generation);

    /// <summary>
    /// A replacement node manager prepared from its predecessor, with the callback that pauses
    /// the predecessor when the handoff happens.
    /// </summary>
    public sealed class NodeManagerHandoffCandidate
    {
        /// <summary>
        /// Initializes a candidate that takes over the predecessor's node ids.
        /// </summary>
        public NodeManagerHandoffCandidate(IAsyncNodeManager nodeManager, Func<INodeManagerHandoffPause>? pausePredecessor)
        {
            NodeManager = nodeManager ?? throw new ArgumentNullException(nameof(nodeManager));
            PausePredecessor = pausePredecessor;
            IsAccepted = true;
        }

        private NodeManagerHandoffCandidate(IAsyncNodeManager nodeManager)
        {
            NodeManager = nodeManager;
        }

        /// <summary>The candidate node manager.</summary>
        public IAsyncNodeManager NodeManager { get; }

        /// <summary>Pauses the predecessor in favour of the candidate, or null.</summary>
        public Func<INodeManagerHandoffPause>? PausePredecessor { get; }

        /// <summary>Whether the candidate takes over its predecessor's node ids.</summary>
        public bool IsAccepted { get; }

        /// <summary>A candidate that does not take over any node id.</summary>
        public static NodeManagerHandoffCandidate Reject(IAsyncNodeManager nodeManager)
        {
            return new(nodeManager);
        }
    }

    /// <summary>
    /// A node manager that serves node ids outside its namespaces (for example standard
    /// instance ids of namespace 0); requests for them are routed to it.
    /// </summary>
    public interface INodeManagerNodeOverrides
    {
        /// <summary>The node ids the node manager serves besides its namespaces.</summary>
        ArrayOf<NodeId> OverriddenNodeIds { get; }
    }

    /// <summary>
    /// The paused calls of a predecessor while its replacement takes over.
    /// </summary>
    public interface INodeManagerHandoffPause
    {
        /// <summary>Waits until the calls that were running when the pause began have ended.</summary>
        ValueTask DrainAsync(CancellationToken cancellationToken);

        /// <summary>Ends the pause; reopen lets calls in again, otherwise they stay refused.</summary>
        void Finish(bool reopen);
    }

    /// <summary>
    /// A factory that prepares a replacement from the live predecessor.
    /// </summary>
    public interface INodeManagerHandoffFactory
    {
        /// <summary>Prepares the replacement of the predecessor.</summary>
        ValueTask<NodeManagerHandoffCandidate> PrepareReplacementAsync(
            IServerInternal stagingServer,
            ApplicationConfiguration configuration,
            IAsyncNodeManager predecessor,
            CancellationToken cancellationToken);
    }

    /// <summary>
    /// A lifecycle operation conflicts with a newer published revision.
    /// </summary>
    public class NodeManagerLifecycleConflictException : InvalidOperationException
    {
        /// <summary>Initializes the exception.</summary>
        public NodeManagerLifecycleConflictException()
            : base("The lifecycle operation conflicts with a newer revision.")
        {
        }

        /// <summary>Initializes the exception with a message.</summary>
        public NodeManagerLifecycleConflictException(string message)
            : base(message)
        {
        }

        /// <summary>Initializes the exception with a message and an inner exception.</summary>
        public NodeManagerLifecycleConflictException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A prepared publication lost the race for the serving revision.
    /// </summary>
    public sealed class OptimisticPublicationConflictException : NodeManagerLifecycleConflictException
    {
        /// <summary>Initializes the exception with a message.</summary>
        public OptimisticPublicationConflictException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// An added node manager is live, but its post-commit work failed.
    /// </summary>
    public sealed class NodeManagerAddCommittedException : InvalidOperationException, INodeManagerCommittedFailure
    {
        /// <summary>Initializes the exception.</summary>
        public NodeManagerAddCommittedException(
            NodeManagerRegistration registration,
            NodeManagerBatchResult result,
            string message,
            Exception innerException)
            : base(message, innerException)
        {
            Registration = registration ?? throw new ArgumentNullException(nameof(registration));
            Result = result ?? throw new ArgumentNullException(nameof(result));
            CommittedResult = result.CommittedResult;
        }

        /// <summary>The committed registration.</summary>
        public NodeManagerRegistration Registration { get; }

        /// <summary>The batch result.</summary>
        public NodeManagerBatchResult Result { get; }

        /// <inheritdoc/>
        public LifecycleResult CommittedResult { get; }
    }
}
