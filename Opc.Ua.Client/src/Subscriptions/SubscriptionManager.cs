using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.Subscriptions;

/// <summary>
/// The subscriptions of a session and its publish loop: it sends publish requests with the
/// acknowledgements the policy lets through, hands each message to its subscription and
/// reports what became of the acknowledgements.
/// </summary>
internal sealed class SubscriptionManager
{
    /// <summary>
    /// How long the loop waits before it publishes again after an error.
    /// </summary>
    private static readonly TimeSpan s_retryDelay = TimeSpan.FromSeconds(1);

    private readonly Session m_session;
    private readonly ILogger m_logger;
    private readonly Lock m_lock = new();
    private readonly List<Subscription> m_subscriptions = [];
    private readonly Dictionary<uint, Subscription> m_created = [];
    private readonly List<AcknowledgementHandle> m_acknowledgements = [];
    private readonly AcknowledgementOutcomeDispatcher m_dispatcher;
    private readonly SemaphoreSlim m_wakeUp = new(0);
    private long m_generation = 1;
    private CancellationTokenSource? m_cts;
    private Task? m_worker;

    /// <summary>
    /// Creates the manager of a session.
    /// </summary>
    public SubscriptionManager(Session session, ITelemetryContext telemetry)
    {
        m_session = session;
        m_logger = telemetry.CreateLogger<SubscriptionManager>();
        m_dispatcher = new AcknowledgementOutcomeDispatcher(m_logger);
    }

    /// <summary>
    /// The subscriptions of the session.
    /// </summary>
    public IReadOnlyList<Subscription> Subscriptions
    {
        get
        {
            lock (m_lock)
            {
                return [.. m_subscriptions];
            }
        }
    }

    /// <summary>
    /// The number of subscriptions.
    /// </summary>
    public int Count
    {
        get
        {
            lock (m_lock)
            {
                return m_subscriptions.Count;
            }
        }
    }

    /// <summary>
    /// The acknowledgements waiting for the next publish request.
    /// </summary>
    public int PendingAcknowledgements
    {
        get
        {
            lock (m_lock)
            {
                return m_acknowledgements.Count;
            }
        }
    }

    /// <summary>
    /// Adds a subscription to the session.
    /// </summary>
    public bool Add(Subscription subscription)
    {
        ArgumentNullException.ThrowIfNull(subscription);
        lock (m_lock)
        {
            if (m_subscriptions.Contains(subscription))
            {
                return false;
            }
            subscription.Session = m_session;
            m_subscriptions.Add(subscription);
        }
        if (subscription.Created)
        {
            OnCreated(subscription);
        }
        return true;
    }

    /// <summary>
    /// Deletes a subscription on the server and removes it.
    /// </summary>
    public async ValueTask<bool> RemoveAsync(Subscription subscription, CancellationToken ct)
    {
        lock (m_lock)
        {
            if (!m_subscriptions.Contains(subscription))
            {
                return false;
            }
        }
        await subscription.DeleteAsync(true, ct).ConfigureAwait(false);
        lock (m_lock)
        {
            m_subscriptions.Remove(subscription);
        }
        subscription.Session = null;
        return true;
    }

    /// <summary>
    /// Registers a subscription the server created and starts publishing.
    /// </summary>
    public void OnCreated(Subscription subscription)
    {
        lock (m_lock)
        {
            m_created[subscription.Id] = subscription;
        }
        m_logger.SubscriptionAdded(subscription.Id);
        Start();
        m_wakeUp.Release();
    }

    /// <summary>
    /// Forgets a subscription the server deleted, with its queued acknowledgements.
    /// </summary>
    public void OnDeleted(Subscription subscription)
    {
        var discarded = new List<AcknowledgementOutcome>();
        lock (m_lock)
        {
            if (m_created.TryGetValue(subscription.Id, out Subscription? current) && ReferenceEquals(current, subscription))
            {
                m_created.Remove(subscription.Id);
            }
            m_acknowledgements.RemoveAll(handle =>
            {
                if (handle.SubscriptionId != subscription.Id)
                {
                    return false;
                }
                (m_session.Acknowledgements.Provider as IAcknowledgementTracker)?.Release(handle);
                discarded.Add(new AcknowledgementOutcome(handle, AcknowledgementDisposition.Discarded, StatusCodes.BadSubscriptionIdInvalid));
                return true;
            });
        }
        m_logger.SubscriptionRemoved(subscription.Id);
        Report(discarded);
    }

