/*
 * Runs single node-manager lifecycle operations (add, replace with migrate or invalidate, remove)
 * through the batch prepare-and-commit path. Each public entry point builds one
 * NodeManagerBatchChange and passes it to CommitRegistrationAsync or CommitRemovalAsync. Both of
 * those go through CommitCompatibilityChangeAsync, which prepares a fresh batch, commits it with a
 * no-op decision, and retries at most three times when the commit reports a conflict tied to that
 * same prepared batch. A result that carries a CleanupFailure means the change is already live. It
 * is then turned into a committed-failure exception that carries the registration and the batch
 * result, not a plain error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// One-operation compatibility helpers for the batch lifecycle.
    /// Each method prepares one change, performs its guarded decision at most
    /// once per attempt, commits the prepared generation, and reports post-commit
    /// reconciliation failures after the change was committed.
    /// </summary>
    public static class NodeManagerLifecycleExtensions
    {
        /// <summary>
        /// Wraps the async factory in an Add change and returns the one registration that the
        /// committed batch produced.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Add, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> AddAsync(
            this INodeManagerLifecycle lifecycle,
            IAsyncNodeManagerFactory factory,
            CancellationToken ct = default)
        {
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Add(factory),
                ct);
        }

        /// <summary>
        /// Wraps the synchronous factory in SyncFactoryAdapter, so from here on it follows the same
        /// commit path as an async factory.
        /// </summary>
        [Obsolete("Use an IAsyncNodeManagerFactory with PrepareAsync, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> AddAsync(
            this INodeManagerLifecycle lifecycle,
            INodeManagerFactory factory,
            CancellationToken ct = default)
        {
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Add(new SyncFactoryAdapter(factory)),
                ct);
        }

        /// <summary>
        /// The callerContext argument is accepted but not forwarded, so this overload behaves
        /// exactly like the one without a context.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Add, then CommitAsync; no context is required.")]
        public static ValueTask<NodeManagerRegistration> AddAsync(
            this INodeManagerLifecycle lifecycle,
            IAsyncNodeManagerFactory factory,
            IOperationContext callerContext,
            CancellationToken ct = default)
        {
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Add(factory),
                ct);
        }

        /// <summary>
        /// As with the other context overloads, callerContext is never read; only the adapted
        /// factory and the token reach the commit.
        /// </summary>
        [Obsolete("Use an IAsyncNodeManagerFactory with PrepareAsync, then CommitAsync; no context is required.")]
        public static ValueTask<NodeManagerRegistration> AddAsync(
            this INodeManagerLifecycle lifecycle,
            INodeManagerFactory factory,
            IOperationContext callerContext,
            CancellationToken ct = default)
        {
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Add(new SyncFactoryAdapter(factory)),
                ct);
        }

        /// <summary>
        /// Replaces an existing registration using the Migrate transition mode. This builds the
        /// same change as ShadowReloadAsync.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Replace, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> ReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            IAsyncNodeManagerFactory replacement,
            CancellationToken ct = default)
        {
            // The replacement is checked before the registration, so when both are null the
            // ArgumentNullException names replacement.
            IAsyncNodeManagerFactory factory = RequireReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Migrate),
                ct);
        }

        /// <summary>
        /// AdaptReplacement throws on a null factory before RequireRegistration runs, which keeps
        /// the same check order as the async overload.
        /// </summary>
        [Obsolete("Use an IAsyncNodeManagerFactory with PrepareAsync, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> ReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            INodeManagerFactory replacement,
            CancellationToken ct = default)
        {
            IAsyncNodeManagerFactory factory = AdaptReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Migrate),
                ct);
        }

        /// <summary>
        /// callerContext is ignored; the replacement is committed with Migrate, as in the overload
        /// without a context.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Replace, then CommitAsync; no context is required.")]
        public static ValueTask<NodeManagerRegistration> ReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            IAsyncNodeManagerFactory replacement,
            IOperationContext callerContext,
            CancellationToken ct = default)
        {
            IAsyncNodeManagerFactory factory = RequireReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Migrate),
                ct);
        }

        /// <summary>
        /// The synchronous factory is adapted and committed with Migrate; callerContext plays no
        /// part.
        /// </summary>
        [Obsolete("Use an IAsyncNodeManagerFactory with PrepareAsync, then CommitAsync; no context is required.")]
        public static ValueTask<NodeManagerRegistration> ReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            INodeManagerFactory replacement,
            IOperationContext callerContext,
            CancellationToken ct = default)
        {
            IAsyncNodeManagerFactory factory = AdaptReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Migrate),
                ct);
        }

        /// <summary>
        /// Produces a Replace change with Migrate that is identical to the one ReloadAsync builds.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Replace and Migrate, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> ShadowReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            IAsyncNodeManagerFactory replacement,
            CancellationToken ct = default)
        {
            IAsyncNodeManagerFactory factory = RequireReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Migrate),
                ct);
        }

        /// <summary>
        /// Same as the async ShadowReloadAsync after the synchronous factory is wrapped in
        /// SyncFactoryAdapter.
        /// </summary>
        [Obsolete("Use an IAsyncNodeManagerFactory with PrepareAsync and Migrate, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> ShadowReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            INodeManagerFactory replacement,
            CancellationToken ct = default)
        {
            IAsyncNodeManagerFactory factory = AdaptReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Migrate),
                ct);
        }

        /// <summary>
        /// Differs from ReloadAsync only in using the Invalidate transition mode instead of
        /// Migrate.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Replace and Invalidate, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> ImmediateReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            IAsyncNodeManagerFactory replacement,
            CancellationToken ct = default)
        {
            IAsyncNodeManagerFactory factory = RequireReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Invalidate),
                ct);
        }

        /// <summary>
        /// Adapts the synchronous factory, then commits a Replace change with Invalidate.
        /// </summary>
        [Obsolete("Use an IAsyncNodeManagerFactory with PrepareAsync and Invalidate, then CommitAsync.")]
        public static ValueTask<NodeManagerRegistration> ImmediateReloadAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            INodeManagerFactory replacement,
            CancellationToken ct = default)
        {
            IAsyncNodeManagerFactory factory = AdaptReplacement(replacement);
            return CommitRegistrationAsync(
                lifecycle,
                NodeManagerBatchChange.Replace(
                    RequireRegistration(registration),
                    factory,
                    NodeManagerMonitoredItemTransitionMode.Invalidate),
                ct);
        }

        /// <summary>
        /// A null registration throws ArgumentNullException inside CommitRemovalAsync, after the
        /// lifecycle null check and before any batch is prepared.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Remove, then CommitAsync.")]
        public static ValueTask RemoveAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            CancellationToken ct = default)
        {
            return CommitRemovalAsync(lifecycle, registration, ct);
        }

        /// <summary>
        /// callerContext is accepted and dropped; the removal runs exactly as in the overload
        /// without a context.
        /// </summary>
        [Obsolete("Use PrepareAsync with NodeManagerBatchChange.Remove, then CommitAsync; no context is required.")]
        public static ValueTask RemoveAsync(
            this INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            IOperationContext callerContext,
            CancellationToken ct = default)
        {
            return CommitRemovalAsync(lifecycle, registration, ct);
        }

        /// <summary>
        /// Returns the registration only when the commit finished without a cleanup failure.
        /// Otherwise it throws an exception that still exposes the committed registration and
        /// result.
        /// </summary>
        internal static async ValueTask<NodeManagerRegistration> CommitRegistrationAsync(
            INodeManagerLifecycle lifecycle,
            NodeManagerBatchChange change,
            CancellationToken ct)
        {
            if (lifecycle == null)
            {
                throw new ArgumentNullException(nameof(lifecycle));
            }

            NodeManagerBatchResult result = await CommitCompatibilityChangeAsync(
                    lifecycle,
                    change,
                    ct)
                .ConfigureAwait(false);

            // Index 0 is the only entry, because the batch holds a single change and registrations
            // correspond one-to-one with the prepared changes.
            NodeManagerRegistration registration = result.Registrations[0];
            Exception? cleanupFailure = result.CleanupFailure;
            if (cleanupFailure != null)
            {
                // An AggregateException that flattens to exactly one inner exception is reduced to
                // that exception, so callers see the real cause as InnerException.
                cleanupFailure = UnwrapFailure(cleanupFailure);
                // A change with a non-null Current is reported as a committed reload; one without
                // a Current is reported as a committed add.
                Exception committedFailure = change.Current != null
                    ? new NodeManagerReloadCommittedException(
                        registration,
                        result,
                        "The replacement NodeManager is live and the replacement generation was retained, but post-commit reconciliation failed.",
                        cleanupFailure)
                    : new NodeManagerAddCommittedException(
                        registration,
                        result,
                        "The NodeManager was added, but post-commit binding, readiness or notification failed. The published generation was retained and remains available from Registrations.",
                        cleanupFailure);
                // The change is already published when this throws, so callers must not treat the
                // exception as meaning that nothing happened.
                throw committedFailure;
            }

            return registration;
        }

        /// <summary>
        /// Removal counterpart of CommitRegistrationAsync. It returns nothing on success, and its
        /// cleanup failure is passed on as-is without UnwrapFailure.
        /// </summary>
        internal static async ValueTask CommitRemovalAsync(
            INodeManagerLifecycle lifecycle,
            NodeManagerRegistration registration,
            CancellationToken ct)
        {
            if (lifecycle == null)
            {
                throw new ArgumentNullException(nameof(lifecycle));
            }

            // The Remove change is built here, so RequireRegistration runs after the lifecycle
            // null check.
            NodeManagerBatchResult result = await CommitCompatibilityChangeAsync(
                    lifecycle,
                    NodeManagerBatchChange.Remove(RequireRegistration(registration)),
                    ct)
                .ConfigureAwait(false);

            Exception? cleanupFailure = result.CleanupFailure;
            if (cleanupFailure != null)
            {
                // The removal is already committed; this exception carries the registration, the
                // batch result and the CommittedResult copied from that result.
                throw new NodeManagerRemovalCommittedException(
                    registration,
                    result,
                    cleanupFailure);
            }
        }

        /// <summary>
        /// Prepares and commits a single compatibility change. Guarded commits
        /// are attempted at most three times so that a stable decision completes
        /// exactly once while a repeated concurrent publication race fails rather
        /// than spinning indefinitely.
        /// </summary>
        private static async ValueTask<NodeManagerBatchResult> CommitCompatibilityChangeAsync(
            INodeManagerLifecycle lifecycle,
            NodeManagerBatchChange change,
            CancellationToken ct)
        {
            // Example: two own conflicts followed by a clean commit return on the third pass
            // (attempt index 2); three own conflicts in a row fall through to the throw below.
            const int kMaxCommitAttempts = 3;
            InvalidOperationException? lastConflict = null;
            for (int attempt = 0; attempt < kMaxCommitAttempts; attempt++)
            {
                // Cancellation is checked before each fresh preparation, so a token cancelled
                // between retries stops the loop before preparing again.
                ct.ThrowIfCancellationRequested();
                // Each attempt prepares a new batch from the current serving state. A prepared
                // batch that lost a race is never committed again.
                IPreparedNodeManagerBatch prepared = await lifecycle
                    .PrepareAsync(ArrayOf.Create(change), ct)
                    .ConfigureAwait(false);
                // The prepared batch is disposed at the end of every attempt, whether that attempt
                // returns, retries or throws.
                await using (prepared.ConfigureAwait(false))
                {
                    // Records whether the decision callback was entered, so a retry can be refused
                    // once the decision has run.
                    var decisionStarted = false;
                    try
                    {
                        // The decision does no work of its own beyond setting the flag. It returns
                        // a completed ValueTask so the commit can continue.
                        NodeManagerBatchResult result = await prepared
                            .CommitAsync(_ =>
                            {
                                decisionStarted = true;
                                return default;
                            }, ct)
                            .ConfigureAwait(false);
                        // Retirement continues after the result is returned; its faults are
                        // observed here instead of being awaited.
                        ObserveRetirement(result.Retirement);
                        return result;
                    }
                    catch (InvalidOperationException failure) when (
                        IsOwnCompatibilityConflict(failure.InnerException, prepared) &&
                        !decisionStarted &&
                        !prepared.IsCommitted)
                    {
                        // Kept so that the final exception after three failed attempts can carry
                        // the most recent conflict as its inner exception.
                        lastConflict = failure;
                    }
                }
            }
            // Reached only after every attempt ended in an own conflict; cancellation and other
            // failures leave the loop earlier by throwing.
            throw new InvalidOperationException(
                $"The compatibility mutation encountered {kMaxCommitAttempts} " +
                "consecutive stale-publication conflicts.",
                lastConflict);
        }

        /// <summary>
        /// Returns true only when the failure is a routing conflict or a prepared conflict whose
        /// Batch is the same instance as the prepared batch. A null failure, or a conflict with a
        /// null Batch, gives false.
        /// </summary>
        private static bool IsOwnCompatibilityConflict(
            Exception? failure,
            IPreparedNodeManagerBatch? prepared)
        {
            return failure is NodeManagerRoutingConflictException { Batch: { } committed } &&
                    ReferenceEquals(committed, prepared) ||
                failure is NodeManagerPreparedConflictException { Batch: { } collided } &&
                    ReferenceEquals(collided, prepared);
        }
        /// <summary>
        /// The continuation reads Exception so that a faulted retirement task counts as observed.
        /// It runs only on a fault, and its own task is discarded.
        /// </summary>
        private static void ObserveRetirement(Task retirement)
        {
            _ = retirement.ContinueWith(
                completed => completed.Exception,
                CancellationToken.None,
                TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Example: an aggregate holding another aggregate with one exception flattens to that
        /// single exception and returns it. Two inner exceptions, or a non-aggregate, return the
        /// input unchanged.
        /// </summary>
        private static Exception UnwrapFailure(Exception failure)
        {
            return failure is AggregateException aggregate && aggregate.Flatten().InnerExceptions.Count == 1
                ? aggregate.Flatten().InnerExceptions[0]
                : failure;
        }

        /// <summary>
        /// Null guard for the async replacement, used before the Replace change is built.
        /// </summary>
        private static IAsyncNodeManagerFactory RequireReplacement(IAsyncNodeManagerFactory replacement)
        {
            return replacement ?? throw new ArgumentNullException(nameof(replacement));
        }

        private static NodeManagerRegistration RequireRegistration(NodeManagerRegistration registration)
        {
            return registration ?? throw new ArgumentNullException(nameof(registration));
        }

        /// <summary>
        /// Null-checks the synchronous factory, then wraps it. The adapter's own constructor
        /// repeats the check.
        /// </summary>
        private static SyncFactoryAdapter AdaptReplacement(INodeManagerFactory replacement)
        {
            return new SyncFactoryAdapter(replacement ?? throw new ArgumentNullException(nameof(replacement)));
        }

        /// <summary>
        /// Presents a synchronous INodeManagerFactory as an IAsyncNodeManagerFactory, so the batch
        /// path only ever deals with async factories.
        /// </summary>
        internal sealed class SyncFactoryAdapter : IAsyncNodeManagerFactory
        {
            private readonly INodeManagerFactory m_factory;

            public SyncFactoryAdapter(INodeManagerFactory factory)
            {
                m_factory = factory ?? throw new ArgumentNullException(nameof(factory));
            }

            /// <summary>
            /// Forwards the namespace URIs of the wrapped factory unchanged.
            /// </summary>
            public ArrayOf<string> NamespacesUris => m_factory.NamespacesUris;

            /// <summary>
            /// Creates the manager synchronously and returns it as an already-completed ValueTask.
            /// Exceptions from Create are thrown directly from this call, not through the returned
            /// task.
            /// </summary>
            public ValueTask<IAsyncNodeManager> CreateAsync(
                IServerInternal server,
                ApplicationConfiguration configuration,
                CancellationToken ct = default)
            {
                // Cancellation is checked only once, before the synchronous Create runs; that call
                // itself cannot be interrupted by the token.
                ct.ThrowIfCancellationRequested();
                return new ValueTask<IAsyncNodeManager>(
                    AsyncNodeManagerAdapterFactory.ToAsyncNodeManager(
                        m_factory.Create(server, configuration)));
            }
        }

    }

    /// <summary>
    /// A prepared compatibility generation lost its optimistic registry race and
    /// may therefore be redispatched from the new revision without executing its
    /// decision more than once.
    /// </summary>
    internal sealed class NodeManagerPreparedConflictException : InvalidOperationException
    {
        public NodeManagerPreparedConflictException()
            : base("A prepared batch observed a stale serving revision.")
        {
        }

        public NodeManagerPreparedConflictException(string message)
            : base(message)
        {
        }

        public NodeManagerPreparedConflictException(
            string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Only this constructor sets Batch, which IsOwnCompatibilityConflict compares by
        /// reference. The original publication conflict becomes the inner exception, and its
        /// message is reused.
        /// </summary>
        internal NodeManagerPreparedConflictException(
            OptimisticPublicationConflictException failure,
            IPreparedNodeManagerBatch batch)
            : base(failure.Message, failure)
        {
            Batch = batch;
        }

        /// <summary>
        /// Null when the exception is built through any public constructor, so such instances never
        /// count as a retryable own conflict.
        /// </summary>
        internal IPreparedNodeManagerBatch Batch { get; }
    }

    /// <summary>
    /// Represents a successful removal that was committed but whose post-commit
    /// reconciliation failed. The typed result is authoritative.
    /// </summary>
    public sealed class NodeManagerRemovalCommittedException : InvalidOperationException, INodeManagerCommittedFailure
    {
        /// <summary>
        /// Builds the exception from a batch result; both Result and CommittedResult are then
        /// available.
        /// </summary>
        public NodeManagerRemovalCommittedException(
            NodeManagerRegistration registration,
            NodeManagerBatchResult result,
            Exception innerException)
            : base("The NodeManager was removed, but post-commit reconciliation failed.", innerException)
        {
            Registration = registration ?? throw new ArgumentNullException(nameof(registration));
            Result = result ?? throw new ArgumentNullException(nameof(result));
            CommittedResult = result.CommittedResult;
        }

        /// <summary>
        /// Builds the exception from a lifecycle result only; Result stays null in this case, so
        /// only CommittedResult can be relied on.
        /// </summary>
        public NodeManagerRemovalCommittedException(
            NodeManagerRegistration registration,
            LifecycleResult result,
            Exception innerException)
            : base("The NodeManager was removed, but post-commit reconciliation failed.", innerException)
        {
            Registration = registration ?? throw new ArgumentNullException(nameof(registration));
            CommittedResult = result ?? throw new ArgumentNullException(nameof(result));
        }

        public NodeManagerRegistration Registration { get; }

        /// <summary>
        /// Null when the exception was created from a LifecycleResult rather than a
        /// NodeManagerBatchResult.
        /// </summary>
        public NodeManagerBatchResult Result { get; }

        public LifecycleResult CommittedResult { get; }
    }

    /// <summary>
    /// A committed membership change retained published state but reported post-commit
    /// reconciliation failure. <see cref="CommittedResult"/> is authoritative.
    /// </summary>
    public interface INodeManagerCommittedFailure
    {
        /// <summary>
        /// Lets callers read the committed outcome without knowing which concrete committed-failure
        /// exception was thrown.
        /// </summary>
        LifecycleResult CommittedResult { get; }
    }
}
