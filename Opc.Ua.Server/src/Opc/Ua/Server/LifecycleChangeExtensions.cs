namespace Opc.Ua.Server;

/// <summary>
/// Provides small batching and compatibility helpers over the explicit
/// lifecycle protocol.
/// </summary>
/// <seealso cref="LifecycleChange.Add(IAsyncNodeManagerFactory)"/>
/// <seealso cref="LifecycleChange.Replace(NodeManagerSlot, IAsyncNodeManagerFactory, NodeManagerMonitoredItemTransitionMode)"/>
/// <seealso cref="LifecycleChange.Reload(NodeManagerSlot, IAsyncNodeManagerFactory, NodeManagerMonitoredItemTransitionMode)"/>
public static class LifecycleChangeExtensions
{
    /// <summary>
    /// Adapts a synchronous node manager factory to the asynchronous
    /// lifecycle factory contract.
    /// </summary>
    /// <param name="factory">The synchronous node manager factory.</param>
    /// <returns>An async <see cref="IAsyncNodeManagerFactory"/> wrapper.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="factory"/> is null.</exception>
    /// <seealso cref="LifecycleChange.Add(IAsyncNodeManagerFactory)"/>
#pragma warning disable CS0618 // INodeManagerFactory is obsolete; the sync-to-async adapters intentionally reference it.
    [Obsolete(
        "INodeManagerFactory creates synchronous node managers. Implement IAsyncNodeManagerFactory instead. " +
        "See docs/migrate/2.0.3/node-managers.md.",
        DiagnosticId = "UA0031",
        UrlFormat = "https://github.com/EldeDor/UA-.NETStandard/blob/master/docs/migrate/2.0.3/node-managers.md#ua0031")]
    public static IAsyncNodeManagerFactory AsAsync(this INodeManagerFactory factory)
    {
        // Checked here so the exception names this method's parameter before the adapter is built.
        return new SyncFactoryAdapter(
            factory ?? throw new ArgumentNullException(nameof(factory)));
    }
#pragma warning restore CS0618

    /// <summary>
    /// Applies a sequence of changes in order under one mutation and a single
    /// prepared publication extent.
    /// </summary>
    /// <param name="lifecycle">The node manager lifecycle.</param>
    /// <param name="changes">The sequence of changes to apply, in order.</param>
    /// <param name="cancellationToken">
    /// A token to cancel preparing and committing the changes.
    /// </param>
    /// <returns>A task holding the publication result.</returns>
    public static async ValueTask<LifecycleResult> ApplyAsync(
        this INodeManagerLifecycle lifecycle,
        ArrayOf<LifecycleChange> changes,
        CancellationToken cancellationToken = default)
    {
        // An extension method can be called on a null receiver, so without this check the failure
        // would be a NullReferenceException from PrepareAsync.
        if (lifecycle is null)
        {
            throw new ArgumentNullException(nameof(lifecycle));
        }

        var scope = await lifecycle.PrepareAsync(changes, cancellationToken)
            .ConfigureAwait(false);
        // The scope is disposed whether CommitAsync returns or throws, and disposal does not
        // capture the synchronization context.
        await using (scope.ConfigureAwait(false))
        {
            return await scope.CommitAsync(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Begins an explicitly scheduled publication independent of one
    /// factory. The caller may add preparation that must precede publication,
    /// then commits once.
    /// </summary>
    /// <param name="lifecycle">The node manager lifecycle.</param>
    /// <param name="expectedRevision">
    /// The expected lifecycle revision captured by an external coordinator;
    /// the call fails if the revision is no longer current.
    /// </param>
    /// <param name="cancellationToken">
    /// A token for acquiring the writer and admission batch.
    /// </param>
    /// <returns>The lifecycle writer.</returns>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="lifecycle"/> is null.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// <paramref name="expectedRevision"/> no longer matches.
    /// </exception>
    /// <seealso cref="ILifecycleWriter"/>
    public static async ValueTask<ILifecycleWriter> BeginAsync(
        this INodeManagerLifecycle lifecycle,
        long? expectedRevision = null,
        CancellationToken cancellationToken = default)
    {
        if (lifecycle is null)
        {
            throw new ArgumentNullException(nameof(lifecycle));
        }

        // An already-cancelled token fails here, before any writer is acquired.
        cancellationToken.ThrowIfCancellationRequested();
        var writer = await lifecycle.CaptureChanges()
            .BeginAsync(cancellationToken)
            .ConfigureAwait(false);

        // Checked only after the writer is held, so the comparison reflects the state the caller
        // will write against. Both the lifecycle revision and the writer's own currency must hold.
        // A null expectation skips the check.
        if (expectedRevision is not null &&
            (lifecycle.Revision != expectedRevision.Value || !writer.IsCurrent))
        {
            // The writer is disposed before throwing so that a rejected call does not keep its
            // admission open.
            await writer.DisposeAsync().ConfigureAwait(false);
            throw new InvalidOperationException(
                "The expected lifecycle revision is no longer current.");
        }

        return writer;

    }

#pragma warning disable CS0618 // Adapter bridges the obsolete synchronous lifecycle factory contract.
    internal sealed class SyncFactoryAdapter : IAsyncNodeManagerFactory
    {
        private readonly INodeManagerFactory m_factory;

        public SyncFactoryAdapter(INodeManagerFactory factory)
        {
            m_factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public ArrayOf<string> NamespacesUris => m_factory.NamespacesUris;

        public ValueTask<IAsyncNodeManager> CreateAsync(
            IServerInternal server,
            ApplicationConfiguration configuration,
            CancellationToken ct = default)
        {
            // Cancellation is honoured only before the synchronous Create. Once Create starts, it
            // runs to completion.
            ct.ThrowIfCancellationRequested();
            return new ValueTask<IAsyncNodeManager>(
                AsyncNodeManagerAdapterFactory.ToAsyncNodeManager(
                    m_factory.Create(server, configuration)));
        }
    }
#pragma warning restore CS0618
}