    /// <summary>
    /// Queues the acknowledgement of a processed message for the next publish request.
    /// </summary>
    public void QueueAcknowledgement(AcknowledgementHandle handle)
    {
        (m_session.Acknowledgements.Provider as IAcknowledgementTracker)?.Track(handle);
        lock (m_lock)
        {
            m_acknowledgements.Add(handle);
        }
    }

    /// <summary>
    /// Called when the application confirmed an acknowledgement; wakes a waiting loop.
    /// </summary>
    public void OnConfirmed()
    {
        m_wakeUp.Release();
    }

    /// <summary>
    /// The states of the subscriptions to save.
    /// </summary>
    public ArrayOf<SubscriptionState> SaveStates()
    {
        lock (m_lock)
        {
            return ArrayOf.Wrapped(m_subscriptions.ConvertAll(subscription => subscription.SaveState()).ToArray());
        }
    }

    /// <summary>
    /// Resumes publishing after the session was reconnected: acknowledgements of the previous
    /// connection are dropped and each subscription resends its values or is recreated.
    /// </summary>
    public async ValueTask ResumeAfterReconnectAsync(CancellationToken ct)
    {
        int stale;
        lock (m_lock)
        {
            m_generation++;
            stale = m_acknowledgements.Count;
            m_acknowledgements.Clear();
        }
        if (stale > 0)
        {
            m_logger.StaleAcknowledgementsDiscarded(stale);
        }
        foreach (Subscription subscription in Subscriptions)
        {
            if (!subscription.Created)
            {
                continue;
            }
            try
            {
                await subscription.ResendDataAsync(ct).ConfigureAwait(false);
            }
            catch (ServiceResultException e) when (e.StatusCode == StatusCodes.BadSubscriptionIdInvalid)
            {
                m_logger.TransferSubscriptionsFailed(e.StatusCode);
                await subscription.RecreateAsync(ct).ConfigureAwait(false);
            }
        }
        Start();
        m_wakeUp.Release();
    }

    /// <summary>
    /// Moves the subscriptions of another session's manager to this session, as
    /// <see cref="AdoptAsync"/> does.
    /// </summary>
    public async ValueTask<int> TakeOverAsync(SubscriptionManager previous, CancellationToken ct)
    {
        List<Subscription> subscriptions;
        lock (previous.m_lock)
        {
            subscriptions = [.. previous.m_subscriptions];
            previous.m_subscriptions.Clear();
            previous.m_created.Clear();
            previous.m_acknowledgements.Clear();
        }
        return await AdoptAsync(subscriptions, ct).ConfigureAwait(false);
    }

    /// <summary>
    /// Adds subscriptions of another session, or loaded from a snapshot: the server transfers
    /// those it still holds, the others are created again. Returns how many had to be created
    /// again.
    /// </summary>
    public async ValueTask<int> AdoptAsync(List<Subscription> subscriptions, CancellationToken ct)
    {
        var created = new List<Subscription>();
        foreach (Subscription subscription in subscriptions)
        {
            lock (m_lock)
            {
                subscription.Session = m_session;
                m_subscriptions.Add(subscription);
            }
            if (subscription.Created)
            {
                created.Add(subscription);
            }
        }
        if (created.Count == 0)
        {
            return 0;
        }
        var recreate = new List<Subscription>();
        try
        {
            ArrayOf<uint> ids = ArrayOf.Wrapped(created.ConvertAll(subscription => subscription.Id).ToArray());
            TransferSubscriptionsResponse response = await m_session.TransferSubscriptionsAsync(null, ids, true, ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, ids);
            for (int ii = 0; ii < created.Count; ii++)
            {
                if (StatusCode.IsBad(response.Results[ii].StatusCode))
                {
                    m_logger.TransferPerItemResultBad(created[ii].Id, response.Results[ii].StatusCode);
                    recreate.Add(created[ii]);
                    continue;
                }
                lock (m_lock)
                {
                    m_created[created[ii].Id] = created[ii];
                }
                created[ii].RaiseStateChanged(SubscriptionChangeMask.Transferred);
            }
        }
        catch (ServiceResultException e) when (e.StatusCode == StatusCodes.BadServiceUnsupported)
        {
            m_logger.ServerDoesNotSupportTransfer(created[0].Id);
            recreate = created;
        }
        catch (ServiceResultException e)
        {
            m_logger.TransferServiceLevelResultBad(created[0].Id, e.StatusCode);
            recreate = created;
        }
        foreach (Subscription subscription in recreate)
        {
            await subscription.RecreateAsync(ct).ConfigureAwait(false);
        }
        Start();
        m_wakeUp.Release();
        return recreate.Count;
    }

