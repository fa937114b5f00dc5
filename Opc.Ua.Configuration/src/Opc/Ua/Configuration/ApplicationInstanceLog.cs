/*
 * Defines the structured log events that the application instance code writes while it loads
 * configuration, checks, creates and deletes its certificate, and maintains the trusted peer
 * store. Each method is a partial extension on ILogger. The Microsoft.Extensions.Logging source
 * generator builds its body from the LoggerMessage attribute, so a caller writes
 * logger.CheckCertificate(cert) and the generated code handles the level check and message
 * formatting. Event ids run from 0 to 29 without repeats. Parameters holding certificates, URIs,
 * paths, host names or free text carry Opc.Ua.Redaction attributes. The assembly-level suppression
 * allows the file name to differ from the class name.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua;
using Opc.Ua.Redaction;
using Opc.Ua.Security.Certificates;
[assembly:
    System.Diagnostics.CodeAnalysis.SuppressMessage(
        "General",
        "SA1649:File name should match first type name",
        Justification = "Log classes group a set of related log statements.",
        Scope = "file",
        Target = "~F:Opc.Ua.Configuration.ApplicationInstanceLog.LoadingApplicationConfigurationFile"
    )]

namespace Opc.Ua.Configuration
{
    internal static partial class ApplicationInstanceLog
    {
        /// <summary>
        /// An Exception parameter is not a template slot: the generator attaches e to the record as
        /// its exception, so the message has no placeholder for it.
        /// </summary>
        [LoggerMessage(
            EventId = 0,
            Level = LogLevel.Error,
            Message = "Error stopping server during dispose."
        )]
        public static partial void ErrorStoppingServerDuringDispose(
            this ILogger logger,
            Exception e
        );

        [LoggerMessage(
            EventId = 1,
            Level = LogLevel.Information,
            Message = "Checking application instance certificate."
        )]
        public static partial void CheckingApplicationInstanceCertificate(
            this ILogger logger
        );

        /// <summary>
        /// {Certificate} binds to the certificate parameter by name, ignoring case, and
        /// ApplicationIdentity tags that argument with a redaction category.
        /// </summary>
        [LoggerMessage(
            EventId = 2,
            Level = LogLevel.Information,
            Message = "Check certificate: {Certificate}"
        )]
        public static partial void CheckCertificate(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate
        );

        [LoggerMessage(
            EventId = 3,
            Level = LogLevel.Warning,
            Message = "Application Instance certificate auto creation is disabled."
        )]
        public static partial void ApplicationInstanceCertificateAutoCreationDisabled(
            this ILogger logger
        );

        /// <summary>
        /// This member is the Target of the assembly-level SA1649 suppression above, so renaming it
        /// also means editing that target string.
        /// </summary>
        [LoggerMessage(
            EventId = 4,
            Level = LogLevel.Information,
            Message = "Loading application configuration file. {FilePath}"
        )]
        public static partial void LoadingApplicationConfigurationFile(
            this ILogger logger,
            [FilePath] string filePath
        );

        /// <summary>
        /// e becomes the record's exception and filePath fills {FilePath}, so the parameter order
        /// need not follow the template.
        /// </summary>
        [LoggerMessage(
            EventId = 5,
            Level = LogLevel.Error,
            Message = "Could not load configuration file. {FilePath}"
        )]
        public static partial void CouldNotLoadConfigurationFile(
            this ILogger logger,
            Exception e,
            [FilePath] string filePath
        );

        /// <summary>
        /// Stream counterpart of event 4; it has no argument because a stream has no path to
        /// report.
        /// </summary>
        [LoggerMessage(
            EventId = 6,
            Level = LogLevel.Information,
            Message = "Loading application from stream."
        )]
        public static partial void LoadingApplicationFromStream(
            this ILogger logger
        );

        /// <summary>
        /// Stream counterpart of event 5; only the exception is attached.
        /// </summary>
        [LoggerMessage(
            EventId = 7,
            Level = LogLevel.Error,
            Message = "Could not load configuration from stream."
        )]
        public static partial void CouldNotLoadConfigurationFromStream(
            this ILogger logger,
            Exception e
        );

        /// <summary>
        /// Differs from event 2 only in its wording and id; both take the certificate under the
        /// same redaction tag.
        /// </summary>
        [LoggerMessage(
            EventId = 8,
            Level = LogLevel.Information,
            Message = "Check application instance certificate {Certificate}."
        )]
        public static partial void CheckApplicationInstanceCertificate(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate
        );

        /// <summary>
        /// errorMessage is a StatusCode rather than text and has no redaction tag; its value
        /// supplies {ErrorMessage}.
        /// </summary>
        [LoggerMessage(
            EventId = 9,
            Level = LogLevel.Warning,
            Message = "Application Certificate Validation suppressed {ErrorMessage}"
        )]
        public static partial void ApplicationCertificateValidationSuppressed(
            this ILogger logger,
            StatusCode errorMessage
        );

        /// <summary>
        /// Both arguments carry ApplicationIdentity, so the URI gets the same redaction category as
        /// the certificate.
        /// </summary>
        [LoggerMessage(
            EventId = 10,
            Level = LogLevel.Information,
            Message = "Certificate {Certificate} validated for ApplicationUri: {ApplicationUri}")]
        public static partial void CertificateValidatedForApplicationUri(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate,
            [ApplicationIdentity] string applicationUri
        );

        /// <summary>
        /// No arguments; the domain comparison details come from events 12 to 15.
        /// </summary>
        [LoggerMessage(
            EventId = 11,
            Level = LogLevel.Information,
            Message = "Check domains in certificate.")]
        public static partial void CheckDomainsInCertificate(
            this ILogger logger
        );

        /// <summary>
        /// Header for the ServerDomainName entries; event 13's template starts with a space, so
        /// each name prints indented under this line.
        /// </summary>
        [LoggerMessage(
            EventId = 12,
            Level = LogLevel.Information,
            Message = "Server Domain names:")]
        public static partial void ServerDomainNames(
            this ILogger logger
        );

        /// <summary>
        /// NetworkAddress tags each host name separately, one record per name.
        /// </summary>
        [LoggerMessage(
            EventId = 13,
            Level = LogLevel.Information,
            Message = " {ServerDomainName}")]
        public static partial void ServerDomainName(
            this ILogger logger,
            [NetworkAddress] string serverDomainName
        );

        /// <summary>
        /// Header counterpart of event 12 for the names found in the certificate.
        /// </summary>
        [LoggerMessage(
            EventId = 14,
            Level = LogLevel.Information,
            Message = "Certificate Domain names:")]
        public static partial void CertificateDomainNames(
            this ILogger logger
        );

        /// <summary>
        /// Its parameter is named clientDomainName and fills {ClientDomainName}; the leading space
        /// indents it under event 14.
        /// </summary>
        [LoggerMessage(
            EventId = 15,
            Level = LogLevel.Information,
            Message = " {ClientDomainName}")]
        public static partial void ClientDomainName(
            this ILogger logger,
            [NetworkAddress] string clientDomainName
        );

        /// <summary>
        /// Information level, so it is suppressed when the logger's minimum level is Warning or
        /// higher.
        /// </summary>
        [LoggerMessage(
            EventId = 16,
            Level = LogLevel.Information,
            Message = "Creating application instance certificate.")]
        public static partial void CreatingApplicationInstanceCertificate(
            this ILogger logger
        );

        /// <summary>
        /// keySize is a ushort, so it ranges from 0 to 65535; a value of 2048 prints "created for
        /// RSA with key size 2048 bits."
        /// </summary>
        [LoggerMessage(
            EventId = 17,
            Level = LogLevel.Information,
            Message = "Certificate {Certificate} created for RSA with key size {KeySize} bits.")]
        public static partial void CertificateCreatedForRsa(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate,
            ushort keySize
        );

        /// <summary>
        /// curve is an untagged string, so it is printed as given.
        /// </summary>
        [LoggerMessage(
            EventId = 18,
            Level = LogLevel.Information,
            Message = "Certificate {Certificate} created for {Curve}.")]
        public static partial void CertificateCreatedForCurve(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate,
            string curve
        );

        /// <summary>
        /// Like event 10, both the certificate and the URI are tagged ApplicationIdentity.
        /// </summary>
        [LoggerMessage(
            EventId = 19,
            Level = LogLevel.Information,
            Message = "Certificate {Certificate} created for {ApplicationUri}.")]
        public static partial void CertificateCreatedForApplicationUri(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate,
            [ApplicationIdentity] string applicationUri
        );

        /// <summary>
        /// Announces the deletion; event 22 reports its completion for the same certificate.
        /// </summary>
        [LoggerMessage(
            EventId = 20,
            Level = LogLevel.Information,
            Message = "Deleting application instance certificate {Certificate} and private key.")]
        public static partial void DeletingApplicationInstanceCertificate(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate
        );

        /// <summary>
        /// Takes the thumbprint as a string rather than a Certificate, tagged the same way.
        /// </summary>
        [LoggerMessage(
            EventId = 21,
            Level = LogLevel.Information,
            Message = "Application Instance Certificate [{Thumbprint}] deleted from trusted store.")]
        public static partial void ApplicationInstanceCertificateDeletedFromTrustedStore(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint
        );

        /// <summary>
        /// Completion counterpart of event 20.
        /// </summary>
        [LoggerMessage(
            EventId = 22,
            Level = LogLevel.Information,
            Message = "Application certificate {Certificate} and private key deleted.")]
        public static partial void ApplicationCertificateAndPrivateKeyDeleted(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate
        );

        /// <summary>
        /// Warning with no arguments, raised when no trusted peer store is configured.
        /// </summary>
        [LoggerMessage(
            EventId = 23,
            Level = LogLevel.Warning,
            Message = "Trusted peer store not specified.")]
        public static partial void TrustedPeerStoreNotSpecified(
            this ILogger logger
        );

        /// <summary>
        /// Warning with no arguments; any cause is not part of the record.
        /// </summary>
        [LoggerMessage(
            EventId = 24,
            Level = LogLevel.Warning,
            Message = "Could not open trusted peer store.")]
        public static partial void CouldNotOpenTrustedPeerStore(
            this ILogger logger
        );

        /// <summary>
        /// Announces the addition; event 27 confirms it and event 28 reports a failure.
        /// </summary>
        [LoggerMessage(
            EventId = 25,
            Level = LogLevel.Information,
            Message = "Adding application certificate {Certificate} to trusted peer store.")]
        public static partial void AddingApplicationCertificateToTrustedPeerStore(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate
        );

        /// <summary>
        /// Uses the same ApplicationIdentity tagging as the other certificate events.
        /// </summary>
        [LoggerMessage(
            EventId = 26,
            Level = LogLevel.Information,
            Message = "Delete Certificate {Certificate} from trusted store.")]
        public static partial void DeleteCertificateFromTrustedStore(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate
        );

        /// <summary>
        /// No arguments, so the certificate appears only in the preceding event 25.
        /// </summary>
        [LoggerMessage(
            EventId = 27,
            Level = LogLevel.Information,
            Message = "Added application certificate to trusted peer store.")]
        public static partial void AddedApplicationCertificateToTrustedPeerStore(
            this ILogger logger
        );

        /// <summary>
        /// Error level, with the failure text tagged SensitiveText instead of being passed as an
        /// Exception.
        /// </summary>
        [LoggerMessage(
            EventId = 28,
            Level = LogLevel.Error,
            Message = "Could not add certificate to trusted peer store: {ErrorMessage}")]
        public static partial void CouldNotAddCertificateToTrustedPeerStore(
            this ILogger logger,
            [SensitiveText] string errorMessage
        );

        /// <summary>
        /// The fixed suffix marks the outcome; for message "Trust?" the text reads "Approve Message
        /// prompt: Trust? -&gt; Rejected".
        /// </summary>
        [LoggerMessage(
            EventId = 29,
            Level = LogLevel.Error,
            Message = "Approve Message prompt: {Message} -> Rejected")]
        public static partial void ApproveMessagePromptRejected(
            this ILogger logger,
            [SensitiveText] string message
        );
    }
}
