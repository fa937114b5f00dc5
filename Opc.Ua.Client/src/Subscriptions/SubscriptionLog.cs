/*
 * Declares the structured log events for subscription handling as ILogger extension methods whose
 * bodies the Microsoft.Extensions.Logging source generator fills in from each LoggerMessage
 * attribute. Callers write `logger.SomeEvent(subscription, ...)`, and the generated code emits the
 * fixed event id, level and template. Each {Placeholder} in a template binds to the method
 * parameter with the same name, ignoring case. A System.Exception parameter is attached to the
 * entry as its exception, not to any placeholder. The ids here run from 403 to 427 in a single
 * class, so log filters can select the whole group or a single event by id.
 */
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.Subscriptions
{
    internal static partial class SubscriptionLog
    {
        /// <summary>
        /// Events 403–406 form the recovery path:
        /// 403 = unsolicited Good_SubscriptionTransferred initiating the recovery dispatch
        /// 404 = stale acknowledgement queue dropped before recreate (recovery hygiene)
        /// 405 = auto-recreate succeeded on the same session (old Id → new Id)
        /// 406 = auto-recreate failed; subscription waits on the next reconnect or manual recreate
        /// </summary>
        [LoggerMessage(
            EventId = 403,
            Level = LogLevel.Warning,
            Message = "{Subscription}: unsolicited Good_SubscriptionTransferred received — auto-recreating on the same session (RecoveryPolicy=RecreateOnUnsolicitedTransfer).")]
        public static partial void SubscriptionUnsolicitedGoodSubscriptionTransferredReceivedAuto(
            this ILogger logger,
            Subscription subscription);

        /// <summary>
        /// The count is rendered into the message, so a value of 0 still produces an entry saying
        /// zero acknowledgements were dropped.
        /// </summary>
        [LoggerMessage(
            EventId = 404,
            Level = LogLevel.Information,
            Message = "{Subscription}: dropped {Count} stale acknowledgement(s) before recovery recreate.")]
        public static partial void SubscriptionDroppedCountStaleAcknowledgementS(
            this ILogger logger,
            Subscription subscription,
            int count);

        /// <summary>
        /// Both ids are unsigned 32-bit values, so one entry pairs the old and new server ids, for
        /// example OldId=7 and NewId=12.
        /// </summary>
        [LoggerMessage(
            EventId = 405,
            Level = LogLevel.Information,
            Message = "{Subscription}: recreated after unsolicited Good_SubscriptionTransferred (old SubscriptionId={OldId}, new SubscriptionId={NewId}).")]
        public static partial void SubscriptionRecreatedAfterUnsolicitedGood(
            this ILogger logger,
            Subscription subscription,
            uint oldId,
            uint newId);

        /// <summary>
        /// The exception comes before the subscription because it feeds the entry's exception field
        /// rather than the text; only Subscription and OldId appear in the template.
        /// </summary>
        [LoggerMessage(
            EventId = 406,
            Level = LogLevel.Warning,
            Message = "{Subscription}: recovery after unsolicited Good_SubscriptionTransferred failed (old SubscriptionId={OldId}); the subscription stays dark until the next reconnect or manual recreate.")]
        public static partial void SubscriptionRecoveryAfterUnsolicitedGoodSubscriptionTransferred(
            this ILogger logger,
            System.Exception exception,
            Subscription subscription,
            uint oldId);

        /// <summary>
        /// The whole message is the subscription followed by the state value, so the text depends
        /// on how SubscriptionState renders as a string.
        /// </summary>
        [LoggerMessage(
            EventId = 407,
            Level = LogLevel.Information,
            Message = "{Subscription}: {State}.")]
        public static partial void SubscriptionState(
            this ILogger logger,
            Subscription subscription,
            SubscriptionState state);

        /// <summary>
        /// Logged at Warning with the thrown exception attached; the template names only the
        /// subscription.
        /// </summary>
        [LoggerMessage(
            EventId = 408,
            Level = LogLevel.Warning,
            Message = "{Subscription}: OnSubscriptionStateChangedAsync handler threw.")]
        public static partial void SubscriptionOnSubscriptionStateChangedAsyncHandlerThrew(
            this ILogger logger,
            System.Exception exception,
            Subscription subscription);

        /// <summary>
        /// Logged when the OnAfterCreateAsync hook throws. The partition
        /// continues but the post-create operation did not complete.
        /// </summary>
        [LoggerMessage(
            EventId = 409,
            Level = LogLevel.Warning,
            Message = "{Subscription}: OnAfterCreateAsync hook threw; partition continues but the post-create operation did not complete.")]
        public static partial void SubscriptionOnAfterCreateAsyncHookThrewPartitionContinues(
            this ILogger logger,
            System.Exception exception,
            Subscription subscription);

        /// <summary>
        /// This entry takes no subscription argument, so its text cannot say which subscription's
        /// changes failed; only the exception carries that detail.
        /// </summary>
        [LoggerMessage(
            EventId = 410,
            Level = LogLevel.Error,
            Message = "Failed to apply subscription changes; will retry.")]
        public static partial void FailedApplySubscriptionChangesWillRetry(
            this ILogger logger,
            System.Exception exception);

        /// <summary>
        /// Logged at Debug, so repeated retry failures are hidden unless Debug is enabled. Attempt
        /// is rendered as given, for example "attempt 3".
        /// </summary>
        [LoggerMessage(
            EventId = 411,
            Level = LogLevel.Debug,
            Message = "Retrying subscription changes failed (attempt {Attempt}).")]
        public static partial void RetryingSubscriptionChangesFailedAttemptAttempt(
            this ILogger logger,
            System.Exception exception,
            int attempt);

        /// <summary>
        /// Logged at Information rather than Warning, and with only the exception, so no
        /// subscription or id appears in the text.
        /// </summary>
        [LoggerMessage(
            EventId = 412,
            Level = LogLevel.Information,
            Message = "Deleting subscription on server failed.")]
        public static partial void DeletingSubscriptionServerFailed(
            this ILogger logger,
            System.Exception exception);

        [LoggerMessage(
            EventId = 413,
            Level = LogLevel.Information,
            Message = "{Subscription}: Modified - Publishing is now {New}.")]
        public static partial void SubscriptionModifiedPublishingNowNew(
            this ILogger logger,
            Subscription subscription,
            string? @new);

        [LoggerMessage(
            EventId = 414,
            Level = LogLevel.Information,
            Message = "{Subscription}: Created - Publishing is {New}.")]
        public static partial void SubscriptionCreatedPublishingNew(
            this ILogger logger,
            Subscription subscription,
            string? @new);

        /// <summary>
        /// KeepAliveCount is passed as a uint, so the logged value cannot be negative.
        /// </summary>
        [LoggerMessage(
            EventId = 415,
            Level = LogLevel.Information,
            Message = "{Subscription}: Changed KeepAliveCount to {New}.")]
        public static partial void SubscriptionChangedKeepAliveCountNew(
            this ILogger logger,
            Subscription subscription,
            uint @new);

        /// <summary>
        /// The interval is a TimeSpan and is rendered by its own formatting, not as a bare number.
        /// </summary>
        [LoggerMessage(
            EventId = 416,
            Level = LogLevel.Information,
            Message = "{Subscription}: Changed PublishingInterval to {New}.")]
        public static partial void SubscriptionChangedPublishingIntervalNew(
            this ILogger logger,
            Subscription subscription,
            System.TimeSpan @new);

        /// <summary>
        /// Same shape as the other single-value change events: the subscription plus one uint.
        /// </summary>
        [LoggerMessage(
            EventId = 417,
            Level = LogLevel.Information,
            Message = "{Subscription}: Change MaxNotificationsPerPublish to {New}.")]
        public static partial void SubscriptionChangeMaxNotificationsPerPublishNew(
            this ILogger logger,
            Subscription subscription,
            uint @new);

        /// <summary>
        /// LifetimeCount change, logged as a uint.
        /// </summary>
        [LoggerMessage(
            EventId = 418,
            Level = LogLevel.Information,
            Message = "{Subscription}: Changed LifetimeCount to {New}.")]
        public static partial void SubscriptionChangedLifetimeCountNew(
            this ILogger logger,
            Subscription subscription,
            uint @new);

        /// <summary>
        /// Priority is logged as a uint, whatever narrower type the caller holds.
        /// </summary>
        [LoggerMessage(
            EventId = 419,
            Level = LogLevel.Information,
            Message = "{Subscription}: Changed Priority to {New}.")]
        public static partial void SubscriptionChangedPriorityNew(
            this ILogger logger,
            Subscription subscription,
            uint @new);

        /// <summary>
        /// Unlike event 415, this records both values, for example Old=10 and New=5, so the
        /// adjustment can be traced.
        /// </summary>
        [LoggerMessage(
            EventId = 420,
            Level = LogLevel.Information,
            Message = "{Subscription}: Adjusted KeepAliveCount from {Old} to {New}.")]
        public static partial void SubscriptionAdjustedKeepAliveCountOldNew(
            this ILogger logger,
            Subscription subscription,
            uint old,
            uint @new);

        /// <summary>
        /// Both durations are TimeSpan values, and each is rendered into the ms-labelled
        /// placeholders by TimeSpan formatting.
        /// </summary>
        [LoggerMessage(
            EventId = 421,
            Level = LogLevel.Warning,
            Message = "{Subscription}: A smaller minimum LifetimeInterval {Counter}ms than session timeout {Timeout}ms configured.")]
        public static partial void SubscriptionSmallerMinimumLifetimeIntervalCounterMs(
            this ILogger logger,
            Subscription subscription,
            System.TimeSpan counter,
            System.TimeSpan timeout);

        /// <summary>
        /// Records only the resulting LifetimeCount, whereas events 424 and 425 record both the old
        /// and new values.
        /// </summary>
        [LoggerMessage(
            EventId = 422,
            Level = LogLevel.Information,
            Message = "{Subscription}: Adjusted LifetimeCount to value={New}.")]
        public static partial void SubscriptionAdjustedLifetimeCountValueNew(
            this ILogger logger,
            Subscription subscription,
            uint @new);

        /// <summary>
        /// Logged at Warning with two TimeSpan values, the configured lifetime and the session
        /// timeout.
        /// </summary>
        [LoggerMessage(
            EventId = 423,
            Level = LogLevel.Warning,
            Message = "{Subscription}: Lifetime {LifeTime}ms configured is less than session timeout {Timeout}ms.")]
        public static partial void SubscriptionLifetimeLifeTimeMsConfiguredLess(
            this ILogger logger,
            Subscription subscription,
            System.TimeSpan lifeTime,
            System.TimeSpan timeout);

        /// <summary>
        /// Shares its wording with event 425, so the event id is what tells the two call sites
        /// apart in filters.
        /// </summary>
        [LoggerMessage(
            EventId = 424,
            Level = LogLevel.Information,
            Message = "{Subscription}: Adjusted LifetimeCount from {Old} to {New}. ")]
        public static partial void SubscriptionAdjustedLifetimeCountOldNew(
            this ILogger logger,
            Subscription subscription,
            uint old,
            uint @new);

        /// <summary>
        /// Same parameters and text as event 424 under a different id; search by 425 to find this
        /// call site.
        /// </summary>
        [LoggerMessage(
            EventId = 425,
            Level = LogLevel.Information,
            Message = "{Subscription}: Adjusted LifetimeCount from {Old} to {New}.")]
        public static partial void SubscriptionAdjustedLifetimeCountOldNew2(
            this ILogger logger,
            Subscription subscription,
            uint old,
            uint @new);

        /// <summary>
        /// Takes raw ids instead of a Subscription, so it can be logged when only the numbers are
        /// at hand. StaleId is the id whose delete was skipped.
        /// </summary>
        [LoggerMessage(
            EventId = 426,
            Level = LogLevel.Information,
            Message = "Subscription {SubscriptionId}: skipped deleting stale id {StaleId} because it now belongs to another subscription.")]
        public static partial void SubscriptionSkippedDeleteOfReusedId(
            this ILogger logger,
            uint subscriptionId,
            uint staleId);

        /// <summary>
        /// Logged at Error with the exception attached and only the subscription id in the text.
        /// </summary>
        [LoggerMessage(
            EventId = 427,
            Level = LogLevel.Error,
            Message = "Subscription {SubscriptionId}: failed to recover the messages the server still held after the transfer completed.")]
        public static partial void SubscriptionFailedToRecoverTransferredMessages(
            this ILogger logger,
            System.Exception exception,
            uint subscriptionId);
    }
}
