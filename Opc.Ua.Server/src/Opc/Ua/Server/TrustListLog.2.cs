#nullable enable
using System;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Structured log messages emitted by the server-side TrustList file
    /// handling.
    /// </summary>
    internal static partial class TrustListLog
    {
        /// <summary>
        /// An <c>AddCertificate</c> added a CA certificate without a CRL. With
        /// <c>RejectUnknownRevocationStatus</c> enabled, certificates issued
        /// by such a CA are then rejected until a CRL of the CA is written
        /// with the TrustList file.
        /// </summary>
        [LoggerMessage(
            EventId = 546,
            Level = LogLevel.Warning,
            Message = "AddCertificate added the CA certificate {Subject} " +
                "without a CRL. RejectUnknownRevocationStatus is enabled, so " +
                "certificates issued by this CA are rejected until a CRL of " +
                "the CA is written with the TrustList file.")]
        public static partial void TrustListCaAddedWithoutCrl(
            this ILogger logger, string? subject);

        /// <summary>
        /// A partially committed TrustList could not be restored; the server
        /// configuration may be inconsistent.
        /// </summary>
        [LoggerMessage(
            EventId = 542,
            Level = LogLevel.Critical,
            Message = "Failed to restore partially committed TrustList " +
                "{TrustListId}. Server configuration may be inconsistent.")]
        public static partial void TrustListRollbackFailed(
            this ILogger logger,
            Exception ex,
            NodeId trustListId);

        /// <summary>
        /// A CRL could not be deleted while removing a certificate.
        /// </summary>
        [LoggerMessage(
            EventId = 540,
            Level = LogLevel.Error,
            Message = "RemoveCertificate: Failed to delete CRL {Crl}.")]
        public static partial void RemoveCertificateFailedToDeleteCRLCrl(
            this ILogger logger,
            X509CRL crl);

        /// <summary>
        /// The certificate manager could not be notified of a TrustList change.
        /// </summary>
        [LoggerMessage(
            EventId = 541,
            Level = LogLevel.Warning,
            Message = "Failed to notify the certificate manager of the " +
                "TrustList change for scope {Scope}.")]
        public static partial void TrustListChangeNotifierFailed(
            this ILogger logger,
            Exception ex,
            string scope);

        /// <summary>
        /// It could not be determined whether the session owning an open
        /// TrustList file handle is still alive.
        /// </summary>
        [LoggerMessage(
            EventId = 543,
            Level = LogLevel.Debug,
            Message = "Could not determine whether the Session {SessionId} " +
                "owning the TrustList handle is alive.")]
        public static partial void TrustListOwnerSessionLookupFailed(
            this ILogger logger,
            Exception ex,
            NodeId sessionId);

        /// <summary>
        /// A TrustList file handle abandoned by a closed session was released.
        /// </summary>
        [LoggerMessage(
            EventId = 544,
            Level = LogLevel.Information,
            Message = "Released the TrustList handle abandoned by the closed " +
                "Session {SessionId}.")]
        public static partial void TrustListAbandonedHandleReleased(
            this ILogger logger,
            NodeId sessionId);

        /// <summary>
        /// A TrustList file handle was closed because of inactivity.
        /// </summary>
        [LoggerMessage(
            EventId = 545,
            Level = LogLevel.Information,
            Message = "Closed the TrustList handle {FileHandle} after " +
                "{ActivityTimeout} ms of inactivity.")]
        public static partial void TrustListHandleClosedAfterInactivity(
            this ILogger logger,
            uint fileHandle,
            double activityTimeout);
    }
}
