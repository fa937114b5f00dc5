/*
 * Runs push onboarding attempts for application descriptions one at a time on a hosted background
 * loop. After StartAsync, callers submit work through EnqueueAsync, which snapshots the
 * application and writes it to a channel; ExecuteAsync reads the channel and hands each entry to
 * the processor. Without a work store, the queue is bounded in memory, a full queue rejects new
 * work, and unread entries are dropped at shutdown. With a work store, each item is persisted
 * before it is queued, persisted records are replayed on start, and records found mid-attempt are
 * marked Interrupted and reconciled before they run again. A single-slot semaphore serializes
 * start, enqueue, stop and disposal against two small state fields.
 */
#pragma warning disable CS1591 // Logging extensions are internal operational records.

using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Opc.Ua;
using Opc.Ua.Redaction;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Hosted bounded scheduler for push onboarding attempts.
    /// </summary>
    public sealed class DeviceRegistrarPushScheduler :
        BackgroundService,
        IDeviceRegistrarPushScheduler
    {
        /// <summary>
        /// Runs every attempt; when it also implements the recovery interface, it is reused for
        /// reconciliation.
        /// </summary>
        private readonly IDeviceRegistrarPushProcessor m_processor;
        private readonly Channel<QueueEntry> m_queue;
        private readonly IDeviceRegistrarPushWorkStore? m_workStore;
        /// <summary>
        /// Set to the processor itself when that object implements recovery, otherwise null;
        /// StartAsync refuses to start with a work store but no recovery processor, which is why
        /// ExecuteAsync can dereference it without a check.
        /// </summary>
        private readonly IDeviceRegistrarPushRecoveryProcessor?
            m_recoveryProcessor;
        private readonly ILogger<DeviceRegistrarPushScheduler> m_logger;
        /// <summary>
        /// Between 1 and 1024. It sizes the bounded channel when there is no store and is passed to
        /// the store on each enqueue; startup accepts at most capacity + 1 persisted records, so
        /// with 32 it allows 33 and rejects 34.
        /// </summary>
        private readonly int m_capacity;
        /// <summary>
        /// One-slot gate held by every queue write and every change to acceptance state, so a write
        /// never overlaps with completing the channel or with disposal.
        /// </summary>
        private readonly SemaphoreSlim m_acceptance = new(1, 1);
        /// <summary>
        /// Acceptance state: 0 not started, 1 accepting and running, 2 closed. Only StartAsync
        /// moves it from 0 to 1, and once it is 2 it never changes again.
        /// </summary>
        private int m_state;
        /// <summary>
        /// Disposal state: 0 live, 1 Dispose requested, 2 disposal carried out by
        /// TryCompleteDisposal.
        /// </summary>
        private int m_disposalState;

        /// <summary>
        /// Creates a bounded scheduler.
        /// </summary>
        public DeviceRegistrarPushScheduler(
            IDeviceRegistrarPushProcessor processor,
            ITelemetryContext telemetry,
            int capacity = 32)
            : this(processor, telemetry, capacity, null)
        {
        }

        /// <summary>
        /// Creates a scheduler with optional durable push-work persistence.
        /// </summary>
        public DeviceRegistrarPushScheduler(
            IDeviceRegistrarPushProcessor processor,
            ITelemetryContext telemetry,
            int capacity,
            IDeviceRegistrarPushWorkStore? workStore)
        {
            m_processor = processor ??
                throw new ArgumentNullException(nameof(processor));
            if (telemetry == null)
            {
                throw new ArgumentNullException(nameof(telemetry));
            }

            // Out-of-range values are rejected here, so the capacity checks in StartAsync and the
            // bounded channel size never see zero or a negative number.
            if (capacity is < 1 or > 1024)
            {
                throw new ArgumentOutOfRangeException(nameof(capacity));
            }

            m_logger = telemetry.CreateLogger<DeviceRegistrarPushScheduler>();
            m_capacity = capacity;
            m_workStore = workStore;
            m_recoveryProcessor = processor as
                IDeviceRegistrarPushRecoveryProcessor;
            // Without a store, the bounded channel's size is the only limit; EnqueueAsync uses
            // TryWrite, so a full queue fails at once instead of waiting. With a store, the
            // in-memory channel is unbounded, and TryWrite fails only after the writer is
            // completed.
            m_queue = workStore == null
                ? Channel.CreateBounded<QueueEntry>(new BoundedChannelOptions(capacity)
                {
                    SingleReader = true,
                    SingleWriter = false,
                    FullMode = BoundedChannelFullMode.Wait,
                    AllowSynchronousContinuations = false
                })
                : Channel.CreateUnbounded<QueueEntry>(
                    new UnboundedChannelOptions
                    {
                        SingleReader = true,
                        SingleWriter = false,
                        AllowSynchronousContinuations = false
                    });
        }

        /// <inheritdoc/>
        public override async Task StartAsync(
            CancellationToken cancellationToken)
        {
            // Cancellation is checked before queuing on the gate, so an already cancelled start
            // does not wait.
            cancellationToken.ThrowIfCancellationRequested();
            await m_acceptance.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // The compare-exchange rejects a second start and also a start after Dispose was
                // requested. State becomes 1 before replay, but enqueuers stay blocked on the gate
                // until replay finishes.
                if (Volatile.Read(ref m_disposalState) != 0 ||
                    Interlocked.CompareExchange(ref m_state, 1, 0) != 0)
                {
                    throw new InvalidOperationException(
                        "The push scheduler can only be started once.");
                }

                if (m_workStore != null)
                {
                    if (m_recoveryProcessor == null)
                    {
                        throw new InvalidOperationException(
                            "A durable push scheduler requires an interrupted-work recovery processor.");
                    }

                    ArrayOf<DeviceRegistrarPushWorkItem> items =
                        await m_workStore
                            .ReadAsync(cancellationToken)
                            .ConfigureAwait(false);
                    // Checked before any record is touched, so an oversized store leaves every
                    // record unchanged and the scheduler is closed by the catch below.
                    if (items.Count > m_capacity + 1)
                    {
                        throw new System.IO.InvalidDataException(
                            "The durable push work queue exceeds its configured capacity.");
                    }

                    for (int i = 0; i < items.Count; i++)
                    {
                        DeviceRegistrarPushWorkItem item = items[i];
                        // Any record with an empty id or an unknown state aborts the whole start,
                        // even if earlier records were already queued.
                        if (item.Id == Guid.Empty ||
                            item.State is not (
                                DeviceRegistrarPushWorkState.Pending or
                                DeviceRegistrarPushWorkState.Processing or
                                DeviceRegistrarPushWorkState.Interrupted))
                        {
                            throw new System.IO.InvalidDataException(
                                "The durable push work queue contains invalid records.");
                        }

                        DeviceRegistrarPushWorkState state = item.State;
                        // A record still in Processing means an earlier run stopped mid-attempt,
                        // so it is marked Interrupted in the store before it is queued; the loop
                        // then sees a non-Pending state from BeginAttemptAsync and reconciles it
                        // first.
                        if (state == DeviceRegistrarPushWorkState.Processing)
                        {
                            await m_workStore.MarkInterruptedAsync(
                                item.Id,
                                cancellationToken).ConfigureAwait(false);
                            state = DeviceRegistrarPushWorkState.Interrupted;
                        }

                        if (!m_queue.Writer.TryWrite(
                                new QueueEntry(
                                    item.Id,
                                    item.Application,
                                    state)))
                        {
                            throw new InvalidOperationException(
                                "The durable push work queue is closed.");
                        }
                    }
                }

                // The base start launches ExecuteAsync only after replay. Because the gate is
                // still held, recovered items sit ahead of any newly enqueued work in store order.
                await base.StartAsync(cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // Any failure, including cancellation, closes acceptance for good. The instance
                // cannot be started again and never accepts work.
                CompleteAcceptance();
                throw;
            }
            finally
            {
                // The gate is released before the disposal check, because TryCompleteDisposal
                // needs the gate free; a Dispose that arrived while the gate was held is finished
                // here.
                m_acceptance.Release();
                TryCompleteDisposal();
            }
        }

        /// <inheritdoc/>
        public async ValueTask EnqueueAsync(
            ApplicationDescription application,
            CancellationToken cancellationToken = default)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            cancellationToken.ThrowIfCancellationRequested();
            // The snapshot is taken before waiting, so later changes to the caller's object do not
            // reach the queue or the store.
            ApplicationDescription snapshot = SnapshotApplication(application);
            await m_acceptance.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // Work is accepted only while running and not disposed; before start, after stop
                // and after Dispose, callers get BadServerHalted.
                if (Volatile.Read(ref m_state) != 1 ||
                    Volatile.Read(ref m_disposalState) != 0)
                {
                    throw new ServiceResultException(StatusCodes.BadServerHalted);
                }

                Guid id = Guid.NewGuid();
                if (m_workStore != null)
                {
                    try
                    {
                        // The record is persisted before the in-memory write, so every entry
                        // queued on this path has a record the store can replay.
                        await m_workStore.EnqueueAsync(
                            id,
                            snapshot,
                            m_capacity,
                            cancellationToken).ConfigureAwait(false);
                    }
                    catch (Exception publicationError)
                    {
                        // If the store write threw, the record may still have landed. The store is
                        // re-read, and the work counts as accepted only if exactly one Pending
                        // record with this id and an equal application exists; otherwise the
                        // original error is rethrown.
                        bool published;
                        try
                        {
                            published = await
                                IsPendingPublicationConfirmedAsync(
                                    id,
                                    snapshot).ConfigureAwait(false);
                        }
                        catch (Exception confirmationError)
                        {
                            // If the confirmation read also fails, both errors are raised
                            // together, and nothing is queued in memory.
                            throw new AggregateException(
                                "Accepting push work and confirming its publication both failed.",
                                publicationError,
                                confirmationError);
                        }

                        if (!published)
                        {
                            throw;
                        }

                        DeviceRegistrarPushSchedulerLog
                            .PushPublicationConfirmed(
                                m_logger,
                                publicationError,
                                snapshot.ApplicationUri);
                    }

                    // Fails only when acceptance was closed; the persisted record then stays in
                    // the store for the next start.
                    if (!m_queue.Writer.TryWrite(
                        new QueueEntry(
                            id,
                            snapshot,
                            DeviceRegistrarPushWorkState.Pending)))
                    {
                        throw new InvalidOperationException(
                            "The durable push work queue is closed.");
                    }
                }
                else
                {
                    // With capacity 32 and 32 unread entries, the 33rd call fails with
                    // BadTooManyOperations. The entry being processed has already been read, so it
                    // does not count.
                    if (!m_queue.Writer.TryWrite(
                            new QueueEntry(
                                id,
                                snapshot,
                                DeviceRegistrarPushWorkState.Pending)))
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadTooManyOperations);
                    }
                }
            }
            finally
            {
                m_acceptance.Release();
                TryCompleteDisposal();
            }
        }

        /// <inheritdoc/>
        public override async Task StopAsync(
            CancellationToken cancellationToken)
        {
            // Acceptance is closed first so no new work arrives; the base stop then cancels the
            // stopping token and waits for the loop to finish.
            await CompleteAcceptanceAsync().ConfigureAwait(false);
            await base.StopAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public override void Dispose()
        {
            // Only records the request. The actual disposal happens in TryCompleteDisposal, which
            // runs now if the gate is free and otherwise when the current gate holder releases it.
            Interlocked.CompareExchange(ref m_disposalState, 1, 0);
            TryCompleteDisposal();
        }

        /// <inheritdoc/>
        protected override async Task ExecuteAsync(
            CancellationToken stoppingToken)
        {
            try
            {
                // The loop ends when the writer is completed and the channel is empty, or when
                // cancellation throws from the wait.
                while (await m_queue.Reader
                    .WaitToReadAsync(stoppingToken)
                    .ConfigureAwait(false))
                {
                    stoppingToken.ThrowIfCancellationRequested();
                    // Once acceptance is closed, the loop stops even if entries remain. In-memory
                    // entries are then counted as discarded, and durable ones stay in the store.
                    if (Volatile.Read(ref m_state) != 1)
                    {
                        break;
                    }

                    if (!m_queue.Reader.TryRead(out QueueEntry? entry))
                    {
                        continue;
                    }

                    ApplicationDescription application = entry.Application;
                    // A missing URI is thrown outside the per-attempt handlers, so it ends the
                    // loop rather than just this attempt; the finally block still closes
                    // acceptance.
                    string applicationUri =
                        application.ApplicationUri ??
                        throw new ServiceResultException(
                            StatusCodes.BadInvalidState);
                    try
                    {
                        _ = entry.State;
                        if (m_workStore != null)
                        {
                            // The state returned when the attempt begins decides the path:
                            // anything other than Pending, such as a replayed Interrupted record,
                            // is reconciled through the recovery processor before processing runs
                            // again.
                            DeviceRegistrarPushWorkState executionState =
                                await m_workStore
                                    .BeginAttemptAsync(
                                        entry.Id,
                                        stoppingToken)
                                    .ConfigureAwait(false);
                            if (executionState !=
                                DeviceRegistrarPushWorkState.Pending)
                            {
                                await m_recoveryProcessor!
                                    .ReconcileInterruptedAsync(
                                        application,
                                        stoppingToken)
                                    .ConfigureAwait(false);
                            }
                        }

                        await m_processor
                            .ProcessAsync(application, stoppingToken)
                            .ConfigureAwait(false);

                        if (m_workStore != null)
                        {
                            // Once processing has completed, cancellation is
                            // no longer a reason to retain work whose side
                            // effects already finished.
                            await m_workStore
                                .CompleteAsync(
                                    entry.Id,
                                    CancellationToken.None)
                                .ConfigureAwait(false);
                        }

                        DeviceRegistrarPushSchedulerLog.PushAttemptCompleted(
                            m_logger,
                            applicationUri);
                    }
                    catch (OperationCanceledException operationCanceled)
                        when (stoppingToken.IsCancellationRequested)
                    {
                        // This handler runs only when the stopping token caused the cancellation;
                        // a cancellation from anywhere else falls through to the general handler
                        // below like any other failure.
                        DeviceRegistrarPushSchedulerLog
                            .PushAttemptInterrupted(
                                m_logger,
                                applicationUri);
                        if (m_workStore != null)
                        {
                            // Running onboarding work may have produced
                            // durable effects before cancellation interrupted
                            // it, so it is retained for recovery regardless
                            // of the stopping token.
                            try
                            {
                                await m_workStore
                                    .MarkInterruptedAsync(
                                        entry.Id,
                                        CancellationToken.None)
                                    .ConfigureAwait(false);
                            }
                            catch (Exception interruptedError)
                            {
                                throw new AggregateException(
                                    operationCanceled,
                                    interruptedError);
                            }
                        }

                        // Rethrowing leaves the loop; the outer handler swallows the cancellation
                        // because the stopping token is set, and the finally block runs.
                        throw;
                    }
                    catch (Exception error)
                    {
                        // A failed attempt is not retried automatically; its
                        // work is kept in the Interrupted state for recovery.
                        if (m_workStore != null)
                        {
                            try
                            {
                                await m_workStore
                                    .MarkInterruptedAsync(
                                        entry.Id,
                                        CancellationToken.None)
                                    .ConfigureAwait(false);
                            }
                            catch (Exception interruptedError)
                            {
                                // Both failures are kept, so the log shows the attempt error and
                                // the failure to mark it Interrupted together.
                                error = new AggregateException(
                                    error,
                                    interruptedError);
                            }
                        }

                        // After logging, the loop moves on to the next entry.
                        DeviceRegistrarPushSchedulerLog.PushAttemptFailed(
                            m_logger,
                            error,
                            applicationUri);
                    }
                }
            }
            catch (OperationCanceledException)
                when (stoppingToken.IsCancellationRequested)
            {
            }
            finally
            {
                // Acceptance is closed on every exit, including failure. In-memory mode then
                // empties the channel and counts what was dropped; durable mode leaves unread work
                // in the store for replay.
                await CompleteAcceptanceAsync().ConfigureAwait(false);
                int discarded = 0;
                if (m_workStore == null)
                {
                    while (m_queue.Reader.TryRead(out _))
                    {
                        discarded++;
                    }
                }

                if (discarded > 0)
                {
                    DeviceRegistrarPushSchedulerLog.PushRegistrationsDiscarded(
                        m_logger,
                        discarded);
                }
            }
        }

        /// <summary>
        /// Callers hold the gate, so no write is in progress. TryComplete returns false on a second
        /// call, so closing twice is harmless.
        /// </summary>
        private void CompleteAcceptance()
        {
            Interlocked.Exchange(ref m_state, 2);
            m_queue.Writer.TryComplete();
        }

        private void TryCompleteDisposal()
        {
            // Runs only when disposal was requested and the gate can be taken without blocking;
            // otherwise whoever holds the gate repeats this check after releasing it.
            if (Volatile.Read(ref m_disposalState) != 1 ||
                !m_acceptance.Wait(0))
            {
                return;
            }

            try
            {
                // The 1-to-2 compare-exchange guarantees base.Dispose and the final close run at
                // most once, even if several releases race here.
                if (Interlocked.CompareExchange(ref m_disposalState, 2, 1) == 1)
                {
                    CompleteAcceptance();
                    base.Dispose();
                }
            }
            finally
            {
                m_acceptance.Release();
            }
        }

        /// <summary>
        /// Waits on the gate without a token, so stopping cannot be cancelled while an enqueue or
        /// start still holds it.
        /// </summary>
        private async ValueTask CompleteAcceptanceAsync()
        {
            await m_acceptance.WaitAsync().ConfigureAwait(false);
            try
            {
                CompleteAcceptance();
            }
            finally
            {
                m_acceptance.Release();
                TryCompleteDisposal();
            }
        }

        private static ApplicationDescription SnapshotApplication(
            ApplicationDescription application)
            => DeviceRegistrarPushApplicationSnapshot.Create(application);

        /// <summary>
        /// Reads the store with no token and returns false when no record has the id, when the id
        /// appears more than once, when the state is not Pending, or when the stored application,
        /// after snapshotting, differs from the submitted one.
        /// </summary>
        private async ValueTask<bool> IsPendingPublicationConfirmedAsync(
            Guid id,
            ApplicationDescription application)
        {
            ArrayOf<DeviceRegistrarPushWorkItem> persisted = await m_workStore!
                .ReadAsync(CancellationToken.None)
                .ConfigureAwait(false);
            DeviceRegistrarPushWorkItem? match = null;
            for (int i = 0; i < persisted.Count; i++)
            {
                DeviceRegistrarPushWorkItem item = persisted[i];
                if (item.Id != id)
                {
                    continue;
                }

                if (match != null)
                {
                    return false;
                }

                match = item;
            }

            return match != null &&
                match.State == DeviceRegistrarPushWorkState.Pending &&
                application.IsEqual(SnapshotApplication(match.Application));
        }

        /// <summary>
        /// Carries the id used for store updates and the state the entry had when it was queued.
        /// </summary>
        private sealed record QueueEntry(
            Guid Id,
            ApplicationDescription Application,
            DeviceRegistrarPushWorkState State);
    }

    /// <summary>
    /// Internal scheduler diagnostics.
    /// </summary>
    internal static partial class DeviceRegistrarPushSchedulerLog
    {
        [LoggerMessage(
            EventId = 100,
            Level = LogLevel.Information,
            Message = "Push onboarding processor completed an attempt for {ApplicationUri}.")]
        public static partial void PushAttemptCompleted(
            this ILogger logger,
            [ApplicationIdentity] string applicationUri);

        [LoggerMessage(
            EventId = 101,
            Level = LogLevel.Error,
            Message = "Push onboarding attempt for {ApplicationUri} failed; it was not automatically retried.")]
        public static partial void PushAttemptFailed(
            this ILogger logger,
            Exception error,
            [ApplicationIdentity] string applicationUri);

        [LoggerMessage(
            EventId = 102,
            Level = LogLevel.Warning,
            Message = "Push onboarding attempt for {ApplicationUri} was interrupted by shutdown; recover retained state.")]
        public static partial void PushAttemptInterrupted(
            this ILogger logger,
            [ApplicationIdentity] string applicationUri);

        /// <summary>
        /// Only the in-memory mode produces a nonzero count, so this event never appears when a
        /// work store is configured.
        /// </summary>
        [LoggerMessage(
            EventId = 103,
            Level = LogLevel.Warning,
            Message = "Push scheduler discarded {Count} queued registrations during shutdown; resubmission is required.")]
        public static partial void PushRegistrationsDiscarded(
            this ILogger logger,
            int count);

        /// <summary>
        /// Logged with the original write error when the re-read confirms the record, so the
        /// accepted item still leaves a trace of the failed write.
        /// </summary>
        [LoggerMessage(
            EventId = 104,
            Level = LogLevel.Warning,
            Message = "Push work publication for {ApplicationUri} was confirmed after the acceptance write failed.")]
        public static partial void PushPublicationConfirmed(
            this ILogger logger,
            Exception error,
            [ApplicationIdentity] string applicationUri);
    }
}
