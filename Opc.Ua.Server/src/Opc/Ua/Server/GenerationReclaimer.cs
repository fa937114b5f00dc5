/*
 * Tracks retired node-manager generations and runs each one through an ordered cleanup on
 * background workers that can resume after a failure. Callers enqueue RetiredGeneration records,
 * mark them Ready through Activate, then start workers with Schedule, RetryReady, RetryConfirmed,
 * ReclaimReadyAsync or CompleteShutdownAsync. Each worker runs ReclaimAsync, which waits for
 * quiescence, claims the cleanup gate and confirmation, then runs
 * CleanupRetiredGenerationCoreAsync. Per-step flags in RetirementCleanupState let a later attempt
 * skip finished steps, and a shared counter records each step. m_sync guards the pending list and
 * per-record worker state, and a schedule epoch voids delayed retries armed before a stop or
 * restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Dispose only stops scheduling; workers already running keep going, and the pending list is
    /// left as it is.
    /// </summary>
    internal sealed class GenerationReclaimer : IDisposable
    {
        /// <summary>
        /// Each flag is set after its cleanup step finishes, so a retried
        /// CleanupRetiredGenerationCoreAsync or DisposeNodeManagerAsync skips steps an earlier
        /// attempt completed.
        /// </summary>
        internal sealed class RetirementCleanupState
        {
            public bool Detached { get; set; }
            public bool NotificationsFinalized { get; set; }
            public bool ReferencesRemoved { get; set; }
            public bool Destroyed { get; set; }
            public bool DestroyedExternalReferencesRemoved { get; set; }
            public bool ManagerDisposed { get; set; }
            public bool StagingDisposed { get; set; }
            public bool Disposed { get; set; }
        }

        /// <summary>
        /// One retirement record: constructor inputs, per-attempt worker state that is mostly
        /// written under the reclaimer's lock, and a completion task that callers can await.
        /// </summary>
        internal sealed class RetiredGeneration
        {
            /// <summary>
            /// Only the first failure is kept, because RecordRetirementFailure swaps it in only
            /// while the field is still null; CompleteRetirement later faults Retirement with it.
            /// </summary>
            private Exception? m_retirementFailure;

            public RetirementCleanupState Cleanup { get; } = new();
            /// <summary>
            /// With RunContinuationsAsynchronously, code awaiting Retirement is not run inline on
            /// the worker thread that calls CompleteRetirement.
            /// </summary>
            private readonly TaskCompletionSource<bool> m_retirementCompletion =
                new(TaskCreationOptions.RunContinuationsAsynchronously);

            public RetiredGeneration(
                IServerInternal server,
                IDynamicNodeManagerHost host,
                NodeManagerGeneration generation,
                List<LocalReference> pendingReferences,
                bool needsDetachment,
                bool allowActiveMonitoredItems = false,
                bool detachActiveMonitoredItems = false)
            {
                Server = server ?? throw new ArgumentNullException(nameof(server));
                Host = host ?? throw new ArgumentNullException(nameof(host));
                Generation = generation ?? throw new
                    ArgumentNullException(nameof(generation));
                NodeManager = generation.NodeManager;
                PendingReferences = pendingReferences;
                NeedsDetachment = needsDetachment;
                AllowActiveMonitoredItems = allowActiveMonitoredItems;
                DetachActiveMonitoredItems = detachActiveMonitoredItems;
            }

            internal IServerInternal Server { get; }

            internal IDynamicNodeManagerHost Host { get; }

            public IAsyncNodeManager NodeManager { get; }
            public NodeManagerGeneration Generation { get; }
            public List<LocalReference> PendingReferences { get; }
            /// <summary>
            /// Cleared once detachment succeeds in CleanupRetiredGenerationCoreAsync, so a retry
            /// goes straight to the later steps.
            /// </summary>
            public bool NeedsDetachment { get; set; }
            /// <summary>
            /// Set by ReclaimAsync after the generation's quiescence wait; detachment throws while
            /// this is still false.
            /// </summary>
            public bool RequestsDrained { get; set; }
            /// <summary>
            /// When true, active monitored items make StartWorkers skip the record and make a
            /// worker return without cleanup, instead of failing.
            /// </summary>
            public bool AllowActiveMonitoredItems { get; }
            public bool DetachActiveMonitoredItems { get; }
            public NodeManagerLifecycle.MonitoredItemTransition? Transition
            {
                get; set;
            }
            /// <summary>
            /// Cached by StartTransitionFinalization so every caller shares one run; cleared after
            /// it is awaited successfully, or after a failed attempt if it faulted.
            /// </summary>
            public Task? TransitionFinalization { get; set; }
            /// <summary>
            /// Invoked at most once per successful pass while LateMonitoredItemsMigrated is false;
            /// CompleteRetirement drops it.
            /// </summary>
            public Func<ValueTask>? MigrateLateMonitoredItemsAsync { get; set; }
            internal long LateMigrationRevision { get; set; }
            public bool LateMonitoredItemsMigrated { get; set; }
            /// <summary>
            /// Set by Activate; StartWorkers and delayed retries ignore records that are not ready.
            /// </summary>
            internal bool Ready { get; set; }
            /// <summary>
            /// Current or last cleanup task, whose result is the attempt's failure or null; a
            /// worker that has not completed blocks starting another one for the same record.
            /// </summary>
            internal Task<Exception?>? Worker { get; set; }
            /// <summary>
            /// Set when an attempt throws; Schedule skips such records, so only RetryReady,
            /// RetryConfirmed, a delayed retry or shutdown restarts them.
            /// </summary>
            internal bool LastAttemptFailed { get; set; }
            /// <summary>
            /// Keeps ScheduleRetry from arming a second delayed retry while one is waiting.
            /// </summary>
            internal bool RetryScheduled { get; set; }
            /// <summary>
            /// Started on the first attempt and reused, so later attempts await the same drain
            /// instead of calling BeginNodeManagerCleanup again.
            /// </summary>
            internal Task? ConformanceDrain { get; set; }
            /// <summary>
            /// Incremented by each ScheduleRetry call and used as the backoff exponent.
            /// </summary>
            internal int RetryAttempt { get; set; }
            public Task Retirement => m_retirementCompletion.Task;
            internal Exception? RetirementFailure =>
                Volatile.Read(ref m_retirementFailure);

            /// <summary>
            /// Completes Retirement with success, or as faulted with the first recorded failure;
            /// because both use Try* calls, completing it again has no effect.
            /// </summary>
            public void CompleteRetirement()
            {
                MigrateLateMonitoredItemsAsync = null;
                var failure = Volatile.Read(ref m_retirementFailure);
                if (failure == null)
                {
                    m_retirementCompletion.TrySetResult(true);
                }
                else
                {
                    m_retirementCompletion.TrySetException(failure);
                }
            }

            public void RecordRetirementFailure(Exception failure)
                => Interlocked.CompareExchange(ref m_retirementFailure, failure, null);
        }

        /// <summary>
        /// Clock for retry delays and the quiescence-wait warning; defaults to the system clock.
        /// </summary>
        private readonly TimeProvider m_timeProvider;

        internal GenerationReclaimer(TimeProvider? timeProvider = null)
            => m_timeProvider = timeProvider ?? TimeProvider.System;

        /// <summary>
        /// Guards m_pending and each record's Ready, Worker, LastAttemptFailed, RetryScheduled and
        /// transition fields. A lock statement on this Lock type enters the same lock as
        /// EnterScope, and the same thread may enter it again, which Activate relies on.
        /// </summary>
        private readonly Lock m_sync = new();
        private readonly List<RetiredGeneration> m_pending = [];
        /// <summary>
        /// Incremented by StopScheduling, BeginStartup and CompleteShutdownAsync; a delayed retry
        /// carrying an older value does nothing when it wakes.
        /// </summary>
        private long m_scheduleEpoch;
        /// <summary>
        /// Counts finished cleanup steps and completed retirements; it only grows, so a caller can
        /// compare two readings to see whether shutdown cleanup is making progress.
        /// </summary>
        private long m_shutdownCleanupProgress;
        /// <summary>
        /// While set, StartWorkers and retries start nothing; CompleteShutdownAsync still starts
        /// workers itself.
        /// </summary>
        private bool m_stopping;
        internal int Count { get { using (m_sync.EnterScope()) { return m_pending.Count; } } }
        internal long CleanupProgress
            => Interlocked.Read(ref m_shutdownCleanupProgress);
        /// <summary>
        /// Returns a copy, so callers can iterate it without holding the lock.
        /// </summary>
        internal RetiredGeneration[] Snapshot() { using (m_sync.EnterScope()) { return [.. m_pending]; } }
        /// <summary>
        /// Returns null both for an unknown generation and for one without a failure; a record is
        /// removed on success, so its generation is no longer found here afterwards.
        /// </summary>
        internal Exception? GetRetirementFailure(NodeManagerGeneration generation)
        {
            using (m_sync.EnterScope())
            {
                return m_pending.FirstOrDefault(retired => ReferenceEquals(
                    retired.Generation,
                    generation))?.RetirementFailure;
            }
        }
        /// <summary>
        /// Grows capacity in advance so a later Enqueue does not have to reallocate; for example 3
        /// pending plus 5 gives a capacity of at least 8. The checked sum throws OverflowException
        /// instead of wrapping.
        /// </summary>
        internal void Reserve(int count) { using (m_sync.EnterScope()) { int required = checked(m_pending.Count + count); if (m_pending.Capacity < required) { m_pending.Capacity = required; } } }
        /// <summary>
        /// Adds without checking for duplicates; records stay inert until Activate sets Ready.
        /// </summary>
        internal void Enqueue(List<RetiredGeneration> retired) { using (m_sync.EnterScope()) { m_pending.AddRange(retired); } }
        internal bool Contains(RetiredGeneration retired) { using (m_sync.EnterScope()) { return m_pending.Contains(retired); } }
        /// <summary>
        /// Marks records ready and starts their transition finalization, but starts no cleanup
        /// worker; one of the scheduling calls must follow.
        /// </summary>
        internal void Activate(List<RetiredGeneration> retired)
        {
            using (m_sync.EnterScope())
            {
                foreach (var generation in retired)
                {
                    generation.Ready = true;
                    // StartTransitionFinalization takes m_sync again on the same thread, which
                    // works because this lock allows re-entry.
                    StartTransitionFinalization(generation);
                }
            }
        }

        /// <summary>
        /// Starts only the monitored-item transition finalization and leaves Ready unchanged.
        /// </summary>
        internal void FinalizeMonitoredItemTransitions(List<RetiredGeneration> retired)
        {
            foreach (var generation in retired)
            {
                StartTransitionFinalization(generation);
            }
        }
        /// <summary>
        /// Refuses to restart while records still await cleanup; otherwise turns scheduling back on
        /// and advances the epoch, so delays armed before the restart are void.
        /// </summary>
        internal void BeginStartup() { using (m_sync.EnterScope()) { if (m_pending.Count != 0) { throw new InvalidOperationException("Retired generations still await cleanup."); } m_stopping = false; m_scheduleEpoch++; } }
        public void Dispose() => StopScheduling();
        internal void StopScheduling() { using (m_sync.EnterScope()) { m_stopping = true; m_scheduleEpoch++; } }
        /// <summary>
        /// Starts ready records whose last attempt did not fail.
        /// </summary>
        internal void Schedule() => StartWorkers(false);
        /// <summary>
        /// Starts ready records that are quiescent and cleanup-ready, including ones whose last
        /// attempt failed.
        /// </summary>
        internal void RetryReady() => StartWorkers(true);
        /// <summary>
        /// Starts ready records that have a pending or ready cleanup confirmation, including ones
        /// whose last attempt failed.
        /// </summary>
        internal void RetryConfirmed() => StartWorkers(false, true);
        /// <summary>
        /// Starts quiescent workers, adds the workers of published records that are quiescent and
        /// cleanup-ready, and waits for all of them. A single failure is rethrown with its original
        /// stack, and several are aggregated. A worker that returns null, for example one deferred
        /// because monitored items are still active, counts as success.
        /// </summary>
        internal async ValueTask ReclaimReadyAsync(
            List<RetiredGeneration>? published = null)
        {
            var workers = StartWorkers(true);
            if (published != null)
            {
                using (m_sync.EnterScope())
                {
                    // Distinct removes a worker that StartWorkers just started for a published
                    // record and that would otherwise be awaited twice.
                    workers = [.. workers.Concat(published
                        .Where(item => item.Generation.IsQuiescent &&
                            item.Generation.ResourceOwnership.IsCleanupReady)
                        .Select(item => item.Worker)
                        .OfType<Task<Exception?>>())
                        .Distinct()];
                }
            }

            // Workers return their failure instead of throwing, so WhenAll throws only for an
            // OutOfMemoryException, which ReclaimAsync rethrows.
            var failures = (await Task.WhenAll(workers).ConfigureAwait(false))
                .OfType<Exception>()
                .ToArray();
            if (failures.Length == 1)
            {
                ExceptionDispatchInfo.Capture(failures[0]).Throw();
            }
            else if (failures.Length != 0)
            {
                throw new AggregateException(
                    "Retired NodeManager cleanup failed.",
                    failures);
            }
        }

        /// <summary>
        /// Stops scheduling, then makes sure every pending record has a worker, even one that is
        /// not ready, not quiescent or whose last attempt failed, and waits for all of them.
        /// Cancellation only ends the wait; the workers keep running. With no pending records the
        /// wait completes at once.
        /// </summary>
        internal async ValueTask CompleteShutdownAsync(CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();
            Task<Exception?>[] workers;
            using (m_sync.EnterScope())
            {
                m_stopping = true;
                m_scheduleEpoch++;
                workers = new Task<Exception?>[m_pending.Count];
                for (int ii = 0; ii < m_pending.Count; ii++)
                {
                    var retired = m_pending[ii];
                    var worker = retired.Worker;
                    if (worker == null || worker.IsCompleted)
                    {
                        // Shutdown ignores the previous failure and starts a fresh attempt.
                        retired.LastAttemptFailed = false;
                        retired.Worker = StartWorker(retired);
                    }

                    workers[ii] = retired.Worker;
                }
            }

            var failures = (await Task.WhenAll(workers).WaitAsync(ct)
                .ConfigureAwait(false))
                .OfType<Exception>()
                .ToArray();
            // Unlike ReclaimReadyAsync, even a single failure is wrapped in an AggregateException.
            if (failures.Length != 0)
            {
                throw new AggregateException(
                    "Retired NodeManager shutdown cleanup failed.",
                    failures);
            }
        }

        /// <summary>
        /// Returns only the workers started by this call; the skip conditions combine the three
        /// modes described at Schedule, RetryReady and RetryConfirmed.
        /// </summary>
        private Task<Exception?>[] StartWorkers(
            bool onlyQuiescent,
            bool confirmedOnly = false)
        {
            using (m_sync.EnterScope())
            {
                if (m_stopping || m_pending.Count == 0)
                {
                    return [];
                }

                var started = new List<Task<Exception?>>();
                foreach (var retired in m_pending)
                {
                    var worker = retired.Worker;
                    if (!retired.Ready ||
                        (worker != null && !worker.IsCompleted) ||
                        (confirmedOnly &&
                            !retired.Generation.HasPendingCleanupConfirmation &&
                            !retired.Generation.ResourceOwnership
                                .HasReadyCleanupConfirmation) ||
                        !retired.Generation.CanAttemptCleanup ||
                        (!onlyQuiescent && !confirmedOnly && retired.LastAttemptFailed) ||
                        (onlyQuiescent && (!retired.Generation.IsQuiescent ||
                            !retired.Generation.ResourceOwnership
                                .IsCleanupReady)))
                    {
                        continue;
                    }
                    // Checked before starting so a deferrable record does not start a worker that
                    // would return immediately; the worker checks again because monitored items
                    // can appear later.
                    if (retired.AllowActiveMonitoredItems &&
                        NodeManagerLifecycle.HasActiveMonitoredItems(
                            retired.Server,
                            retired.NodeManager))
                    {
                        continue;
                    }

                    retired.LastAttemptFailed = false;
                    retired.Worker = StartWorker(retired);
                    started.Add(retired.Worker);
                }
                return [.. started];
            }
        }

        /// <summary>
        /// Suppresses ExecutionContext flow so the worker does not capture the caller's AsyncLocal
        /// values. Flow is restored only if this method suppressed it, because RestoreFlow throws
        /// when flow was not suppressed.
        /// </summary>
        private Task<Exception?> StartWorker(RetiredGeneration retired)
        {
            bool restoreFlow = !ExecutionContext.IsFlowSuppressed();
            try
            {
                if (restoreFlow)
                {
                    ExecutionContext.SuppressFlow();
                }

                return Task.Run(() => ReclaimAsync(retired));
            }
            finally
            {
                if (restoreFlow)
                {
                    ExecutionContext.RestoreFlow();
                }
            }
        }

        /// <summary>
        /// Runs one cleanup attempt and returns null on success or deferral, or the failure
        /// otherwise; an OutOfMemoryException is rethrown. The locals record what the catch and
        /// finally blocks must undo: a retired gate, a claimed confirmation handle, and the lease.
        /// </summary>
        private async Task<Exception?> ReclaimAsync(RetiredGeneration retired)
        {
            var cleanupGateClaimed = false;
            // Set when a cleanup confirmation may already be in progress; a failure is then
            // neither recorded nor invalidates the confirmation.
            var confirmationMayStart = false;
            var associationValidated = false;
            NodeManagerCleanupFailureHandle? confirmationFailure = null;
            NodeManagerGenerationRegistry.ResourceLifetime.CleanupLease? lease = null;
            try
            {
                // Done before anything else; if it throws, associationValidated stays false and
                // the catch block will not schedule a backoff retry.
                NodeManagerGenerationRegistry.ValidateCleanupAssociation(
                    retired.Generation);
                associationValidated = true;
                // Started early so the finalization runs alongside the conformance drain and the
                // quiescence waits; it is awaited further below.
                var transitionFinalization =
                    StartTransitionFinalization(retired);
                if (retired.Server is IConformanceUnitsManagerProvider provider &&
                    provider.ConformanceUnitsManager is
                        { } conformanceUnits)
                {
                    // The ??= keeps the first drain task on the record, so a retry awaits it
                    // instead of starting another.
                    var drain = retired.ConformanceDrain ??=
                        conformanceUnits.BeginNodeManagerCleanup(
                            retired.NodeManager,
                            true);
                    await drain.ConfigureAwait(false);
                }

                // Deferral: returns null without recording a failure, so the record stays pending
                // with a completed worker and a later Schedule can restart it.
                if (retired.AllowActiveMonitoredItems &&
                    NodeManagerLifecycle.HasActiveMonitoredItems(
                        retired.Server,
                        retired.NodeManager))
                {
                    return null;
                }

                var leaseTask = retired.Generation.ResourceOwnership
                    .EnterCleanupAsync(retired.Generation);
                // The lease is disposed in the finally block on every path, including early
                // returns and failures.
                lease = await leaseTask.ConfigureAwait(false);
                // First gate pass: retire the recovery gate, wait for it to drain, claim the
                // confirmation and check for retained failures around the lease's shutdown
                // preparation.
                retired.Generation.CleanupRecoveryGate.Retire();
                cleanupGateClaimed = true;
                await retired.Generation.CleanupRecoveryGate.WaitForDrainAsync()
                    .ConfigureAwait(false);
                if (!retired.Generation.TryClaimCleanupConfirmation(
                    out confirmationFailure))
                {
                    confirmationMayStart = true;
                    throw new InvalidOperationException(
                        "Cleanup confirmation is not ready for retirement.");
                }
                NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                    retired.Generation);
                await lease.PrepareForShutdownAsync(retired.Generation)
                    .ConfigureAwait(false);
                NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                    retired.Generation);
                if (confirmationFailure.HasValue)
                {
                    // The claimed handle is finished and then set to null so the catch and finally
                    // blocks do not finish it a second time.
                    retired.Generation.FinishCleanupConfirmationClaim(
                        confirmationFailure.GetValueOrDefault(),
                        false,
                        true);
                    confirmationFailure = null;
                }
                // The gate is restored before the long quiescence wait and retired again for the
                // second pass below.
                retired.Generation.CleanupRecoveryGate.Restore();
                cleanupGateClaimed = false;

                // Continuation points for this generation are removed from sessions before the
                // wait, and again during detachment.
                InvalidateContinuationPoints(retired.Server, retired.Generation);
                // The wait cannot be cancelled; when it exceeds the warning threshold the callback
                // logs the elapsed time and the generation's wait context.
                await LifecycleWaitDiagnostics.WaitAsync(
                    retired.Generation.WaitForQuiescenceAsync(CancellationToken.None).AsTask(),
                    m_timeProvider,
                    LifecycleWaitDiagnostics.WarningThreshold,
                    elapsed => NodeManagerLog.LifecycleWaitExceeded(
                        retired.Server.Telemetry.CreateLogger<GenerationReclaimer>(),
                        "retired generation quiescence",
                        elapsed,
                        retired.Generation.GetQuiescenceWaitContext()))
                    .ConfigureAwait(false);
                // Detachment in CleanupRetiredGenerationCoreAsync throws unless this is true.
                retired.RequestsDrained = true;
                await lease.WaitForQuiescenceAsync().ConfigureAwait(false);
                if (transitionFinalization != null)
                {
                    await transitionFinalization.ConfigureAwait(false);
                    // Cleared under the lock so a retry neither waits for nor reruns a
                    // finalization that has already succeeded.
                    lock (m_sync)
                    {
                        retired.Transition = null;
                        retired.TransitionFinalization = null;
                    }
                }

                var migrate = retired.MigrateLateMonitoredItemsAsync;
                // LateMonitoredItemsMigrated keeps a retry from migrating again after a later step
                // fails.
                if (migrate != null && !retired.LateMonitoredItemsMigrated)
                {
                    await migrate().ConfigureAwait(false);
                    retired.LateMonitoredItemsMigrated = true;
                }

                // Second gate pass: it covers releasing sources, disposing retired resources and
                // the ordered cleanup, with retained-failure checks between steps.
                retired.Generation.CleanupRecoveryGate.Retire();
                cleanupGateClaimed = true;
                await retired.Generation.CleanupRecoveryGate.WaitForDrainAsync()
                    .ConfigureAwait(false);
                if (!retired.Generation.TryClaimCleanupConfirmation(
                    out confirmationFailure))
                {
                    confirmationMayStart = true;
                    throw new InvalidOperationException(
                        "Cleanup confirmation is not ready for retirement.");
                }
                NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                    retired.Generation);
                await retired.Generation
                    .CompleteSourceReleasesAsync(null, CancellationToken.None, true, true)
                    .ConfigureAwait(false);

                NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                    retired.Generation);
                retired.Generation.DisposeRetiredResources();
                NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                    retired.Generation);

                // A false result means cleanup was deferred for active monitored items; the record
                // stays pending and only the confirmation handle is finished.
                if (await CleanupRetiredGenerationCoreAsync(
                    retired.Server,
                    retired.Host,
                    retired).ConfigureAwait(false))
                {
                    // Success order: dispose the gate, finish the confirmation, complete the
                    // registry entry, drop the record from m_pending, then complete Retirement, so
                    // an awaiter sees the record already removed.
                    retired.Generation.CleanupRecoveryGate.DisposeGeneration();
                    cleanupGateClaimed = false;
                    if (confirmationFailure.HasValue)
                    {
                        retired.Generation.FinishCleanupConfirmationClaim(
                            confirmationFailure.GetValueOrDefault(),
                            true,
                            false);
                        confirmationFailure = null;
                    }
                    NodeManagerGenerationRegistry.CompleteCleanup(retired.Generation);
                    lock (m_sync)
                    {
                        m_pending.Remove(retired);
                    }
                    retired.CompleteRetirement();
                    RecordShutdownCleanupProgress();
                }
                else if (confirmationFailure.HasValue)
                {
                    retired.Generation.FinishCleanupConfirmationClaim(
                        confirmationFailure.GetValueOrDefault(),
                        false,
                        true);
                    confirmationFailure = null;
                }
                return null;
            }
            catch (Exception ex) when (ex is not OutOfMemoryException)
            {
                // From here the catch works out whether a confirmation may be in progress, whether
                // retained failures can be inspected, and which retry path to take.
                confirmationMayStart |= lease?.ConfirmationPending == true;
                var retainedFailuresCanBeInspected =
                    associationValidated && !confirmationMayStart;
                // When the gate was held, retainedFailuresCanBeInspected is recomputed from the
                // recovery state; if that check throws, both exceptions are combined and no
                // backoff retry is scheduled.
                if (!confirmationMayStart && cleanupGateClaimed)
                {
                    try
                    {
                        retainedFailuresCanBeInspected =
                            !NodeManagerCleanupRecovery.HasRetainedFailures(
                                retired.Generation);
                    }
                    catch (Exception failureException) when (
                        failureException is not OutOfMemoryException)
                    {
                        retainedFailuresCanBeInspected = false;
                        ex = new AggregateException(
                            "Retired cleanup failed and retained failures could not be inspected.",
                            ex,
                            failureException);
                    }
                }

                if (confirmationFailure.HasValue)
                {
                    retired.Generation.FinishCleanupConfirmationClaim(
                        confirmationFailure.GetValueOrDefault(),
                        false,
                        confirmationMayStart);
                    confirmationFailure = null;
                }
                else if (!confirmationMayStart)
                {
                    // With no claimed handle and no confirmation in progress, any offered
                    // confirmation is invalidated so it cannot be claimed against this failed
                    // attempt.
                    retired.Generation.InvalidateOfferedCleanupConfirmation();
                }
                if (cleanupGateClaimed)
                {
                    retired.Generation.CleanupRecoveryGate.Restore();
                    cleanupGateClaimed = false;
                }
                // Recorded failures stay on the record and fault Retirement once the record is
                // finally completed, even if a later attempt succeeds.
                if (!confirmationMayStart)
                {
                    retired.RecordRetirementFailure(ex);
                }
                NodeManagerLog.RetiredGenerationCleanupFailed(
                    retired.Server.Telemetry.CreateLogger<GenerationReclaimer>(),
                    ex);
                // Clearing Worker lets starters treat the record as idle; a faulted finalization
                // is dropped so the next attempt starts a fresh one.
                lock (m_sync)
                {
                    retired.LastAttemptFailed = true;
                    if (retired.TransitionFinalization?.IsFaulted == true)
                    {
                        retired.TransitionFinalization = null;
                    }

                    retired.Worker = null;
                }

                // A pending confirmation triggers an immediate RetryConfirmed; otherwise, if
                // retained failures are inspectable, a backoff retry is scheduled. If neither
                // holds, the record waits for an outside trigger such as RetryReady or shutdown.
                if (!confirmationMayStart &&
                    retired.Generation.HasPendingCleanupConfirmation &&
                    retired.Generation.CanAttemptCleanup)
                {
                    RetryConfirmed();
                }
                else if (retainedFailuresCanBeInspected &&
                    retired.Generation.CanAttemptCleanup)
                {
                    ScheduleRetry(retired);
                }

                return ex;
            }
            catch (OutOfMemoryException outOfMemory)
            {
                if (!confirmationFailure.HasValue)
                {
                    retired.Generation.InvalidateOfferedCleanupConfirmation();
                }
                retired.RecordRetirementFailure(outOfMemory);
                lock (m_sync)
                {
                    retired.LastAttemptFailed = true;
                }

                throw;
            }
            finally
            {
                // Finishes any handle still held and restores a gate still retired; the nested
                // finally disposes the lease even if those calls throw.
                try
                {
                    if (confirmationFailure.HasValue)
                    {
                        retired.Generation.FinishCleanupConfirmationClaim(
                            confirmationFailure.GetValueOrDefault(),
                            false,
                            false);
                    }

                    if (cleanupGateClaimed)
                    {
                        retired.Generation.CleanupRecoveryGate.Restore();
                    }
                }
                finally
                {
                    Interlocked.Exchange(ref lease, null)?.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the cleanup steps in a fixed order, skipping each one whose flag is already set,
        /// with retained-failure checks between steps that stop at the first retained failure.
        /// Returns true once disposal is done, and false only when detachment is deferred for
        /// active monitored items.
        /// </summary>
        private async ValueTask<bool> CleanupRetiredGenerationCoreAsync(
            IServerInternal server,
            IDynamicNodeManagerHost host,
            RetiredGeneration retired)
        {
            var cleanup = retired.Cleanup;
            if (retired.NeedsDetachment)
            {
                if (retired.AllowActiveMonitoredItems &&
                    NodeManagerLifecycle.HasActiveMonitoredItems(
                        server,
                        retired.NodeManager))
                {
                    return false;
                }

                if (!retired.RequestsDrained)
                {
                    throw new InvalidOperationException(
                        "A retired NodeManager cannot be detached before its requests drain.");
                }

                InvalidateContinuationPoints(
                    server,
                    retired.Generation);
                // Items are detached when the record asks for it, or when active items exist
                // although they are not allowed; EnsureNoActiveMonitoredItems then throws if any
                // remain.
                if (retired.DetachActiveMonitoredItems ||
                    (!retired.AllowActiveMonitoredItems &&
                        NodeManagerLifecycle.HasActiveMonitoredItems(
                            server,
                            retired.NodeManager)))
                {
                    await NodeManagerLifecycle.DetachActiveMonitoredItemsAsync(
                        server,
                        retired.NodeManager).ConfigureAwait(false);
                }
                NodeManagerLifecycle.EnsureNoActiveMonitoredItems(
                    server,
                    retired.NodeManager);
                // When notifications were already finalized, a retry skips this step.
                if (!cleanup.NotificationsFinalized)
                {
                    await host.FinalizeRetiredGenerationNotificationsAsync(
                        retired.NodeManager,
                        CancellationToken.None).ConfigureAwait(false);
                    cleanup.NotificationsFinalized = true;
                    RecordShutdownCleanupProgress();
                }

                NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                    retired.Generation);

                await host.GenerationReconciler.UnbindRetiredAsync(
                    retired.Generation,
                    false,
                    CancellationToken.None).ConfigureAwait(false);
                // The retiring event generation is released here and again before disposal; the
                // call is repeated on the disposal path.
                host.ReleaseRetiringEventGeneration(
                    retired.Generation);
                retired.NeedsDetachment = false;
                if (!cleanup.Detached)
                {
                    cleanup.Detached = true;
                    RecordShutdownCleanupProgress();
                }
            }
            else if (!cleanup.Detached)
            {
                cleanup.Detached = true;
                RecordShutdownCleanupProgress();
            }

            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                retired.Generation);
            if (!cleanup.ReferencesRemoved)
            {
                // An empty list skips the remove call; the list is cleared after a successful
                // removal.
                if (retired.PendingReferences.Count > 0)
                {
                    await server.NodeManager.RemoveReferencesAsync(
                        retired.PendingReferences,
                        CancellationToken.None)
                        .ConfigureAwait(false);
                    retired.PendingReferences.Clear();
                }

                cleanup.ReferencesRemoved = true;
                RecordShutdownCleanupProgress();
            }
            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                retired.Generation);
            if (!cleanup.Destroyed)
            {
                await host.DestroyAddressSpaceAsync(
                    retired.NodeManager,
                    CancellationToken.None).ConfigureAwait(false);
                // On the path without detachment notifications were not finalized above, so
                // destroying the address space also marks that step done.
                if (!cleanup.NotificationsFinalized)
                {
                    cleanup.NotificationsFinalized = true;
                    RecordShutdownCleanupProgress();
                }

                cleanup.Destroyed = true;
                RecordShutdownCleanupProgress();
            }
            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                retired.Generation);
            if (!cleanup.DestroyedExternalReferencesRemoved)
            {
                await host.RemoveDestroyedExternalReferencesAsync(
                    retired.NodeManager,
                    CancellationToken.None).ConfigureAwait(false);
                cleanup.DestroyedExternalReferencesRemoved = true;
                RecordShutdownCleanupProgress();
            }
            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(
                retired.Generation);
            if (!cleanup.Disposed)
            {
                host.ReleaseRetiringEventGeneration(
                    retired.Generation);
                // DisposeNodeManagerAsync has its own step flags, so a partial disposal resumes
                // where it stopped.
                await DisposeNodeManagerAsync(
                    retired.NodeManager,
                    retired.Generation,
                    cleanup).ConfigureAwait(false);
                cleanup.Disposed = true;
                RecordShutdownCleanupProgress();
            }

            return cleanup.Disposed;
        }

        /// <summary>
        /// Arms one delayed retry with exponential backoff: the exponent is min(attempt, 5) and the
        /// delay is min(2^exponent, 30) seconds, so attempts 0, 1, 2, 3, 4 wait 1, 2, 4, 8, 16
        /// seconds and every later attempt waits 30. The task is not awaited; RetryAfterDelayAsync
        /// revalidates when it wakes.
        /// </summary>
        private void ScheduleRetry(RetiredGeneration retired)
        {
            lock (m_sync)
            {
                if (m_stopping || !m_pending.Contains(retired) ||
                    retired.RetryScheduled)
                {
                    return;
                }

                retired.RetryScheduled = true;
                int exponent = Math.Min(retired.RetryAttempt++, 5);
                var delay = TimeSpan.FromSeconds(
                    Math.Min(1 << exponent, 30));
                _ = RetryAfterDelayAsync(retired, m_scheduleEpoch, delay);
            }
        }

        /// <summary>
        /// The delay cannot be cancelled; after a stop, a restart (epoch mismatch) or removal the
        /// wake-up just clears RetryScheduled and returns. It starts a worker regardless of
        /// LastAttemptFailed.
        /// </summary>
        private async Task RetryAfterDelayAsync(
            RetiredGeneration retired,
            long scheduleEpoch,
            TimeSpan delay)
        {
            await m_timeProvider.Delay(
                delay,
                CancellationToken.None).ConfigureAwait(false);
            lock (m_sync)
            {
                retired.RetryScheduled = false;
                var worker = retired.Worker;
                if (m_stopping || scheduleEpoch != m_scheduleEpoch ||
                    !retired.Ready || !m_pending.Contains(retired) ||
                    !retired.Generation.CanAttemptCleanup ||
                    (worker != null && !worker.IsCompleted))
                {
                    return;
                }

                retired.LastAttemptFailed = false;
                retired.Worker = StartWorker(retired);
            }
        }

        /// <summary>
        /// Returns null when there is no transition, the cached task when one exists, and otherwise
        /// starts a task that waits for pending notifications and then marks deleted items. Holding
        /// m_sync ensures only one finalization starts per record, and flow suppression works as in
        /// StartWorker.
        /// </summary>
        private Task? StartTransitionFinalization(RetiredGeneration retired)
        {
            lock (m_sync)
            {
                var transition = retired.Transition;
                if (transition == null)
                {
                    return null;
                }

                var finalization = retired.TransitionFinalization;
                if (finalization != null)
                {
                    return finalization;
                }

                bool restoreFlow = !ExecutionContext.IsFlowSuppressed();
                try
                {
                    if (restoreFlow)
                    {
                        ExecutionContext.SuppressFlow();
                    }

                    retired.TransitionFinalization = Task.Run(async () =>
                    {
                        await transition.WaitForPendingNotificationsAsync(
                            CancellationToken.None).ConfigureAwait(false);
                        transition.MarkDeletedItems();
                    });
                }
                finally
                {
                    if (restoreFlow)
                    {
                        ExecutionContext.RestoreFlow();
                    }
                }
                return retired.TransitionFinalization;
            }
        }

        /// <summary>
        /// Does nothing without a session manager. Failures are collected per session so every
        /// session is still processed; one failure is rethrown with its stack, and several are
        /// aggregated. Sessions whose ContinuationPoints is not a SessionContinuationPoints are
        /// skipped.
        /// </summary>
        private static void InvalidateContinuationPoints(
            IServerInternal server,
            NodeManagerGeneration generation)
        {
            var sessionManager =
                ServerInternalBinding.TryGetSessionManager(server);
            if (sessionManager == null)
            {
                return;
            }

            List<Exception>? failures = null;
            foreach (ISession session in sessionManager.GetSessions())
            {
                try
                {
                    if (session.ContinuationPoints is
                        SessionContinuationPoints continuationPoints)
                    {
                        continuationPoints.RemoveForGeneration(generation);
                    }
                }
                catch (Exception ex) when (ex is not OutOfMemoryException)
                {
                    (failures ??= []).Add(ex);
                }
            }

            if (failures != null && failures.Count == 1)
            {
                ExceptionDispatchInfo.Capture(failures[0]).Throw();
            }

            if (failures != null && failures.Count > 1)
            {
                throw new AggregateException(
                    "Session continuation cleanup for the NodeManager failed.",
                    failures);
            }
        }

        /// <summary>
        /// ChangePreparer.Detach runs on every attempt because no flag guards it; ManagerDisposed
        /// is set by the callback passed to DisposeManagerAsync rather than after the await.
        /// </summary>
        private async ValueTask DisposeNodeManagerAsync(
            IAsyncNodeManager nodeManager,
            NodeManagerGeneration generation,
            RetirementCleanupState cleanup)
        {
            ChangePreparer.Detach(nodeManager);
            if (!cleanup.ManagerDisposed)
            {
                await NodeManagerCleanupRecovery.DisposeManagerAsync(
                    nodeManager,
                    generation,
                    () =>
                    {
                        cleanup.ManagerDisposed = true;
                        RecordShutdownCleanupProgress();
                    }).ConfigureAwait(false);
            }

            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(generation);
            if (!cleanup.StagingDisposed)
            {
                await ChangePreparer.DisposeAsync(nodeManager)
                    .ConfigureAwait(false);
                cleanup.StagingDisposed = true;
                RecordShutdownCleanupProgress();
            }
            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(generation);
        }

        /// <summary>
        /// Interlocked because concurrent workers for different records update the counter.
        /// </summary>
        private void RecordShutdownCleanupProgress()
            => Interlocked.Increment(ref m_shutdownCleanupProgress);
    }
}
