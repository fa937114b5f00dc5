/*
 * Defines extension methods on ILogger for TrustList and certificate-management events. The
 * LoggerMessage source generator writes each partial method body, formatting the template from the
 * arguments. Each method has its own event id, from 540 to 546.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Source-generated logging definitions for the certificate management state.
    /// </summary>
    internal static partial class TrustListLog
    {
        /// <summary>
        /// The CRL fills the Crl placeholder. There is no exception parameter, so only the CRL that
        /// failed to delete is recorded.
        /// </summary>
        [LoggerMessage(
            EventId = 540,
            Level = LogLevel.Error,
            Message = "RemoveCertificate: Failed to delete CRL {Crl}.")]
        public static partial void RemoveCertificateFailedToDeleteCRLCrl(
            this ILogger logger,
            [ApplicationIdentity] Security.Certificates.X509CRL crl);

        /// <summary>
        /// An Exception parameter is attached to the log entry as its exception and is not a
        /// template placeholder. The scope argument may be null.
        /// </summary>
        [LoggerMessage(
            EventId = 541,
            Level = LogLevel.Warning,
            Message = "Failed to notify the certificate manager of the TrustList change for scope {Scope}.")]
        public static partial void TrustListChangeNotifierFailed(
            this ILogger logger,
            Exception ex,
            string? scope);

        /// <summary>
        /// This is logged at Critical level because the message reports that the server
        /// configuration may be left inconsistent.
        /// </summary>
        [LoggerMessage(
            EventId = 542,
            Level = LogLevel.Critical,
            Message = "Failed to restore partially committed TrustList {TrustListId}. Server configuration may be inconsistent.")]
        public static partial void TrustListRollbackFailed(
            this ILogger logger,
            Exception ex,
            NodeId trustListId);

        /// <summary>
        /// This is logged only at Debug level, with the lookup exception attached.
        /// </summary>
        [LoggerMessage(
            EventId = 543,
            Level = LogLevel.Debug,
            Message = "Could not determine whether the Session {SessionId} owning the TrustList handle is alive.")]
        public static partial void TrustListOwnerSessionLookupFailed(
            this ILogger logger,
            Exception ex,
            NodeId sessionId);

        [LoggerMessage(
            EventId = 544,
            Level = LogLevel.Information,
            Message = "Released the TrustList handle abandoned by the closed Session {SessionId}.")]
        public static partial void TrustListAbandonedHandleReleased(
            this ILogger logger,
            NodeId sessionId);

        /// <summary>
        /// The timeout is a double in milliseconds, so passing 30000 logs "after 30000 ms of
        /// inactivity".
        /// </summary>
        [LoggerMessage(
            EventId = 545,
            Level = LogLevel.Information,
            Message = "Closed the TrustList handle {FileHandle} after {ActivityTimeout} ms of inactivity.")]
        public static partial void TrustListHandleClosedAfterInactivity(
            this ILogger logger,
            uint fileHandle,
            double activityTimeout);

        /// <summary>
        /// This is a Warning, not an error. The subject may be null and fills the Subject
        /// placeholder.
        /// </summary>
        [LoggerMessage(
            EventId = 546,
            Level = LogLevel.Warning,
            Message = "AddCertificate added the CA certificate {Subject} without a CRL. RejectUnknownRevocationStatus is enabled, so certificates issued by this CA are rejected until a CRL of the CA is written with the TrustList file.")]
        public static partial void TrustListCaAddedWithoutCrl(
            this ILogger logger,
            [ApplicationIdentity] string? subject);
    }
}
