/*
 * Declares structured log events for certificate validation as ILogger extension methods. The
 * Microsoft.Extensions.Logging source generator writes each method body from its LoggerMessage
 * attribute. Each method has its own fixed event ID from 80 to 97, so a caller picks a method
 * rather than passing a level or format string. Parameters carry attributes from Opc.Ua.Redaction
 * that mark what kind of data each placeholder holds.
 */
namespace Opc.Ua
{
    using Microsoft.Extensions.Logging;
    using Opc.Ua.Redaction;
    using Opc.Ua.Security.Certificates;

    internal static partial class CertificateValidationCoreLog
    {
        /// <summary>
        /// Each placeholder in a template must match a parameter name, or the generator reports a
        /// diagnostic at build time; here {ApplicationCert} binds to applicationCert.
        /// </summary>
        [LoggerMessage(EventId = 80, Level = LogLevel.Information, Message = "Could not find application certificate: {ApplicationCert}")]
        public static partial void ApplicationCertificateNotFound(this ILogger logger, [ApplicationIdentity] string applicationCert);

        /// <summary>
        /// An Exception parameter that the template does not name is attached to the log entry as
        /// its exception rather than formatted into the message text.
        /// </summary>
        [LoggerMessage(EventId = 81, Level = LogLevel.Error, Message = "AcceptError callback threw; treating as reject.")]
        public static partial void AcceptErrorCallbackFailed(this ILogger logger, System.Exception exception);

        [LoggerMessage(EventId = 82, Level = LogLevel.Error, Message = "The domain '{Url}' is not listed in the server certificate.")]
        public static partial void DomainNotInCertificate(this ILogger logger, [NetworkAddress] System.Uri? url);

        [LoggerMessage(EventId = 83, Level = LogLevel.Error, Message = "Certificate {Certificate} rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejectedReasonText(this ILogger logger, [ApplicationIdentity] Certificate? certificate, [SensitiveText] string? serviceResult);

        /// <summary>
        /// Events 81, 84 and 89 share this exact text, so only the event ID and method name let a
        /// log reader tell their call sites apart.
        /// </summary>
        [LoggerMessage(EventId = 84, Level = LogLevel.Error, Message = "AcceptError callback threw; treating as reject.")]
        public static partial void ValidationHandlerFailed(this ILogger logger, System.Exception exception);

        /// <summary>
        /// Event 83 takes the reason as preformatted text, while this event takes the ServiceResult
        /// itself and leaves its formatting to the logger.
        /// </summary>
        [LoggerMessage(EventId = 85, Level = LogLevel.Error, Message = "Certificate {Certificate} rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejected(this ILogger logger, [ApplicationIdentity] Certificate? certificate, [SensitiveText] ServiceResult? serviceResult);

        [LoggerMessage(EventId = 86, Level = LogLevel.Error, Message = "Unexpected status {ChainStatus} processing certificate chain.")]
        public static partial void UnexpectedChainStatus(this ILogger logger, string chainStatus);

        [LoggerMessage(EventId = 87, Level = LogLevel.Information, Message = "An unexpected certificate {Subject} was used in the certificate chain.")]
        public static partial void UnexpectedCertificateInChain(this ILogger logger, [ApplicationIdentity] string subject);

        /// <summary>
        /// Uses the same text and level as event 85, but here the ServiceResult parameter has no
        /// SensitiveText attribute.
        /// </summary>
        [LoggerMessage(EventId = 88, Level = LogLevel.Error, Message = "Certificate {Certificate} rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejectedUnredactedReason(this ILogger logger, [ApplicationIdentity] Certificate? certificate, ServiceResult? serviceResult);

        [LoggerMessage(EventId = 89, Level = LogLevel.Error, Message = "AcceptError callback threw; treating as reject.")]
        public static partial void CertificateValidationLog9(this ILogger logger, System.Exception exception);

        [LoggerMessage(EventId = 90, Level = LogLevel.Information, Message = "Auto accepted certificate {Certificate}")]
        public static partial void CertificateAutoAccepted(this ILogger logger, [ApplicationIdentity] Certificate? certificate);

        [LoggerMessage(EventId = 91, Level = LogLevel.Error, Message = "Certificate {Certificate} validation failed with suppressible errors but was rejected. Reason={ServiceResult}.")]
        public static partial void CertificateRejectedSuppressible(this ILogger logger, [ApplicationIdentity] Certificate? certificate, [SensitiveText] string? serviceResult);

        /// <summary>
        /// The store identifier carries the FilePath attribute rather than ApplicationIdentity.
        /// </summary>
        [LoggerMessage(EventId = 92, Level = LogLevel.Warning, Message = "Failed to open issuer store: {CertificateStore}")]
        public static partial void IssuerStoreOpenFailed(this ILogger logger, [FilePath] CertificateStoreIdentifier certificateStore);

        /// <summary>
        /// Events 93, 94 and 95 share one Warning template with two string placeholders, and
        /// neither string has a redaction attribute.
        /// </summary>
        [LoggerMessage(EventId = 93, Level = LogLevel.Warning, Message = "Error suppressed: {Status}: {Information}")]
        public static partial void ErrorSuppressedByAcceptError(this ILogger logger, string status, string information);

        [LoggerMessage(EventId = 94, Level = LogLevel.Warning, Message = "Error suppressed: {Status}: {Information}")]
        public static partial void ErrorSuppressedByValidationHandler(this ILogger logger, string status, string information);

        [LoggerMessage(EventId = 95, Level = LogLevel.Warning, Message = "Error suppressed: {Status}: {Information}")]
        public static partial void ErrorSuppressed(this ILogger logger, string status, string information);

        /// <summary>
        /// The leading " -- " in this template and the next marks detail lines that follow another
        /// record. Event 96 logs at Information and 97 at Error, with the same text.
        /// </summary>
        [LoggerMessage(EventId = 96, Level = LogLevel.Information, Message = " -- {Result}")]
        public static partial void ResultDetail(this ILogger logger, [SensitiveText] string result);

        [LoggerMessage(EventId = 97, Level = LogLevel.Error, Message = " -- {Result}")]
        public static partial void ResultDetailError(this ILogger logger, [SensitiveText] string result);
    }
}
