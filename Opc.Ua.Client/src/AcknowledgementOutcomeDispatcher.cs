/*
 * Hands acknowledgement outcomes to observers on a background task, so the code that reports them
 * never waits for an observer. Report copies each batch into a concurrent queue and starts a
 * delivery loop only when none is running. DeliverAsync delivers batches one at a time in queue
 * order, then clears the loop under the same lock that Report uses to start one. CompleteAsync
 * waits a bounded time for whichever loop is running when it is called.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client;

/// <summary>
/// Dispatches acknowledgement outcomes outside response processing.
/// </summary>
internal sealed class AcknowledgementOutcomeDispatcher
{
    private readonly Lock m_lock = new();
    /// <summary>
    /// Each entry pairs an observer with its own copy of the outcomes, so batches for different
    /// observers can share one queue and keep their order.
    /// </summary>
    private readonly ConcurrentQueue<(
        ISubscriptionAcknowledgementObserver Observer,
        AcknowledgementOutcome[] Outcomes
    )> m_outcomes = [];
    private readonly ILogger m_logger;
    /// <summary>
    /// This bound keeps CompleteAsync from waiting indefinitely on an observer that never finishes.
    /// </summary>
    private static readonly TimeSpan kCompletionTimeout = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Holds the running delivery loop, or null when idle; it is read and written only under
    /// m_lock.
    /// </summary>
    private Task? m_loop;

    /// <summary>
    /// Creates a new instance of the <see cref="AcknowledgementOutcomeDispatcher"/> class.
    /// </summary>
    /// <param name="logger">The logger.</param>
    public AcknowledgementOutcomeDispatcher(ILogger logger)
    {
        m_logger = logger;
    }

    /// <summary>
    /// Queues outcomes for an observer.
    /// </summary>
    /// <param name="observer">The observer.</param>
    /// <param name="outcomes">The outcomes.</param>
    public void Report(
        ISubscriptionAcknowledgementObserver observer,
        List<AcknowledgementOutcome> outcomes)
    {
        if (observer == null || outcomes == null || outcomes.Count == 0)
        {
            return;
        }

        // ToArray copies the list, so the caller may clear or reuse it after Report returns.
        m_outcomes.Enqueue((observer, outcomes.ToArray()));

        lock (m_lock)
        {
            // Enqueueing before taking the lock means an exiting loop either sees this batch on
            // its empty check or has already cleared m_loop, so a new loop starts here.
            m_loop ??= Task.Run(DeliverAsync);
        }
    }

    /// <summary>
    /// Waits for the dispatcher to deliver remaining outcomes.
    /// </summary>
    public async ValueTask CompleteAsync()
    {
        Task? loop;
        lock (m_lock)
        {
            loop = m_loop;
        }

        if (loop == null)
        {
            return;
        }

        try
        {
            // A timeout is logged and not rethrown, so batches still undelivered stay queued for
            // the running loop.
            await loop.WaitAsync(kCompletionTimeout).ConfigureAwait(false);
        }
        catch (TimeoutException)
        {
            m_logger.AcknowledgementOutcomeDeliveryTimedOut();
        }
    }

    private async Task DeliverAsync()
    {
        while (true)
        {
            if (m_outcomes.TryDequeue(out (ISubscriptionAcknowledgementObserver Observer,
                AcknowledgementOutcome[] Outcomes) batch))
            {
                try
                {
                    await batch.Observer
                        .OnCompletedAsync(batch.Outcomes)
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Logging and continuing keeps one failing observer from stopping delivery of
                    // later batches.
                    m_logger.AcknowledgementObserverFailed(ex, batch.Outcomes.Length);
                }

                continue;
            }

            lock (m_lock)
            {
                // This recheck under the lock catches batches enqueued between the failed dequeue
                // and taking the lock.
                if (!m_outcomes.IsEmpty)
                {
                    continue;
                }

                m_loop = null;
                return;
            }
        }
    }
}

/// <summary>
/// Logs for <see cref="AcknowledgementOutcomeDispatcher"/>.
/// </summary>
internal static partial class AcknowledgementOutcomeDispatcherLog
{
    [LoggerMessage(
        EventId = 592,
        Level = LogLevel.Warning,
        Message = "The acknowledgement observer failed for {Count} outcomes.")]
    public static partial void AcknowledgementObserverFailed(
        this ILogger logger,
        Exception exception,
        int count);

    [LoggerMessage(
        EventId = 594,
        Level = LogLevel.Warning,
        Message = "Delivering the remaining acknowledgement outcomes timed out during disposal.")]
    public static partial void AcknowledgementOutcomeDeliveryTimedOut(
        this ILogger logger);
}
