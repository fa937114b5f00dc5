using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Adds, replaces and removes the node managers of a running server. A batch is prepared
    /// first: its node managers are created on staging servers, loaded and given their address
    /// spaces while nothing routes to them. Commit then publishes one routing revision with
    /// the new generations and retires the replaced ones, which the reclaimer cleans up once
    /// their callers drained.
    /// </summary>
    public sealed partial class NodeManagerLifecycle : INodeManagerLifecycle, IAsyncDisposable
    {
        private readonly IServerInternal m_server;
        private readonly MasterNodeManager m_master;
        private readonly ApplicationConfiguration m_configuration;
        private readonly LifecycleWriter m_writer;
        /// <summary>
        /// Cleans up retired generations once their callers drained. DisposeAsync completes its
        /// shutdown first and only then disposes it.
        /// </summary>
        private readonly GenerationReclaimer m_reclaimer;
        private readonly ILogger m_logger;
        /// <summary>
        /// Guards m_retired and m_queuedHandoff. It is held only for short field or list updates
        /// and never across an await.
        /// </summary>
        private readonly Lock m_lock = new();
        /// <summary>
        /// Generations handed to the reclaimer, kept so cleanup recovery can list them.
        /// SnapshotCleanupGenerations prunes those whose gate reached Disposed each time it is
        /// called.
        /// </summary>
        private readonly List<NodeManagerGeneration> m_retired = [];
        /// <summary>
        /// Bound at most once through CompareExchange and read with Volatile.Read. Null until
        /// BindCleanupAuthority succeeds.
        /// </summary>
        private NodeManagerCleanupAuthority? m_cleanupAuthority;
        /// <summary>
        /// Holds at most one handoff. QueueHandoff refuses a second one with BadInvalidState until
        /// ApplyQueuedHandoffAsync takes this one out.
        /// </summary>
        private (NodeManagerRegistration Predecessor, INodeManagerHandoffFactory Factory)? m_queuedHandoff;

        internal NodeManagerLifecycle(
            IServerInternal server,
            MasterNodeManager master,
            ApplicationConfiguration configuration)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            m_master = master ?? throw new ArgumentNullException(nameof(master));
            m_configuration = configuration;
            m_writer = new LifecycleWriter();
            // A time provider is passed only when the server implements ITimeProviderProvider;
            // otherwise the reclaimer receives null.
            m_reclaimer = new GenerationReclaimer((server as ITimeProviderProvider)?.TimeProvider);
            m_logger = server.Telemetry.CreateLogger<NodeManagerLifecycle>();
        }

        /// <inheritdoc/>
        public long Revision => m_master.RoutingRevision.Revision;

        /// <summary>
        /// The registrations of the node managers the server routes now, in dispatch order.
        /// </summary>
        public ArrayOf<NodeManagerRegistration> Registrations =>
            m_master.RoutingRevision.Generations
                .Select(generation => new NodeManagerRegistration(
                    generation,
                    ArrayOf.ToArrayOf(generation.NodeManager.NamespaceUris ?? [])))
                .ToArray();

        /// <inheritdoc/>
        public async ValueTask<IPreparedNodeManagerBatch> PrepareAsync(
            ArrayOf<NodeManagerBatchChange> changes,
            CancellationToken cancellationToken = default)
        {
            // An empty batch is rejected before any writer state is taken, so nothing needs
            // releasing.
            if (changes.Count == 0)
            {
                throw new ArgumentException("A batch needs at least one change.", nameof(changes));
            }

            // The operation is entered before the mutation. On failure they are released in
            // reverse order, and once the batch exists it owns both.
            LifecycleWriter.OperationLifetime operation = m_writer.EnterOperation();
            LifecycleWriter.Mutation? mutation = null;
            var batch = default(PreparedBatch);
            try
            {
                mutation = await m_writer.BeginMutationAsync(cancellationToken).ConfigureAwait(false);
                // This routing snapshot is the reference CommitAsync compares against by identity,
                // so any publication in between makes the commit fail.
                batch = new PreparedBatch(this, operation, mutation, m_master.RoutingRevision);
                await batch.PrepareAsync(changes, cancellationToken).ConfigureAwait(false);
                return batch;
            }
            catch
            {
                // Disposing a created batch aborts whatever candidates it prepared and releases
                // the mutation and operation. Without a batch, only what was acquired so far is
                // released here.
                if (batch != null)
                {
                    await batch.DisposeAsync().ConfigureAwait(false);
                }
                else
                {
                    mutation?.Dispose();
                    operation.Dispose();
                }

                throw;
            }
        }

        /// <inheritdoc/>
        public async ValueTask<IPreparedLifecycleChanges> PrepareAsync(
            ArrayOf<LifecycleChange> changes,
            CancellationToken cancellationToken = default)
        {
            // Each slot change becomes the batch change at the same index, so the batch keeps the
            // caller's order.
            var batchChanges = new NodeManagerBatchChange[changes.Count];
            for (int ii = 0; ii < changes.Count; ii++)
            {
                LifecycleChange change = changes[ii] ?? throw new ArgumentNullException(nameof(changes));
                // A change without a slot is an addition and needs a factory; the null-forgiving
                // access assumes one is present.
                if (change.Slot == null)
                {
                    batchChanges[ii] = NodeManagerBatchChange.Add(change.Factory!);
                    continue;
                }

                // The registration is built from the generation the slot serves at this moment. A
                // slot serving nothing throws before any batch is prepared.
                NodeManagerGeneration current = change.Slot.Current
                    ?? throw new InvalidOperationException("The slot serves no node manager.");
                var registration = new NodeManagerRegistration(
                    current,
                    ArrayOf.ToArrayOf(current.NodeManager.NamespaceUris ?? []));
                // With a slot, a null factory means removal and a present one means replacement
                // using the change's transition mode.
                batchChanges[ii] = change.Factory == null
                    ? NodeManagerBatchChange.Remove(registration)
                    : NodeManagerBatchChange.Replace(registration, change.Factory, change.TransitionMode);
            }

            IPreparedNodeManagerBatch batch = await PrepareAsync(batchChanges, cancellationToken)
                .ConfigureAwait(false);
            return new PreparedLifecycleChanges(batch);
        }

        /// <inheritdoc/>
        public ILifecycleCapture CaptureChanges()
        {
            // The current routing snapshot becomes the revision that every writer begun from this
            // capture must still match.
            m_writer.EnsureRunning();
            return new LifecycleCapture(this, m_master.RoutingRevision);
        }

        /// <summary>
        /// Whether the generation is the one its slot serves and the host routes.
        /// </summary>
        internal static bool IsSelected(IDynamicNodeManagerHost host, NodeManagerGeneration generation)
        {
            ArgumentNullException.ThrowIfNull(host);
            ArgumentNullException.ThrowIfNull(generation);
            // Both must hold. A generation that is current in its slot but not routed, or routed
            // but already superseded in its slot, gives false.
            return ReferenceEquals(generation.Slot.Current, generation) &&
                host.RoutingRevision.Generations.Contains(generation);
        }

        /// <summary>
        /// Queues the replacement of a node manager by a factory that takes over from the live
        /// predecessor; the next commit of the lifecycle carries it out.
        /// </summary>
        public StatusCode QueueHandoff(
            NodeManagerRegistration predecessor,
            INodeManagerHandoffFactory factory,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(predecessor);
            ArgumentNullException.ThrowIfNull(factory);
            cancellationToken.ThrowIfCancellationRequested();
            // Only factories that also implement IAsyncNodeManagerFactory are accepted, because
            // ApplyQueuedHandoffAsync casts to that interface.
            if (factory is not IAsyncNodeManagerFactory)
            {
                return StatusCodes.BadNotSupported;
            }

            using (m_lock.EnterScope())
            {
                if (m_queuedHandoff != null)
                {
                    return StatusCodes.BadInvalidState;
                }

                // The predecessor must still be the generation its slot serves. A stale
                // registration is refused instead of being queued.
                if (!ReferenceEquals(predecessor.Slot.Current, predecessor.Identity))
                {
                    return StatusCodes.BadInvalidState;
                }

                m_queuedHandoff = (predecessor, factory);
                return StatusCodes.Good;
            }
        }

        /// <summary>
        /// Applies a queued handoff, when there is one.
        /// </summary>
        public async ValueTask<NodeManagerRegistration?> ApplyQueuedHandoffAsync(CancellationToken cancellationToken = default)
        {
            (NodeManagerRegistration Predecessor, INodeManagerHandoffFactory Factory)? handoff;
            // The handoff is taken and cleared under the lock, so two callers cannot apply the
            // same one. The commit then runs outside the lock.
            using (m_lock.EnterScope())
            {
                handoff = m_queuedHandoff;
                m_queuedHandoff = null;
            }

            if (handoff == null)
            {
                return null;
            }

            // A queued handoff is always applied with Migrate, so the predecessor's monitored
            // items move to the successor.
            return await NodeManagerLifecycleExtensions.CommitRegistrationAsync(
                this,
                NodeManagerBatchChange.Replace(
                    handoff.Value.Predecessor,
                    (IAsyncNodeManagerFactory)handoff.Value.Factory,
                    NodeManagerMonitoredItemTransitionMode.Migrate),
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Binds the verified cleanup authority of the host.
        /// </summary>
        internal void BindCleanupAuthority(NodeManagerCleanupAuthority authority)
        {
            ArgumentNullException.ThrowIfNull(authority);
            // Binding the same instance again is a no-op, while a different instance throws.
            // Example: bind A, bind A succeeds; a later bind B throws InvalidOperationException.
            if (Interlocked.CompareExchange(ref m_cleanupAuthority, authority, null) is { } bound &&
                !ReferenceEquals(bound, authority))
            {
                throw new InvalidOperationException("Another cleanup authority is already bound.");
            }
        }

        /// <summary>
        /// Fails unless the authority is the one the host bound.
        /// </summary>
        internal void DemandCleanupAuthority(NodeManagerCleanupAuthority authority)
        {
            // The check compares references. Before any binding the field is null, so every
            // non-null authority is rejected.
            if (!ReferenceEquals(Volatile.Read(ref m_cleanupAuthority), authority))
            {
                throw new UnauthorizedAccessException(
                    "The cleanup authority is not bound to this lifecycle.");
            }
        }

        /// <summary>
        /// The retired generations whose cleanup is still retained.
        /// </summary>
        internal NodeManagerGeneration[] SnapshotCleanupGenerations()
        {
            using (m_lock.EnterScope())
            {
                m_retired.RemoveAll(generation => generation.Gate.State == NodeManagerGenerationState.Disposed);
                return [.. m_retired];
            }
        }

        /// <summary>
        /// Schedules the cleanup of confirmed generations again; false when the lifecycle no
        /// longer runs.
        /// </summary>
        internal bool TryRetryCleanupAfterConfirmation()
        {
            // Once the writer is shutting down, this returns false without asking the reclaimer to
            // retry.
            if (m_writer.IsShuttingDown)
            {
                return false;
            }

            m_reclaimer.RetryConfirmed();
            return true;
        }

        /// <summary>
        /// Resumes the private cleanup of a generation whose failure was confirmed.
        /// </summary>
        internal ValueTask ResumePrivateCleanupAfterConfirmationAsync(NodeManagerGeneration generation)
        {
            // Asks the reclaimer to retry confirmed cleanups without the shutdown check
            // TryRetryCleanupAfterConfirmation makes. The returned task is already complete.
            m_reclaimer.RetryConfirmed();
            return default;
        }

        /// <summary>
        /// Whether monitored items of the node manager's generation still report.
        /// </summary>
        internal static bool HasActiveMonitoredItems(IServerInternal server, IAsyncNodeManager nodeManager)
        {
            NodeManagerGenerationRegistry registry = NodeManagerGenerationRegistry.Of(server);
            // A node manager the registry does not know, or one mapped to a null generation,
            // counts as having no active items.
            return registry.TryGet(nodeManager, out NodeManagerGeneration generation) &&
                generation != null &&
                !generation.MonitoredItems.IsEmpty;
        }

        /// <summary>
        /// Records a monitored item in the generation of the node manager that created it, or
        /// drops it once deleted, so a reload or removal of that generation finds the item.
        /// </summary>
        internal static void TrackMonitoredItem(IServerInternal server, IAsyncNodeManager nodeManager, IMonitoredItem item, bool created)
        {
            // Items of node managers without a registered generation are not tracked at all.
            if (!NodeManagerGenerationRegistry.Of(server).TryGet(nodeManager, out NodeManagerGeneration generation) ||
                generation == null)
            {
                return;
            }

            // Only a created item looks up its subscription. A deletion, or a subscription that
            // can no longer be found, removes the item instead of recording it.
            ISubscription? subscription = created
                ? server.TryGetSubscriptionManager()?.FindSubscription(item.SubscriptionId)
                : null;
            if (subscription == null)
            {
                generation.MonitoredItems.TryRemove(item, out _);
                return;
            }

            // Storing the owning subscription lets migration recreate the item under that same
            // subscription later.
            generation.MonitoredItems[item] = subscription;
        }

        /// <summary>
        /// Moves the monitored items of a generation replaced with Migrate to the generation its
        /// slot serves now: the successor creates each item anew under its id, and the
        /// subscription keeps that in place of the old one, so it goes on with the successor's
        /// values. An item whose node the successor does not serve stays, and is invalidated when
        /// the generation is detached.
        /// </summary>
        private static async ValueTask MigrateMonitoredItemsAsync(NodeManagerGeneration retired)
        {
            // Nothing moves when the slot serves nothing, still serves the retired generation, or
            // the successor's gate refuses entry.
            NodeManagerGeneration? successor = retired.Slot.Current;
            if (successor == null || ReferenceEquals(successor, retired) ||
                !successor.Gate.TryEnter(out GenerationGate.Lease? lease))
            {
                return;
            }

            // The lease holds the successor live, so its own retirement sees the items made here.
            using (lease)
            {
                // Iterates a copy, because successful migrations remove entries from the
                // dictionary inside the loop.
                foreach ((IMonitoredItem monitoredItem, ISubscription owner) in retired.MonitoredItems.ToArray())
                {
                    // Only a concrete MonitoredItem owned by a concrete Subscription and not yet
                    // removed can be recreated. The others stay and are invalidated when the
                    // generation is detached.
                    if (monitoredItem is not MonitoredItem item || owner is not Subscription subscription || item.IsRemoved)
                    {
                        continue;
                    }

                    // A fresh id factory per item, started one below the old id, so the successor
                    // hands out the item's own id. Example: an item with id 42 starts the factory
                    // at 41 and is recreated as 42.
                    var ids = new MonitoredItemIdFactory();
                    ids.SetStartValue(item.Id - 1);
                    var created = new IMonitoredItem[1];
                    // The request copies node, attribute, index range, mode and sampling
                    // parameters. One-element arrays receive the result, and
                    // CancellationToken.None keeps a half-done migration from being cut off.
                    await successor.NodeManager.CreateMonitoredItemsAsync(
                        new OperationContext(item),
                        item.SubscriptionId,
                        subscription.PublishingInterval,
                        item.TimestampsToReturn,
                        [new MonitoredItemCreateRequest
                        {
                            ItemToMonitor = new ReadValueId { NodeId = item.NodeId, AttributeId = item.AttributeId, IndexRange = item.IndexRange },
                            MonitoringMode = item.MonitoringMode,
                            RequestedParameters = new MonitoringParameters
                            {
                                ClientHandle = item.ClientHandle,
                                SamplingInterval = item.SamplingInterval,
                                QueueSize = item.QueueSize,
                                DiscardOldest = item.DiscardOldest,
                                Filter = item.Filter == null ? default : new ExtensionObject(item.Filter)
                            }
                        }],
                        new ServiceResult[1],
                        new MonitoringFilterResult[1],
                        created,
                        false,
                        ids,
                        CancellationToken.None).ConfigureAwait(false);
                    // Only a successful creation replaces the old item: the subscription adds the
                    // new one, and the old one leaves the generation and is disposed. A failed
                    // creation leaves the old item for detachment.
                    if (created[0] != null)
                    {
                        subscription.AddItems(created);
                        retired.MonitoredItems.TryRemove(item, out _);
                        item.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Marks the monitored items of a retired node manager as lost by their source and
        /// removes them from the generation.
        /// </summary>
        internal static ValueTask DetachActiveMonitoredItemsAsync(IServerInternal server, IAsyncNodeManager nodeManager)
        {
            // Unknown node managers or null generations are skipped and the call completes at
            // once.
            NodeManagerGenerationRegistry registry = NodeManagerGenerationRegistry.Of(server);
            if (registry.TryGet(nodeManager, out NodeManagerGeneration generation) && generation != null)
            {
                // Iterates a copy of the keys, since each item is removed right after it is
                // invalidated.
                foreach (IMonitoredItem item in generation.MonitoredItems.Keys.ToArray())
                {
                    (item as IMonitoredItemGenerationBinding)?.Invalidate(generationChanged: true);
                    generation.MonitoredItems.TryRemove(item, out _);
                }
            }

            // All work is synchronous, so an already completed task is returned.
            return default;
        }

        /// <summary>
        /// Fails when monitored items of a retired node manager survived detachment.
        /// </summary>
        internal static void EnsureNoActiveMonitoredItems(IServerInternal server, IAsyncNodeManager nodeManager)
        {
            // Throws as soon as any tracked item remains, for example one added after detachment.
            if (HasActiveMonitoredItems(server, nodeManager))
            {
                throw new InvalidOperationException(
                    "The retired NodeManager still has active monitored items.");
            }
        }

        /// <summary>
        /// Stops the lifecycle and completes the cleanup of retired generations.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            // The writer is disposed first so no new operation starts while the reclaimer
            // finishes.
            m_writer.Dispose();
            try
            {
                // Shutdown errors other than OutOfMemoryException are logged rather than thrown,
                // so the reclaimer is still disposed afterwards.
                await m_reclaimer.CompleteShutdownAsync(CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                m_logger.LogError(e, "The cleanup of retired node managers failed at shutdown.");
            }

            m_reclaimer.Dispose();
        }

        /// <summary>
        /// Publishes the prepared generations and retires the replaced and removed ones.
        /// </summary>
        private async ValueTask<NodeManagerBatchResult> PublishAsync(
            PreparedBatch batch,
            CancellationToken cancellationToken)
        {
            // The next list starts as a copy of the routed order: a replacement takes the old
            // position, an addition goes last, and a removal drops out. Example: [A,B,C] with B
            // replaced by B2 and D added becomes [A,B2,C,D], and B retires.
            NodeManagerRoutingTable.RoutingSnapshot current = m_master.RoutingRevision;
            var retiring = new List<NodeManagerGeneration>();
            var migrating = new HashSet<NodeManagerGeneration>(ReferenceEqualityComparer.Instance);
            var next = new List<NodeManagerGeneration>(current.Generations);
            var registrations = new NodeManagerRegistration[batch.Changes.Count];
            for (int ii = 0; ii < batch.Changes.Count; ii++)
            {
                NodeManagerBatchChange change = batch.Changes[ii];
                PreparedNodeManager? candidate = batch.Candidates[ii];
                if (change.Current != null)
                {
                    NodeManagerGeneration old = change.Current.Identity;
                    int index = next.FindIndex(generation => ReferenceEquals(generation, old));
                    // Two changes naming the same generation fail here, because the first one
                    // already replaced or removed it from the list.
                    if (index < 0)
                    {
                        throw new InvalidOperationException("The registration is no longer routed.");
                    }

                    retiring.Add(old);
                    if (candidate == null)
                    {
                        next.RemoveAt(index);
                        // A removal has no candidate, so its result is the registration it
                        // removed.
                        registrations[ii] = change.Current;
                    }
                    else
                    {
                        next[index] = candidate.Generation;
                        if (change.TransitionMode == NodeManagerMonitoredItemTransitionMode.Migrate)
                        {
                            // Only replacements in Migrate mode are marked. Removals and
                            // Invalidate replacements get their items invalidated when they
                            // retire.
                            migrating.Add(old);
                        }
                    }
                }
                else if (candidate != null)
                {
                    next.Add(candidate.Generation);
                }
            }

            // Every candidate is validated before any table, gate or routing changes, so a failing
            // check leaves the server as it was.
            foreach (PreparedNodeManager? candidate in batch.Candidates)
            {
                candidate?.ValidateForPublication();
            }

            // A batch that only removes node managers has no candidate and publishes no tables.
            if (batch.Preparation != null && batch.Candidates.Any(candidate => candidate != null))
            {
                PublishTables(batch.Preparation, batch);
            }

            foreach (PreparedNodeManager? candidate in batch.Candidates)
            {
                // Gates are activated before routing is published, so a generation admits callers
                // from the moment it is routed.
                candidate?.Generation.Gate.Activate();
            }

            // A concurrent routing change makes the publication fail. Every candidate's gate is
            // aborted, and the conflict exception, carrying the batch, becomes the inner
            // exception.
            if (!m_master.TryPublishRouting(next))
            {
                foreach (PreparedNodeManager? candidate in batch.Candidates)
                {
                    candidate?.Generation.Gate.Abort();
                }

                throw new InvalidOperationException(
                    "The routing changed while the batch was published.",
                    new NodeManagerRoutingConflictException("The captured routing view has changed.") { Batch = batch });
            }

            for (int ii = 0; ii < batch.Candidates.Length; ii++)
            {
                PreparedNodeManager? candidate = batch.Candidates[ii];
                if (candidate == null)
                {
                    continue;
                }

                // After routing, each candidate is published and bound. A replacement keeps the
                // old registration's id, while an addition takes its new slot's id.
                candidate.Publish();
                ChangePreparer.Bind(candidate.NodeManager);
                registrations[ii] = new NodeManagerRegistration(
                    batch.Changes[ii].Current?.Id ?? candidate.Generation.Slot.Id,
                    candidate.Generation.Number,
                    candidate.Generation);
            }

            // Binding and readiness failures are collected rather than thrown, because routing is
            // already published; the failure travels in the result.
            Exception? cleanupFailure = await ReconcileAsync(batch, cancellationToken).ConfigureAwait(false);
            // Retirement starts only after reconciliation. Its task goes into the result instead
            // of being awaited here.
            Task retirement = Retire(retiring, migrating);
            // Re-read after publication, so the result reports the revision and generations now
            // routed.
            NodeManagerRoutingTable.RoutingSnapshot published = m_master.RoutingRevision;
            var lifecycleResult = new LifecycleResult(
                registrations
                    .Where(registration => registration != null)
                    .Select(registration => new NodeManagerRegistrationSnapshot(
                        registration.Id,
                        registration.Generation,
                        registration.NodeManager))
                    .ToArray(),
                (uint)retiring.Count,
                cleanupFailure,
                published.Revision,
                published.Generations.Select(generation => generation.Slot).ToArray(),
                retirement,
                null,
                published.Generations
                    .Select(generation => new NodeManagerGenerationSnapshot(generation.Slot.Id, generation.Number))
                    .ToArray());
            return new NodeManagerBatchResult(registrations, lifecycleResult);
        }

        /// <summary>
        /// Publishes what the candidates added to the staged copies of the namespace table, the
        /// server URI table, the type tree and the encodeable factory into the serving ones, so
        /// the node ids, types and encodings of the new generations resolve once they are routed.
        /// </summary>
        private void PublishTables(ChangePreparer preparation, PreparedBatch batch)
        {
            // The namespace and server URI tables are each checked against the revision captured
            // when the batch was staged.
            PublishStrings(m_server.NamespaceUris, preparation.NamespaceUris, preparation.NamespaceRevision, batch);
            PublishStrings(m_server.ServerUris, preparation.ServerUris, preparation.ServerRevision, batch);
            // The serving type tree may have changed since the snapshot; the staged types are
            // added to it as it stands.
            preparation.OriginalTypes.CaptureSnapshot(out TypeTable servingTypes, out long typeRevision);
            servingTypes.BeginPublication(typeRevision).Complete(preparation.TypeTree);
            // The encodeable factory is published against the factory revision captured at
            // preparation.
            preparation.OriginalFactory.BeginPublication(preparation.FactoryRevision).Complete(preparation.Factory);
        }

        /// <summary>
        /// Appends the staged strings the serving table lacks. When the serving table changed
        /// since the snapshot, the publication still succeeds as long as every staged string
        /// keeps the index the candidates used.
        /// </summary>
        private static void PublishStrings(StringTable serving, StringTable staged, long revision, PreparedBatch batch)
        {
            // Fast path: when the serving table is unchanged since the snapshot, the staged table
            // is published whole.
            if (serving.IsCurrentSnapshot(revision))
            {
                serving.BeginPublication(staged, revision).Complete();
                return;
            }

            // Slow path: each staged string must end at the same index in the serving table.
            // Example: staged [a,b,c] against serving [a,b] appends c at index 2; against serving
            // [a,x], b would need index 1 while Count is 2, so it throws.
            string[] strings = staged.ToArray();
            for (int ii = 0; ii < strings.Length; ii++)
            {
                int index = serving.GetIndex(strings[ii]);
                if (index < 0)
                {
                    // A missing string is appended only when it would land exactly at position ii;
                    // otherwise -1 forces the conflict.
                    index = serving.Count == ii ? serving.Append(strings[ii]) : -1;
                }

                if (index != ii)
                {
                    throw new InvalidOperationException(
                        "The server tables changed while the batch was prepared.",
                        new NodeManagerRoutingConflictException("A staged namespace would get another index.") { Batch = batch });
                }
            }
        }

        /// <summary>
        /// Binds the sessions and event subscriptions of the server to the new generations and
        /// tells them the server is ready; returns a failure of this post-commit work.
        /// </summary>
        private async ValueTask<Exception?> ReconcileAsync(PreparedBatch batch, CancellationToken cancellationToken)
        {
            // Each candidate is bound and then notified. A failure in one candidate does not stop
            // the others.
            var failures = new List<Exception>();
            foreach (PreparedNodeManager? candidate in batch.Candidates)
            {
                if (candidate == null)
                {
                    continue;
                }

                try
                {
                    await m_master.GenerationReconciler.BindAsync(candidate.Generation, cancellationToken)
                        .ConfigureAwait(false);
                    // The async readiness notification is preferred, and the synchronous one is
                    // used only when the async one is absent.
                    if (candidate.NodeManager is INodeManagerReadinessNotification readiness)
                    {
                        await readiness.OnServerReadyAsync(cancellationToken).ConfigureAwait(false);
                    }
                    else if (candidate.NodeManager is ISyncNodeManagerReadinessNotification syncReadiness)
                    {
                        syncReadiness.OnServerReady();
                    }
                }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    failures.Add(e);
                }
            }

            // No failure gives null, one gives that exception, and several are wrapped in an
            // AggregateException.
            return failures.Count switch
            {
                0 => null,
                1 => failures[0],
                _ => new AggregateException(failures)
            };
        }

        /// <summary>
        /// Retires the generations: no new callers enter them, and the reclaimer cleans each up
        /// once its callers drained. The monitored items of a migrating generation move to its
        /// successor first; those of the others are invalidated. The task completes when all are
        /// cleaned up.
        /// </summary>
        private Task Retire(List<NodeManagerGeneration> generations, HashSet<NodeManagerGeneration> migrating)
        {
            // A batch that retires nothing returns a completed task without touching the
            // reclaimer.
            if (generations.Count == 0)
            {
                return Task.CompletedTask;
            }

            var retired = new List<GenerationReclaimer.RetiredGeneration>(generations.Count);
            foreach (NodeManagerGeneration generation in generations)
            {
                // The gate is retired first, so no new callers enter while the reclaimer takes
                // over.
                generation.Gate.Retire();
                bool migrate = migrating.Contains(generation);
                // Migrating generations keep their items for MigrateMonitoredItemsAsync. The
                // others have their active items detached.
                retired.Add(new GenerationReclaimer.RetiredGeneration(
                    m_server,
                    m_master,
                    generation,
                    [],
                    needsDetachment: true,
                    detachActiveMonitoredItems: !migrate)
                {
                    MigrateLateMonitoredItemsAsync = migrate ? () => MigrateMonitoredItemsAsync(generation) : null
                });
            }

            using (m_lock.EnterScope())
            {
                // Recorded for cleanup recovery; SnapshotCleanupGenerations drops them again once
                // they are disposed.
                m_retired.AddRange(generations);
            }

            // The reclaimer is driven in this order: capacity reserved, items queued and
            // activated, each marked drained, then scheduled.
            m_reclaimer.Reserve(retired.Count);
            m_reclaimer.Enqueue(retired);
            m_reclaimer.Activate(retired);
            foreach (GenerationReclaimer.RetiredGeneration item in retired)
            {
                item.RequestsDrained = true;
            }

            m_reclaimer.Schedule();
            // Completes when every retirement completes, and faults if any of them fails.
            return Task.WhenAll(retired.Select(item => item.Retirement));
        }

        /// <summary>
        /// A batch whose node managers are created and loaded but not yet routed. It holds the
        /// lifecycle's mutation until it is disposed.
        /// </summary>
        private sealed class PreparedBatch : IPreparedNodeManagerBatch
        {
            private readonly NodeManagerLifecycle m_owner;
            private readonly LifecycleWriter.OperationLifetime m_operation;
            private readonly LifecycleWriter.Mutation m_mutation;
            private readonly NodeManagerRoutingTable.RoutingSnapshot m_revision;
            /// <summary>
            /// Pause factories from handoff candidates. They are invoked only during CommitAsync,
            /// never during preparation.
            /// </summary>
            private readonly List<Func<INodeManagerHandoffPause>> m_pausePredecessors = [];
            private ArrayOf<INodeManagerReadImage> m_readImages;
            /// <summary>
            /// 0/1 flags: m_committed is written with Volatile.Write, and m_disposed is claimed
            /// through Interlocked.Exchange.
            /// </summary>
            private int m_committed;
            private int m_disposed;

            public PreparedBatch(
                NodeManagerLifecycle owner,
                LifecycleWriter.OperationLifetime operation,
                LifecycleWriter.Mutation mutation,
                NodeManagerRoutingTable.RoutingSnapshot revision)
            {
                m_owner = owner;
                m_operation = operation;
                m_mutation = mutation;
                m_revision = revision;
            }

            public ArrayOf<NodeManagerBatchChange> Changes { get; private set; }

            public PreparedNodeManager?[] Candidates { get; private set; } = [];

            public ArrayOf<NodeManagerRegistration> Registrations { get; private set; }

            public bool IsCommitted => Volatile.Read(ref m_committed) != 0;

            /// <summary>The snapshots of the server tables the candidates were staged against.</summary>
            public ChangePreparer? Preparation { get; private set; }

            public void BindReadImages(ArrayOf<INodeManagerReadImage> images)
            {
                m_readImages = images;
            }

            /// <summary>
            /// Creates, loads and builds the address space of each new node manager.
            /// </summary>
            public async ValueTask PrepareAsync(
                ArrayOf<NodeManagerBatchChange> changes,
                CancellationToken cancellationToken)
            {
                Changes = changes;
                // Candidates are indexed like the changes. A null entry marks a removal, or a slot
                // not reached because preparation threw.
                Candidates = new PreparedNodeManager?[changes.Count];
                var registrations = new NodeManagerRegistration[changes.Count];
                // The generations routed at capture, compared by identity.
                var routed = new HashSet<NodeManagerGeneration>(m_revision.Generations, ReferenceEqualityComparer.Instance);
                var preparation = new ChangePreparer(m_owner.m_server);
                Preparation = preparation;
                var created = new List<IAsyncNodeManager>();
                for (int ii = 0; ii < changes.Count; ii++)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    NodeManagerBatchChange change = changes[ii] ?? throw new ArgumentNullException(nameof(changes));
                    // A change whose registration was not routed at capture throws before anything
                    // is created for it.
                    if (change.Current != null && !routed.Contains(change.Current.Identity))
                    {
                        throw new InvalidOperationException(
                            "The registration is not the node manager the server routes.");
                    }

                    // A removal creates nothing; its registration is the current one.
                    if (change.Factory == null)
                    {
                        registrations[ii] = change.Current!;
                        continue;
                    }

                    (IAsyncNodeManager nodeManager, NodeManagerHandoffCandidate handoff) = await preparation
                        .CreateNodeManagerAsync(
                            change.Factory,
                            m_owner.m_configuration,
                            replacement: change.Current != null,
                            _ => false,
                            change.Current?.NodeManager,
                            cancellationToken)
                        .ConfigureAwait(false);

                    NodeManagerGenerationRegistry registry = m_owner.m_master.Generations;
                    // A replacement gets its generation in the existing slot, while an addition
                    // gets a new one from the registry.
                    NodeManagerGeneration generation = change.Current == null
                        ? registry.CreateAddition(nodeManager)
                        : registry.CreateReplacement(change.Current.Identity, nodeManager);
                    var externalReferences = new Dictionary<NodeId, IList<IReference>>();
                    Candidates[ii] = new PreparedNodeManager(
                        nodeManager,
                        externalReferences,
                        generation,
                        change.Current?.NodeManager);
                    registrations[ii] = new NodeManagerRegistration(
                        generation,
                        ArrayOf.ToArrayOf(nodeManager.NamespaceUris ?? []));
                    created.Add(nodeManager);
                    // Recorded so CommitAsync can pause this predecessor before the replacement is
                    // routed.
                    if (handoff.PausePredecessor != null)
                    {
                        m_pausePredecessors.Add(handoff.PausePredecessor);
                    }
                }

                // Address spaces are built for all new node managers together, after every
                // candidate was recorded. If this throws, the outer PrepareAsync disposes the
                // batch, which aborts them.
                await m_owner.m_master.CreateAddressSpacesAsync(created, cancellationToken).ConfigureAwait(false);
                Registrations = registrations;
            }

            public ValueTask<NodeManagerBatchResult> CommitAsync(
                Func<CancellationToken, ValueTask> decideAsync,
                CancellationToken cancellationToken = default)
            {
                // This overload runs no committed-state callback.
                return CommitAsync(decideAsync, null, cancellationToken);
            }

            public async ValueTask<NodeManagerBatchResult> CommitAsync(
                Func<CancellationToken, ValueTask> decideAsync,
                Action? publishCommittedState,
                CancellationToken cancellationToken = default)
            {
                // A disposed batch throws ObjectDisposedException, and a committed one refuses a
                // second commit.
                if (Volatile.Read(ref m_disposed) != 0)
                {
                    throw new ObjectDisposedException(nameof(IPreparedNodeManagerBatch));
                }

                if (IsCommitted)
                {
                    throw new InvalidOperationException("The batch is already committed.");
                }

                m_owner.m_writer.EnsureRunning();
                // The comparison is by reference: any publication since preparation, even an
                // unrelated one, fails the commit with a conflict inner exception.
                if (!ReferenceEquals(m_owner.m_master.RoutingRevision, m_revision))
                {
                    throw new InvalidOperationException(
                        "The routing changed after the batch was prepared.",
                        new NodeManagerRoutingConflictException("The captured routing view has changed.") { Batch = this });
                }

                // The decision callback and the committed-state action run inside the decision
                // window, before any predecessor is paused.
                using (LifecycleWriter.Mutation.DecisionWindow window = m_mutation.EnterDecisionWindow())
                {
                    if (decideAsync != null)
                    {
                        await m_mutation.DecideAsync(
                            (_, ct) => decideAsync(ct),
                            window,
                            cancellationToken).ConfigureAwait(false);
                    }

                    publishCommittedState?.Invoke();
                }

                // The predecessors of handed-off replacements stop taking calls and finish the
                // running ones before the replacements are published; an aborted publication
                // lets them serve again.
                var pauses = new List<INodeManagerHandoffPause>();
                bool published = false;
                try
                {
                    // All pauses are created first and then drained one after another. A failure
                    // skips publication, but the finally block still finishes the pauses created
                    // so far.
                    foreach (Func<INodeManagerHandoffPause> pause in m_pausePredecessors)
                    {
                        pauses.Add(pause());
                    }
                    foreach (INodeManagerHandoffPause pause in pauses)
                    {
                        await pause.DrainAsync(cancellationToken).ConfigureAwait(false);
                    }

                    // Set before PublishAsync runs, so a publication that throws still counts as
                    // committed, and DisposeAsync does not abort its candidates.
                    Volatile.Write(ref m_committed, 1);
                    NodeManagerBatchResult result = await m_owner.PublishAsync(this, cancellationToken).ConfigureAwait(false);
                    published = true;
                    return result;
                }
                finally
                {
                    foreach (INodeManagerHandoffPause pause in pauses)
                    {
                        // Finish receives true when publication did not complete, which lets the
                        // paused predecessors serve again.
                        pause.Finish(!published);
                    }
                }
            }

            public async ValueTask DisposeAsync()
            {
                // Only the first call disposes; later calls return at once.
                if (Interlocked.Exchange(ref m_disposed, 1) != 0)
                {
                    return;
                }

                try
                {
                    if (!IsCommitted)
                    {
                        foreach (PreparedNodeManager? candidate in Candidates)
                        {
                            // Skips removals and candidates whose abort TryBeginAbort does not
                            // claim.
                            if (candidate == null || !candidate.TryBeginAbort())
                            {
                                continue;
                            }

                            candidate.Generation.Gate.Abort();
                            try
                            {
                                // Cleanup ignores cancellation. Detach and disposal run even when
                                // deleting the address space throws.
                                await candidate.NodeManager.DeleteAddressSpaceAsync(CancellationToken.None)
                                    .ConfigureAwait(false);
                            }
                            finally
                            {
                                ChangePreparer.Detach(candidate.NodeManager);
                                await ChangePreparer.DisposeAsync(candidate.NodeManager).ConfigureAwait(false);
                                await MasterNodeManager.DisposeNodeManagerAsync(candidate.NodeManager).ConfigureAwait(false);
                            }
                        }
                    }
                }
                finally
                {
                    // The mutation and operation are released in every case, in reverse order of
                    // acquisition.
                    m_mutation.Dispose();
                    m_operation.Dispose();
                }
            }
        }

        /// <summary>
        /// Slot-based changes over a prepared batch.
        /// </summary>
        private sealed class PreparedLifecycleChanges : IPreparedLifecycleChanges
        {
            private readonly IPreparedNodeManagerBatch m_batch;

            public PreparedLifecycleChanges(IPreparedNodeManagerBatch batch)
            {
                m_batch = batch;
            }

            public async ValueTask<LifecycleResult> CommitAsync(CancellationToken cancellationToken = default)
            {
                // Commits with a decision callback that completes immediately and returns only the
                // lifecycle part of the result.
                NodeManagerBatchResult result = await m_batch
                    .CommitAsync(_ => default, cancellationToken)
                    .ConfigureAwait(false);
                return result.CommittedResult;
            }

            public ValueTask DisposeAsync()
            {
                return m_batch.DisposeAsync();
            }
        }

        /// <summary>
        /// A captured routing revision from which writers start.
        /// </summary>
        private sealed class LifecycleCapture : ILifecycleCapture
        {
            private readonly NodeManagerLifecycle m_owner;
            private readonly NodeManagerRoutingTable.RoutingSnapshot m_revision;

            public LifecycleCapture(NodeManagerLifecycle owner, NodeManagerRoutingTable.RoutingSnapshot revision)
            {
                m_owner = owner;
                m_revision = revision;
            }

            public ValueTask<ILifecycleWriter> BeginAsync(CancellationToken cancellationToken = default)
            {
                cancellationToken.ThrowIfCancellationRequested();
                m_owner.m_writer.EnsureRunning();
                // Each writer is bound to the capture's revision, not the revision current when
                // BeginAsync runs.
                return new ValueTask<ILifecycleWriter>(new Writer(m_owner, m_revision));
            }
        }

        /// <summary>
        /// A writer over a captured revision: batches it prepares fail once another revision
        /// was published.
        /// </summary>
        private sealed class Writer : ILifecycleWriter
        {
            private readonly NodeManagerLifecycle m_owner;
            private readonly NodeManagerRoutingTable.RoutingSnapshot m_revision;
            private readonly List<IPreparedNodeManagerBatch> m_batches = [];
            private int m_disposed;

            public Writer(NodeManagerLifecycle owner, NodeManagerRoutingTable.RoutingSnapshot revision)
            {
                m_owner = owner;
                m_revision = revision;
            }

            /// <summary>
            /// False once the writer is disposed or once another routing revision has been
            /// published.
            /// </summary>
            public bool IsCurrent =>
                Volatile.Read(ref m_disposed) == 0 &&
                ReferenceEquals(m_owner.m_master.RoutingRevision, m_revision);

            public async ValueTask<IPreparedNodeManagerBatch> PrepareAsync(
                ArrayOf<NodeManagerBatchChange> changes,
                CancellationToken cancellationToken = default)
            {
                // Checked before preparing. The batch captures the routing revision again, and its
                // commit compares against that capture.
                EnsureCurrent();
                IPreparedNodeManagerBatch batch = await m_owner.PrepareAsync(changes, cancellationToken)
                    .ConfigureAwait(false);
                lock (m_batches)
                {
                    m_batches.Add(batch);
                }

                return batch;
            }

            public async ValueTask<IPreparedNodeManagerBatch> PrepareReadImagesAsync(
                ArrayOf<INodeManagerReadImage> images,
                CancellationToken cancellationToken = default)
            {
                EnsureCurrent();
                foreach (INodeManagerReadImage image in images)
                {
                    // A null image, or one whose node manager the captured revision does not
                    // route, throws before any batch is created.
                    if (image == null || !m_revision.TryGetGeneration(image.NodeManager, out _))
                    {
                        throw new NodeManagerLifecycleConflictException(
                            "A read image does not belong to the captured revision.");
                    }
                }

                var batch = new ReadImageBatch(images);
                lock (m_batches)
                {
                    m_batches.Add(batch);
                }

                await Task.CompletedTask.ConfigureAwait(false);
                return batch;
            }

            public async ValueTask ValidateAsync(
                ArrayOf<NodeManagerBatchChange> changes,
                Func<IPreparedNodeManagerBatch, CancellationToken, ValueTask> inspectAsync,
                CancellationToken cancellationToken = default)
            {
                ArgumentNullException.ThrowIfNull(inspectAsync);
                // The batch is prepared, inspected and disposed, so validation never commits it;
                // disposal aborts its candidates.
                IPreparedNodeManagerBatch batch = await PrepareAsync(changes, cancellationToken).ConfigureAwait(false);
                await using (batch.ConfigureAwait(false))
                {
                    await inspectAsync(batch, cancellationToken).ConfigureAwait(false);
                }
            }

            public async ValueTask DisposeAsync()
            {
                // Only the first call disposes; later calls return at once.
                if (Interlocked.Exchange(ref m_disposed, 1) != 0)
                {
                    return;
                }

                IPreparedNodeManagerBatch[] batches;
                lock (m_batches)
                {
                    // The batches are copied and cleared under the lock and disposed outside it,
                    // because disposal awaits.
                    batches = [.. m_batches];
                    m_batches.Clear();
                }

                foreach (IPreparedNodeManagerBatch batch in batches)
                {
                    await batch.DisposeAsync().ConfigureAwait(false);
                }
            }

            private void EnsureCurrent()
            {
                if (!IsCurrent)
                {
                    throw new NodeManagerLifecycleConflictException(
                        "The captured revision is no longer current.");
                }
            }
        }

        /// <summary>
        /// A batch that only carries read images and publishes nothing.
        /// </summary>
        private sealed class ReadImageBatch : IPreparedNodeManagerBatch
        {
            private ArrayOf<INodeManagerReadImage> m_images;

            public ReadImageBatch(ArrayOf<INodeManagerReadImage> images)
            {
                m_images = images;
            }

            /// <summary>
            /// Carries no registrations, and its commit overloads always throw
            /// NotSupportedException.
            /// </summary>
            public ArrayOf<NodeManagerRegistration> Registrations => default;

            public bool IsCommitted => false;

            public void BindReadImages(ArrayOf<INodeManagerReadImage> images)
            {
                m_images = images;
            }

            public ValueTask<NodeManagerBatchResult> CommitAsync(
                Func<CancellationToken, ValueTask> decideAsync,
                CancellationToken cancellationToken = default)
            {
                throw new NotSupportedException("A read image batch publishes no change.");
            }

            public ValueTask<NodeManagerBatchResult> CommitAsync(
                Func<CancellationToken, ValueTask> decideAsync,
                Action publishCommittedState,
                CancellationToken cancellationToken = default)
            {
                throw new NotSupportedException("A read image batch publishes no change.");
            }

            public ValueTask DisposeAsync()
            {
                // Disposal clears the images and completes synchronously.
                m_images = default;
                return default;
            }
        }
    }
}
