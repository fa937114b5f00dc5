/*
 * Declares generated logging helpers for subscription handling. Each partial extension method on
 * ILogger fixes a level, an event id and a message template. The logging source generator writes
 * each body, which checks whether that level is enabled before it builds the entry. Callers write
 * logger.Method(args). Placeholders in a template bind to parameters by name, so the parameter
 * order may differ from the text. A parameter of type Exception is attached to the entry as its
 * exception and is not written into the text. The methods share no state and need no call order.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client;

/// <summary>
/// Logger messages source generated logging.
/// </summary>

internal static partial class SubscriptionLog
{
    /// <summary>
    /// The exception argument goes into the entry's exception slot, so the text holds only the id.
    /// The {SubscriptionId} name becomes a structured property key that log sinks can filter on, so
    /// renaming it changes what those filters see.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 360, Message = "SubscriptionId {SubscriptionId} - Reset Publish Worker exception.")]
    public static partial void SubscriptionIdSubscriptionIdResetPublishWorkerException(this ILogger logger, Exception exception, uint subscriptionId);

    /// <summary>
    /// Logged at Warning because it reports that the subscription is being recreated without the
    /// caller asking for it. The message text names the policy value that selects this path.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 361, Message = "SubscriptionId {SubscriptionId}: unsolicited Good_SubscriptionTransferred received — auto-recreating on the same session (RecoveryPolicy=RecreateOnUnsolicitedTransfer).")]
    public static partial void SubscriptionIdSubscriptionIdUnsolicitedGoodSubscriptionTransferredReceived(this ILogger logger, uint subscriptionId);

    /// <summary>
    /// The count is a plain int, so a value of 1 prints as "dropped 1 stale acknowledgement(s)".
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 362, Message = "SubscriptionId {SubscriptionId}: dropped {Count} stale acknowledgement(s) before recovery recreate.")]
    public static partial void SubscriptionIdSubscriptionIdDroppedCountStaleAcknowledgement(this ILogger logger, uint subscriptionId, int count);

    /// <summary>
    /// Logs the old and new server ids together in one entry, so a log search can link the
    /// subscription's history across the recreate.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 363, Message = "Subscription recreated on the same session after unsolicited Good_SubscriptionTransferred (old SubscriptionId={OldId}, new SubscriptionId={NewId}).")]
    public static partial void SubscriptionRecreatedSameSessionAfterUnsolicited(this ILogger logger, uint oldId, uint newId);

    /// <summary>
    /// The failure exception rides as the entry's exception. The id placeholder is named DeadId,
    /// not SubscriptionId, so filters keyed on SubscriptionId will not match this entry.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 364, Message = "SubscriptionId {DeadId}: recovery after unsolicited Good_SubscriptionTransferred failed; the subscription is no longer dispatching notifications until reconnect or manual recreate.")]
    public static partial void SubscriptionIdDeadIdRecoveryAfterUnsolicitedGood(this ILogger logger, Exception exception, uint deadId);

    /// <summary>
    /// The X2 format prints the mask's underlying number as at least two hex digits after the
    /// literal "0x". For example, a mask value of 5 renders as "0x05" and 26 renders as "0x1A".
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 365, Message = "Subscription state change callback exception with change mask 0x{ChangeMask:X2}, SubscriptionId={SubscriptionId}, SessionId={SessionId}")]
    public static partial void SubscriptionStateChangeCallbackExceptionChange(this ILogger logger, Exception exception, SubscriptionChangeMask changeMask, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Information level: this reports a successful restore. The int count is the number of links
    /// restored for the triggering item.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 366, Message = "Restored {Count} triggering links for MonitoredItem {TriggeringItemId} in Subscription {SubscriptionId}, SessionId={SessionId}")]
    public static partial void RestoredCountTriggeringLinksMonitoredItemTriggeringItemId(this ILogger logger, int count, uint triggeringItemId, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Error counterpart of 366 with the same item, subscription and session keys, so successes and
    /// failures can be matched by id.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 367, Message = "Failed to restore triggering links for MonitoredItem {TriggeringItemId} in Subscription {SubscriptionId}, SessionId={SessionId}")]
    public static partial void FailedRestoreTriggeringLinksMonitoredItemTriggeringItemId(this ILogger logger, Exception exception, uint triggeringItemId, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// No exception parameter, so only the ids are recorded. Any cause has to be found from other
    /// entries.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 368, Message = "SubscriptionId {SubscriptionId}: Failed to remove transferred subscription from owner SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdFailedRemoveTransferredSubscription(this ILogger logger, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Pairs with 368: one reports the remove step of a transfer and this one reports the add step,
    /// each under its own event id.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 369, Message = "SubscriptionId {SubscriptionId}: Failed to add transferred subscription to SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdFailedAddTransferredSubscription(this ILogger logger, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Takes no exception or status, unlike 375, so only the ids are recorded.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 370, Message = "SubscriptionId {SubscriptionId}: The server failed to respond to GetMonitoredItems after transfer. SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdServerFailedRespondGetMonitoredItems(this ILogger logger, uint subscriptionId, NodeId? sessionId);

    [LoggerMessage(Level = LogLevel.Error, EventId = 371, Message = "SubscriptionId {SubscriptionId}: Number of Monitored Items on client and server do not match after transfer {Previous}!={New}, SessionId={SessionId}")]
    public static partial void SubscriptionIdSubscriptionIdNumberMonitoredItemsClient(this ILogger logger, uint subscriptionId, int previous, int @new, NodeId? sessionId);

    /// <summary>
    /// The subscription name is a non-nullable string and comes before the id in both the text and
    /// the parameters. The missing sequence number is printed in decimal.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 372, Message = "Session {SessionId}, subscription {SubscriptionName} ({SubscriptionId}): added placeholder for missing incoming message with sequence number {MissingSequenceNumber}")]
    public static partial void SessionSessionIdSubscriptionSubscriptionNameSubscriptionIdAdded(this ILogger logger, NodeId? sessionId, string subscriptionName, uint subscriptionId, uint missingSequenceNumber);

    /// <summary>
    /// Warning level, so the entry still appears when Debug entries are filtered out. Compare 394
    /// and 429, which report late messages at Debug.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 373, Message = "SubscriptionId {SubscriptionId} skipping PublishResponse Sequence Number {SequenceNumber}, SessionId={SessionId}")]
    public static partial void SubscriptionIdSubscriptionIdSkippingPublishResponseSequenceNumber(this ILogger logger, uint subscriptionId, uint sequenceNumber, NodeId? sessionId);

    /// <summary>
    /// Unlike most Error entries here, this one has no SessionId placeholder, so only the
    /// subscription id identifies the context.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 374, Message = "SubscriptionId {SubscriptionId}: Failed to call ResendData on server")]
    public static partial void SubscriptionIdSubscriptionIdFailedCallResendDataServer(this ILogger logger, Exception exception, uint subscriptionId);

    /// <summary>
    /// Carries the thrown exception. Compare 370, which reports a failed response without one.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 375, Message = "SubscriptionId {SubscriptionId}: Failed to call GetMonitoredItems on server, SessionId={SessionId}")]
    public static partial void SubscriptionIdSubscriptionIdFailedCallGetMonitoredItemsServer(this ILogger logger, Exception exception, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Same shape as 375, so the two failures differ only by event id and text.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 376, Message = "SubscriptionId {SubscriptionId}: Failed to call SetSubscriptionDurable on server, SessionId={SessionId}")]
    public static partial void SubscriptionIdSubscriptionIdFailedCallSetSubscriptionDurableServer(this ILogger logger, Exception exception, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Count is the number of messages to republish. SequenceNumber is the next expected number,
    /// printed in decimal.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 377, Message = "SubscriptionId {SubscriptionId}: Republishing {Count} messages, next sequencenumber {SequenceNumber} after transfer. SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdRepublishingCountMessagesNext(this ILogger logger, uint subscriptionId, int count, uint sequenceNumber, NodeId? sessionId);

    /// <summary>
    /// The X8 format pads the task id to eight hex digits, e.g. 42 prints as 0000002A. At Trace
    /// level the generated check normally skips formatting entirely.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Trace, EventId = 378, Message = "SubscriptionId {SubscriptionId} - Publish Task {TaskId:X8} Started. SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdPublishTaskTaskIdX8(this ILogger logger, uint subscriptionId, int? taskId, NodeId? sessionId);

    /// <summary>
    /// Error with the exception attached. Its placeholders match 378 and 380, so the start and exit
    /// entries of one task can be lined up by TaskId.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 379, Message = "SubscriptionId {SubscriptionId} - Publish Worker Task {TaskId:X8} Exited Unexpectedly. SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdPublishWorkerTaskTaskId(this ILogger logger, Exception exception, uint subscriptionId, int? taskId, NodeId? sessionId);

    /// <summary>
    /// The trailing 2 in the name only separates this method from the one at 378. The generator
    /// needs unique method names even when the texts are alike.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Trace, EventId = 380, Message = "SubscriptionId {SubscriptionId} - Publish Task {TaskId:X8} Exited Normally. SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdPublishTaskTaskIdX82(this ILogger logger, uint subscriptionId, int? taskId, NodeId? sessionId);

    /// <summary>
    /// This is the only entry with an explicit EventName and a low event id (1). The others take
    /// their method name as the event name. The HH:mm:ss format keeps only the 24-hour time of day
    /// and drops the date, so the entry reads 14:03:07, for example.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Trace, EventId = 1, EventName = "SubscriptionState", Message = "Subscription {Context}, Id={Id}, LastNotificationTime={LastNotificationTime:HH:mm:ss}, GoodPublishRequestCount={GoodPublishRequestCount}, PublishingInterval={CurrentPublishingInterval}, KeepAliveCount={CurrentKeepAliveCount}, PublishingEnabled={CurrentPublishingEnabled}, MonitoredItemCount={MonitoredItemCount}, SessionId={SessionId}")]
    public static partial void ClientEventSubscriptionState(
        this ILogger logger,
        string context,
        uint id,
        DateTime lastNotificationTime,
        int goodPublishRequestCount,
        double currentPublishingInterval,
        uint currentKeepAliveCount,
        bool currentPublishingEnabled,
        uint monitoredItemCount,
        NodeId? sessionId);

    /// <summary>
    /// Previous and New are uint counts, so a revision from 10 to 12 prints as "revised from 10 to
    /// 12".
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 382, Message = "For subscription {SubscriptionId}, Keep alive count was revised from {Previous} to {New}, SessionId={SessionId}")]
    public static partial void SubscriptionSubscriptionIdKeepAliveCountRevised(this ILogger logger, uint subscriptionId, uint previous, uint @new, NodeId? sessionId);

    /// <summary>
    /// Same template shape as 382 and 384, so the three revisions can be parsed alike and differ
    /// only by event id.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 383, Message = "For subscription {SubscriptionId}, Lifetime count was revised from {Previous} to {New}, SessionId={SessionId}")]
    public static partial void SubscriptionSubscriptionIdLifetimeCountRevisedPrevious(this ILogger logger, uint subscriptionId, uint previous, uint @new, NodeId? sessionId);

    /// <summary>
    /// The interval values are doubles, so fractional milliseconds print as given, e.g. "revised
    /// from 1000 to 1000.5".
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 384, Message = "For subscription {SubscriptionId}, Publishing interval was revised from {Previous} to {New}, SessionId={SessionId}")]
    public static partial void SubscriptionSubscriptionIdPublishingIntervalRevisedPrevious(this ILogger logger, uint subscriptionId, double previous, double @new, NodeId? sessionId);

    /// <summary>
    /// The text reports a lifetime below three times the keep-alive count. For example, a
    /// keep-alive of 10 and a lifetime of 25 fall under 3 × 10 = 30 and fit this message.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 385, Message = "For subscription {SubscriptionId}, Revised lifetime counter (value={LifetimeCounter}) is less than three times the keep alive count (value={KeepAliveCount}), SessionId={SessionId}")]
    public static partial void SubscriptionSubscriptionIdRevisedLifetimeCounterValue(this ILogger logger, uint subscriptionId, uint lifetimeCounter, uint keepAliveCount, NodeId? sessionId);

    /// <summary>
    /// Takes only the subscription id. The zero is fixed in the text rather than passed as a value.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 386, Message = "For subscription {SubscriptionId}, the priority was set to 0.")]
    public static partial void SubscriptionSubscriptionIdPrioritySet(this ILogger logger, uint subscriptionId);

    /// <summary>
    /// The parameter order is previous, new, id, which matches the order of the placeholders in the
    /// text.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 387, Message = "Adjusted KeepAliveCount from value={Previous} to value={New}, for subscription {SubscriptionId}.")]
    public static partial void AdjustedKeepAliveCountValuePreviousValueNew(this ILogger logger, uint previous, uint @new, uint subscriptionId);

    /// <summary>
    /// The doubles are logged as given, and the "ms" suffix is literal text. The caller decides the
    /// units of the values it passes.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 388, Message = "A smaller minLifetimeInterval {LifetimeInterval}ms than session timeout {SessionTimeout}ms configured for subscription {SubscriptionId}.")]
    public static partial void SmallerMinLifetimeIntervalLifetimeIntervalMsThanSession(this ILogger logger, double lifetimeInterval, double sessionTimeout, uint subscriptionId);

    /// <summary>
    /// Takes only the new value. Compare 391, which also records the previous value.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 389, Message = "Adjusted LifetimeCount to value={New}, for subscription {SubscriptionId}. ")]
    public static partial void AdjustedLifetimeCountValueNewSubscriptionSubscriptionId(this ILogger logger, uint @new, uint subscriptionId);

    /// <summary>
    /// The LifetimeCount placeholder is printed with a literal "ms" suffix. The parameter is a
    /// double, unlike the uint counts in 383 and 391.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 390, Message = "Lifetime {LifetimeCount}ms configured for subscription {SubscriptionId} is less than session timeout {SessionTimeout}ms.")]
    public static partial void LifetimeLifetimeCountMsConfiguredSubscriptionSubscriptionId(this ILogger logger, double lifetimeCount, uint subscriptionId, double sessionTimeout);

    /// <summary>
    /// Same fields as 387 but for the lifetime count. The text keeps a trailing space, as 389 does.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 391, Message = "Adjusted LifetimeCount from value={Previous}, to value={New}, for subscription {SubscriptionId}. ")]
    public static partial void AdjustedLifetimeCountValuePreviousValueNew(this ILogger logger, uint previous, uint @new, uint subscriptionId);

    /// <summary>
    /// Information level, because the resync changes which sequence number later messages are
    /// compared against.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 392, Message = "SubscriptionId {SubscriptionId}: Resynced last sequence number processed to {SequenceNumber}. SessionId={SessionId}.")]
    public static partial void SubscriptionIdSubscriptionIdResyncedLastSequenceNumber(this ILogger logger, uint subscriptionId, uint sequenceNumber, NodeId? sessionId);

    /// <summary>
    /// The id and sequence number are joined with hyphens in the text, so for example 7 and 15
    /// print as "7-15-BadMessageNotAvailable".
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 393, Message = "Skipped to receive RepublishAsync for subscription {SubscriptionId}-{SequenceNumber}-BadMessageNotAvailable, SessionId={SessionId}")]
    public static partial void SkippedReceiveRepublishAsyncSubscriptionSubscriptionIdSequenceNumber(this ILogger logger, uint subscriptionId, uint sequenceNumber, NodeId? sessionId);

    /// <summary>
    /// Debug level keeps per-message ordering noise out of Information logs. Both the received and
    /// the expected sequence numbers are recorded.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Debug, EventId = 394, Message = "Subscription {SubscriptionId}: Delayed message with sequence number {SequenceNumber}, expected sequence number is {ExpectedSequenceNumber}. SessionId={SessionId}.")]
    public static partial void SubscriptionSubscriptionIdDelayedMessageSequenceNumber(this ILogger logger, uint subscriptionId, uint sequenceNumber, uint expectedSequenceNumber, NodeId? sessionId);

    /// <summary>
    /// The status is passed as a string that the caller has already formatted, not as a StatusCode.
    /// Compare 431 and 432.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 395, Message = "StatusChangeNotification received with Status = {Status} for SubscriptionId={SubscriptionId}:. SessionId={SessionId}.")]
    public static partial void StatusChangeNotificationReceived(this ILogger logger, string status, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Error for a single message, identified by its sequence number. Event 398 covers failures
    /// that have no message context.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 396, Message = "Error while processing incoming message #{SequenceNumber}. SubscriptionId={SubscriptionId}, SessionId={SessionId}.")]
    public static partial void ErrorWhileProcessingIncomingMessageSequenceNumber(this ILogger logger, Exception exception, uint sequenceNumber, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Count is an int and the limit is a uint. Both print in decimal.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 397, Message = "For subscription {SubscriptionId}, more notifications were received={Count} than the max notifications per publish value={MaxNotificationsPerPublish}, SessionId={SessionId}")]
    public static partial void SubscriptionSubscriptionIdMoreNotificationsWereReceived(this ILogger logger, uint subscriptionId, int count, uint maxNotificationsPerPublish, NodeId? sessionId);

    /// <summary>
    /// The only method here with no ids at all. The exception alone describes the failure.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 398, Message = "Error while processing incoming messages.")]
    public static partial void ErrorWhileProcessingIncomingMessages(this ILogger logger, Exception exception);

    /// <summary>
    /// Information rather than Warning, so an empty list is reported as notable but not a failure.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 399, Message = "Publish response contains empty MonitoredItems list for SubscriptionId={SubscriptionId}:. SessionId={SessionId}.")]
    public static partial void PublishResponseContainsEmptyMonitoredItemsList(this ILogger logger, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// The client handle is the value a notification carried, printed in decimal.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 400, Message = "Publish response contains invalid MonitoredItem. SubscriptionId={SubscriptionId}, ClientHandle = {ClientHandle}, SessionId={SessionId}")]
    public static partial void PublishResponseContainsInvalidMonitoredItemSubscriptionId(this ILogger logger, uint subscriptionId, uint clientHandle, NodeId? sessionId);

    /// <summary>
    /// The text differs from 400 only by a missing space. The separate event ids 400 and 401 are
    /// what tell the two entries apart in logs.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 401, Message = "Publish response contains invalid MonitoredItem.SubscriptionId={SubscriptionId}, ClientHandle = {ClientHandle}, SessionId={SessionId}")]
    public static partial void PublishResponseContainsInvalidMonitoredItemSubscriptionId2(this ILogger logger, uint subscriptionId, uint clientHandle, NodeId? sessionId);

    /// <summary>
    /// The state is passed as a string, and the exception comes from the event handler that was
    /// invoked.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 402, Message = "Error while raising PublishStateChanged event for state {State}. SubscriptionId={SubscriptionId}, SessionId={SessionId}.")]
    public static partial void ErrorWhileRaisingPublishStateChangedEventState(this ILogger logger, Exception exception, string state, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// The event ids jump here from 402 to 428. These are still distinct, and any new entry needs
    /// an id not used elsewhere in the application's logs.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 428, Message = "SubscriptionId {SubscriptionId}: Failed to delete the transferred subscription that could not be adopted, SessionId={SessionId}.")]
    public static partial void SubscriptionIdFailedDeleteTransferredSubscription(this ILogger logger, Exception exception, uint subscriptionId, NodeId? sessionId);

    /// <summary>
    /// Debug level. The current and last processed sequence numbers are logged together, so the gap
    /// is visible from the entry alone.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Debug, EventId = 429, Message = "SubscriptionId {SubscriptionId}: Ignored late message with sequence number {SequenceNumber}, last processed is {LastSequenceNumber}. SessionId={SessionId}.")]
    public static partial void SubscriptionIdIgnoredAlreadyProcessedSequenceNumber(this ILogger logger, uint subscriptionId, uint sequenceNumber, uint lastSequenceNumber, NodeId? sessionId);

    /// <summary>
    /// Information level and no exception, because the text says the subscription keeps running.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, EventId = 430, Message = "SubscriptionId {SubscriptionId}: Good_SubscriptionTransferred reports a transfer this client made itself; the subscription is kept running.")]
    public static partial void SubscriptionIdIgnoredGoodSubscriptionTransferredOwnTransfer(this ILogger logger, uint subscriptionId);

    /// <summary>
    /// The StatusCode parameter is formatted through its own ToString. Count is the number of ids
    /// used in place of the server's reply.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 431, Message = "SubscriptionId {SubscriptionId}: GetMonitoredItems is not available after transfer ({StatusCode}), using the {Count} monitored item ids known to the client. SessionId={SessionId}")]
    public static partial void SubscriptionIdUsingCachedHandlesAfterTransfer(
        this ILogger logger,
        uint subscriptionId,
        StatusCode statusCode,
        int count,
        NodeId? sessionId);

    /// <summary>
    /// Shares the {StatusCode} placeholder with 431, so the two fallbacks after a transfer can be
    /// compared on the same property.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, EventId = 432, Message = "SubscriptionId {SubscriptionId}: GetMonitoredItems is not available after transfer ({StatusCode}) and the monitored item ids are unknown, recreating the subscription. SessionId={SessionId}")]
    public static partial void SubscriptionIdRecreatingAfterTransfer(
        this ILogger logger,
        uint subscriptionId,
        StatusCode statusCode,
        NodeId? sessionId);

    /// <summary>
    /// The final step of the fallback chain in 431 and 432, logged at Error with the exception from
    /// the failed recreate.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, EventId = 433, Message = "SubscriptionId {SubscriptionId}: Failed to recreate the subscription after transfer. SessionId={SessionId}")]
    public static partial void SubscriptionIdFailedRecreateAfterTransfer(
        this ILogger logger,
        Exception exception,
        uint subscriptionId,
        NodeId? sessionId);

}
