/*
 * Declares the error-level log messages that the server writes when reporting an audit event
 * fails, as extension methods on ILogger. Each method is a partial declaration marked with
 * LoggerMessage, so the Microsoft.Extensions.Logging source generator writes its body, and that
 * body checks whether the Error level is enabled before building the entry. Callers pass an
 * exception, which may be null and is attached to the entry rather than formatted into the text.
 * The session-related methods also take a session NodeId that fills the {SessionId} placeholder.
 * Event IDs in this part run from 30 to 54 in declaration order, one per method.
 */
using Microsoft.Extensions.Logging;
using System;

namespace Opc.Ua.Server
{
    static partial class AuditEventsLog
    {
        /// <summary>
        /// IDs here start at 30, and changing one changes the EventId that log consumers see for
        /// the same failure, so filters keyed on the number would stop matching.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 30,
            Message = "Error while reporting AuditEvent event.")]
        public static partial void ErrorWhileReportingAuditEventEvent(
            this ILogger logger, Exception? ex);

        /// <summary>
        /// Passing null for ex still writes the entry, just without an exception attached; the
        /// message text stays fixed because it has no placeholders.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 31,
            Message = "Error while reporting AuditWriteUpdateEvent event.")]
        public static partial void ErrorWhileReportingAuditWriteUpdateEventEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 32,
            Message = "Error while reporting AuditHistoryValueUpdateEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryValueUpdateEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 33,
            Message = "Error while reporting AuditHistoryEventUpdateEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryEventUpdateEvent(
            this ILogger logger, Exception? ex);

        /// <summary>
        /// The raw modify and delete case has its own ID (34), separate from the at-time delete
        /// (35) and event delete (36) cases below, so each history delete path can be told apart in
        /// the logs.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 34,
            Message = "Error while reporting AuditHistoryRawModifyDeleteEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryRawModifyDeleteEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 35,
            Message = "Error while reporting AuditHistoryAtTimeDeleteEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryAtTimeDeleteEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 36,
            Message = "Error while reporting AuditHistoryEventDeleteEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryEventDeleteEvent(
            this ILogger logger, Exception? ex);

        /// <summary>
        /// IDs 37 and 38 go to two messages whose text differs only by the trailing word Event, so
        /// the ID is the clearer way to tell these two entries apart.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 37,
            Message = "Error while reporting ReportAuditCertificateDataMismatch event.")]
        public static partial void ErrorWhileReportingReportAuditCertificateDataMismatch(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 38,
            Message = "Error while reporting ReportAuditCertificateDataMismatchEvent event.")]
        public static partial void ErrorWhileReportingReportAuditCertificateDataMismatchEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 39,
            Message = "Error while reporting ReportAuditCancelEvent event.")]
        public static partial void ErrorWhileReportingReportAuditCancelEventEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 40,
            Message = "Error while reporting ReportRoleMappingRuleChangedAuditEvent event.")]
        public static partial void ErrorWhileReportingReportRoleMappingRuleChangedAuditEvent(
            this ILogger logger, Exception? ex);

        /// <summary>
        /// The {SessionId} placeholder binds to the sessionId parameter by name, ignoring case;
        /// renaming the parameter without changing the template stops the generator from compiling
        /// the method.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 41,
            Message = "Error while reporting AuditCreateSessionEvent event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditCreateSessionEventEvent(
            this ILogger logger, Exception? ex, NodeId? sessionId);

        [LoggerMessage(Level = LogLevel.Error, EventId = 42,
            Message = "Error while reporting AuditActivateSessionEvent event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditActivateSessionEventEvent(
            this ILogger logger, Exception? ex, NodeId? sessionId);

        /// <summary>
        /// The method name differs in form from its neighbours, but like IDs 41 to 45 it logs the
        /// session NodeId through the same {SessionId} placeholder.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 43,
            Message = "Error while reporting AuditUrlMismatchEvent event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditUrlMismatchEventEventFor(
            this ILogger logger, Exception? ex, NodeId? sessionId);

        /// <summary>
        /// Close (44) and restored (45) share the AuditSessionEventState wording and differ only by
        /// one word in the text and by their IDs.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 44,
            Message = "Error while reporting AuditSessionEventState close event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditSessionEventStateClose(
            this ILogger logger, Exception? ex, NodeId? sessionId);

        [LoggerMessage(Level = LogLevel.Error, EventId = 45,
            Message = "Error while reporting AuditSessionEventState restored event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditSessionEventStateRestored(
            this ILogger logger, Exception? ex, NodeId? sessionId);

        /// <summary>
        /// From here on the messages take no session, so only the exception and the fixed text
        /// reach the log.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 46,
            Message = "Error while reporting ReportCertificateUpdatedAuditEvent event.")]
        public static partial void ErrorWhileReportingReportCertificateUpdatedAuditEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 47,
            Message = "Error while reporting CertificateUpdateRequestedAuditEvent event.")]
        public static partial void ErrorWhileReportingCertificateUpdateRequestedAuditEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 48,
            Message = "Error while reporting AuditAddNodesEvent event.")]
        public static partial void ErrorWhileReportingAuditAddNodesEventEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 49,
            Message = "Error while reporting AuditDeleteNodesEvent event.")]
        public static partial void ErrorWhileReportingAuditDeleteNodesEventEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 50,
            Message = "Error while reporting AuditAddReferencesEvent event.")]
        public static partial void ErrorWhileReportingAuditAddReferencesEventEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 51,
            Message = "Error while reporting AuditDeleteReferencesEvent event.")]
        public static partial void ErrorWhileReportingAuditDeleteReferencesEventEvent(
            this ILogger logger, Exception? ex);

        /// <summary>
        /// Secure channel failures use ID 52; like the other no-session messages, nothing else
        /// identifies which channel was involved.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 52,
            Message = "Error while reporting AuditOpenSecureChannelEvent event.")]
        public static partial void ErrorWhileReportingAuditOpenSecureChannelEvent(
            this ILogger logger, Exception? ex);

        [LoggerMessage(Level = LogLevel.Error, EventId = 53,
            Message = "Error while reporting ReportTrustListUpdatedAuditEvent event.")]
        public static partial void ErrorWhileReportingReportTrustListUpdatedAuditEvent(
            this ILogger logger, Exception? ex);

        /// <summary>
        /// ID 54 is the highest in this part, and the trust list pair (53 and 54) follows the same
        /// one-ID-per-message pattern as the certificate pair at 46 and 47.
        /// </summary>
        [LoggerMessage(Level = LogLevel.Error, EventId = 54,
            Message = "Error while reporting TrustListUpdateRequestedAuditEvent event.")]
        public static partial void ErrorWhileReportingTrustListUpdateRequestedAuditEvent(
            this ILogger logger, Exception? ex);
    }
}
