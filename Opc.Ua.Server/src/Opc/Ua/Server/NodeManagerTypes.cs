using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Prepared lifecycle changes, selection, staging and publication commit.
    /// No mutation is committed until the complete batch finishes preparation.
    /// </summary>
    public interface IPreparedNodeManagerBatch : IAsyncDisposable
    {
        /// <summary>Registrations corresponding one-to-one with prepared changes.</summary>
        ArrayOf<NodeManagerRegistration> Registrations { get; }

        /// <summary>True after <see cref="CommitAsync(Func{CancellationToken, ValueTask}, CancellationToken)"/> publishes the batch.</summary>
        bool IsCommitted { get; }

        /// <summary>
        /// Provides read images used to translate replacement overlap into carry. Raw
        /// string hints are advisory diagnostics and never participate in overlap,
        /// selection, continuation or changed-boundary authorization.
        /// </summary>
        void BindReadImages(ArrayOf<INodeManagerReadImage> images);

        /// <summary>
        /// Re-reads serving state, invokes the optional decision, publishes the
        /// prepared generation, reconciles continuations and starts retirement.
        /// No mutation occurs until the decision returns.
        /// </summary>
        ValueTask<NodeManagerBatchResult> CommitAsync(
            Func<CancellationToken, ValueTask> decideAsync,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Re-reads serving state, invokes the decision, runs the synchronous
        /// publication callback, reconciles continuations and starts retirement.
        /// No mutation occurs until the callback returns.
        /// </summary>
        ValueTask<NodeManagerBatchResult> CommitAsync(
            Func<CancellationToken, ValueTask> decideAsync,
            Action publishCommittedState,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// An optimistic owner of refresh revisions and continuations. Prepare,
    /// validate and commit revalidate against current serving state; the caller's
    /// decision runs exactly once after that revalidation succeeds.
    /// </summary>
    public interface INodeManagerPublication : IAsyncDisposable
    {
        bool IsCurrent { get; }

        /// <summary>
        /// Registrations on the returned batch match these changes one-to-one. The compatibility
        /// helpers pass a single change and read index 0, relying on that order.
        /// </summary>
        ValueTask<IPreparedNodeManagerBatch> PrepareAsync(
            ArrayOf<NodeManagerBatchChange> changes,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Prepares read revisions using exact current serving identities carried
        /// by each image in the captured views. String hints are not membership
        /// authorization.
        /// </summary>
        ValueTask<IPreparedNodeManagerBatch> PrepareReadImagesAsync(
            ArrayOf<INodeManagerReadImage> images,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes the same change list as PrepareAsync, and its callback receives an
        /// IPreparedNodeManagerBatch. Like prepare and commit, it revalidates against current
        /// serving state.
        /// </summary>
        ValueTask ValidateAsync(
            ArrayOf<NodeManagerBatchChange> changes,
            Func<IPreparedNodeManagerBatch, CancellationToken, ValueTask> inspectAsync,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Creates optimistic publications over the live serving revision.
    /// </summary>
    public interface INodeManagerPublicationCapture
    {
        /// <summary>
        /// The returned publication is IAsyncDisposable, so whoever begins it owns its disposal.
        /// </summary>
        ValueTask<INodeManagerPublication> BeginAsync(
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Optional synchronous compatibility surface. Preferred NodeManagers implement
    /// IAsyncNodeManager.ServerReadyAsync; this isolated adapter cannot hold a serving gate.
    /// </summary>
    public interface ISyncNodeManagerReadinessNotification
    {
        /// <summary>
        /// Returns void and takes no token, so the caller cannot await or cancel it.
        /// </summary>
        void OnServerReady();
    }
}