    /// <summary>
    /// Stops the publish loop and delivers the outcomes still queued.
    /// </summary>
    public async ValueTask StopAsync()
    {
        Task? worker;
        lock (m_lock)
        {
            m_cts?.Cancel();
            worker = m_worker;
            m_worker = null;
        }
        if (worker != null)
        {
            try
            {
                await worker.ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
            }
        }
        await m_dispatcher.CompleteAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Starts the publish loop unless it runs.
    /// </summary>
    private void Start()
    {
        lock (m_lock)
        {
            if (m_worker != null && !m_worker.IsCompleted)
            {
                return;
            }
            m_cts?.Dispose();
            m_cts = new CancellationTokenSource();
            CancellationToken ct = m_cts.Token;
            m_worker = Task.Run(() => PublishLoopAsync(ct));
        }
    }

    /// <summary>
    /// Publishes while subscriptions exist.
    /// </summary>
    private async Task PublishLoopAsync(CancellationToken ct)
    {
        const int handle = 1;
        m_logger.PublishWorkerStarted(handle);
        try
        {
            while (!ct.IsCancellationRequested)
            {
                bool idle;
                long generation;
                lock (m_lock)
                {
                    idle = m_created.Count == 0;
                    generation = m_generation;
                }
                if (idle)
                {
                    m_logger.PublishWorkerPaused(handle);
                    await m_wakeUp.WaitAsync(ct).ConfigureAwait(false);
                    m_logger.PublishWorkerResumed(handle);
                    continue;
                }
                (ArrayOf<SubscriptionAcknowledgement> acknowledgements, List<AcknowledgementHandle> sent) =
                    await TakeAcknowledgementsAsync(ct).ConfigureAwait(false);
                PublishResponse response;
                try
                {
                    response = await m_session.PublishAsync(null, acknowledgements, ct).ConfigureAwait(false);
                }
                catch (ServiceResultException e) when (!ct.IsCancellationRequested)
                {
                    Requeue(sent, generation);
                    await OnPublishErrorAsync(handle, e, ct).ConfigureAwait(false);
                    continue;
                }
                ReportResults(sent, response.Results);
                Subscription? subscription;
                lock (m_lock)
                {
                    m_created.TryGetValue(response.SubscriptionId, out subscription);
                }
                if (subscription == null)
                {
                    m_logger.PublishWorkerReceivedUnknownSubscription(handle, 0, response.SubscriptionId);
                    continue;
                }
                await subscription.OnPublishResponseAsync(
                    response.NotificationMessage,
                    response.AvailableSequenceNumbers,
                    response.ResponseHeader.StringTable,
                    generation,
                    ct).ConfigureAwait(false);
            }
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
        }
        finally
        {
            m_logger.PublishWorkerStopped(handle);
        }
    }

    /// <summary>
    /// Takes the queued acknowledgements the policy lets through; the held ones stay queued.
    /// </summary>
    private async ValueTask<(ArrayOf<SubscriptionAcknowledgement> Acknowledgements, List<AcknowledgementHandle> Sent)> TakeAcknowledgementsAsync(
        CancellationToken ct)
    {
        List<AcknowledgementHandle> offered;
        lock (m_lock)
        {
            offered = [.. m_acknowledgements];
            m_acknowledgements.Clear();
        }
        var sent = offered;
        ISubscriptionAcknowledgementProvider? provider = m_session.Acknowledgements.Provider;
        if (provider != null && offered.Count > 0)
        {
            AcknowledgementDecision decision;
            try
            {
                decision = await provider.DecideAsync(ArrayOf.Wrapped(offered.ToArray()), ct).ConfigureAwait(false);
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                m_logger.AcknowledgementProviderFailed(e, offered.Count);
                decision = new AcknowledgementDecision(ArrayOf.Wrapped(CreateRange(offered.Count)));
            }
            if (!decision.Hold.IsEmpty)
            {
                var held = new HashSet<int>(decision.Hold);
                sent = [];
                var kept = new List<AcknowledgementHandle>();
                for (int ii = 0; ii < offered.Count; ii++)
                {
                    (held.Contains(ii) ? kept : sent).Add(offered[ii]);
                }
                lock (m_lock)
                {
                    m_acknowledgements.InsertRange(0, kept);
                }
                if (kept.Count > 0)
                {
                    m_logger.DeferredAcknowledgementsAccumulating(kept.Count);
                }
            }
        }
        m_logger.PublishWorkerAcknowledging(1, sent.Count, offered.Count);
        return (
            ArrayOf.Wrapped(sent.ConvertAll(handle => new SubscriptionAcknowledgement
            {
                SubscriptionId = handle.SubscriptionId,
                SequenceNumber = handle.SequenceNumber
            }).ToArray()),
            sent);
    }

    /// <summary>
    /// Puts acknowledgements back when the request carrying them failed.
    /// </summary>
    private void Requeue(List<AcknowledgementHandle> sent, long generation)
    {
        lock (m_lock)
        {
            if (generation == m_generation)
            {
                m_acknowledgements.InsertRange(0, sent);
            }
        }
    }

    /// <summary>
    /// Completes the sent acknowledgements with the server's results and reports them.
    /// </summary>
    private void ReportResults(List<AcknowledgementHandle> sent, ArrayOf<StatusCode> results)
    {
        if (sent.Count == 0)
        {
            return;
        }
        var outcomes = new List<AcknowledgementOutcome>(sent.Count);
        int unknown = 0;
        int invalid = 0;
        int other = 0;
        for (int ii = 0; ii < sent.Count; ii++)
        {
            StatusCode status = ii < results.Count ? results[ii] : StatusCodes.Good;
            (m_session.Acknowledgements.Provider as IAcknowledgementTracker)?.Complete(sent[ii]);
            if (StatusCode.IsBad(status))
            {
                if (status == StatusCodes.BadSequenceNumberUnknown)
                {
                    unknown++;
                }
                else if (status == StatusCodes.BadSubscriptionIdInvalid)
                {
                    invalid++;
                }
                else
                {
                    other++;
                }
            }
            outcomes.Add(new AcknowledgementOutcome(
                sent[ii],
                StatusCode.IsBad(status) ? AcknowledgementDisposition.Rejected : AcknowledgementDisposition.Acknowledged,
                status));
        }
        if (unknown + invalid + other > 0)
        {
            m_logger.AcknowledgementsRejected(other > 0 ? LogLevel.Warning : LogLevel.Debug, sent.Count, unknown, invalid, other);
        }
        Report(outcomes);
    }

    /// <summary>
    /// Hands outcomes to the observer, outside the response processing.
    /// </summary>
    private void Report(List<AcknowledgementOutcome> outcomes)
    {
        ISubscriptionAcknowledgementObserver? observer = m_session.Acknowledgements.Observer;
        if (observer != null)
        {
            m_dispatcher.Report(observer, outcomes);
        }
    }

    /// <summary>
    /// Waits before the next publish request, as the error asks.
    /// </summary>
    private async ValueTask OnPublishErrorAsync(int handle, ServiceResultException e, CancellationToken ct)
    {
        if (e.StatusCode == StatusCodes.BadNoSubscription)
        {
            await m_wakeUp.WaitAsync(s_retryDelay, ct).ConfigureAwait(false);
            return;
        }
        if (e.StatusCode == StatusCodes.BadTimeout)
        {
            m_logger.PublishTimedOutOnServer(handle, 0);
            return;
        }
        if (e.StatusCode == StatusCodes.BadTooManyPublishRequests || e.StatusCode == StatusCodes.BadServerTooBusy)
        {
            m_logger.ServerBusyThrottling(handle, 0);
        }
        else if (e.StatusCode == StatusCodes.BadSessionIdInvalid ||
            e.StatusCode == StatusCodes.BadSecureChannelClosed ||
            e.StatusCode == StatusCodes.BadNotConnected ||
            e.StatusCode == StatusCodes.BadConnectionClosed)
        {
            m_logger.TransportUnavailable(handle, 0, e.StatusCode);
        }
        else
        {
            m_logger.UnhandledErrorDuringPublish(e, handle, 0, e.StatusCode);
        }
        await Task.Delay(s_retryDelay, ct).ConfigureAwait(false);
    }

    private static int[] CreateRange(int count)
    {
        var range = new int[count];
        for (int ii = 0; ii < count; ii++)
        {
            range[ii] = ii;
        }
        return range;
    }
}

/// <summary>
/// The recovery epochs of one subscription's value snapshots: a value read for a recovery is
/// only applied while its epoch is the current one.
/// </summary>
internal sealed class SubscriptionValueSnapshotRegistration
{
    private long m_epoch;

    /// <summary>
    /// The current recovery epoch.
    /// </summary>
    public long RecoveryEpoch => Interlocked.Read(ref m_epoch);

    /// <summary>
    /// Starts a new recovery epoch and returns it.
    /// </summary>
    public long NextEpoch() => Interlocked.Increment(ref m_epoch);
}

/// <summary>
/// The kind of a notification payload.
/// </summary>
public enum SubscriptionNotificationKind
{
    /// <summary>Data changes of monitored items.</summary>
    DataChange = 0,

    /// <summary>Events of monitored items.</summary>
    Event = 1,

    /// <summary>A change of the subscription's status.</summary>
    StatusChange = 2
}
