/*
 * Declares the log messages for subscription management and publish workers as source-generated
 * extension methods on ILogger, so callers write logger.SubscriptionAdded(id) and never format
 * text themselves. Each partial method has a LoggerMessage attribute that fixes its event id,
 * level and message template. The Microsoft.Extensions.Logging generator writes the method bodies,
 * which check whether the level is enabled before building the entry. Template placeholders bind
 * by name to the parameters, and an Exception parameter is attached to the entry rather than
 * written into the text. The methods share no state and may be called in any order.
 */
#pragma warning disable CS0618 // Type or member is obsolete
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Client.Subscriptions;
internal static partial class SubscriptionManagerLog
{
    /// <summary>
    /// The only argument is the exception, so the text stays constant and the exception's details
    /// are carried in the entry's exception field.
    /// </summary>
    [LoggerMessage(EventId = 440, Level = LogLevel.Error, Message = "Exception during dispose")]
    public static partial void ExceptionDuringDispose(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// The subscription id fills {SubscriptionId}, so REMOVED and the ADDED messages below can be
    /// matched by that id to follow one subscription's lifetime.
    /// </summary>
    [LoggerMessage(
        EventId = 441,
        Level = LogLevel.Information,
        Message = "{SubscriptionId} REMOVED.")]
    public static partial void SubscriptionRemoved(
        this ILogger logger,
        uint subscriptionId);

    [LoggerMessage(
        EventId = 442,
        Level = LogLevel.Information,
        Message = "{SubscriptionId} ADDED.")]
    public static partial void SubscriptionAdded(
        this ILogger logger,
        uint subscriptionId);

    /// <summary>
    /// This is logged at Information even though it reports an exception, so a dispose failure
    /// during idle deletion does not reach warning or error level. The partition id fills the
    /// template, not a subscription id.
    /// </summary>
    [LoggerMessage(
        EventId = 443,
        Level = LogLevel.Information,
        Message = "Idle-delete of secondary partition {PartitionId} threw on dispose.")]
    public static partial void IdleDeleteSecondaryPartitionThrew(
        this ILogger logger,
        Exception exception,
        uint partitionId);

    /// <summary>
    /// Events 442, 444 and 445 differ only by a suffix in the text, so filtering by event id
    /// separates ordinary, secondary-partition and preloaded additions.
    /// </summary>
    [LoggerMessage(
        EventId = 444,
        Level = LogLevel.Information,
        Message = "{SubscriptionId} ADDED (secondary partition).")]
    public static partial void SubscriptionAddedSecondaryPartition(
        this ILogger logger,
        uint subscriptionId);

    [LoggerMessage(
        EventId = 445,
        Level = LogLevel.Information,
        Message = "{SubscriptionId} ADDED (preloaded secondary partition).")]
    public static partial void SubscriptionAddedPreloadedSecondaryPartition(
        this ILogger logger,
        uint subscriptionId);

    /// <summary>
    /// This takes two uint ids. For example, logger.SubscriptionAddedTransferPending(7, 1234)
    /// renders "7 ADDED (transfer-pending, ServerId=1234).".
    /// </summary>
    [LoggerMessage(
        EventId = 446,
        Level = LogLevel.Information,
        Message = "{SubscriptionId} ADDED (transfer-pending, ServerId={ServerId}).")]
    public static partial void SubscriptionAddedTransferPending(
        this ILogger logger,
        uint subscriptionId,
        uint serverId);

    /// <summary>
    /// Events 447, 448, 449 and 451 all end in recreation. They differ in where the failure was
    /// seen: one item's result, missing server support, the whole service result, or a thrown
    /// exception.
    /// </summary>
    [LoggerMessage(
        EventId = 447,
        Level = LogLevel.Warning,
        Message = "{SubscriptionId}: TransferSubscriptions per-item result Bad ({Status}); falling back to recreate.")]
    public static partial void TransferPerItemResultBad(
        this ILogger logger,
        uint subscriptionId,
        StatusCode status);

    [LoggerMessage(
        EventId = 448,
        Level = LogLevel.Warning,
        Message = "{SubscriptionId}: server does not support TransferSubscriptions; falling back to recreate.")]
    public static partial void ServerDoesNotSupportTransfer(
        this ILogger logger,
        uint subscriptionId);

    [LoggerMessage(
        EventId = 449,
        Level = LogLevel.Warning,
        Message = "{SubscriptionId}: TransferSubscriptions service-level result Bad ({Status}); falling back to recreate.")]
    public static partial void TransferServiceLevelResultBad(
        this ILogger logger,
        uint subscriptionId,
        StatusCode status);

    [LoggerMessage(
        EventId = 450,
        Level = LogLevel.Warning,
        Message = "{SubscriptionId}: re-creation did not complete within 15s after failed transfer; returning anyway.")]
    public static partial void ReCreationDidNotComplete(
        this ILogger logger,
        uint subscriptionId);

    /// <summary>
    /// The exception goes to the entry's exception field and only the subscription id appears in
    /// the text.
    /// </summary>
    [LoggerMessage(
        EventId = 451,
        Level = LogLevel.Warning,
        Message = "{SubscriptionId}: TransferSubscriptions threw on secondary partition restore; falling back to recreate.")]
    public static partial void TransferThrewSecondaryPartitionRestore(
        this ILogger logger,
        Exception exception,
        uint subscriptionId);

    /// <summary>
    /// There are no parameters, and both the setting name and its new value are literal text.
    /// </summary>
    [LoggerMessage(
        EventId = 452,
        Level = LogLevel.Warning,
        Message = "Transfer subscription unsupported, TransferSubscriptionsOnReconnect set to false.")]
    public static partial void TransferSubscriptionUnsupported(
        this ILogger logger);

    /// <summary>
    /// Only the status is reported here, with no subscription id; event 455 below names the one
    /// subscription that failed.
    /// </summary>
    [LoggerMessage(
        EventId = 453,
        Level = LogLevel.Error,
        Message = "Transfer subscriptions failed with error {Error}.")]
    public static partial void TransferSubscriptionsFailed(
        this ILogger logger,
        StatusCode error);

    /// <summary>
    /// Logged at Debug, below the other transfer messages in this class.
    /// </summary>
    [LoggerMessage(EventId = 454,
        Level = LogLevel.Debug,
        Message = "Subscription {Id} is already member of the session.")]
    public static partial void SubscriptionAlreadyMember(
        this ILogger logger,
        uint id);

    [LoggerMessage(EventId = 455,
        Level = LogLevel.Error,
        Message = "Subscription {Id} failed to transfer, StatusCode={Status}")]
    public static partial void SubscriptionFailedToTransfer(
        this ILogger logger,
        uint id,
        StatusCode status);

    /// <summary>
    /// Workers are named by {Index} in 456 and 457, and by {Handle} from 458 on.
    /// </summary>
    [LoggerMessage(EventId = 456,
        Level = LogLevel.Information,
        Message = "Removing publish worker {Index}")]
    public static partial void RemovingPublishWorker(
        this ILogger logger,
        int index);

    [LoggerMessage(EventId = 457,
        Level = LogLevel.Information,
        Message = "Publish worker {Index} exited")]
    public static partial void PublishWorkerExited(
        this ILogger logger,
        int index);

    /// <summary>
    /// STARTED, PAUSED, RESUMED and STOPPED share the "PUBLISH Worker #{Handle}" prefix, so a
    /// search on one handle lists that worker's state changes.
    /// </summary>
    [LoggerMessage(EventId = 458,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle} - STARTED.")]
    public static partial void PublishWorkerStarted(
        this ILogger logger,
        int handle);

    [LoggerMessage(EventId = 459,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle} - PAUSED.")]
    public static partial void PublishWorkerPaused(
        this ILogger logger,
        int handle);

    [LoggerMessage(EventId = 460,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle} - RESUMED.")]
    public static partial void PublishWorkerResumed(
        this ILogger logger,
        int handle);

    /// <summary>
    /// The exception is attached to the entry and only the handle appears in the text.
    /// </summary>
    [LoggerMessage(EventId = 461,
        Level = LogLevel.Error,
        Message = "PUBLISH Worker #{Handle} - Unexpected exception while waiting to connect.")]
    public static partial void PublishWorkerUnexpectedExceptionConnecting(
        this ILogger logger,
        Exception exception,
        int handle);

    /// <summary>
    /// The {Handle}-{Id} pair renders as, for example, "PUBLISH Worker #3-12" for handle 3 and id
    /// 12. Event 475 below covers the same unknown id while subscriptions are still being created
    /// and reports dropping the message, not deleting the subscription.
    /// </summary>
    [LoggerMessage(EventId = 462,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle}-{Id} - Received Publish Response for Unknown SubscriptionId={SubscriptionId}. Deleting...")]
    public static partial void PublishWorkerReceivedUnknownSubscription(
        this ILogger logger,
        int handle,
        uint id,
        uint subscriptionId);

    /// <summary>
    /// The error arrives as a string rather than an Exception, and the parameter carries
    /// SensitiveText from Opc.Ua.Redaction.
    /// </summary>
    [LoggerMessage(EventId = 463,
        Level = LogLevel.Warning,
        Message = "PUBLISH Worker #{Handle}-{Id} - Publish abandoned after error due to reconnect: {Message}")]
    public static partial void PublishAbandonedAfterError(
        this ILogger logger,
        int handle,
        uint id,
        [SensitiveText] string message);

    [LoggerMessage(EventId = 464,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle}-{Id} - Transport unavailable ({Status}); waiting for reconnect.")]
    public static partial void TransportUnavailable(
        this ILogger logger,
        int handle,
        uint id,
        StatusCode status);

    [LoggerMessage(EventId = 465,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle}-{Id} - Server busy, throttling worker.")]
    public static partial void ServerBusyThrottling(
        this ILogger logger,
        int handle,
        uint id);

    /// <summary>
    /// The new timeout is written as a plain number; the template gives no unit.
    /// </summary>
    [LoggerMessage(EventId = 466,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle}-{Id} - Timed out, increasing timeout to {Timeout}.")]
    public static partial void TimedOutIncreasingTimeout(
        this ILogger logger,
        int handle,
        uint id,
        uint timeout);

    /// <summary>
    /// Event 467 carries the exception at Error level, while 468 below carries only the status at
    /// Debug, for repeats of the same failure.
    /// </summary>
    [LoggerMessage(EventId = 467,
        Level = LogLevel.Error,
        Message = "PUBLISH Worker #{Handle}-{Id} - Unhandled error {Status} during Publish.")]
    public static partial void UnhandledErrorDuringPublish(
        this ILogger logger,
        Exception exception,
        int handle,
        uint id,
        StatusCode status);

    [LoggerMessage(EventId = 468,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle}-{Id} - Unhandled error {Status} during Publish (repeated).")]
    public static partial void UnhandledErrorDuringPublishRepeated(
        this ILogger logger,
        int handle,
        uint id,
        StatusCode status);

    [LoggerMessage(EventId = 469,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle} - STOPPED.")]
    public static partial void PublishWorkerStopped(
        this ILogger logger,
        int handle);

    /// <summary>
    /// The template puts "ms" after {Time}, so a time of 500 renders "Waiting max 500ms for acks to
    /// arrive."
    /// </summary>
    [LoggerMessage(EventId = 470,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle} - Waiting max {Time}ms for acks to arrive.")]
    public static partial void PublishWorkerWaitingMaxForAcks(
        this ILogger logger,
        int handle,
        int time);

    [LoggerMessage(EventId = 471,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle} - Waiting for acks to arrive.")]
    public static partial void PublishWorkerWaitingForAcks(
        this ILogger logger,
        int handle);

    /// <summary>
    /// The duration is a TimeSpan formatted with its default format, so 1.5 seconds appears as
    /// 00:00:01.5000000.
    /// </summary>
    [LoggerMessage(EventId = 472,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle} - Publish {Count} acks after pausing {Duration}.")]
    public static partial void PublishWorkerPublishAcksAfterPausing(
        this ILogger logger,
        int handle,
        int count,
        TimeSpan duration);

    [LoggerMessage(EventId = 473,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle} - Publish with no acks after waiting {Duration}.")]
    public static partial void PublishWorkerNoAcksAfterWaiting(
        this ILogger logger,
        int handle,
        TimeSpan duration);

    /// <summary>
    /// The count is how many messages are acknowledged and the total is how many were considered,
    /// so 2 and 5 render "2 of 5".
    /// </summary>
    [LoggerMessage(EventId = 474,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle} - Acknoledging {Count} of {Total} messages.")]
    public static partial void PublishWorkerAcknowledging(
        this ILogger logger,
        int handle,
        int count,
        int total);

    /// <summary>
    /// There is no worker handle here; the entry gives the number of deferred acknowledgements and
    /// attaches the provider's exception.
    /// </summary>
    [LoggerMessage(EventId = 591,
        Level = LogLevel.Error,
        Message = "The acknowledgement provider failed; {Count} acknowledgements are deferred.")]
    public static partial void AcknowledgementProviderFailed(
        this ILogger logger,
        Exception exception,
        int count);

    /// <summary>
    /// The template names {SequenceNumber} before {SubscriptionId} while the parameters come in the
    /// reverse order. Binding is by name, so the values still land in the right places.
    /// </summary>
    [LoggerMessage(EventId = 590,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle}-{Id} - Discarded message #{SequenceNumber} of SubscriptionId={SubscriptionId}: it was published before the subscription that now holds the reused id was created.")]
    public static partial void PublishWorkerDiscardedMessageOfPreviousSubscription(
        this ILogger logger,
        int handle,
        uint id,
        uint subscriptionId,
        uint sequenceNumber);

    [LoggerMessage(EventId = 475,
        Level = LogLevel.Information,
        Message = "PUBLISH Worker #{Handle}-{Id} - Received Publish Response for Unknown SubscriptionId={SubscriptionId} while subscriptions are still being created. Dropping the message instead of deleting the subscription.")]
    public static partial void PublishWorkerDeferredUnknownSubscription(
        this ILogger logger,
        int handle,
        uint id,
        uint subscriptionId);

    /// <summary>
    /// Reported at Debug with only a count; event 478 below reports growing deferrals at Warning.
    /// </summary>
    [LoggerMessage(EventId = 477,
        Level = LogLevel.Debug,
        Message = "Discarded {Count} acknowledgements of retired or reused subscription ids.")]
    public static partial void StaleAcknowledgementsDiscarded(
        this ILogger logger,
        int count);

    /// <summary>
    /// Logged at Warning, because deferred acknowledgements leave messages held on the server.
    /// </summary>
    [LoggerMessage(EventId = 478,
        Level = LogLevel.Warning,
        Message = "{Count} acknowledgements are deferred by the acknowledgement policy. The server keeps the corresponding messages until they are acknowledged.")]
    public static partial void DeferredAcknowledgementsAccumulating(
        this ILogger logger,
        int count);

    /// <summary>
    /// The attribute sets no Level, so the generator takes the level from the LogLevel parameter on
    /// each call. For example, logger.AcknowledgementsRejected(LogLevel.Warning, 10, 2, 1, 0) logs
    /// at Warning with 10 sent, 2 unknown, 1 invalid and 0 other.
    /// </summary>
    [LoggerMessage(EventId = 479,
        Message = "The server rejected acknowledgements ({Count} sent): {Unknown} unknown sequence numbers, {Invalid} invalid subscription ids, {Other} other errors.")]
    public static partial void AcknowledgementsRejected(
        this ILogger logger,
        LogLevel level,
        int count,
        int unknown,
        int invalid,
        int other);

    /// <summary>
    /// The subscription id and sequence number bind by name to {SubscriptionId} and
    /// {SequenceNumber}, so subscription 5 and message 42 read "SubscriptionId=5 has no room for
    /// message #42".
    /// </summary>
    [LoggerMessage(EventId = 595,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle}-{Id} - SubscriptionId={SubscriptionId} has no room for message #{SequenceNumber} and no other worker is free; the message is left unacknowledged on the server for Republish.")]
    public static partial void PublishWorkerLeftMessageOnServer(
        this ILogger logger,
        int handle,
        uint id,
        uint subscriptionId,
        uint sequenceNumber);

    /// <summary>
    /// There is no status parameter; the entry records only that a server-side timeout was left out
    /// of the error backoff.
    /// </summary>
    [LoggerMessage(EventId = 596,
        Level = LogLevel.Debug,
        Message = "PUBLISH Worker #{Handle}-{Id} - Publish timed out on the server; not counted towards the error backoff.")]
    public static partial void PublishTimedOutOnServer(
        this ILogger logger,
        int handle,
        uint id);
}
