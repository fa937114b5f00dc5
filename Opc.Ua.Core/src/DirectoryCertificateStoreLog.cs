/*
 * Declares the structured log events that a directory-based certificate store writes while it adds
 * and removes certificates, imports PFX and PEM private keys, parses CRLs, loads certificate
 * files, reloads its contents and adjusts private-key permissions. Each method is a partial
 * ILogger extension whose body the Microsoft.Extensions.Logging source generator fills in from its
 * LoggerMessage attribute, so callers just call logger.CertificateAdded(thumbprint) and the like.
 * Event IDs run without gaps from 190 to 215. Thumbprints and certificates are tagged
 * ApplicationIdentity and paths are tagged FilePath, so the redaction attributes can treat each
 * kind of value separately.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    internal static partial class DirectoryCertificateStoreLog
    {
        /// <summary>
        /// Routine success is logged at Debug. The generated body checks whether that level is
        /// enabled before it formats anything, so a disabled level costs almost nothing.
        /// </summary>
        [LoggerMessage(
            EventId = 190,
            Level = LogLevel.Debug,
            Message = "Certificate {Thumbprint} added to store.")]
        public static partial void CertificateAdded(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// An Exception parameter is not a template placeholder. The generator attaches it to the
        /// entry as its exception, while thumbprint and storePath fill {Thumbprint} and {StorePath}
        /// by name.
        /// </summary>
        [LoggerMessage(
            EventId = 191,
            Level = LogLevel.Error,
            Message =
                "Failed to add certificate with thumbprint {Thumbprint} to store {StorePath}.")]
        public static partial void AddCertificateFailed(
            this ILogger logger,
            Exception exception,
            [ApplicationIdentity] string thumbprint,
            [FilePath] string storePath);

        /// <summary>
        /// The message says a failed delete forces a reload, which is why this is only Debug: the
        /// store recovers by reading the directory again.
        /// </summary>
        [LoggerMessage(
            EventId = 192,
            Level = LogLevel.Debug,
            Message = "Failed to delete {FileName} - force reload.")]
        public static partial void DeleteFileFailed(
            this ILogger logger,
            Exception exception,
            [FilePath] string fileName);

        /// <summary>
        /// This Warning is for a delete attempt that will be retried, so it carries no exception.
        /// </summary>
        [LoggerMessage(
            EventId = 193,
            Level = LogLevel.Warning,
            Message = "Failed to delete cert [{Thumbprint}], retry.")]
        public static partial void DeleteCertificateRetry(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// Pairs with CertificateAdded (190) as the Debug record of a successful removal.
        /// </summary>
        [LoggerMessage(
            EventId = 194,
            Level = LogLevel.Debug,
            Message = "Certificate {Thumbprint} removed from store.")]
        public static partial void CertificateRemoved(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// Events 195 to 197 cover the PFX key path: imported at Information, not verified at
        /// Debug, and failed with the exception at Debug. Passing the whole Certificate lets the
        /// template show it through the ApplicationIdentity-tagged value.
        /// </summary>
        [LoggerMessage(
            EventId = 195,
            Level = LogLevel.Information,
            Message = "Imported the PFX private key for {Certificate}.")]
        public static partial void PfxKeyImported(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// Used when a key was read but could not be confirmed against the certificate, so no
        /// exception goes with it.
        /// </summary>
        [LoggerMessage(
            EventId = 196,
            Level = LogLevel.Debug,
            Message = "PFX Private key could not be verified for {Certificate}.")]
        public static partial void PfxKeyNotVerified(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// Kept at Debug even though it reports a failure, because it is logged with the exception
        /// from the PFX import attempt.
        /// </summary>
        [LoggerMessage(
            EventId = 197,
            Level = LogLevel.Debug,
            Message = "Failed to import the PFX private for {Certificate}.")]
        public static partial void PfxKeyImportFailed(
            this ILogger logger,
            Exception exception,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// Events 198 to 200 are the RSA PEM path. They share their message texts with the ECDSA
        /// events 201 to 203, so only the event ID tells the key algorithm apart.
        /// </summary>
        [LoggerMessage(
            EventId = 198,
            Level = LogLevel.Information,
            Message = "Imported the PEM private key for {Certificate}.")]
        public static partial void PemRsaKeyImported(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// Same text as 202, so filter on 199 to get only RSA PEM verification misses.
        /// </summary>
        [LoggerMessage(
            EventId = 199,
            Level = LogLevel.Debug,
            Message = "PEM Private key could not be verified for {Certificate}.")]
        public static partial void PemRsaKeyNotVerified(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// The RSA PEM import failure, logged with its exception and the certificate.
        /// </summary>
        [LoggerMessage(
            EventId = 200,
            Level = LogLevel.Debug,
            Message = "Failed to import the PEM private for {Certificate}.")]
        public static partial void PemRsaKeyImportFailed(
            this ILogger logger,
            Exception exception,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// Events 201 to 203 are the ECDSA PEM events, matching 198 to 200 message for message.
        /// </summary>
        [LoggerMessage(
            EventId = 201,
            Level = LogLevel.Information,
            Message = "Imported the PEM private key for {Certificate}.")]
        public static partial void PemEcdsaKeyImported(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// The ECDSA counterpart of 199.
        /// </summary>
        [LoggerMessage(
            EventId = 202,
            Level = LogLevel.Debug,
            Message = "PEM Private key could not be verified for {Certificate}.")]
        public static partial void PemEcdsaKeyNotVerified(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// The ECDSA counterpart of 200, logged with the import exception.
        /// </summary>
        [LoggerMessage(
            EventId = 203,
            Level = LogLevel.Debug,
            Message = "Failed to import the PEM private for {Certificate}.")]
        public static partial void PemEcdsaKeyImportFailed(
            this ILogger logger,
            Exception exception,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// An Error naming the whole certificate when no private key file is present for it.
        /// </summary>
        [LoggerMessage(
            EventId = 204,
            Level = LogLevel.Error,
            Message = "A private key for the certificate {Certificate} does not exist.")]
        public static partial void PrivateKeyFileMissing(
            this ILogger logger,
            [ApplicationIdentity] Certificate certificate);

        /// <summary>
        /// Identifies the certificate only by thumbprint, unlike 195 to 204, and attaches the load
        /// exception.
        /// </summary>
        [LoggerMessage(
            EventId = 205,
            Level = LogLevel.Error,
            Message = "Could not load private key for certificate with thumbprint [{Thumbprint}]")]
        public static partial void LoadPrivateKeyFailed(
            this ILogger logger,
            Exception exception,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// Events 206 and 207 have the same text. 206 is the variant with an exception, 207 the one
        /// without, for when an import fails without throwing.
        /// </summary>
        [LoggerMessage(
            EventId = 206,
            Level = LogLevel.Error,
            Message =
                "The private key for the certificate with thumbprint [{Thumbprint}] failed to import.")]
        public static partial void PrivateKeyImportFailed(
            this ILogger logger,
            Exception exception,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// Has no exception parameter, so the entry carries only the thumbprint.
        /// </summary>
        [LoggerMessage(
            EventId = 207,
            Level = LogLevel.Error,
            Message =
                "The private key for the certificate with thumbprint [{Thumbprint}] failed to import.")]
        public static partial void PrivateKeyNotImported(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// Debug only: a missing key here is reported as a lookup result, not as an error.
        /// </summary>
        [LoggerMessage(
            EventId = 208,
            Level = LogLevel.Debug,
            Message =
                "A Private key for the certificate with thumbprint [{Thumbprint}] was not found.")]
        public static partial void PrivateKeyNotFound(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// duration fills {Duration} and is in milliseconds, as the text says, so a value of 500
        /// logs as "after 500 ms".
        /// </summary>
        [LoggerMessage(
            EventId = 209,
            Level = LogLevel.Information,
            Message =
                "Retry to import private key for certificate with thumbprint [{Thumbprint}] after {Duration} ms.")]
        public static partial void PrivateKeyImportRetry(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint,
            int duration);

        /// <summary>
        /// Both the CRL file and the store path are tagged FilePath, so each is redacted as a path.
        /// </summary>
        [LoggerMessage(
            EventId = 210,
            Level = LogLevel.Error,
            Message = "Failed to parse CRL {Crl} in store {StorePath}.")]
        public static partial void CrlParseFailed(
            this ILogger logger,
            Exception exception,
            [FilePath] string crl,
            [FilePath] string storePath);

        /// <summary>
        /// Has the same template and parameters as CrlParseFailed, but its own event ID 211 lets
        /// filters and dashboards tell the two call sites apart.
        /// </summary>
        [LoggerMessage(
            EventId = 211,
            Level = LogLevel.Error,
            Message = "Failed to parse CRL {Crl} in store {StorePath}.")]
        public static partial void DirectoryStoreLog21(
            this ILogger logger,
            Exception exception,
            [FilePath] string crl,
            [FilePath] string storePath);

        /// <summary>
        /// An Error for one certificate file that failed to load, with the exception and the file's
        /// path.
        /// </summary>
        [LoggerMessage(
            EventId = 212,
            Level = LogLevel.Error,
            Message = "Could not load certificate from file: {FilePath}")]
        public static partial void LoadCertificateFileFailed(
            this ILogger logger,
            Exception exception,
            [FilePath] string filePath);

        /// <summary>
        /// An Information summary written once per reload: count is the number of entries read from
        /// the directory at path.
        /// </summary>
        [LoggerMessage(
            EventId = 213,
            Level = LogLevel.Information,
            Message = "Certificate store reloaded from {Path}, {Count} entries.")]
        public static partial void StoreReloaded(
            this ILogger logger,
            [FilePath] string path,
            int count);

        /// <summary>
        /// The adjacent string literals are joined at compile time into one template with a single
        /// {Thumbprint} placeholder. It is a Warning because the store keeps the public certificate
        /// even though the key could not be exported.
        /// </summary>
        [LoggerMessage(
            EventId = 214,
            Level = LogLevel.Warning,
            Message =
                "The private key of certificate {Thumbprint} is not exportable and was not " +
                "written to the store. Only the public certificate was stored; the key remains " +
                "where it resides.")]
        public static partial void PrivateKeyNotExportableStoringPublicOnly(
            this ILogger logger,
            [ApplicationIdentity] string thumbprint);

        /// <summary>
        /// A Warning, not an Error: the exception shows the permission update failed, but the text
        /// records that the existing private permissions were verified.
        /// </summary>
        [LoggerMessage(
            EventId = 215,
            Level = LogLevel.Warning,
            Message =
                "Could not update private-key permissions for {Path}; existing private permissions were verified.")]
        public static partial void PrivatePermissionsUnchanged(
            this ILogger logger,
            Exception exception,
            [FilePath] string path);
    }
}
