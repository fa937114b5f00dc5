/*
 * Declares certificate-validation log events as ILogger extension methods whose bodies the
 * LoggerMessage source generator supplies. Each attribute fixes an event id, a level and a message
 * template, and each placeholder binds to the parameter with the same name. Callers invoke these
 * methods instead of formatting strings themselves. Some values reach the log wrapped in
 * RedactionWrapper, while others are passed as given.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua
{
    internal static partial class CertificateValidationCoreLog
    {
        /// <summary>
        /// Event ids 80 to 97 each appear once. This lets a log filter separate events whose text
        /// is identical, such as 81, 84 and 89, or 93, 94 and 95.
        /// </summary>
        [LoggerMessage(EventId = 80, Level = LogLevel.Information, Message = "Could not find application certificate: {ApplicationCert}")]
        public static partial void ApplicationCertificateNotFound(this ILogger logger, string applicationCert);

        /// <summary>
        /// The exception parameter has no placeholder. The generator attaches it to the entry as
        /// the logged exception rather than writing it into the message text.
        /// </summary>
        [LoggerMessage(EventId = 81, Level = LogLevel.Error, Message = "AcceptError callback threw; treating as reject.")]
        public static partial void AcceptErrorCallbackFailed(this ILogger logger, Exception exception);

        [LoggerMessage(EventId = 82, Level = LogLevel.Error, Message = "The domain '{Url}' is not listed in the server certificate.")]
        public static partial void DomainNotInCertificate(this ILogger logger, RedactionWrapper<Uri?> url);

        /// <summary>
        /// Here the certificate is logged as given and only the exception is wrapped. Event 88 does
        /// the reverse: it wraps the certificate and logs the ServiceResult raw.
        /// </summary>
        [LoggerMessage(EventId = 83, Level = LogLevel.Error, Message = "Certificate {Certificate} rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejectedReasonText(this ILogger logger, Security.Certificates.Certificate certificate, RedactionWrapper<ServiceResultException?> serviceResult);

        [LoggerMessage(EventId = 84, Level = LogLevel.Error, Message = "AcceptError callback threw; treating as reject.")]
        public static partial void ValidationHandlerFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Unlike event 83, the wrapped value is a non-nullable ServiceResult rather than a
        /// nullable exception, so the caller must already hold a result.
        /// </summary>
        [LoggerMessage(EventId = 85, Level = LogLevel.Error, Message = "Certificate {Certificate} rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejected(this ILogger logger, Security.Certificates.Certificate certificate, RedactionWrapper<ServiceResult> serviceResult);

        [LoggerMessage(EventId = 86, Level = LogLevel.Error, Message = "Unexpected status {ChainStatus} processing certificate chain.")]
        public static partial void UnexpectedChainStatus(this ILogger logger, string chainStatus);

        [LoggerMessage(EventId = 87, Level = LogLevel.Information, Message = "An unexpected certificate {Subject} was used in the certificate chain.")]
        public static partial void UnexpectedCertificateInChain(this ILogger logger, string subject);

        [LoggerMessage(EventId = 88, Level = LogLevel.Error, Message = "Certificate {Certificate} rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejectedUnredactedReason(this ILogger logger, RedactionWrapper<Security.Certificates.Certificate?> certificate, ServiceResult serviceResult);

        [LoggerMessage(EventId = 89, Level = LogLevel.Error, Message = "AcceptError callback threw; treating as reject.")]
        public static partial void CertificateValidationLog9(this ILogger logger, Exception exception);

        /// <summary>
        /// This uses Information level, so it is dropped under a filter that keeps only warnings
        /// and errors. The rejection events above would still appear under that filter.
        /// </summary>
        [LoggerMessage(EventId = 90, Level = LogLevel.Information, Message = "Auto accepted certificate {Certificate}")]
        public static partial void CertificateAutoAccepted(this ILogger logger, RedactionWrapper<Security.Certificates.Certificate?> certificate);

        /// <summary>
        /// The reason arrives as a plain string, so the caller formats it, and no wrapper applies
        /// to it.
        /// </summary>
        [LoggerMessage(EventId = 91, Level = LogLevel.Error, Message = "Certificate {Certificate} validation failed with suppressible errors but was rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejectedSuppressible(this ILogger logger, RedactionWrapper<Security.Certificates.Certificate?> certificate, string serviceResult);

        /// <summary>
        /// This uses Warning rather than Error, so an issuer store that fails to open is logged
        /// below the rejection events.
        /// </summary>
        [LoggerMessage(EventId = 92, Level = LogLevel.Warning, Message = "Failed to open issuer store: {CertificateStore}")]
        public static partial void IssuerStoreOpenFailed(this ILogger logger, RedactionWrapper<CertificateStoreIdentifier> certificateStore);

        [LoggerMessage(EventId = 93, Level = LogLevel.Warning, Message = "Error suppressed: {Status}: {Information}")]
        public static partial void ErrorSuppressedByAcceptError(this ILogger logger, string status, string information);

        [LoggerMessage(EventId = 94, Level = LogLevel.Warning, Message = "Error suppressed: {Status}: {Information}")]
        public static partial void ErrorSuppressedByValidationHandler(this ILogger logger, string status, string information);

        [LoggerMessage(EventId = 95, Level = LogLevel.Warning, Message = "Error suppressed: {Status}: {Information}")]
        public static partial void ErrorSuppressed(this ILogger logger, string status, string information);

        /// <summary>
        /// This template matches event 97 exactly. Only the level differs, so the method a caller
        /// picks decides whether the line survives an Error-only filter.
        /// </summary>
        [LoggerMessage(EventId = 96, Level = LogLevel.Information, Message = " -- {Result}")]
        public static partial void ResultDetail(this ILogger logger, string result);

        [LoggerMessage(EventId = 97, Level = LogLevel.Error, Message = " -- {Result}")]
        public static partial void ResultDetailError(this ILogger logger, string result);
    }
}
