/*
 * Builds and reports audit events for session creation, session activation, method calls and
 * rejected history updates. Each public method picks an event type, a source node, a message and
 * an optional failure, then passes them to Report. Report returns at once unless the server is
 * non-null and auditing is on. Otherwise it fills a new AuditEventState from those values and
 * hands it to the server's ReportAuditEvent. Errors raised while building or sending the event go
 * to a per-caller logging callback instead of propagating.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Reports the audit events of the services when the server audits.
    /// </summary>
    internal static class AuditEvents
    {
        /// <summary>
        /// Reports that a session was created, or that creating one failed.
        /// </summary>
        public static void ReportAuditCreateSessionEvent(
            IServerInternal server,
            string? auditEntryId,
            ISession? session,
            string? secureChannelId,
            ByteString clientCertificate,
            NodeId? authenticationToken,
            double requestedSessionTimeout,
            ILogger logger,
            Exception? exception = null)
        {
            // When there is no session, the event is attributed to the Server object. A null
            // server slips through the null-conditional context lookup and is stopped by the guard
            // in Report.
            Report(
                server,
                server?.DefaultAuditContext,
                ObjectTypeIds.AuditCreateSessionEventType,
                session?.Id ?? ObjectIds.Server,
                "Session/CreateSession",
                auditEntryId,
                exception,
                logger,
                (log, e) => log.ErrorWhileReportingAuditCreateSessionEventEvent(e, session?.Id));
        }

        /// <summary>
        /// Reports that a session was activated, or that activating it failed.
        /// </summary>
        public static void ReportAuditActivateSessionEvent(
            IServerInternal server,
            ILogger logger,
            string? auditEntryId,
            ISession? session,
            UserIdentityToken? userIdentityToken = null,
            Exception? exception = null)
        {
            // Passing an exception marks the event as failed (Status false, severity 500) and
            // appends the exception message to the event text.
            Report(
                server,
                server?.DefaultAuditContext,
                ObjectTypeIds.AuditActivateSessionEventType,
                session?.Id ?? ObjectIds.Server,
                "Session/ActivateSession",
                auditEntryId,
                exception,
                logger,
                (log, e) => log.ErrorWhileReportingAuditActivateSessionEventEvent(e, session?.Id));
        }

        /// <summary>
        /// Reports a method call.
        /// </summary>
        public static void ReportAuditUpdateMethodEvent(
            IAuditEventServer server,
            ISystemContext context,
            NodeId objectId,
            NodeId methodId,
            ArrayOf<Variant> inputArguments,
            string message,
            StatusCode statusCode,
            ILogger logger)
        {
            // Only a bad status code becomes a failure, so good and uncertain results are recorded
            // as successes with severity 100. The caller's message becomes both SourceName and
            // Message, and no client audit entry id is recorded.
            Report(
                server,
                context,
                ObjectTypeIds.AuditUpdateMethodEventType,
                objectId,
                message,
                null,
                StatusCode.IsBad(statusCode) ? new ServiceResultException(statusCode) : null,
                logger,
                (log, e) => log.ErrorWhileReportingAuditEventEvent(e));
        }

        /// <summary>
        /// Reports a rejected history update.
        /// </summary>
        public static void ReportAuditHistoryUpdateRejectedEvent(
            IServerInternal server,
            ISystemContext context,
            HistoryUpdateDetails details,
            StatusCode statusCode,
            ILogger logger,
            bool isAnnotationUpdate)
        {
            // A failure is always supplied here, so every event from this method has Status false
            // and severity 500. Null details fall back to the Server object as the source node.
            Report(
                server,
                context,
                isAnnotationUpdate ? ObjectTypeIds.AuditHistoryAnnotationUpdateEventType : ObjectTypeIds.AuditHistoryUpdateEventType,
                details?.NodeId ?? ObjectIds.Server,
                "HistoryUpdate",
                null,
                new ServiceResultException(statusCode),
                logger,
                (log, e) => log.ErrorWhileReportingAuditHistoryValueUpdateEvent(e));
        }

        /// <summary>
        /// Shared builder: the guard, the event fields and the error handling for every public
        /// report method live here.
        /// </summary>
        private static void Report(
            IAuditEventServer? server,
            ISystemContext? context,
            NodeId eventType,
            NodeId sourceNode,
            string message,
            string? auditEntryId,
            Exception? failure,
            ILogger logger,
            Action<ILogger, Exception> onError)
        {
            if (server == null || !server.Auditing)
            {
                return;
            }

            try
            {
                // An explicit context wins; the server's default audit context is used only when
                // none is given.
                ISystemContext systemContext = context ?? server.DefaultAuditContext;
                var e = new AuditEventState(null);
                e.Create(systemContext, NodeId.Null, new QualifiedName("AuditEvent"), new LocalizedText(message), true);
                // A fresh GUID per event keeps each EventId distinct even when events share a type
                // and source.
                e.EventId.Value = Guid.NewGuid().ToByteArray();
                e.EventType.Value = eventType;
                e.SourceNode.Value = sourceNode;
                e.SourceName.Value = message;
                e.Time.Value = DateTimeUtc.Now;
                e.ReceiveTime.Value = DateTimeUtc.Now;
                // For example, a failed history update whose exception message is "Bad node"
                // yields "HistoryUpdate: Bad node".
                e.Message.Value = new LocalizedText(failure == null ? message : $"{message}: {failure.Message}");
                e.Severity.Value = (ushort)(failure == null ? 100 : 500);
                e.ActionTimeStamp.Value = DateTimeUtc.Now;
                e.Status.Value = failure == null;
                // Only an IServerInternal exposes server URIs, so other IAuditEventServer
                // implementations leave ServerId null.
                e.ServerId.Value = (server as IServerInternal)?.ServerUris.GetString(0);
                e.ClientAuditEntryId.Value = auditEntryId;
                server.ReportAuditEvent(systemContext, e);
            }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                // The exception filter lets OutOfMemoryException propagate. Any other error is
                // only logged, so auditing never interrupts the service call that triggered it.
                onError(logger, e);
            }
        }
    }
}
