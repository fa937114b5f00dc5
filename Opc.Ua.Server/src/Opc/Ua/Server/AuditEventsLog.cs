#pragma warning disable CS1591
#pragma warning disable CA1305

using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    internal static partial class AuditEventsLog
    {
        /// <summary>
        /// Error while reporting AuditEvent event.
        /// </summary>
        [LoggerMessage(EventId = 30, Level = LogLevel.Error, Message = "Error while reporting AuditEvent event.")]
        public static partial void ErrorWhileReportingAuditEventEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditWriteUpdateEvent event.
        /// </summary>
        [LoggerMessage(EventId = 31, Level = LogLevel.Error, Message = "Error while reporting AuditWriteUpdateEvent event.")]
        public static partial void ErrorWhileReportingAuditWriteUpdateEventEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditHistoryValueUpdateEvent event.
        /// </summary>
        [LoggerMessage(EventId = 32, Level = LogLevel.Error, Message = "Error while reporting AuditHistoryValueUpdateEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryValueUpdateEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditHistoryEventUpdateEvent event.
        /// </summary>
        [LoggerMessage(EventId = 33, Level = LogLevel.Error, Message = "Error while reporting AuditHistoryEventUpdateEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryEventUpdateEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditHistoryRawModifyDeleteEvent event.
        /// </summary>
        [LoggerMessage(EventId = 34, Level = LogLevel.Error, Message = "Error while reporting AuditHistoryRawModifyDeleteEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryRawModifyDeleteEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditHistoryAtTimeDeleteEvent event.
        /// </summary>
        [LoggerMessage(EventId = 35, Level = LogLevel.Error, Message = "Error while reporting AuditHistoryAtTimeDeleteEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryAtTimeDeleteEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditHistoryEventDeleteEvent event.
        /// </summary>
        [LoggerMessage(EventId = 36, Level = LogLevel.Error, Message = "Error while reporting AuditHistoryEventDeleteEvent event.")]
        public static partial void ErrorWhileReportingAuditHistoryEventDeleteEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting ReportAuditCertificateDataMismatch event.
        /// </summary>
        [LoggerMessage(EventId = 37, Level = LogLevel.Error, Message = "Error while reporting ReportAuditCertificateDataMismatch event.")]
        public static partial void ErrorWhileReportingReportAuditCertificateDataMismatch(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting ReportAuditCertificateDataMismatchEvent event.
        /// </summary>
        [LoggerMessage(EventId = 38, Level = LogLevel.Error, Message = "Error while reporting ReportAuditCertificateDataMismatchEvent event.")]
        public static partial void ErrorWhileReportingReportAuditCertificateDataMismatchEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting ReportAuditCancelEvent event.
        /// </summary>
        [LoggerMessage(EventId = 39, Level = LogLevel.Error, Message = "Error while reporting ReportAuditCancelEvent event.")]
        public static partial void ErrorWhileReportingReportAuditCancelEventEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting ReportRoleMappingRuleChangedAuditEvent event.
        /// </summary>
        [LoggerMessage(EventId = 40, Level = LogLevel.Error, Message = "Error while reporting ReportRoleMappingRuleChangedAuditEvent event.")]
        public static partial void ErrorWhileReportingReportRoleMappingRuleChangedAuditEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditCreateSessionEvent event for SessionId {SessionId}.
        /// </summary>
        [LoggerMessage(EventId = 41, Level = LogLevel.Error, Message = "Error while reporting AuditCreateSessionEvent event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditCreateSessionEventEvent(this ILogger logger, System.Exception ex, Opc.Ua.NodeId? sessionId);

        /// <summary>
        /// Error while reporting AuditActivateSessionEvent event for SessionId {SessionId}.
        /// </summary>
        [LoggerMessage(EventId = 42, Level = LogLevel.Error, Message = "Error while reporting AuditActivateSessionEvent event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditActivateSessionEventEvent(this ILogger logger, System.Exception ex, Opc.Ua.NodeId? sessionId);

        /// <summary>
        /// Error while reporting AuditUrlMismatchEvent event for SessionId {SessionId}.
        /// </summary>
        [LoggerMessage(EventId = 43, Level = LogLevel.Error, Message = "Error while reporting AuditUrlMismatchEvent event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditUrlMismatchEventEventFor(this ILogger logger, System.Exception ex, Opc.Ua.NodeId? sessionId);

        /// <summary>
        /// Error while reporting AuditSessionEventState close event for SessionId {SessionId}.
        /// </summary>
        [LoggerMessage(EventId = 44, Level = LogLevel.Error, Message = "Error while reporting AuditSessionEventState close event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditSessionEventStateClose(this ILogger logger, System.Exception ex, Opc.Ua.NodeId? sessionId);

        /// <summary>
        /// Error while reporting AuditSessionEventState restored event for SessionId {SessionId}.
        /// </summary>
        [LoggerMessage(EventId = 45, Level = LogLevel.Error, Message = "Error while reporting AuditSessionEventState restored event for SessionId {SessionId}.")]
        public static partial void ErrorWhileReportingAuditSessionEventStateRestored(this ILogger logger, System.Exception ex, Opc.Ua.NodeId? sessionId);

        /// <summary>
        /// Error while reporting ReportCertificateUpdatedAuditEvent event.
        /// </summary>
        [LoggerMessage(EventId = 46, Level = LogLevel.Error, Message = "Error while reporting ReportCertificateUpdatedAuditEvent event.")]
        public static partial void ErrorWhileReportingReportCertificateUpdatedAuditEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting CertificateUpdateRequestedAuditEvent event.
        /// </summary>
        [LoggerMessage(EventId = 47, Level = LogLevel.Error, Message = "Error while reporting CertificateUpdateRequestedAuditEvent event.")]
        public static partial void ErrorWhileReportingCertificateUpdateRequestedAuditEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditAddNodesEvent event.
        /// </summary>
        [LoggerMessage(EventId = 48, Level = LogLevel.Error, Message = "Error while reporting AuditAddNodesEvent event.")]
        public static partial void ErrorWhileReportingAuditAddNodesEventEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditDeleteNodesEvent event.
        /// </summary>
        [LoggerMessage(EventId = 49, Level = LogLevel.Error, Message = "Error while reporting AuditDeleteNodesEvent event.")]
        public static partial void ErrorWhileReportingAuditDeleteNodesEventEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditAddReferencesEvent event.
        /// </summary>
        [LoggerMessage(EventId = 50, Level = LogLevel.Error, Message = "Error while reporting AuditAddReferencesEvent event.")]
        public static partial void ErrorWhileReportingAuditAddReferencesEventEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditDeleteReferencesEvent event.
        /// </summary>
        [LoggerMessage(EventId = 51, Level = LogLevel.Error, Message = "Error while reporting AuditDeleteReferencesEvent event.")]
        public static partial void ErrorWhileReportingAuditDeleteReferencesEventEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting AuditOpenSecureChannelEvent event.
        /// </summary>
        [LoggerMessage(EventId = 52, Level = LogLevel.Error, Message = "Error while reporting AuditOpenSecureChannelEvent event.")]
        public static partial void ErrorWhileReportingAuditOpenSecureChannelEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting ReportTrustListUpdatedAuditEvent event.
        /// </summary>
        [LoggerMessage(EventId = 53, Level = LogLevel.Error, Message = "Error while reporting ReportTrustListUpdatedAuditEvent event.")]
        public static partial void ErrorWhileReportingReportTrustListUpdatedAuditEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Error while reporting TrustListUpdateRequestedAuditEvent event.
        /// </summary>
        [LoggerMessage(EventId = 54, Level = LogLevel.Error, Message = "Error while reporting TrustListUpdateRequestedAuditEvent event.")]
        public static partial void ErrorWhileReportingTrustListUpdateRequestedAuditEvent(this ILogger logger, System.Exception ex);

        /// <summary>
        /// Audit event sink {Sink} failed.
        /// </summary>
        [LoggerMessage(EventId = 55, Level = LogLevel.Error, Message = "Audit event sink {Sink} failed.")]
        public static partial void AuditEventSinkFailed(this ILogger logger, System.Exception ex, string sink);
    }
}
