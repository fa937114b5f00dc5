/*
 * Holds the per-generation state of one node manager. It tracks admission and recovery gates, an
 * identity key for lookups, and maps of session, monitored-item and event bindings. Events are
 * kept in a bounded deferred-event queue while readiness is pending and flushed in order once it
 * clears. Retired consumers are disposed only after quiescence, and their failures are published
 * through the cleanup-participant interface. Source-release cleanups are retained per monitored
 * item, and cleanup confirmation handles move through an offer, claim and finish cycle. Forwarded
 * source views share the creating generation's gates, registry and resource lifetime, while each
 * view keeps its own binding maps and deferral state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Owns one inactive, transport-free node manager and its generation lifecycle.
    /// </summary>
    internal sealed class NodeManagerGeneration : INodeManagerCleanupParticipant
    {
        /// <summary>
        /// Chains to the private constructor with no facade, so this instance creates its own gates
        /// and adds itself to the resource lifetime.
        /// </summary>
        public NodeManagerGeneration(
            NodeManagerSlot slot,
            long number,
            IAsyncNodeManager nodeManager,
            NodeManagerGenerationState state,
            NodeManagerGenerationRegistry.ResourceLifetime? resourceOwnership = null,
            NodeManagerGenerationRegistry? registry = null)
            : this(slot, number, nodeManager, state, resourceOwnership, (NodeManagerGeneration?)null)
        {
            // Assigned after chaining because the private constructor copies Registry only from a
            // facade, and that facade is null on this path.
            Registry = registry;
        }

        /// <summary>
        /// With a facade, the new view reuses the facade's Gate, CleanupRecoveryGate and Registry
        /// and records the facade's Reference as its forwarding facade. The state argument then has
        /// no effect on the gate. Without a facade, fresh gates are built and this instance joins
        /// ResourceOwnership.
        /// </summary>
        private NodeManagerGeneration(
            NodeManagerSlot slot,
            long number,
            IAsyncNodeManager nodeManager,
            NodeManagerGenerationState state,
            NodeManagerGenerationRegistry.ResourceLifetime? resourceOwnership,
            NodeManagerGeneration? facade)
        {
            Slot = slot ?? throw new ArgumentNullException(nameof(slot));
            Number = number;
            NodeManager = nodeManager ?? throw new ArgumentNullException(nameof(nodeManager));
            // The registry identity lets Represents match a different manager object that maps to
            // the same generation identity.
            LookupKey = NodeManagerGenerationRegistry.GetGenerationIdentity(nodeManager);
            // When the caller passes no lifetime, a new one is created and this generation is its
            // first member.
            ResourceOwnership = resourceOwnership ??
                new NodeManagerGenerationRegistry.ResourceLifetime();
            // Every gate state change is reported to the resource lifetime. Views hold this same
            // gate, so an admission taken through a view counts against the root generation.
            Gate = facade?.Gate ?? new GenerationGate(
                state,
                stateChanged: ResourceOwnership.NotifyStateChanged);
            // The recovery gate starts in Live regardless of the generation's own starting state.
            CleanupRecoveryGate = facade?.CleanupRecoveryGate ?? new GenerationGate(
                NodeManagerGenerationState.Live);
            ForwardingFacade = facade?.Reference;
            Registry = facade?.Registry;
            Reference = new NodeManagerGenerationReference(this);
            // Each instance, view or root, gets its own empty binding maps, because only the
            // gates, registry and lifetime come from the facade.
            SessionBindings = new ConcurrentDictionary<NodeId, GenerationSessionBindingRecord>();
            // The reference comparer keys monitored items by object identity, so two items that
            // compare equal by value stay separate entries.
            MonitoredItems = new ConcurrentDictionary<
                IMonitoredItem,
                ISubscription>(MonitoredItemReferenceComparer.Instance);
            EventBindings = new ConcurrentDictionary<
                IEventMonitoredItem,
                GenerationEventBindingRecord>(MonitoredItemReferenceComparer.Instance);
            // Only a root generation registers with the lifetime. Views reach it through the
            // shared ResourceOwnership instead, so they are not counted as separate members.
            if (facade == null)
            {
                ResourceOwnership.Add(this);
            }
        }

        public NodeManagerSlot Slot { get; }
        public long Number { get; }
        public IAsyncNodeManager NodeManager { get; }
        /// <summary>
        /// Identity object from the registry that Represents compares against, computed once at
        /// construction.
        /// </summary>
        public IAsyncNodeManager LookupKey { get; }

        /// <summary>
        /// True when the argument is this exact manager, or when the registry maps it to the same
        /// identity object as LookupKey.
        /// </summary>
        public bool Represents(IAsyncNodeManager nodeManager)
        {
            return ReferenceEquals(NodeManager, nodeManager) ||
                ReferenceEquals(
                    LookupKey,
                    NodeManagerGenerationRegistry.GetGenerationIdentity(nodeManager));
        }

        public GenerationGate Gate { get; }
        public NodeManagerGenerationRegistry.ResourceLifetime ResourceOwnership { get; }
        /// <summary>
        /// Set only on views, where it points at the reference of the generation that created the
        /// view. It is null on a root generation.
        /// </summary>
        public NodeManagerGenerationReference? ForwardingFacade { get; }
        public NodeManagerGenerationRegistry? Registry { get; }

        /// <summary>
        /// Returns a view over a different source manager with the same slot and number. The view
        /// shares this generation's gates and lifetime, so the Prepared state passed here is not
        /// used for its gate.
        /// </summary>
        public NodeManagerGeneration CreateForwardedSourceView(IAsyncNodeManager source)
        {
            return new NodeManagerGeneration(
                Slot,
                Number,
                source,
                NodeManagerGenerationState.Prepared,
                ResourceOwnership,
                this);
        }

        public void AttachNodeIdReservations(NodeIdReservations reservations)
        {
            // First caller wins through the compare-exchange. A repeat call with the same
            // reservations object is a no-op, while a different object throws and the first stays
            // attached.
            NodeIdReservations? owner = Interlocked.CompareExchange(
                ref m_nodeIdReservations,
                reservations,
                null);
            if (owner != null && !ReferenceEquals(owner, reservations))
            {
                throw new InvalidOperationException(
                    "A generation cannot reserve NodeIds on multiple servers.");
            }
        }

        public void ReleaseNodeIdReservations()
        {
            // Does nothing if no reservations were ever attached, and passes this generation as
            // the key to release.
            Volatile.Read(ref m_nodeIdReservations)?.Release(this);
        }

        /// <summary>
        /// Each instance, including each view, draws its own identifier at construction.
        /// </summary>
        public Guid CleanupRecoveryId { get; } = Guid.NewGuid();
        public GenerationGate CleanupRecoveryGate { get; }
        public NodeManagerGenerationReference Reference { get; }
        /// <summary>
        /// Session binding records keyed by session NodeId. The concurrent map allows access
        /// without this class's locks.
        /// </summary>
        public ConcurrentDictionary<NodeId, GenerationSessionBindingRecord> SessionBindings { get; }

        /// <summary>
        /// Maps each monitored item, compared by reference, to the subscription it belongs to.
        /// </summary>
        public ConcurrentDictionary<IMonitoredItem, ISubscription> MonitoredItems { get; }

        public ConcurrentDictionary<
            IEventMonitoredItem,
            GenerationEventBindingRecord> EventBindings { get; }

        internal bool HasPendingSourceReleases
        {
            get
            {
                lock (m_sourceReleasesLock)
                {
                    // A null dictionary makes the lifted comparison false, so "never retained" and
                    // "all completed" both read as false.
                    return m_sourceReleases?.Count > 0;
                }
            }
        }

        /// <summary>
        /// Indicates whether event-binding membership has been closed.
        /// </summary>
        public bool EventBindingsSealed => Volatile.Read(ref m_eventBindingsSealed) != 0;

        /// <summary>
        /// Indicates whether the generation has been routed.
        /// </summary>
        public bool WasRouted => Volatile.Read(ref m_wasRouted);

        public void MarkRouted()
        {
            // One-way flag: nothing in this class clears it once set.
            Volatile.Write(ref m_wasRouted, true);
        }

        /// <summary>
        /// Closes event-binding membership before shutdown observes binding records.
        /// </summary>
        public bool TrySealEventBindings()
        {
            // Taken under the same lock as GetEventBinding, so no GetOrAdd can be in progress when
            // sealing completes. Only the first caller gets true.
            lock (m_eventBindingsLock)
            {
                return Interlocked.Exchange(ref m_eventBindingsSealed, 1) == 0;
            }
        }

        /// <summary>
        /// Captures a source emission while its attachment is deferred.
        /// </summary>
        public bool CaptureSourceEmission(long eventId, out bool readinessPending)
        {
            // Event id zero is treated as "no event". The unlocked state check is a fast path and
            // is repeated under the lock, because a concurrent flush may have made the state
            // Inactive. A true result tracks the emission and must be paired with
            // ReleaseSourceEmission. readinessPending tells the caller whether the state is still
            // Pending rather than Active.
            if (eventId == 0 || !IsDeferringEvents)
            {
                readinessPending = false;
                return false;
            }

            lock (m_deferredEventsLock)
            {
                // Read under the deferred-events lock so the state cannot move to Inactive between
                // this check and the tracking below.
                int state = Volatile.Read(ref m_deferredEventState);
                readinessPending = state == DeferredEventStatePending;
                if (state == DeferredEventStateInactive)
                {
                    return false;
                }

                TrackSourceEmissionLocked(eventId);
                return true;
            }
        }

        /// <summary>
        /// Reserves a deferral drain for the current source emission.
        /// </summary>
        public void TrackSourceEmission(long eventId)
        {
            // Tracks unconditionally, whatever the deferral state, for callers that have already
            // decided to hold a drain reservation.
            lock (m_deferredEventsLock)
            {
                TrackSourceEmissionLocked(eventId);
            }
        }

        /// <summary>
        /// Releases the source-emission drain reservation.
        /// </summary>
        public void ReleaseSourceEmission(long eventId)
        {
            // Unknown ids return early without touching the global count, so a stray release
            // cannot drive it negative. For example, two tracks of id 7 give counts {7:2} and
            // active 2. The first release leaves {7:1} and active 1. The second removes id 7,
            // clears it from the dropped set and brings active to 0, which completes any flush
            // waiting on the drain.
            TaskCompletionSource<bool>? drained = null;
            lock (m_deferredEventsLock)
            {
                if (m_sourceEmissionCounts == null ||
                    !m_sourceEmissionCounts.TryGetValue(eventId, out int count))
                {
                    return;
                }

                if (count > 1)
                {
                    m_sourceEmissionCounts[eventId] = count - 1;
                }
                else
                {
                    m_sourceEmissionCounts.Remove(eventId);
                    // Once the last emission for an evicted id ends, later deliveries for that id
                    // are no longer discarded as dropped.
                    m_droppedDeferredEventIds?.Remove(eventId);
                }

                if (--m_activeSourceEmissions == 0)
                {
                    drained = m_sourceEmissionsDrained;
                    m_sourceEmissionsDrained = null;
                }
            }

            // Completed after leaving the lock, and the task source runs continuations
            // asynchronously, so the waiting flush resumes on another thread.
            drained?.TrySetResult(true);
        }

        /// <summary>
        /// Retains a latest-bounded deferred event until readiness succeeds.
        /// </summary>
        public bool TryDeferEvent(
            long eventId,
            Func<Task> delivery,
            int deliveryCount,
            out bool overflowed)
        {
            // Returns false when deferral is off, leaving the caller to deliver the event itself.
            // A true result means the delivery was either retained or counted as dropped, and
            // overflowed reports whether an older event was evicted to make room.
            overflowed = false;
            if (!IsDeferringEvents)
            {
                return false;
            }

            using (m_deferredEventsLock.EnterScope())
            {
                // Rechecked under the lock because a flush may have finished and switched to
                // Inactive after the unlocked check.
                if (Volatile.Read(ref m_deferredEventState) ==
                    DeferredEventStateInactive)
                {
                    return false;
                }

                // The id was evicted while its emission was still active. Later deliveries for it
                // are counted as dropped and still reported as handled, so the event is neither
                // retained again nor delivered out of band.
                if (m_droppedDeferredEventIds?.Contains(eventId) == true)
                {
                    Interlocked.Add(ref m_droppedDeferredDeliveries, deliveryCount);
                    return true;
                }

                // Further deliveries for an event already queued are appended to its work item and
                // keep its original position in the order.
                if (m_deferredEventsById?.TryGetValue(
                    eventId,
                    out DeferredEventWork? pending) == true)
                {
                    pending.Deliveries.Add(new DeferredEventDelivery(
                        delivery,
                        deliveryCount));
                    pending.DeliveryCount += deliveryCount;
                    return true;
                }

                // At the cap of 1024 distinct ids, the oldest is evicted from the head. For
                // example, with ids 1 through 1024 queued, deferring id 1025 evicts id 1 and
                // leaves 2 through 1025. The event counter rises by one and the delivery counter
                // by all of the evicted item's deliveries.
                if (m_deferredEventOrder?.Count >= MaxDeferredEvents)
                {
                    long dropped = m_deferredEventOrder.First!.Value;
                    m_deferredEventOrder.RemoveFirst();
                    DeferredEventWork droppedWork = m_deferredEventsById![dropped];
                    m_deferredEventsById.Remove(dropped);
                    Interlocked.Increment(ref m_droppedDeferredEvents);
                    Interlocked.Add(
                        ref m_droppedDeferredDeliveries,
                        droppedWork.DeliveryCount);
                    // Only ids that still have active emissions are remembered, because only those
                    // can receive more deliveries. ReleaseSourceEmission removes the id once its
                    // last emission ends.
                    if (m_sourceEmissionCounts?.ContainsKey(dropped) == true)
                    {
                        (m_droppedDeferredEventIds ??= []).Add(dropped);
                    }

                    overflowed = true;
                }

                // New ids go to the tail, so the flush order follows each event's first arrival.
                var retained = new DeferredEventWork();
                retained.Deliveries.Add(new DeferredEventDelivery(
                    delivery,
                    deliveryCount));
                retained.DeliveryCount = deliveryCount;
                (m_deferredEventsById ??= []).Add(eventId, retained);
                m_deferredEventOrder ??= [];
                m_deferredEventOrder.AddLast(eventId);
                return true;
            }
        }

        /// <summary>
        /// Publishes events retained while an attachment generation was warming.
        /// </summary>
        public async Task FlushDeferredEventsAsync()
        {
            // Callers must first set ReadinessPending to false, which moves Pending to Active.
            // Until the flush drains everything the state stays non-Inactive, so events arriving
            // during the flush are still queued behind the backlog instead of being delivered
            // directly.
            if (ReadinessPending)
            {
                throw new InvalidOperationException(
                    "Deferred events cannot be flushed before readiness succeeds.");
            }

            while (true)
            {
                DeferredEventWork? next = null;
                long nextId = 0;
                Task? sourceEmissions = null;
                using (m_deferredEventsLock.EnterScope())
                {
                    // While any source emission is in flight, the flush waits rather than
                    // dequeuing, so that deliveries for events still being emitted are all in the
                    // queue before that event is published.
                    if (m_activeSourceEmissions != 0)
                    {
                        // One shared task source serves every waiter. ReleaseSourceEmission
                        // completes and clears it when the active count reaches zero, and the loop
                        // then re-examines the queue.
                        m_sourceEmissionsDrained ??=
                            new TaskCompletionSource<bool>(
                                TaskCreationOptions.RunContinuationsAsynchronously);
                        sourceEmissions = m_sourceEmissionsDrained.Task;
                    }
                    else if (m_deferredEventOrder?.Count > 0)
                    {
                        nextId = m_deferredEventOrder.First!.Value;
                        m_deferredEventOrder.RemoveFirst();
                        next = m_deferredEventsById![nextId];
                        m_deferredEventsById.Remove(nextId);
                    }
                    else
                    {
                        // Switched to Inactive under the same lock that TryDeferEvent and
                        // CaptureSourceEmission check, so any later event sees deferral off and is
                        // delivered directly, with none left behind in the queue.
                        Volatile.Write(ref m_deferredEventState, DeferredEventStateInactive);
                        break;
                    }
                }

                if (sourceEmissions != null)
                {
                    await sourceEmissions.ConfigureAwait(false);
                    continue;
                }

                List<Exception>? failures = null;
                List<DeferredEventDelivery>? failedDeliveries = null;
                // Every delivery of the event is attempted even after one throws, so a single
                // failing target does not block the others.
                foreach (DeferredEventDelivery delivery in next!.Deliveries)
                {
                    try
                    {
                        await delivery.Delivery().ConfigureAwait(false);
                    }
                    catch (Exception exception)
                    {
                        (failures ??= [])
                            .Add(exception);
                        (failedDeliveries ??= []).Add(delivery);
                    }
                }

                if (failures != null)
                {
                    // Only the failed deliveries are put back, with their counts summed again. For
                    // example, of three deliveries carrying 1, 2 and 4 results, if only the second
                    // fails the restored item holds one delivery with a count of 2.
                    using (m_deferredEventsLock.EnterScope())
                    {
                        var failed = new DeferredEventWork();
                        failed.Deliveries.AddRange(failedDeliveries ?? []);
                        foreach (DeferredEventDelivery delivery in failed.Deliveries)
                        {
                            failed.DeliveryCount += delivery.DeliveryCount;
                        }

                        // A delivery deferred for the same id during the flush started a new entry
                        // at the tail, because the id had been dequeued. That entry is merged
                        // behind the failed deliveries and removed from the tail.
                        if (m_deferredEventsById?.TryGetValue(
                            nextId,
                            out DeferredEventWork? arrivedWhileFlushing) == true)
                        {
                            m_deferredEventsById.Remove(nextId);
                            m_deferredEventOrder!.Remove(nextId);
                            // Retried failures stay ahead of newly arrived work.
                            failed.Deliveries.AddRange(arrivedWhileFlushing.Deliveries);
                            failed.DeliveryCount += arrivedWhileFlushing.DeliveryCount;
                        }

                        // Keep the uncleared backlog bounded while restoring its
                        // first-event delivery order.
                        while (m_deferredEventOrder?.Count >= MaxDeferredEvents)
                        {
                            // Trimming takes the newest entries from the tail, unlike
                            // TryDeferEvent which evicts the oldest, because the failed event is
                            // about to be placed at the head. Trimming stops below the cap, so
                            // after AddFirst the queue holds at most 1024 ids.
                            long dropped = m_deferredEventOrder.Last!.Value;
                            m_deferredEventOrder.RemoveLast();
                            DeferredEventWork droppedWork = m_deferredEventsById![dropped];
                            m_deferredEventsById.Remove(dropped);
                            Interlocked.Increment(ref m_droppedDeferredEvents);
                            Interlocked.Add(
                                ref m_droppedDeferredDeliveries,
                                droppedWork.DeliveryCount);
                            if (m_sourceEmissionCounts?.ContainsKey(dropped) == true)
                            {
                                (m_droppedDeferredEventIds ??= []).Add(dropped);
                            }
                        }

                        (m_deferredEventsById ??= [])[nextId] = failed;
                        (m_deferredEventOrder ??= [])
                            .AddFirst(nextId);
                    }

                    // The state stays Active, so later events keep queuing and a later flush
                    // retries the restored event first.
                    throw new AggregateException(failures);
                }
                failures = null;
                failedDeliveries = null;
            }
        }

        /// <summary>
        /// Marks readiness as resolved without flushing deferred events.
        /// </summary>
        public bool ReadinessPending
        {
            // True only in Pending. Active and Inactive both read as false.
            get => Volatile.Read(ref m_deferredEventState) == DeferredEventStatePending;
            set
            {
                // Setting true forces Pending from any state, which also turns deferral on from
                // Inactive. Setting false only moves Pending to Active, so it never ends deferral
                // by itself: only a completed flush returns the state to Inactive.
                lock (m_deferredEventsLock)
                {
                    if (value)
                    {
                        Volatile.Write(ref m_deferredEventState, DeferredEventStatePending);
                    }
                    else if (Volatile.Read(ref m_deferredEventState) ==
                        DeferredEventStatePending)
                    {
                        Volatile.Write(ref m_deferredEventState, DeferredEventStateActive);
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether events must be retained until warm-up succeeds.
        /// </summary>
        public bool IsDeferringEvents => Volatile.Read(ref m_deferredEventState)
            != DeferredEventStateInactive;

        /// <summary>
        /// Gets the number of logical deferred events evicted by the cap.
        /// </summary>
        public long DroppedDeferredEvents => Interlocked.Read(ref m_droppedDeferredEvents);

        /// <summary>
        /// Gets the number of results or events evicted by the cap.
        /// </summary>
        public long DroppedDeferredDeliveries =>
            Interlocked.Read(ref m_droppedDeferredDeliveries);

        /// <summary>
        /// Marks deferred-event overflow as logged; returns true only the first time.
        /// </summary>
        public bool TryMarkDeferredEventOverflowLogged()
        {
            // The first caller gets true and every later caller gets false, so an overflow is
            // logged once per generation.
            return Interlocked.Exchange(ref m_deferredEventOverflowLogged, 1) == 0;
        }

        /// <summary>
        /// Caller must hold the deferred-events lock. The per-id count and the global active count
        /// rise together, and ReleaseSourceEmission lowers them together.
        /// </summary>
        private void TrackSourceEmissionLocked(long eventId)
        {
            m_sourceEmissionCounts ??= [];
            m_sourceEmissionCounts.TryGetValue(eventId, out int count);
            m_sourceEmissionCounts[eventId] = count + 1;
            m_activeSourceEmissions++;
        }

        /// <summary>
        /// Stops source work while leaving transport-free retained state intact.
        /// </summary>
        public Task PrepareForShutdownAsync()
        {
            // A manager without the shutdown interface needs no preparation, so the call completes
            // immediately.
            if (NodeManager is not INodeManagerShutdown shutdown)
            {
                return Task.CompletedTask;
            }

            TaskCompletionSource<bool>? preparation;
            using (m_retirementResourcesLock.EnterScope())
            {
                // A preparation that is still running or has succeeded is shared by every caller.
                // A faulted or canceled one is replaced, so a later call retries it.
                if (m_shutdownPreparation is { IsFaulted: false, IsCanceled: false } active)
                {
                    return active;
                }

                preparation = new TaskCompletionSource<bool>(
                    TaskCreationOptions.RunContinuationsAsynchronously);
                m_shutdownPreparation = preparation.Task;
            }

            // Started after the lock is released. The outcome reaches callers only through the
            // task source, so the discarded task is never awaited.
            _ = RunProducerPreparationAsync(shutdown, preparation);
            return preparation.Task;
        }

        private static async Task RunProducerPreparationAsync(
            INodeManagerShutdown shutdown,
            TaskCompletionSource<bool> owner)
        {
            // Being an async method, it also catches a synchronous throw from the manager's
            // preparation and records it on the task source. Cancellation keeps its token on the
            // canceled task, and any other exception faults it.
            try
            {
                await shutdown.PrepareForShutdownAsync().ConfigureAwait(false);
                owner.TrySetResult(true);
            }
            catch (OperationCanceledException exception)
            {
                owner.TrySetCanceled(exception.CancellationToken);
            }
            catch (Exception exception)
            {
                owner.TrySetException(exception);
            }
        }

        /// <summary>
        /// Gets or creates records only while event binding membership is open.
        /// </summary>
        public GenerationEventBindingRecord? GetEventBinding(
            IEventMonitoredItem monitoredItem,
            bool unsubscribe)
        {
            // Unsubscribe lookups still work after sealing, so existing records can be found and
            // removed. Creation stops once sealed, and callers receive null in that case.
            lock (m_eventBindingsLock)
            {
                if (unsubscribe)
                {
                    return EventBindings.TryGetValue(
                        monitoredItem,
                        out GenerationEventBindingRecord? binding)
                        ? binding
                        : null;
                }

                return EventBindingsSealed
                    ? null
                    : EventBindings.GetOrAdd(
                        monitoredItem,
                        item => new GenerationEventBindingRecord(item));
            }
        }

        /// <summary>
        /// Gets a value indicating quiescence that no client counter can invalidate.
        /// </summary>
        public bool IsQuiescent
        {
            get
            {
                // An active admission through the shared gate, including one made via a view,
                // blocks quiescence.
                if (Gate.ActiveCount != 0)
                {
                    return false;
                }

                // Quiescent only when every registered epoch reports drained. An empty epoch list
                // with no admissions counts as quiescent.
                lock (m_epochLock)
                {
                    foreach (AddressSpaceEpoch epoch in m_viewEpochs)
                    {
                        if (!epoch.IsDrained)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a cancellation-sensitive quiescence signal for browse result views.
        /// </summary>
        public bool HasActiveQuiescenceBlockers
        {
            get
            {
                // Unlike IsQuiescent, epochs are judged by their current active count rather than
                // their drained flag.
                if (Gate.ActiveCount != 0)
                {
                    return true;
                }

                lock (m_epochLock)
                {
                    return m_viewEpochs.Any(epoch => epoch.ActiveCount != 0);
                }
            }
        }

        public void RegisterViewEpoch(AddressSpaceEpoch epoch)
        {
            // Drained epochs are pruned on each registration so the list does not grow with
            // finished views. The newly added epoch is always kept until the next registration,
            // even if it is already drained.
            lock (m_epochLock)
            {
                m_viewEpochs.RemoveAll(current => current.IsDrained);
                m_viewEpochs.Add(epoch);
            }
        }

        public AddressSpaceEpoch[] GetViewEpochs()
        {
            lock (m_epochLock)
            {
                // Returns a copy, so callers can iterate without holding the epoch lock.
                return m_viewEpochs.ToArray();
            }
        }

        public string GetQuiescenceWaitContext()
        {
            AddressSpaceEpoch[] activeEpochs;
            lock (m_epochLock)
            {
                // Only epochs with readers still active are listed.
                activeEpochs = [.. m_viewEpochs.Where(epoch => epoch.ActiveCount != 0)];
            }

            // Example: with admissions at 1 and one active epoch whose Id is 5 and count is 2, the
            // text ends "activeAdmissions=1; pinnedEpochs=[5=2]". With no active epochs it reads
            // "pinnedEpochs=[none]".
            string pinnedEpochs = activeEpochs.Length == 0
                ? "none"
                : string.Join(
                    ", ",
                    activeEpochs.Select(
                        epoch => $"{epoch.Id}={epoch.ActiveCount}"));
            return $"slot={Slot.Id}; generation={Number}; " +
                $"manager={NodeManager.GetType().FullName}; " +
                $"activeAdmissions={Gate.ActiveCount}; pinnedEpochs=[{pinnedEpochs}]";
        }

        /// <summary>
        /// Waits for new admissions and all registered epoch readers to drain.
        /// </summary>
        public async ValueTask WaitForQuiescenceAsync(CancellationToken cancellationToken)
        {
            // Only epochs registered at the moment of the call are awaited. They are awaited in
            // sequence before the gate, and cancellation abandons the wait with an
            // OperationCanceledException without stopping the drains themselves.
            AddressSpaceEpoch[] epochs;
            lock (m_epochLock)
            {
                epochs = [.. m_viewEpochs];
            }

            foreach (AddressSpaceEpoch epoch in epochs)
            {
                await epoch.WaitForDrainAsync().WaitAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
            await Gate.WaitForDrainAsync().WaitAsync(cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Defers disposal until every generation lease and epoch reader has drained.
        /// </summary>
        public bool TryDeferDisposal(IDisposable resource)
        {
            lock (m_retirementResourcesLock)
            {
                // A resource already retained yields true, meaning it is still deferred. The
                // exception is a call from the thread currently disposing that record, which gets
                // false so the disposal in progress can continue.
                if (m_retirementResources != null)
                {
                    foreach (RetiredConsumer retired in m_retirementResources)
                    {
                        if (retired.Resource.TryGetDisposable(out IDisposable? retiredResource) &&
                            ReferenceEquals(retiredResource, resource))
                        {
                            return retired.DisposingThreadId != Environment.CurrentManagedThreadId;
                        }
                    }
                }

                // A new resource is deferred only while the gate is Retiring or Aborted and the
                // generation is not yet quiescent, and only before DisposeRetiredResources has
                // sealed the list. In every other case the caller gets false.
                if (m_retirementResourcesSealed || !(Gate.State is
                    NodeManagerGenerationState.Retiring or NodeManagerGenerationState.Aborted &&
                    !IsQuiescent))
                {
                    return false;
                }

                m_retirementResources ??= [];
                m_retirementResources.Add(new RetiredConsumer(
                    NodeManagerCleanupResource.FromDisposable(resource)));
                return true;
            }
        }

        public bool TryEnterRetiredConsumerDisposal(IDisposable resource)
        {
            lock (m_retirementResourcesLock)
            {
                // Succeeds only on the thread that DisposeRetiredResources marked as disposing
                // this record, and only once per record. A second call for the same record returns
                // false.
                if (m_retirementResources != null)
                {
                    foreach (RetiredConsumer retired in m_retirementResources)
                    {
                        if (retired.Resource.TryGetDisposable(out IDisposable? retiredResource) &&
                            ReferenceEquals(retiredResource, resource) &&
                            retired.DisposingThreadId == Environment.CurrentManagedThreadId &&
                            !retired.CallbackEntered)
                        {
                            retired.CallbackEntered = true;
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Retains history verification or processor cleanup failure with the
        /// generation that owns the history manager.
        /// </summary>
        public void RetainHistoryCleanupFailure(
            IDisposable resource,
            Exception failure,
            Func<Action?> onConfirmed)
        {
            // Stored with its failure already set and without checking the seal or gate state, so
            // it appears in GetCleanupFailures at once. The Action returned by the confirmation
            // callback runs only after ConfirmCleanup has removed the record.
            lock (m_retirementResourcesLock)
            {
                m_retirementResources ??= [];
                m_retirementResources.Add(new RetiredConsumer(
                    NodeManagerCleanupResource.FromDisposable(resource))
                {
                    Failure = failure,
                    ResourceKind = "HistoryContinuation",
                    OnConfirmed = onConfirmed
                });
            }
        }

        /// <summary>
        /// Alerts termination until this manager's disposal is verified.
        /// </summary>
        public RetiredConsumer BeginManagerCleanup(
            NodeManagerCleanupResource resource,
            Action onCompleted)
        {
            // The record is flagged as having manager disposal in progress. While flagged,
            // DisposeRetiredResources throws when it reaches the record, and the record is not
            // reported as a failure. The caller must keep the returned record and resolve it with
            // CompleteManagerCleanup.
            if (resource.IsEmpty)
            {
                throw new ArgumentException(
                    "The manager resource is required.",
                    nameof(resource));
            }
            if (onCompleted == null)
            {
                throw new ArgumentNullException(nameof(onCompleted));
            }

            var retired = new RetiredConsumer(resource)
            {
                ResourceKind = "NodeManager",
                ManagerDisposalInProgress = true,
                OnConfirmed = () =>
                {
                    onCompleted();
                    return null;
                }
            };
            lock (m_retirementResourcesLock)
            {
                m_retirementResources ??= [];
                m_retirementResources.Add(retired);
            }

            return retired;
        }

        /// <summary>
        /// Retains a manager after its private abort path publishes retryable
        /// cleanup failures rather than its own disposal wrapper.
        /// </summary>
        public void RetainPrivateAbortFailure(
            NodeManagerCleanupResource resource,
            Exception failure,
            Action onConfirmed)
        {
            // The record starts out failed, so it is listed by GetCleanupFailures and can be
            // confirmed straight away. onConfirmed runs before ConfirmCleanup removes it.
            if (failure == null)
            {
                throw new ArgumentNullException(nameof(failure));
            }
            if (onConfirmed == null)
            {
                throw new ArgumentNullException(nameof(onConfirmed));
            }

            var retry = new RetiredConsumer(resource)
            {
                Failure = failure,
                ResourceKind = "NodeManager",
                ResourceName = "PrivateAbortAndManagerDisposal",
                OnConfirmed = () =>
                {
                    onConfirmed();
                    return null;
                }
            };

            lock (m_retirementResourcesLock)
            {
                m_retirementResources ??= [];
                m_retirementResources.Add(retry);
            }
        }

        /// <summary>
        /// Resolves a manager alert only while the retained record still owns
        /// the attempted disposal.
        /// </summary>
        public void CompleteManagerCleanup(
            RetiredConsumer attempt,
            Exception? failure)
        {
            lock (m_retirementResourcesLock)
            {
                // Throws if the record was already removed or already completed, so each
                // BeginManagerCleanup result can be completed only once.
                if (m_retirementResources?.Contains(attempt) != true ||
                    !attempt.ManagerDisposalInProgress)
                {
                    throw new InvalidOperationException(
                        "The manager cleanup attempt is no longer owned.");
                }

                attempt.ManagerDisposalInProgress = false;
                // On success the record is dropped. On failure it stays with its failure set and
                // no in-progress flag, so it becomes visible to verification and confirmation.
                if (failure is null)
                {
                    m_retirementResources.Remove(attempt);
                    return;
                }

                attempt.Failure = failure;
            }
        }

        public void DisposeRetiredResources()
        {
            RetiredConsumer[] resources;
            lock (m_retirementResourcesLock)
            {
                // Quiescence is checked and the list sealed under one lock, so TryDeferDisposal
                // cannot add a resource after this snapshot is taken.
                if (!IsQuiescent)
                {
                    throw new InvalidOperationException(
                        "Retired consumers cannot be disposed before quiescence.");
                }

                m_retirementResourcesSealed = true;
                resources = m_retirementResources?.ToArray() ?? [];
            }

            // Records are disposed one by one outside the lock so that a disposer can re-enter
            // TryDeferDisposal or TryEnterRetiredConsumerDisposal. The first failure stops the
            // loop and leaves later records for another attempt.
            foreach (RetiredConsumer resource in resources)
            {
                lock (m_retirementResourcesLock)
                {
                    // A record removed meanwhile, for example one confirmed or completed
                    // concurrently, is skipped.
                    if (!m_retirementResources!.Contains(resource))
                    {
                        continue;
                    }

                    if (resource.Failure is { } failure)
                    {
                        // A record that failed earlier is rethrown with its original stack, so a
                        // retained failure blocks this disposal until it is confirmed.
                        ExceptionDispatchInfo.Capture(failure).Throw();
                    }
                    if (resource.DisposingThreadId != 0 || resource.ManagerDisposalInProgress)
                    {
                        throw new InvalidOperationException(
                            "The retired consumer is already being disposed.");
                    }

                    // Marks the record with the current thread, so re-entrant calls from inside
                    // Dispose can recognize this disposal.
                    resource.DisposingThreadId = Environment.CurrentManagedThreadId;
                }

                try
                {
                    if (!resource.Resource.TryGetDisposable(out IDisposable? disposable))
                    {
                        throw new InvalidOperationException(
                            "The retired consumer has no synchronous disposal.");
                    }

                    disposable.Dispose();
                }
                catch (Exception exception)
                {
                    // The thread mark is cleared and the failure stored, so the record becomes
                    // eligible for verification and confirmation before the exception propagates.
                    lock (m_retirementResourcesLock)
                    {
                        resource.DisposingThreadId = 0;
                        resource.Failure = exception;
                    }
                    throw;
                }

                lock (m_retirementResourcesLock)
                {
                    resource.DisposingThreadId = 0;
                    m_retirementResources!.Remove(resource);
                }
                // A disposer may report a bounded failure without throwing.
                // Preserve it before success is reported to termination.
                NodeManagerCleanupRecovery.EnsureNoRetainedFailures(this);
            }
        }

        ArrayOf<NodeManagerCleanupFailure>
            INodeManagerCleanupParticipant.GetCleanupFailures(
                NodeManagerCleanupAccess access)
        {
            // Authorization is checked under the retirement lock, so the failures listed match the
            // record state at that moment.
            if (access == null)
            {
                throw new ArgumentNullException(nameof(access));
            }

            lock (m_retirementResourcesLock)
            {
                if (!access.IsAuthorizedFor(this))
                {
                    throw new UnauthorizedAccessException(
                        "The cleanup discovery capability is invalid.");
                }

                var failures = new List<NodeManagerCleanupFailure>();
                if (m_retirementResources != null)
                {
                    foreach (RetiredConsumer resource in m_retirementResources)
                    {
                        // Only records with a failure are reported, each with its own Id, kind and
                        // name and the same BadUnexpectedError status. A pending record or an
                        // in-progress manager disposal is left out, and an empty list gives an
                        // empty array.
                        if (resource.Failure is not null)
                        {
                            failures.Add(new NodeManagerCleanupFailure(
                                resource.Id,
                                resource.ResourceKind,
                                resource.ResourceName,
                                StatusCodes.BadUnexpectedError));
                        }
                    }
                }

                return ArrayOf.Create(failures.ToArray());
            }
        }

        NodeManagerCleanupResource INodeManagerCleanupParticipant.GetCleanupResource(
            NodeManagerCleanupVerification verification)
        {
            if (verification == null)
            {
                throw new ArgumentNullException(nameof(verification));
            }

            lock (m_retirementResourcesLock)
            {
                // The verification capability yields the failure id to look up. If the token is
                // accepted but the record is not found, the call still throws.
                if (!verification.TryConsume(
                    this,
                    out Guid failureId))
                {
                    throw new InvalidOperationException(
                        "The cleanup verification capability is invalid.");
                }
                // The record must still be failed, not being disposed and not being confirmed. The
                // same filter is used by ConfirmCleanup, so the two never act on a record that is
                // mid-disposal or mid-confirmation.
                RetiredConsumer? failure = m_retirementResources?.Find(
                    candidate => candidate.Id == failureId &&
                        candidate.Failure != null &&
                        candidate.DisposingThreadId == 0 &&
                        !candidate.ConfirmationInProgress);
                if (failure is null)
                {
                    throw new InvalidOperationException(
                        "The retained consumer was not found.");
                }

                return failure.Resource;
            }
        }

        void INodeManagerCleanupParticipant.ConfirmCleanup(
            NodeManagerCleanupConfirmation confirmation)
        {
            if (confirmation == null)
            {
                throw new ArgumentNullException(nameof(confirmation));
            }

            RetiredConsumer retired;
            lock (m_retirementResourcesLock)
            {
                if (!confirmation.TryConsume(
                    this,
                    out Guid failureId))
                {
                    throw new InvalidOperationException(
                        "The cleanup confirmation capability is invalid.");
                }
                RetiredConsumer? failure = m_retirementResources?.Find(
                    candidate => candidate.Id == failureId &&
                        candidate.Failure != null &&
                        candidate.DisposingThreadId == 0 &&
                        !candidate.ConfirmationInProgress);
                if (failure is null)
                {
                    throw new InvalidOperationException(
                        "The retained consumer was not found.");
                }

                retired = failure;
                // Marking the record under the lock hides it from concurrent verification and
                // confirmation while its callback runs outside the lock.
                retired.ConfirmationInProgress = true;
            }

            try
            {
                // If the callback throws, the record stays in the list with its failure, and the
                // finally below clears the flag so it can be confirmed again.
                Action? completion = retired.OnConfirmed?.Invoke();
                lock (m_retirementResourcesLock)
                {
                    if (m_retirementResources?.Remove(retired) != true)
                    {
                        throw new InvalidOperationException(
                            "The retained consumer was not found.");
                    }
                }

                // The follow-up Action runs only after the record has been removed, so by then it
                // no longer appears as a retained failure.
                completion?.Invoke();
            }
            finally
            {
                lock (m_retirementResourcesLock)
                {
                    retired.ConfirmationInProgress = false;
                }
            }
        }

        /// <summary>
        /// A retained disposal record. Every change this class makes to its mutable fields happens
        /// under the retirement lock. A DisposingThreadId of zero means no thread is disposing it,
        /// since managed thread ids are positive.
        /// </summary>
        internal sealed class RetiredConsumer
        {
            public RetiredConsumer(NodeManagerCleanupResource resource)
            {
                Id = Guid.NewGuid();
                Resource = resource;
                ResourceKind = "RetiredConsumer";
            }

            public Guid Id { get; }

            public NodeManagerCleanupResource Resource { get; }

            public int DisposingThreadId { get; set; }

            public bool CallbackEntered { get; set; }

            public bool ManagerDisposalInProgress { get; set; }

            public Exception? Failure { get; set; }

            public string ResourceKind { get; set; }

            public string? ResourceName { get; set; }

            public Func<Action?>? OnConfirmed { get; set; }

            public bool ConfirmationInProgress { get; set; }
        }

        /// <summary>
        /// Retains a source-release cleanup for a monitored item.
        /// </summary>
        public void RetainSourceRelease(
            IMonitoredItem item,
            long sourceRevision,
            Func<CancellationToken, ValueTask> cleanup)
        {
            // Releases are grouped by monitored item identity. Several releases for one item are
            // kept in insertion order, and nothing is merged or deduplicated.
            lock (m_sourceReleasesLock)
            {
                m_sourceReleases ??= new Dictionary<IMonitoredItem, List<GenerationSourceRelease>>(
                    MonitoredItemReferenceComparer.Instance);
                if (!m_sourceReleases.TryGetValue(item, out List<GenerationSourceRelease>? values))
                {
                    values = [];
                    m_sourceReleases.Add(item, values);
                }

                values.Add(new GenerationSourceRelease(item, sourceRevision, cleanup));
            }
        }

        /// <summary>
        /// Returns the monitored items that still have retained source releases.
        /// </summary>
        public IMonitoredItem[] CapturePendingSourceItems()
        {
            lock (m_sourceReleasesLock)
            {
                // Returns a snapshot of the keys; an item disappears only after its last release
                // completes.
                return m_sourceReleases == null ? [] : [.. m_sourceReleases.Keys];
            }
        }

        /// <summary>
        /// Completes retained source-release cleanups.
        /// </summary>
        /// <param name="item">Optional exact source item.</param>
        /// <param name="ct">The caller's cancellation capability.</param>
        public async ValueTask CompleteSourceReleasesAsync(
            IMonitoredItem? item,
            CancellationToken ct,
            bool joinActiveCleanup = false,
            bool checkRetainedFailures = false)
        {
            GenerationSourceRelease[] releases;
            lock (m_sourceReleasesLock)
            {
                // Items are picked while holding the lock. A null item selects every retained
                // release, and an unknown item selects none.
                if (m_sourceReleases == null || m_sourceReleases.Count == 0)
                {
                    return;
                }

                if (item != null)
                {
                    releases = m_sourceReleases.TryGetValue(item, out List<GenerationSourceRelease>? values)
                        ? values.ToArray()
                        : [];
                }
                else
                {
                    var all = new List<GenerationSourceRelease>();
                    foreach (List<GenerationSourceRelease> values in m_sourceReleases.Values)
                    {
                        all.AddRange(values);
                    }

                    releases = all.ToArray();
                }
            }

            List<Exception>? failures = null;
            // Releases run one at a time outside the lock. A release that fails stays retained for
            // a later call, and only completed ones are removed.
            foreach (GenerationSourceRelease release in releases)
            {
                bool completed = false;
                try
                {
                    await release.CompleteAsync(joinActiveCleanup, ct).ConfigureAwait(false);
                    completed = true;
                }
                catch (Exception exception) when (
                    exception is not OutOfMemoryException &&
                    (exception is not OperationCanceledException ||
                    !ct.IsCancellationRequested))
                {
                    (failures ??= []).Add(exception);
                }

                if (completed)
                {
                    lock (m_sourceReleasesLock)
                    {
                        if (m_sourceReleases!.TryGetValue(release.Item, out List<GenerationSourceRelease>? values))
                        {
                            values.Remove(release);
                            if (values.Count == 0)
                            {
                                m_sourceReleases.Remove(release.Item);
                            }
                        }
                    }
                }
                // A retained failure found after a release stops the loop only when a release has
                // already failed, and it is then added to those failures. With no earlier failure,
                // the check's exception propagates directly.
                if (checkRetainedFailures)
                {
                    try
                    {
                        NodeManagerCleanupRecovery.EnsureNoRetainedFailures(this);
                    }
                    catch (Exception exception) when (exception is not OutOfMemoryException &&
                        failures != null)
                    {
                        failures.Add(exception);
                        break;
                    }
                }
            }

            // A single failure is rethrown with its original stack, while several are wrapped
            // together.
            if (failures?.Count == 1)
            {
                ExceptionDispatchInfo.Capture(failures[0]).Throw();
            }
            else if (failures?.Count > 1)
            {
                throw new AggregateException(
                    "Monitored-item source-provider cleanup failed.",
                    failures);
            }
        }

        public Guid GetCleanupParticipantId(INodeManagerCleanupParticipant participant)
        {
            // Each participant object gets one Guid for its lifetime. The weak table does not keep
            // the participant alive.
            return m_cleanupParticipants.GetValue(
                participant,
                _ => new CleanupParticipantIdentity()).Id;
        }

        public bool TryBeginCleanupVerification()
        {
            lock (m_cleanupConfirmationLock)
            {
                // Refused while recovery runs or a confirmation claim is held. Each true result
                // raises the active count and must be balanced by EndCleanupVerification.
                if (m_cleanupRecoveryInProgress ||
                    m_claimedCleanupConfirmation.HasValue)
                {
                    return false;
                }

                m_activeCleanupVerifications++;
                return true;
            }
        }

        public void EndCleanupVerification()
        {
            TaskCompletionSource<bool>? drained = null;
            lock (m_cleanupConfirmationLock)
            {
                // An unbalanced end throws instead of letting the count go negative.
                if (m_activeCleanupVerifications == 0)
                {
                    throw new InvalidOperationException(
                        "No cleanup verification is active.");
                }

                int active = --m_activeCleanupVerifications;
                if (active == 0)
                {
                    drained = m_cleanupVerificationsDrained;
                    m_cleanupVerificationsDrained = null;
                }
            }

            // Completed after leaving the lock, which releases a recovery waiting in
            // WaitForCleanupVerificationsAsync.
            drained?.TrySetResult(true);
        }

        public Task WaitForCleanupVerificationsAsync()
        {
            lock (m_cleanupConfirmationLock)
            {
                // Valid only after TryBeginCleanupRecovery succeeded. Recovery refuses new
                // verifications, so the count can only fall and the returned task completes when
                // the ones already running end.
                if (!m_cleanupRecoveryInProgress)
                {
                    throw new InvalidOperationException(
                        "Cleanup recovery has not been admitted.");
                }
                if (m_activeCleanupVerifications == 0)
                {
                    return Task.CompletedTask;
                }

                m_cleanupVerificationsDrained ??= new TaskCompletionSource<bool>(
                    TaskCreationOptions.RunContinuationsAsynchronously);
                return m_cleanupVerificationsDrained.Task;
            }
        }

        public bool TryBeginCleanupRecovery()
        {
            lock (m_cleanupConfirmationLock)
            {
                // Recovery is exclusive, and it is also refused while a confirmation claim is
                // held.
                if (m_cleanupRecoveryInProgress ||
                    m_claimedCleanupConfirmation.HasValue)
                {
                    return false;
                }

                m_cleanupRecoveryInProgress = true;
                // A live offer is suspended rather than cleared, which blocks claims and
                // CanAttemptCleanup during recovery. EndCleanupRecovery leaves the suspension in
                // place. It is lifted only by a new offer, a withdrawal, an invalidation, a
                // forget, or a finished claim that allows retry.
                if (m_offeredCleanupConfirmation.HasValue)
                {
                    m_cleanupOfferSuspended = true;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a lock-free check that avoids entering the full cleanup
        /// coordination lock for the common no-confirmation path.
        /// </summary>
        public bool HasPendingCleanupConfirmation =>
            Volatile.Read(ref m_pendingCleanupConfirmationCount) != 0;

        /// <summary>
        /// Indicates whether termination may call generic cleanup. A retained
        /// callback without the single-owner offer remains supervised.
        /// </summary>
        public bool CanAttemptCleanup
        {
            get
            {
                lock (m_cleanupConfirmationLock)
                {
                    // Example: nothing pending gives true. A single pending handle that is also
                    // the current unsuspended offer gives true. Two pending handles, or one handle
                    // with no offer or a suspended offer, give false.
                    return m_pendingCleanupConfirmations.Count == 0 ||
                        m_pendingCleanupConfirmations.Count == 1 &&
                            m_offeredCleanupConfirmation.HasValue &&
                            !m_cleanupOfferSuspended;
                }
            }
        }

        /// <summary>
        /// Ends recovery without losing pending confirmations.
        /// </summary>
        public void EndCleanupRecovery()
        {
            lock (m_cleanupConfirmationLock)
            {
                m_cleanupRecoveryInProgress = false;
            }
        }

        /// <summary>
        /// Remembers a retained failure for subsequent termination attempts.
        /// </summary>
        public void RememberCleanupConfirmation(NodeManagerCleanupFailureHandle handle)
        {
            lock (m_cleanupConfirmationLock)
            {
                // A duplicate handle is ignored. The count mirror is written under the lock and
                // read without it by HasPendingCleanupConfirmation.
                if (m_pendingCleanupConfirmations.Add(handle))
                {
                    Volatile.Write(
                        ref m_pendingCleanupConfirmationCount,
                        m_pendingCleanupConfirmations.Count);
                }
            }
        }

        /// <summary>
        /// Closes the scalable common-case check. It cannot replace the
        /// capability-bound confirmation inspection because shutdown ownership
        /// also affects intake admission.
        /// </summary>
        public bool HasCleanupConfirmation(NodeManagerCleanupFailureHandle handle)
        {
            lock (m_cleanupConfirmationLock)
            {
                return m_pendingCleanupConfirmations.Contains(handle);
            }
        }

        /// <summary>
        /// Returns the currently retained confirmation set without consuming it.
        /// The caller applies strict audit or exact-token recovery under its
        /// lifecycle lock before deciding how much residual work remains.
        /// </summary>
        public NodeManagerCleanupFailureHandle[] SnapshotCleanupConfirmations()
        {
            lock (m_cleanupConfirmationLock)
            {
                return [.. m_pendingCleanupConfirmations];
            }
        }

        /// <summary>
        /// Removes a confirmation after its complete audit succeeds.
        /// </summary>
        public void ForgetCleanupConfirmation(NodeManagerCleanupFailureHandle handle)
        {
            lock (m_cleanupConfirmationLock)
            {
                // The handle also leaves the audited set, and if it was the current offer that
                // offer and its suspension are cleared.
                if (m_pendingCleanupConfirmations.Remove(handle))
                {
                    Volatile.Write(
                        ref m_pendingCleanupConfirmationCount,
                        m_pendingCleanupConfirmations.Count);
                }
                m_auditedCleanupConfirmations.Remove(handle);
                if (m_offeredCleanupConfirmation == handle)
                {
                    m_offeredCleanupConfirmation = null;
                    m_cleanupOfferSuspended = false;
                }
            }
        }

        /// <summary>
        /// Publishes one scalar handle while recording whether another token
        /// still needs the exact-token observation path.
        /// </summary>
        public bool OfferCleanupConfirmation(
            NodeManagerCleanupFailureHandle handle,
            bool otherFailures)
        {
            lock (m_cleanupConfirmationLock)
            {
                // The handle must still be pending, no unsuspended offer may be outstanding and no
                // claim may be held. A suspended offer is replaced by this call.
                if (!m_pendingCleanupConfirmations.Contains(handle) ||
                    m_offeredCleanupConfirmation != null && !m_cleanupOfferSuspended ||
                    m_claimedCleanupConfirmation != null)
                {
                    throw new InvalidOperationException(
                        "The cleanup confirmation is no longer available.");
                }
                m_offeredCleanupConfirmation = null;
                m_cleanupOfferSuspended = false;
                m_auditedCleanupConfirmations.Add(handle);

                // A hidden sibling token makes this complete observation
                // insufficient. The caller falls back to exact retryable
                // confirmation; the completed token remains locally
                // deduplicated.
                if (otherFailures)
                {
                    return false;
                }

                // Example: pending {a,b} and an earlier Offer(a, true) left audited {a}. Offer(b,
                // false) removes a from pending, resets audited to {b} and offers b, returning
                // true. If other unaudited handles remain pending, b is dropped as well and false
                // is returned.
                m_auditedCleanupConfirmations.Remove(handle);
                // A previous hidden-token fallback may have completed siblings
                // while leaving their tokens pending. A now-clean full audit
                // proves the manager has no host-owned failures. Convert the
                // remaining pending tokens into at most one bounded audit offer
                // instead of requiring one termination cycle per stale token.
                foreach (
                    NodeManagerCleanupFailureHandle other in
                    m_auditedCleanupConfirmations)
                {
                    m_pendingCleanupConfirmations.Remove(other);
                }
                m_auditedCleanupConfirmations.Clear();
                m_auditedCleanupConfirmations.Add(handle);
                // Another handle that was never audited is still pending, so no single offer can
                // stand for all of them. This handle is removed because its own audit succeeded.
                if (m_pendingCleanupConfirmations.Count != 1)
                {
                    m_pendingCleanupConfirmations.Remove(handle);
                    m_auditedCleanupConfirmations.Remove(handle);
                    Volatile.Write(
                        ref m_pendingCleanupConfirmationCount,
                        m_pendingCleanupConfirmations.Count);
                    return false;
                }
                Volatile.Write(
                    ref m_pendingCleanupConfirmationCount,
                    m_pendingCleanupConfirmations.Count);
                m_offeredCleanupConfirmation = handle;
                return true;
            }
        }

        /// <summary>
        /// Withdraws an offer whose full cleanup audit did not succeed.
        /// </summary>
        public void WithdrawCleanupConfirmationOffer(
            NodeManagerCleanupFailureHandle handle)
        {
            lock (m_cleanupConfirmationLock)
            {
                // Only the current offer is withdrawn. The handle stays pending for later recovery
                // or a new offer.
                if (m_offeredCleanupConfirmation == handle)
                {
                    m_offeredCleanupConfirmation = null;
                    m_cleanupOfferSuspended = false;
                    m_auditedCleanupConfirmations.Remove(handle);
                }
            }
        }

        /// <summary>
        /// Withdraws public scalar authority before recovery opens the manager's
        /// private abort cleanup path.
        /// </summary>
        public void InvalidateOfferedCleanupConfirmation()
        {
            lock (m_cleanupConfirmationLock)
            {
                // Clears whatever offer is current, whichever handle it is, while leaving every
                // handle pending.
                if (m_offeredCleanupConfirmation is { } handle)
                {
                    m_offeredCleanupConfirmation = null;
                    m_cleanupOfferSuspended = false;
                    m_auditedCleanupConfirmations.Remove(handle);
                }
            }
        }

        /// <summary>
        /// Atomically selects the bounded audit path. A manager exposing hidden
        /// tokens has none here, so its later explicit calls remain the only
        /// application continuation.
        /// </summary>
        public bool TryClaimCleanupConfirmation(
            out NodeManagerCleanupFailureHandle? handle)
        {
            lock (m_cleanupConfirmationLock)
            {
                // Nothing pending counts as success with a null handle. Otherwise a claim needs
                // exactly one pending handle that is the current unsuspended offer with no claim
                // held, and it moves that offer into the claimed slot. While the claim is held,
                // new verifications and recovery are refused until FinishCleanupConfirmationClaim.
                handle = null;
                if (m_pendingCleanupConfirmations.Count == 0)
                {
                    return true;
                }
                if (m_pendingCleanupConfirmations.Count != 1 ||
                    m_offeredCleanupConfirmation is not { } offered ||
                    m_cleanupOfferSuspended || m_claimedCleanupConfirmation != null ||
                    !m_pendingCleanupConfirmations.Contains(offered))
                {
                    return false;
                }

                m_offeredCleanupConfirmation = null;
                m_claimedCleanupConfirmation = offered;
                handle = offered;
                return true;
            }
        }

        /// <summary>
        /// A completed token is removed. Incomplete continuation becomes an
        /// ordinary exact token again for managed-thread-only explicit callbacks.
        /// </summary>
        public void FinishCleanupConfirmationClaim(
            NodeManagerCleanupFailureHandle handle,
            bool completed,
            bool allowRetry = false)
        {
            lock (m_cleanupConfirmationLock)
            {
                // Only the current claim can be finished, so a repeated or stale finish throws.
                if (m_claimedCleanupConfirmation != handle)
                {
                    throw new InvalidOperationException(
                        "The cleanup confirmation claim is no longer owned.");
                }
                // A completed claim removes the handle. With allowRetry it becomes the offer
                // again. Otherwise it stays pending with no offer and no audit mark, so a later
                // Offer must audit it again.
                if (completed)
                {
                    m_pendingCleanupConfirmations.Remove(handle);
                    m_auditedCleanupConfirmations.Remove(handle);
                    Volatile.Write(
                        ref m_pendingCleanupConfirmationCount,
                        m_pendingCleanupConfirmations.Count);
                }
                else if (allowRetry)
                {
                    m_offeredCleanupConfirmation = handle;
                    m_cleanupOfferSuspended = false;
                }
                else
                {
                    m_auditedCleanupConfirmations.Remove(handle);
                }

                m_claimedCleanupConfirmation = null;
            }
        }

        private sealed class CleanupParticipantIdentity
        {
            public Guid Id { get; } = Guid.NewGuid();
        }

        /// <summary>
        /// Weak keys let participants be collected while still keeping a stable identity for as
        /// long as they live.
        /// </summary>
        private readonly
            ConditionalWeakTable<
                INodeManagerCleanupParticipant,
                CleanupParticipantIdentity> m_cleanupParticipants = [];
        /// <summary>
        /// Handles for retained failures still awaiting confirmation. Every change is made under
        /// the cleanup confirmation lock and mirrored into the pending count.
        /// </summary>
        private readonly HashSet<NodeManagerCleanupFailureHandle>
            m_pendingCleanupConfirmations = [];
        /// <summary>
        /// Handles whose audit completed but which were kept pending because other failures were
        /// reported. A later clean audit removes them from pending.
        /// </summary>
        private readonly HashSet<NodeManagerCleanupFailureHandle>
            m_auditedCleanupConfirmations = [];
        private readonly Lock m_cleanupConfirmationLock = new();
        private readonly Lock m_epochLock = new();
        private readonly List<AddressSpaceEpoch> m_viewEpochs = [];
        private readonly Lock m_eventBindingsLock = new();
        private readonly Lock m_deferredEventsLock = new();

        /// <summary>
        /// One delivery callback together with the number of results it carries, used to count
        /// dropped deliveries.
        /// </summary>
        private readonly record struct DeferredEventDelivery(
            Func<Task> Delivery,
            int DeliveryCount);

        /// <summary>
        /// Every delivery gathered for one event id. DeliveryCount holds the sum of their counts.
        /// </summary>
        private sealed class DeferredEventWork
        {
            public List<DeferredEventDelivery> Deliveries { get; } = [];
            public int DeliveryCount { get; set; }
        }

        /// <summary>
        /// Upper bound on distinct event ids held in the deferred queue at once.
        /// </summary>
        internal const int MaxDeferredEvents = 1024;
        /// <summary>
        /// Deferral state: Inactive, then Pending when ReadinessPending is set true, then Active
        /// when it is set false, then Inactive again once a flush drains the queue.
        /// </summary>
        private const int DeferredEventStateInactive = 0;
        private const int DeferredEventStatePending = 1;
        private const int DeferredEventStateActive = 2;
        private NodeIdReservations? m_nodeIdReservations;
        private int m_activeCleanupVerifications;
        private TaskCompletionSource<bool>? m_cleanupVerificationsDrained;
        private bool m_cleanupRecoveryInProgress;
        private NodeManagerCleanupFailureHandle? m_offeredCleanupConfirmation;
        private bool m_cleanupOfferSuspended;
        private NodeManagerCleanupFailureHandle? m_claimedCleanupConfirmation;
        /// <summary>
        /// Lock-free copy of the pending handle count, written only while holding the confirmation
        /// lock.
        /// </summary>
        private int m_pendingCleanupConfirmationCount;
        private int m_eventBindingsSealed;
        private bool m_wasRouted;
        private int m_deferredEventState;
        /// <summary>
        /// The order list and the id map describe the same set of deferred events and are always
        /// changed together under the deferred-events lock.
        /// </summary>
        private LinkedList<long>? m_deferredEventOrder;
        private Dictionary<long, DeferredEventWork>? m_deferredEventsById;
        /// <summary>
        /// Active emission count per event id. A deferred id evicted while its entry here is
        /// present goes into the dropped-id set.
        /// </summary>
        private Dictionary<long, int>? m_sourceEmissionCounts;
        private HashSet<long>? m_droppedDeferredEventIds;
        /// <summary>
        /// Created by a flush that must wait for emissions, and completed and cleared when the
        /// active count reaches zero.
        /// </summary>
        private TaskCompletionSource<bool>? m_sourceEmissionsDrained;
        private int m_activeSourceEmissions;
        private long m_droppedDeferredEvents;
        private long m_droppedDeferredDeliveries;
        private int m_deferredEventOverflowLogged;
        private readonly Lock m_retirementResourcesLock = new();
        /// <summary>
        /// Created lazily and changed only under the retirement lock. Records leave it on
        /// successful disposal, manager cleanup completion or confirmation.
        /// </summary>
        private List<RetiredConsumer>? m_retirementResources;
        /// <summary>
        /// Set by DisposeRetiredResources. After that, TryDeferDisposal accepts no new resources.
        /// </summary>
        private bool m_retirementResourcesSealed;
        /// <summary>
        /// Most recent preparation task. It is reused unless it faulted or was canceled.
        /// </summary>
        private Task? m_shutdownPreparation;
        private readonly Lock m_sourceReleasesLock = new();
        /// <summary>
        /// Created lazily. Each item keeps its key until its last retained release completes.
        /// </summary>
        private Dictionary<IMonitoredItem, List<GenerationSourceRelease>>? m_sourceReleases;
    }
}
