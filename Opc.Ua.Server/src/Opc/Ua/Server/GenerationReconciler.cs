/*
 * Keeps one node manager generation's per-session and all-events bindings in step with the
 * server's current sessions and event monitored items, and tracks reconciliation steps that can be
 * retried after they fail. BindAsync and ReconcileAsync walk the session manager and event
 * manager, calling ActivateSessionAsync and SubscribeToAllEventsAsync for each entry and dropping
 * bindings whose session or item is gone; UnbindAsync, UnbindRetiredAsync and
 * ReleaseRetiredEventsAsync undo them. Each session binding record is guarded by its own
 * semaphore. Each event binding record moves through Subscribing, Bound, Unsubscribing and Removed
 * under the record's lock, and later callers wait on its completion task. ReconciliationWork stays
 * registered with the owner from Publish until it is sealed and settled, so
 * SupersedeReconciliations can retire steps whose generations left Live.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Holds the server whose session manager and event manager are read, and the set of published
    /// ReconciliationWork instances that SupersedeReconciliations visits.
    /// </summary>
    internal sealed class GenerationReconciler
    {
        /// <summary>
        /// Result of BindAsync, updated in place by ReconcileAsync and consumed by UnbindAsync.
        /// Sessions are keyed by session id and all-events items by item id, and each key holds the
        /// binding last known for that id.
        /// </summary>
        internal sealed class Bindings
        {
            internal Dictionary<NodeId, SessionBinding> Sessions { get; } = new();
            internal Dictionary<uint, IEventMonitoredItem> EventMonitoredItems { get; } = new();
        }

        /// <summary>
        /// Records which session object and which effective identity a generation was activated
        /// for. ActivateSessionAsync reuses a stored binding only while both still match by
        /// reference, so a new session object under the same id, or a changed identity, causes a
        /// fresh activation.
        /// </summary>
        internal sealed class SessionBinding
        {
            internal SessionBinding(
                ISession session,
                IUserIdentity identity,
                NodeManagerGenerationReference generation)
            {
                Session = session;
                Identity = identity;
                Generation = generation;
            }

            internal ISession Session { get; }
            internal IUserIdentity Identity { get; }
            internal NodeManagerGenerationReference Generation { get; }
        }

        /// <summary>
        /// Caller-facing handle for a ReconciliationWork. It keeps only a weak reference, so
        /// holding the ticket does not keep the work alive. The issue list is replaced as a whole
        /// by Update.
        /// </summary>
        internal sealed class Reconciliation
        {
            internal Reconciliation(ReconciliationWork work) => m_work = new WeakReference<ReconciliationWork>(work);

            /// <summary>
            /// Returns the array that Update last stored; it is read under the lock so a reader
            /// never sees a half-written value.
            /// </summary>
            internal ArrayOf<NodeManagerReconciliationIssue> Issues
            {
                get
                {
                    lock (m_lock)
                    {
                        return m_issues;
                    }
                }
            }

            /// <summary>
            /// While the work is still reachable, this forwards to its RetryAsync, and the token
            /// cancels only this caller's wait, not the retry. Once the work has been collected
            /// nothing is run. Instead, each retryable issue is rewritten with a new current
            /// failure and with the superseded and retryable flags both true, and its initial
            /// failure is kept.
            /// </summary>
            internal ValueTask RetryAsync(CancellationToken cancellationToken)
            {
                if (m_work.TryGetTarget(out ReconciliationWork? work))
                {
                    return new ValueTask(work.RetryAsync().WaitAsync(cancellationToken));
                }

                lock (m_lock)
                {
                    // The empty-array fallback lets a null array from the stored value become an
                    // empty issue list instead of failing.
                    m_issues = ArrayOf.ToArrayOf((m_issues.ToArray() ?? Array.Empty<NodeManagerReconciliationIssue>()).Select(
                        issue => issue.IsRetryable
                            ? new NodeManagerReconciliationIssue(
                                issue.Stage,
                                issue.InitialFailure,
                                new InvalidOperationException("The reconciliation owner is no longer available."),
                                true,
                                true)
                            : issue));
                }

                return default;
            }

            /// <summary>
            /// Called by ReconciliationWork.UpdateIssues while that work's own lock is held, so the
            /// lock order is always the work's lock and then this one.
            /// </summary>
            internal void Update(ArrayOf<NodeManagerReconciliationIssue> issues)
            {
                lock (m_lock)
                {
                    m_issues = issues;
                }
            }

            private readonly WeakReference<ReconciliationWork> m_work;
            private ArrayOf<NodeManagerReconciliationIssue> m_issues;
            private readonly Lock m_lock = new();
        }

        /// <summary>
        /// Ordered list of reconciliation steps, each of which keeps its action until it succeeds
        /// or is superseded, so a null Action means the step needs no more work. RunAsync adds a
        /// step and runs it, RetryAsync reruns every step that still has an action, and Supersede
        /// retires steps whose generations left Live. Publish registers the work with the owner,
        /// and ReleaseCompleted removes it once Seal has been called and no step is pending or
        /// running.
        /// </summary>
        internal sealed class ReconciliationWork
        {
            internal ReconciliationWork(
                GenerationReconciler owner,
                Func<IDisposable> enterOperation,
                Func<bool> isUnavailable,
                IDynamicNodeManagerBatchHost? viewHost = null)
            {
                m_owner = owner;
                m_enterOperation = enterOperation;
                m_isUnavailable = isUnavailable;
                m_viewHost = viewHost;
                Ticket = new Reconciliation(this);
            }

            internal Reconciliation Ticket { get; }

            /// <summary>
            /// The revision stored here is what IsViewSuperseded compares with the view host's
            /// routing revision. Registering with the owner lets SupersedeReconciliations reach
            /// this work. The revision is written outside m_lock.
            /// </summary>
            internal void Publish(long revision)
            {
                m_revision = revision;
                lock (m_owner.m_reconciliationLock)
                {
                    m_owner.m_reconciliations.Add(this);
                }
            }

            /// <summary>
            /// The step is added to the list before it runs, so if the action fails the step stays
            /// there for RetryAsync. ExecuteAsync records failures other than OutOfMemoryException
            /// on the step instead of throwing them, so this caller sees them only through Issues.
            /// </summary>
            internal async ValueTask RunAsync(
                NodeManagerReconciliationStage stage,
                NodeManagerGeneration[] generations,
                Func<ValueTask> action,
                bool requireOriginalView = false)
            {
                var reconciliationStep = new Step(stage, generations, action, requireOriginalView);
                lock (m_lock)
                {
                    m_steps.Add(reconciliationStep);
                }
                await ExecuteAsync(reconciliationStep).ConfigureAwait(false);
            }

            /// <summary>
            /// Records a failure that happened outside any step. The initializer sets the
            /// placeholder action back to null, so the step is never retried and never blocks
            /// release, but it shows in Issues as a non-retryable entry.
            /// </summary>
            internal void ReportOwnedFailure(
                NodeManagerReconciliationStage stage,
                Exception failure)
            {
                lock (m_lock)
                {
                    m_steps.Add(new Step(stage, Array.Empty<NodeManagerGeneration>(), () => default, false)
                    {
                        Action = null,
                        InitialFailure = failure,
                        CurrentFailure = failure
                    });
                    UpdateIssues();
                }
            }

            /// <summary>
            /// Until Seal is called the work stays registered even when every step is done. After
            /// it, ReleaseCompleted can remove the work here, in Supersede, or at the end of a
            /// retry attempt.
            /// </summary>
            internal void Seal()
            {
                lock (m_lock)
                {
                    m_sealed = true;
                    UpdateIssues();
                    ReleaseCompleted();
                }
            }

            /// <summary>
            /// Concurrent callers share the attempt that is still in flight. When no step has an
            /// action left, the call returns at once. The attempt runs on the thread pool after the
            /// lock is released, and failures caught by RetryCoreAsync are recorded on the steps
            /// instead of faulting the returned task.
            /// </summary>
            internal Task RetryAsync()
            {
                TaskCompletionSource<bool> completion;
                lock (m_lock)
                {
                    if (m_attempt is { IsCompleted: false } existingAttempt)
                    {
                        return existingAttempt;
                    }

                    // A null Action marks a step that succeeded, was superseded or was only
                    // reported, so there is nothing left to rerun.
                    if (m_steps.All(step => step.Action == null))
                    {
                        return Task.CompletedTask;
                    }

                    completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                    m_attempt = completion.Task;
                }
                _ = Task.Run(() => RetryCoreAsync(completion));
                return completion.Task;
            }

            /// <summary>
            /// Steps that are currently running are skipped here. ExecuteAsync repeats the same
            /// check in its finally block once the run ends.
            /// </summary>
            internal void Supersede()
            {
                lock (m_lock)
                {
                    foreach (Step operation in m_steps)
                    {
                        if (operation.Executing || operation.Action is null ||
                            !IsSuperseded(operation.Generations, operation.RequireOriginalView))
                        {
                            continue;
                        }

                        MarkSuperseded(operation);
                    }
                    UpdateIssues();
                    ReleaseCompleted();
                }
            }

            /// <summary>
            /// The whole retry runs inside the scope returned by m_enterOperation. Pending steps
            /// are copied under the lock and then run one after another outside it. ExecuteAsync
            /// records its own action failures, so an exception that reaches this catch mostly
            /// comes from entering or leaving the operation scope.
            /// </summary>
            private async Task RetryCoreAsync(TaskCompletionSource<bool> completion)
            {
                try
                {
                    using (m_enterOperation())
                    {
                        Step[] retryableSteps;
                        lock (m_lock)
                        {
                            retryableSteps = m_steps.Where(step => step.Action != null).ToArray();
                        }

                        foreach (Step operation in retryableSteps)
                        {
                            await ExecuteAsync(operation).ConfigureAwait(false);
                        }
                    }
                }
                catch (Exception failure) when (failure is not OutOfMemoryException)
                {
                    lock (m_lock)
                    {
                        // Every step that is still pending is charged with the failure, and the
                        // first failure each step ever saw is kept.
                        foreach (Step operation in m_steps.Where(step => step.Action != null))
                        {
                            operation.InitialFailure ??= failure;
                            operation.CurrentFailure = failure;
                            // A disposed object, or an owner that reports itself unavailable,
                            // means a later retry cannot succeed. These steps are retired as
                            // superseded with a null Action, so they stop counting as retryable
                            // and no longer block ReleaseCompleted.
                            if (failure is ObjectDisposedException || m_isUnavailable())
                            {
                                operation.Superseded = true;
                                operation.Action = null;
                                operation.Generations = Array.Empty<NodeManagerGeneration>();
                            }
                        }
                        UpdateIssues();
                    }
                }
                finally
                {
                    lock (m_lock)
                    {
                        // Runs whether the attempt succeeded or failed, so a sealed work whose
                        // last step just settled is unregistered from the owner.
                        ReleaseCompleted();
                    }
                }

                // The attempt's task is completed only after the release check, so a caller that
                // awaits RetryAsync sees the work already unregistered when it finished.
                completion.TrySetResult(true);
            }

            private async ValueTask ExecuteAsync(Step operation)
            {
                Func<ValueTask>? action;
                NodeManagerGeneration[] generations;
                TaskCompletionSource? running;
                lock (m_lock)
                {
                    // Action and generations are read, and Running is set, under one lock. This
                    // keeps Supersede from clearing the step between the read and the run. A step
                    // that is already running is not run again; this caller waits for that run.
                    running = operation.Running;
                    // When Running is already set, action stays null and this caller waits on the
                    // task of the run in progress instead of starting a second one.
                    action = running is null ? operation.Action : null;
                    if (action is not null)
                    {
                        operation.Running = running = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
                    }
                    generations = operation.Generations;
                }
                if (action is null)
                {
                    await (running?.Task ?? Task.CompletedTask).ConfigureAwait(false);
                    return;
                }

                // Each gate that admits the step is stored with its admission token, so the
                // finally block exits exactly those gates, even when a later TryEnter fails or the
                // action throws.
                var admissions = new List<(NodeManagerGeneration Generation, int Admission)>();
                try
                {
                    // Checked before any gate is entered, so a step whose generation already left
                    // Live, or whose view moved on, is retired without entering gates.
                    if (IsSuperseded(generations, operation.RequireOriginalView))
                    {
                        lock (m_lock)
                        {
                            MarkSuperseded(operation);
                        }
                        return;
                    }

                    foreach (NodeManagerGeneration generation in generations)
                    {
                        // A gate that refuses entry is treated like a generation that left Live.
                        // Any gates entered earlier in this loop are still exited in the finally
                        // block.
                        if (!generation.Gate.TryEnter(out int admission))
                        {
                            lock (m_lock)
                            {
                                MarkSuperseded(operation);
                            }
                            return;
                        }
                        admissions.Add((generation, admission));
                    }

                    // The action runs while every gate is held. On success, clearing Action and
                    // Generations marks the step finished, and clearing CurrentFailure drops it
                    // from Issues.
                    await action().ConfigureAwait(false);
                    lock (m_lock)
                    {
                        operation.Action = null;
                        operation.Generations = Array.Empty<NodeManagerGeneration>();
                        operation.CurrentFailure = null;
                    }
                }
                catch (Exception failure) when (failure is not OutOfMemoryException)
                {
                    // The first failure is kept in InitialFailure across attempts. Action is left
                    // in place, so the next RetryAsync runs the step again.
                    lock (m_lock)
                    {
                        operation.InitialFailure ??= failure;
                        operation.CurrentFailure = failure;
                    }
                }
                finally
                {
                    // Gates are exited before the supersede check below, so that check reads the
                    // gate states after this run has let go of them.
                    foreach ((NodeManagerGeneration generation, int admission) in admissions)
                    {
                        generation.Gate.Exit(admission);
                    }
                    lock (m_lock)
                    {
                        operation.Running = null;
                        // Supersede skips a step while it is Executing. If the generation left
                        // Live during a failed run, this check retires the step once Running has
                        // been cleared.
                        if (operation.Action is not null &&
                            IsSuperseded(operation.Generations, operation.RequireOriginalView))
                        {
                            MarkSuperseded(operation);
                        }
                        UpdateIssues();
                    }
                    // Running is non-null here, because this path is reached only when an action
                    // was taken and Running was set for it.
                    running!.TrySetResult();
                }
            }

            /// <summary>
            /// A step is superseded when its view check fails or any of its generations is not
            /// Live. For example, with two generations where one is Live and one is not, the result
            /// is true. An empty array fails only on the view check.
            /// </summary>
            private bool IsSuperseded(NodeManagerGeneration[] generations, bool requireOriginalView = false)
            {
                return IsViewSuperseded(requireOriginalView) ||
                    generations.Any(generation => generation.Gate.State != NodeManagerGenerationState.Live);
            }

            /// <summary>
            /// Only steps created with requireOriginalView are affected. They count as superseded
            /// when there is no view host, or when its routing revision differs from the one passed
            /// to Publish. For example, after Publish(5) with the host now at 6, the result is
            /// true. Before Publish runs, the stored revision is 0.
            /// </summary>
            private bool IsViewSuperseded(bool requireOriginalView)
            {
                return requireOriginalView &&
                    (m_viewHost is not { } viewHost || viewHost.RoutingRevision.Revision != m_revision);
            }

            /// <summary>
            /// Every call site holds m_lock. The step becomes finished with a null Action, flagged
            /// as superseded, and gets a current failure that explains why, while the earliest
            /// failure stays in InitialFailure.
            /// </summary>
            private static void MarkSuperseded(Step operation)
            {
                var failure = new InvalidOperationException("A newer publication superseded the exact generation required by reconciliation.");
                operation.InitialFailure ??= failure;
                operation.CurrentFailure = failure;
                operation.Superseded = true;
                operation.Action = null;
                operation.Generations = Array.Empty<NodeManagerGeneration>();
            }

            /// <summary>
            /// Only steps with a current failure are reported, and an issue is retryable exactly
            /// when its step still has an action. Every caller holds m_lock.
            /// </summary>
            private void UpdateIssues()
            {
                Ticket.Update(ArrayOf.ToArrayOf(m_steps
                    .Where(step => step.CurrentFailure is not null)
                    .Select(step => new NodeManagerReconciliationIssue(
                        step.Stage,
                        step.InitialFailure,
                        step.CurrentFailure,
                        step.Superseded,
                        step.Action is not null))));
            }

            /// <summary>
            /// Takes the owner's lock while m_lock is held. SupersedeReconciliations calls
            /// Supersede only after leaving the owner's lock, so that path does not take the two
            /// locks in the opposite order.
            /// </summary>
            private void ReleaseCompleted()
            {
                if (m_sealed &&
                    m_steps.All(step => step.Action is null && !step.Executing))
                {
                    lock (m_owner.m_reconciliationLock)
                    {
                        m_owner.m_reconciliations.Remove(this);
                    }
                }
            }

            /// <summary>
            /// Mutable state of one step, read and written under the work's m_lock. Running holds
            /// the completion source of the run in progress, and Executing is derived from it.
            /// </summary>
            private sealed class Step
            {
                public Step(
                    NodeManagerReconciliationStage stage,
                    NodeManagerGeneration[] generations,
                    Func<ValueTask>? action,
                    bool requireOriginalView = false)
                {
                    Stage = stage;
                    Generations = generations;
                    Action = action;
                    RequireOriginalView = requireOriginalView;
                }

                internal NodeManagerReconciliationStage Stage { get; }
                internal NodeManagerGeneration[] Generations { get; set; }
                internal Func<ValueTask>? Action { get; set; }
                internal Exception? InitialFailure { get; set; }
                internal Exception? CurrentFailure { get; set; }
                internal bool Superseded { get; set; }
                internal bool Executing => Running is not null;
                internal TaskCompletionSource? Running { get; set; }
                internal bool RequireOriginalView { get; }
            }

            private readonly GenerationReconciler m_owner;
            private readonly Func<IDisposable> m_enterOperation;
            private readonly Func<bool> m_isUnavailable;
            private readonly IDynamicNodeManagerBatchHost? m_viewHost;
            /// <summary>
            /// Task of the latest retry attempt. RetryAsync hands it back while it is still
            /// incomplete and starts a new attempt otherwise.
            /// </summary>
            private Task? m_attempt;
            private bool m_sealed;
            private long m_revision;
            private readonly Lock m_lock = new();
            private readonly List<Step> m_steps = new();
        }

        internal GenerationReconciler(IServerInternal server)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Binds every activated session that is not closing, then every item that monitors all
        /// events. The loop stops early, returning partial bindings, once the generation leaves
        /// Live. An exception from activation or subscription propagates, and bindings made before
        /// it stay recorded on the generation.
        /// </summary>
        internal async ValueTask<Bindings> BindAsync(
            NodeManagerGeneration generation,
            CancellationToken cancellationToken)
        {
            Bindings bindings = new();
            foreach (ISession session in m_server.SessionManager.GetSessions())
            {
                if (generation.Gate.State != NodeManagerGenerationState.Live)
                {
                    break;
                }

                if (!session.Activated || SessionTermination.IsClosingOrClaimed(session))
                {
                    continue;
                }

                SessionBinding? binding = await
                    ActivateSessionAsync(generation, session, cancellationToken).ConfigureAwait(false);
                // Null means the session was deactivated, closed or unregistered during
                // activation, so no entry is added.
                if (binding is not null)
                {
                    bindings.Sessions[session.Id] = binding;
                }
            }

            foreach (IEventMonitoredItem monitoredItem in m_server.EventManager.GetMonitoredItems())
            {
                if (generation.Gate.State != NodeManagerGenerationState.Live)
                {
                    break;
                }

                if (!monitoredItem.MonitoringAllEvents)
                {
                    continue;
                }

                // Returns false when the event manager no longer holds the item or when the node
                // manager reports BadNotSupported, and only a true result adds the item.
                if (await SubscribeToAllEventsAsync(
                        generation,
                        monitoredItem,
                        cancellationToken).ConfigureAwait(false))
                {
                    bindings.EventMonitoredItems[monitoredItem.Id] = monitoredItem;
                }
            }

            return bindings;
        }

        /// <summary>
        /// Closes bindings for sessions that are no longer current, then re-activates every current
        /// session, which reuses an unchanged binding. It then unsubscribes event bindings whose
        /// item is gone, was replaced or stopped monitoring all events, and subscribes the
        /// remaining all-events items. It returns without finishing when the generation leaves
        /// Live, leaving the bindings partly updated.
        /// </summary>
        internal async ValueTask ReconcileAsync(
            NodeManagerGeneration generation,
            Bindings bindings,
            CancellationToken cancellationToken)
        {
            if (generation.Gate.State != NodeManagerGenerationState.Live)
            {
                return;
            }

            IAsyncNodeManager nodeManager = generation.NodeManager;
            ISession[] currentSessions = m_server.SessionManager.GetSessions()
                .Where(session => session.Activated && !SessionTermination.IsClosingOrClaimed(session))
                .ToArray();
            Dictionary<NodeId, ISession> currentSessionsById = currentSessions
                .ToDictionary(session => session.Id);
            // Iterates over a copy, because CloseSessionAsync removes entries from SessionBindings
            // during the loop.
            foreach (KeyValuePair<NodeId, GenerationSessionBindingRecord> binding in generation.SessionBindings.ToArray())
            {
                if (!currentSessionsById.ContainsKey(binding.Key))
                {
                    await CloseSessionAsync(
                        generation,
                        binding.Key,
                        cancellationToken).ConfigureAwait(false);
                    bindings.Sessions.Remove(binding.Key);
                }
            }

            foreach (ISession session in currentSessions)
            {
                if (generation.Gate.State != NodeManagerGenerationState.Live)
                {
                    return;
                }

                SessionBinding? binding = await
                    ActivateSessionAsync(generation, session, cancellationToken).ConfigureAwait(false);
                if (binding is not null)
                {
                    bindings.Sessions[session.Id] = binding;
                }
            }

            IList<IEventMonitoredItem> currentItems = m_server.EventManager.GetMonitoredItems();
            Dictionary<uint, IEventMonitoredItem> currentItemsById = currentItems
                .ToDictionary(item => item.Id);
            foreach (KeyValuePair<IEventMonitoredItem, GenerationEventBindingRecord> binding in generation.EventBindings.ToArray())
            {
                // An item found under the same id but as a different object counts as a new item.
                // Its old binding is removed here, and the new object is subscribed in the loop
                // below.
                if (!currentItemsById.TryGetValue(binding.Key.Id, out IEventMonitoredItem? currentItem) ||
                    !ReferenceEquals(currentItem, binding.Key) ||
                    !currentItem.MonitoringAllEvents)
                {
                    await ChangeAllEventsSubscriptionAsync(
                        generation,
                        binding.Key,
                        (unsubscribe, eventBinding, ct) => InvokeAllEventsAsync(nodeManager, binding.Key, unsubscribe, eventBinding, ct),
                        unsubscribe: true,
                        cancellationToken).ConfigureAwait(false);
                    bindings.EventMonitoredItems.Remove(binding.Key.Id);
                }
            }

            foreach (IEventMonitoredItem monitoredItem in currentItems)
            {
                if (generation.Gate.State != NodeManagerGenerationState.Live)
                {
                    return;
                }

                if (!monitoredItem.MonitoringAllEvents)
                {
                    continue;
                }

                if (await SubscribeToAllEventsAsync(
                        generation,
                        monitoredItem,
                        cancellationToken).ConfigureAwait(false))
                {
                    bindings.EventMonitoredItems[monitoredItem.Id] = monitoredItem;
                }
            }
        }

        /// <summary>
        /// Optionally releases the event bindings first, then closes every session binding of the
        /// retired generation. When another registered generation owns this one's unrouted
        /// bindings, its session bindings are closed as well.
        /// </summary>
        internal async ValueTask UnbindRetiredAsync(
            NodeManagerGeneration generation,
            bool unsubscribeAllEvents,
            CancellationToken cancellationToken)
        {
            if (unsubscribeAllEvents)
            {
                await ReleaseRetiredEventsAsync(generation, cancellationToken).ConfigureAwait(false);
            }
            await CloseRetiredSessionsAsync(generation, cancellationToken).ConfigureAwait(false);
            NodeManagerGeneration? unroutedOwner = GetUnroutedBindingOwner(generation);
            if (unroutedOwner is not null)
            {
                await CloseRetiredSessionsAsync(unroutedOwner, cancellationToken).ConfigureAwait(false);
            }
        }

        private static async ValueTask CloseRetiredSessionsAsync(
            NodeManagerGeneration generation,
            CancellationToken cancellationToken)
        {
            // Each close removes the session's record from SessionBindings.
            foreach (NodeId sessionId in generation.SessionBindings.Keys)
            {
                await CloseSessionAsync(generation, sessionId, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns the generation registered for the same node manager identity, but only when it
        /// is a different generation and ResourceOwnership says this one owns its unrouted
        /// bindings. For example, with A retired, B routed for the same identity and
        /// OwnsUnroutedBindings(A, B) true, B is returned. Otherwise the result is null.
        /// </summary>
        private static NodeManagerGeneration? GetUnroutedBindingOwner(NodeManagerGeneration generation)
        {
            IAsyncNodeManager identity = NodeManagerGenerationRegistry.GetIdentity(generation.NodeManager);
            NodeManagerGenerationRegistry? registry = generation.Registry;
            return registry is not null &&
                registry.TryGet(identity, out NodeManagerGeneration? routedOwner) &&
                routedOwner is not null &&
                !ReferenceEquals(routedOwner, generation) &&
                generation.ResourceOwnership.OwnsUnroutedBindings(generation, routedOwner)
                    ? routedOwner
                    : null;
        }

        internal async ValueTask ReleaseRetiredEventsAsync(
            NodeManagerGeneration generation,
            CancellationToken cancellationToken)
        {
            // Sealing happens before the release, so MarkRemoved leaves the records in
            // EventBindings with state Removed instead of deleting them from the dictionary.
            generation.TrySealEventBindings();
            await ReleaseOwnedEventsAsync(generation, cancellationToken).ConfigureAwait(false);
            NodeManagerGeneration? unroutedOwner = GetUnroutedBindingOwner(generation);
            if (unroutedOwner is not null)
            {
                await ReleaseOwnedEventsAsync(unroutedOwner, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Tries every binding and collects the failures, so one failing item does not stop the
        /// others. BadNotSupported counts as success. A single failure is rethrown with its
        /// original stack, and several are thrown together as an AggregateException.
        /// </summary>
        private async ValueTask ReleaseOwnedEventsAsync(
            NodeManagerGeneration generation,
            CancellationToken cancellationToken)
        {
            IAsyncNodeManager nodeManager = generation.NodeManager;
            List<Exception>? failures = null;
            foreach (KeyValuePair<IEventMonitoredItem, GenerationEventBindingRecord> binding in
                generation.EventBindings.ToArray())
            {
                IEventMonitoredItem target = binding.Key;
                try
                {
                    ServiceResult result = await ChangeAllEventsSubscriptionAsync(
                            generation,
                            target,
                            (unsubscribe, eventBinding, ct) => InvokeAllEventsAsync(nodeManager, target, unsubscribe, eventBinding, ct),
                            unsubscribe: true,
                            cancellationToken)
                        .ConfigureAwait(false);
                    if (ServiceResult.IsBad(result) &&
                        result.StatusCode != StatusCodes.BadNotSupported)
                    {
                        // UnsubscribeAllEventsAsync returns a failed dispatch as a result instead
                        // of throwing it, so the result is turned into an exception here.
                        throw new ServiceResultException(result);
                    }
                }
                catch (Exception exception) when (exception is not OutOfMemoryException)
                {
                    (failures ??= new List<Exception>()).Add(exception);
                }
            }
            if (failures is not null)
            {
                if (failures.Count == 1)
                {
                    ExceptionDispatchInfo.Capture(failures[0]).Throw();
                }
                throw new AggregateException(
                    "Retired NodeManager all-events bindings could not be released.", failures);
            }
        }

        /// <summary>
        /// Unsubscribes each bound item, then closes each bound session. The first bad result other
        /// than BadNotSupported throws, which skips the remaining items and the whole session
        /// phase.
        /// </summary>
        internal async ValueTask UnbindAsync(
            NodeManagerGeneration generation,
            Bindings bindings,
            CancellationToken cancellationToken)
        {
            IAsyncNodeManager nodeManager = generation.NodeManager;
            foreach (IEventMonitoredItem monitoredItem in bindings.EventMonitoredItems.Values)
            {
                ServiceResult result = await ChangeAllEventsSubscriptionAsync(
                    generation,
                    monitoredItem,
                    (unsubscribe, binding, ct) => InvokeAllEventsAsync(
                        nodeManager,
                        monitoredItem,
                        unsubscribe,
                        binding,
                        ct),
                    unsubscribe: true,
                    cancellationToken).ConfigureAwait(false);
                if (ServiceResult.IsBad(result) &&
                    result.StatusCode != StatusCodes.BadNotSupported)
                {
                    throw new ServiceResultException(result);
                }
            }

            foreach (KeyValuePair<NodeId, SessionBinding> session in bindings.Sessions)
            {
                // While the binding's generation can still be resolved, the close goes through
                // that generation's record and semaphore. Otherwise this node manager is told
                // directly, using the bound session's context.
                if (session.Value.Generation.TryGetGeneration(out NodeManagerGeneration? context))
                {
                    await CloseSessionAsync(
                        context,
                        session.Key,
                        cancellationToken).ConfigureAwait(false);
                    continue;
                }
                using var sessionContext = new OperationContext(
                    session.Value.Session,
                    DiagnosticsMasks.None);
                await nodeManager.SessionClosingAsync(
                        sessionContext,
                        session.Key,
                        deleteSubscriptions: false,
                        cancellationToken)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The loop acquires the record's semaphore and then confirms the record is still the one
        /// stored for the session id. A concurrent close may have removed it in between, in which
        /// case the semaphore is released and a fresh record is taken. Only one activation or close
        /// runs per record at a time.
        /// </summary>
        internal async ValueTask<SessionBinding?> ActivateSessionAsync(
            NodeManagerGeneration generation,
            ISession session,
            CancellationToken cancellationToken)
        {
            GenerationSessionBindingRecord bindingRecord;
            while (true)
            {
                bindingRecord = generation.SessionBindings.GetOrAdd(
                    session.Id,
                    _ => new GenerationSessionBindingRecord());
                await bindingRecord.Semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                if (generation.SessionBindings.TryGetValue(session.Id, out GenerationSessionBindingRecord? currentRecord) &&
                    ReferenceEquals(currentRecord, bindingRecord))
                {
                    break;
                }

                bindingRecord.Semaphore.Release();
            }

            try
            {
                SessionBinding? binding = bindingRecord.Binding;
                // Reuse requires the same session object and the same identity object; a match
                // returns the stored binding without calling the node manager.
                if (binding is not null &&
                    ReferenceEquals(binding.Session, session) &&
                    ReferenceEquals(binding.Identity, session.EffectiveIdentity))
                {
                    return binding;
                }

                // A different session object under the same id is closed on the node manager
                // before the new one is activated. A change of identity alone only re-activates.
                if (binding is not null &&
                    !ReferenceEquals(binding.Session, session))
                {
                    using var previousContext = new OperationContext(
                        binding.Session,
                        DiagnosticsMasks.None);
                    await generation.NodeManager.SessionClosingAsync(
                            previousContext,
                            session.Id,
                            deleteSubscriptions: false,
                            cancellationToken)
                        .ConfigureAwait(false);
                }

                // The binding is cleared before the callback, so if activation throws, the record
                // is left with no binding. A later CloseSessionAsync then removes the empty
                // record.
                bindingRecord.Binding = null;
                SessionBinding? activatedBinding = await ActivateSessionCallbackAsync(
                    generation,
                    session,
                    cancellationToken).ConfigureAwait(false);
                bindingRecord.Binding = activatedBinding;
                if (activatedBinding is null)
                {
                    // The record is removed only if it is still the stored value, so a record
                    // added later for the same id is left in place.
                    RemoveSessionBindingRecord(generation, session.Id, bindingRecord);
                }
                return activatedBinding;
            }
            finally
            {
                bindingRecord.Semaphore.Release();
            }
        }

        /// <summary>
        /// Returns true only when a live binding was closed, and an empty record is removed with
        /// false returned. When dispatchAsync is given, it replaces the default SessionClosingAsync
        /// call. If closing throws, the binding and the record are kept, so a later call can close
        /// the session again.
        /// </summary>
        internal static async ValueTask<bool> CloseSessionAsync(
            NodeManagerGeneration generation,
            NodeId sessionId,
            CancellationToken cancellationToken,
            bool deleteSubscriptions = false,
            Func<OperationContext, CancellationToken, ValueTask>? dispatchAsync = null)
        {
            if (!generation.SessionBindings.TryGetValue(sessionId, out GenerationSessionBindingRecord? bindingRecord))
            {
                return false;
            }
            await bindingRecord.Semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                SessionBinding? binding = bindingRecord.Binding;
                if (binding is null)
                {
                    RemoveSessionBindingRecord(generation, sessionId, bindingRecord);
                    return false;
                }

                using var sessionContext = new OperationContext(binding.Session, DiagnosticsMasks.None);
                if (dispatchAsync is null)
                {
                    await generation.NodeManager.SessionClosingAsync(
                        sessionContext, sessionId, deleteSubscriptions, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    await dispatchAsync(sessionContext, cancellationToken).ConfigureAwait(false);
                }
                bindingRecord.Binding = null;
                RemoveSessionBindingRecord(generation, sessionId, bindingRecord);
                return true;
            }
            finally
            {
                bindingRecord.Semaphore.Release();
            }
        }

        /// <summary>
        /// Key-and-value removal deletes the entry only while the stored record is this exact one,
        /// so a newer record for the same session id stays.
        /// </summary>
        private static void RemoveSessionBindingRecord(
            NodeManagerGeneration generation,
            NodeId sessionId,
            GenerationSessionBindingRecord bindingRecord)
        {
            ((System.Collections.Generic.ICollection<KeyValuePair<NodeId, GenerationSessionBindingRecord>>)generation.SessionBindings).Remove(
                new KeyValuePair<NodeId, GenerationSessionBindingRecord>(sessionId, bindingRecord));
        }

        /// <summary>
        /// The identity is read before SessionActivatedAsync. If the identity changed during the
        /// call while the session is still active and registered, the loop activates again with the
        /// new identity. When the session was deactivated, closed or unregistered meanwhile, the
        /// node manager is told it is closing and null is returned.
        /// </summary>
        private async ValueTask<SessionBinding?> ActivateSessionCallbackAsync(
            NodeManagerGeneration generation,
            ISession session,
            CancellationToken cancellationToken)
        {
            IAsyncNodeManager nodeManager = generation.NodeManager;
            while (true)
            {
                using var context = new OperationContext(session, DiagnosticsMasks.None);
                IUserIdentity identity = context.UserIdentity;
                try
                {
                    await nodeManager.SessionActivatedAsync(
                        context,
                        session.Id,
                        cancellationToken).ConfigureAwait(false);
                }
                catch (Exception exception) when (exception is not OutOfMemoryException)
                {
                    try
                    {
                        // Cleanup runs with CancellationToken.None, so a cancelled caller does not
                        // also cancel the compensating close. If cleanup fails too, both
                        // exceptions are thrown together; otherwise the activation failure is
                        // rethrown.
                        await nodeManager.SessionClosingAsync(
                                context,
                                session.Id,
                                deleteSubscriptions: false,
                                CancellationToken.None)
                            .ConfigureAwait(false);
                    }
                    catch (Exception cleanupFailure) when (cleanupFailure is not OutOfMemoryException)
                    {
                        throw new AggregateException(
                            "NodeManager session activation and cleanup both failed.",
                            exception,
                            cleanupFailure);
                    }
                    throw;
                }

                if (ReferenceEquals(identity, session.EffectiveIdentity) &&
                    session.Activated &&
                    !SessionTermination.IsClosingOrClaimed(session) &&
                    SessionManager.ContainsRegisteredSession(m_server.SessionManager, session))
                {
                    return new SessionBinding(session, identity, generation.Reference);
                }

                if (!session.Activated ||
                    SessionTermination.IsClosingOrClaimed(session) ||
                    !SessionManager.ContainsRegisteredSession(m_server.SessionManager, session))
                {
                    await nodeManager.SessionClosingAsync(
                            context,
                            session.Id,
                            deleteSubscriptions: false,
                            cancellationToken)
                        .ConfigureAwait(false);
                    return null;
                }

                // Cancellation is checked only between rounds, after a round that saw the identity
                // change.
                cancellationToken.ThrowIfCancellationRequested();
            }
        }

        /// <summary>
        /// Passes refreshExisting false, so a record that is already Bound is left alone. Items the
        /// event manager no longer holds are skipped, and BadNotSupported yields false instead of
        /// an exception.
        /// </summary>
        private async ValueTask<bool> SubscribeToAllEventsAsync(
            NodeManagerGeneration generation,
            IEventMonitoredItem monitoredItem,
            CancellationToken cancellationToken)
        {
            if (!m_server.EventManager.Contains(monitoredItem))
            {
                return false;
            }

            IAsyncNodeManager nodeManager = generation.NodeManager;
            ServiceResult result = await ChangeAllEventsSubscriptionAsync(
                generation,
                monitoredItem,
                (unsubscribe, binding, ct) => InvokeAllEventsAsync(nodeManager, monitoredItem, unsubscribe, binding, ct),
                unsubscribe: false,
                cancellationToken,
                refreshExisting: false).ConfigureAwait(false);
            if (ServiceResult.IsBad(result) && result.StatusCode != StatusCodes.BadNotSupported)
            {
                throw new ServiceResultException(result);
            }

            return result.StatusCode != StatusCodes.BadNotSupported;
        }

        /// <summary>
        /// A null record from GetEventBinding means there is nothing to change, and Good is
        /// returned without any dispatch. Otherwise the call goes to the subscribe or unsubscribe
        /// state machine on that record.
        /// </summary>
        internal ValueTask<ServiceResult> ChangeAllEventsSubscriptionAsync(
            NodeManagerGeneration generation,
            IEventMonitoredItem monitoredItem,
            Func<bool, AllEventsBinding, CancellationToken, ValueTask<ServiceResult>> dispatchAsync,
            bool unsubscribe,
            CancellationToken cancellationToken,
            bool refreshExisting = true)
        {
            GenerationEventBindingRecord? record = generation.GetEventBinding(monitoredItem, unsubscribe);
            if (record is null)
            {
                return new ValueTask<ServiceResult>(ServiceResult.Good);
            }
            return unsubscribe
                ? UnsubscribeAllEventsAsync(generation, monitoredItem, record, dispatchAsync, cancellationToken)
                : SubscribeAllEventsAsync(
                    generation,
                    monitoredItem,
                    record,
                    dispatchAsync,
                    refreshExisting,
                    cancellationToken);
        }

        /// <summary>
        /// Under the record's lock, a removed record, a pending removal, or a Bound record without
        /// refresh returns Good. A Subscribing or Unsubscribing record is waited on, and any other
        /// record is claimed by setting Subscribing and a new completion. The claimant dispatches,
        /// then settles the record as Bound or Removed and completes the completion with true for
        /// Bound or false for Removed.
        /// </summary>
        private async ValueTask<ServiceResult> SubscribeAllEventsAsync(
            NodeManagerGeneration generation,
            IEventMonitoredItem monitoredItem,
            GenerationEventBindingRecord record,
            Func<bool, AllEventsBinding, CancellationToken, ValueTask<ServiceResult>> dispatchAsync,
            bool refreshExisting,
            CancellationToken cancellationToken)
        {
            Task<bool>? wait = null;
            TaskCompletionSource<bool>? owner = null;
            bool rebinding = false;
            using (record.Sync.EnterScope())
            {
                if (record.State == GenerationEventBindingState.Removed ||
                    record.RemovalRequested ||
                    (!refreshExisting && record.State == GenerationEventBindingState.Bound))
                {
                    return ServiceResult.Good;
                }
                GenerationEventBindingState state = record.State;
                if (state == GenerationEventBindingState.Subscribing || state == GenerationEventBindingState.Unsubscribing)
                {
                    wait = record.Completion!.Task;
                }
                else
                {
                    rebinding = record.State == GenerationEventBindingState.Bound;
                    record.State = GenerationEventBindingState.Subscribing;
                    record.Completion = owner = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                }
            }
            if (wait is not null)
            {
                // A true result means the record ended Bound. Without refresh, that is already the
                // goal; otherwise the call runs again and either returns early or claims the
                // record for a fresh subscribe. A false result means removal, which the next call
                // sees at the top and returns Good for.
                return await wait.WaitAsync(cancellationToken).ConfigureAwait(false) && !refreshExisting
                    ? ServiceResult.Good
                    : await SubscribeAllEventsAsync(
                        generation,
                        monitoredItem,
                        record,
                        dispatchAsync,
                        refreshExisting,
                        cancellationToken).ConfigureAwait(false);
            }

            Exception? failure = null;
            bool threw = false;
            ServiceResult result;
            try
            {
                result = await DispatchAllEventsAsync(
                        record, dispatchAsync, unsubscribe: false, cancellationToken)
                    .ConfigureAwait(false);
                if (ServiceResult.IsBad(result) &&
                    result.StatusCode != StatusCodes.BadNotSupported)
                {
                    failure = new ServiceResultException(result);
                }
            }
            catch (Exception exception) when (exception is not OutOfMemoryException)
            {
                failure = exception;
                threw = true;
                result = ServiceResult.Create(
                    exception,
                    StatusCodes.BadUnexpectedError,
                    "The all-events binding callback failed.");
            }

            // Checked after the dispatch, because the item can stop monitoring all events or leave
            // the event manager while the callback runs.
            bool stillMonitored = monitoredItem.MonitoringAllEvents && m_server.EventManager.Contains(monitoredItem);
            bool removed;
            using (record.Sync.EnterScope())
            {
                // The record is removed if an unsubscribe asked for removal during the subscribe,
                // if the item is no longer monitored, or if a first subscribe failed. A failed
                // refresh of an existing binding keeps it Bound. While removal is pending the
                // completion stays set, so waiters block until cleanup settles.
                removed = record.RemovalRequested || !stillMonitored ||
                    (failure is not null && !rebinding);
                record.State = removed
                    ? GenerationEventBindingState.Removed
                    : GenerationEventBindingState.Bound;
                if (!removed)
                {
                    record.Completion = null;
                }
            }
            if (removed)
            {
                try
                {
                    // Compensating unsubscribe, run with CancellationToken.None so cleanup still
                    // happens when the caller was cancelled.
                    ServiceResult removalResult = await DispatchAllEventsAsync(
                        record, dispatchAsync, unsubscribe: true, CancellationToken.None).ConfigureAwait(false);
                    if (ServiceResult.IsBad(removalResult) &&
                        removalResult.StatusCode != StatusCodes.BadNotSupported)
                    {
                        throw new ServiceResultException(removalResult);
                    }
                }
                catch (Exception cleanupFailure) when (cleanupFailure is not OutOfMemoryException)
                {
                    // A failed cleanup cannot leave the operation in
                    // Subscribing with no completion. Restore a rebound
                    // operational binding and keep the whole item alive until
                    // compensation can be retried.
                    using (record.Sync.EnterScope())
                    {
                        // The record is left Bound with removal requested and the item's disposal
                        // deferred, and waiters see true. A later UnsubscribeAllEventsAsync can
                        // then try the removal again.
                        record.State = GenerationEventBindingState.Bound;
                        record.RemovalRequested = true;
                        record.Completion = null;
                    }
                    RetainItemForRetry(record, monitoredItem);
                    owner!.TrySetResult(true);
                    if (failure is not null)
                    {
                        throw new AggregateException(
                            "NodeManager event binding and cleanup both failed.",
                            failure,
                            cleanupFailure);
                    }
                    throw;
                }
                // MarkRemoved clears the completion, and waiters get false. With no failure, the
                // dispatch result is returned, which may be BadNotSupported or Good when an
                // unsubscribe had asked for removal.
                MarkRemoved(generation, monitoredItem, record);
                owner!.TrySetResult(false);
                if (failure is not null)
                {
                    throw failure;
                }
                return result;
            }
            // A bad result from refreshing an existing binding is returned rather than thrown, but
            // an exception from the callback is rethrown.
            owner!.TrySetResult(true);
            if (threw)
            {
                throw failure!;
            }
            return result;
        }

        /// <summary>
        /// A record that is Subscribing is only flagged for removal, and the subscriber performs
        /// the unsubscribe when it finishes. For a record that is already Unsubscribing, a true
        /// result means that attempt failed and the record was restored to Bound, so the removal is
        /// tried again. A false result means it is already removed.
        /// </summary>
        private async ValueTask<ServiceResult> UnsubscribeAllEventsAsync(
            NodeManagerGeneration generation,
            IEventMonitoredItem monitoredItem,
            GenerationEventBindingRecord record,
            Func<bool, AllEventsBinding, CancellationToken, ValueTask<ServiceResult>> dispatchAsync,
            CancellationToken cancellationToken)
        {
            Task<bool>? wait = null;
            TaskCompletionSource<bool>? owner = null;
            using (record.Sync.EnterScope())
            {
                if (record.State == GenerationEventBindingState.Removed)
                {
                    return ServiceResult.Good;
                }
                if (record.State == GenerationEventBindingState.Subscribing)
                {
                    record.RemovalRequested = true;
                    return ServiceResult.Good;
                }
                if (record.State == GenerationEventBindingState.Unsubscribing)
                {
                    record.RemovalRequested = true;
                    wait = record.Completion!.Task;
                }
                else
                {
                    record.State = GenerationEventBindingState.Unsubscribing;
                    record.RemovalRequested = true;
                    record.Completion = owner = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                }
            }
            if (wait is not null)
            {
                return await wait.WaitAsync(cancellationToken).ConfigureAwait(false)
                    ? await UnsubscribeAllEventsAsync(
                        generation,
                        monitoredItem,
                        record,
                        dispatchAsync,
                        cancellationToken).ConfigureAwait(false)
                    : ServiceResult.Good;
            }

            try
            {
                ServiceResult result = await DispatchAllEventsAsync(
                        record, dispatchAsync, unsubscribe: true, cancellationToken)
                    .ConfigureAwait(false);
                // A bad result leaves the record Bound with removal still requested, so
                // SubscribeAllEventsAsync will not bind it again. The item's disposal is deferred
                // until a later attempt succeeds.
                if (ServiceResult.IsBad(result) && result.StatusCode != StatusCodes.BadNotSupported)
                {
                    using (record.Sync.EnterScope())
                    {
                        record.State = GenerationEventBindingState.Bound;
                        record.RemovalRequested = true;
                        record.Completion = null;
                    }
                    RetainItemForRetry(record, monitoredItem);
                    owner!.TrySetResult(true);
                    return result;
                }
                MarkRemoved(generation, monitoredItem, record);
                owner!.TrySetResult(false);
                return result;
            }
            catch (Exception dispatchFailure) when (dispatchFailure is not OutOfMemoryException)
            {
                // Same restoration as for a bad result, except that the exception is rethrown
                // after waiters are released with true.
                using (record.Sync.EnterScope())
                {
                    record.State = GenerationEventBindingState.Bound;
                    record.RemovalRequested = true;
                    record.Completion = null;
                }
                RetainItemForRetry(record, monitoredItem);
                owner!.TrySetResult(true);
                throw;
            }
        }

        /// <summary>
        /// Only items that implement IMonitoredItemGenerationBinding are retained. RetainsDisposal
        /// makes sure DeferDisposal is called at most once per record, and MarkRemoved later pairs
        /// it with CompleteDeferredDisposal.
        /// </summary>
        private static void RetainItemForRetry(
            GenerationEventBindingRecord record,
            IEventMonitoredItem monitoredItem)
        {
            if (monitoredItem is not IMonitoredItemGenerationBinding binding)
            {
                return;
            }

            using (record.Sync.EnterScope())
            {
                if (record.State == GenerationEventBindingState.Removed ||
                    record.RetainsDisposal)
                {
                    return;
                }
                record.RetainsDisposal = true;
                binding.DeferDisposal();
            }
        }

        private static async ValueTask<ServiceResult> DispatchAllEventsAsync(
            GenerationEventBindingRecord record,
            Func<bool, AllEventsBinding, CancellationToken, ValueTask<ServiceResult>> dispatchAsync,
            bool unsubscribe,
            CancellationToken cancellationToken)
        {
            // A null result from the callback is treated as Good.
            return await dispatchAsync(unsubscribe, record.Binding, cancellationToken)
                .ConfigureAwait(false) ?? ServiceResult.Good;
        }

        private static void MarkRemoved(
            NodeManagerGeneration generation,
            IEventMonitoredItem monitoredItem,
            GenerationEventBindingRecord record)
        {
            // Once the generation's event bindings are sealed, the record stays in the dictionary
            // and is only marked Removed. Otherwise it is removed only while it is still the value
            // stored for this item.
            if (!generation.EventBindingsSealed)
            {
                ((System.Collections.Generic.ICollection<KeyValuePair<IEventMonitoredItem, GenerationEventBindingRecord>>)generation.EventBindings)
                    .Remove(new KeyValuePair<IEventMonitoredItem, GenerationEventBindingRecord>(monitoredItem, record));
            }
            bool completeDeferredDisposal;
            using (record.Sync.EnterScope())
            {
                completeDeferredDisposal = record.RetainsDisposal;
                record.RetainsDisposal = false;
                record.State = GenerationEventBindingState.Removed;
                record.Completion = null;
            }
            // A deferred disposal is completed outside the record's lock, and only when
            // RetainItemForRetry had deferred it.
            if (completeDeferredDisposal && monitoredItem is IMonitoredItemGenerationBinding binding)
            {
                binding.CompleteDeferredDisposal();
            }
        }

        /// <summary>
        /// Builds an operation context from the monitored item and passes the subscription id, the
        /// item, the direction and the record's binding to the all-events dispatch.
        /// </summary>
        private static async ValueTask<ServiceResult> InvokeAllEventsAsync(
            IAsyncNodeManager nodeManager,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            AllEventsBinding binding,
            CancellationToken cancellationToken)
        {
            using var context = new OperationContext(monitoredItem);
            return await AllEventsSubscriptionDispatch.SubscribeToAllEventsAsync(
                nodeManager,
                context,
                monitoredItem.SubscriptionId,
                monitoredItem,
                unsubscribe,
                binding,
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// When isUnavailable is not given, the work never treats its owner as unavailable. The
        /// work is not registered with this reconciler until Publish is called.
        /// </summary>
        internal ReconciliationWork CreateReconciliation(
            Func<IDisposable> enterOperation,
            Func<bool>? isUnavailable = null,
            IDynamicNodeManagerBatchHost? viewHost = null)
            => new(this, enterOperation, isUnavailable ?? (() => false), viewHost);

        /// <summary>
        /// The list is copied under the lock and Supersede is called outside it, so a Supersede
        /// that unregisters its own work does not change the list while it is being iterated.
        /// </summary>
        internal void SupersedeReconciliations()
        {
            ReconciliationWork[] operations;
            lock (m_reconciliationLock)
            {
                operations = m_reconciliations.ToArray();
            }
            foreach (ReconciliationWork operation in operations)
            {
                operation.Supersede();
            }
        }

        private readonly IServerInternal m_server;
        private readonly Lock m_reconciliationLock = new();
        /// <summary>
        /// Holds the published works that are not yet released, and is guarded by
        /// m_reconciliationLock.
        /// </summary>
        private readonly List<ReconciliationWork> m_reconciliations = new();
    }
}
