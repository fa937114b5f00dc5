namespace Opc.Ua
{
    using Microsoft.Extensions.Logging;

    internal static partial class DirectoryCertificateStoreLog
    {
        /// <summary>
        /// Certificate {Thumbprint} added to store.
        /// </summary>
        [LoggerMessage(EventId = 190, Level = LogLevel.Debug,
            Message = @"Certificate {Thumbprint} added to store.")]
        public static partial void CertificateAdded(
            this ILogger logger,
            string thumbprint);
        /// <summary>
        /// Failed to add certificate with thumbprint {Thumbprint} to store {StorePath}.
        /// </summary>
        [LoggerMessage(EventId = 191, Level = LogLevel.Error,
            Message = @"Failed to add certificate with thumbprint {Thumbprint} to store {StorePath}.")]
        public static partial void AddCertificateFailed(
            this ILogger logger,
            System.Exception exception,
            string thumbprint,
            Redaction.RedactionWrapper<string> storePath);
        /// <summary>
        /// Failed to delete {FileName} - force reload.
        /// </summary>
        [LoggerMessage(EventId = 192, Level = LogLevel.Debug,
            Message = @"Failed to delete {FileName} - force reload.")]
        public static partial void DeleteFileFailed(
            this ILogger logger,
            System.Exception exception,
            string fileName);
        /// <summary>
        /// Failed to delete cert [{Thumbprint}], retry.
        /// </summary>
        [LoggerMessage(EventId = 193, Level = LogLevel.Warning,
            Message = @"Failed to delete cert [{Thumbprint}], retry.")]
        public static partial void DeleteCertificateRetry(
            this ILogger logger,
            string thumbprint);
        /// <summary>
        /// Certificate {Thumbprint} removed from store.
        /// </summary>
        [LoggerMessage(EventId = 194, Level = LogLevel.Debug,
            Message = @"Certificate {Thumbprint} removed from store.")]
        public static partial void CertificateRemoved(
            this ILogger logger,
            string thumbprint);
        /// <summary>
        /// Imported the PFX private key for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 195, Level = LogLevel.Information,
            Message = @"Imported the PFX private key for {Certificate}.")]
        public static partial void PfxKeyImported(
            this ILogger logger,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// PFX Private key could not be verified for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 196, Level = LogLevel.Debug,
            Message = @"PFX Private key could not be verified for {Certificate}.")]
        public static partial void PfxKeyNotVerified(
            this ILogger logger,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// Failed to import the PFX private for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 197, Level = LogLevel.Debug,
            Message = @"Failed to import the PFX private for {Certificate}.")]
        public static partial void PfxKeyImportFailed(
            this ILogger logger,
            System.Exception exception,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// Imported the PEM private key for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 198, Level = LogLevel.Information,
            Message = @"Imported the PEM private key for {Certificate}.")]
        public static partial void PemRsaKeyImported(
            this ILogger logger,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// PEM Private key could not be verified for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 199, Level = LogLevel.Debug,
            Message = @"PEM Private key could not be verified for {Certificate}.")]
        public static partial void PemRsaKeyNotVerified(
            this ILogger logger,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// Failed to import the PEM private for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 200, Level = LogLevel.Debug,
            Message = @"Failed to import the PEM private for {Certificate}.")]
        public static partial void PemRsaKeyImportFailed(
            this ILogger logger,
            System.Exception exception,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// Imported the PEM private key for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 201, Level = LogLevel.Information,
            Message = @"Imported the PEM private key for {Certificate}.")]
        public static partial void PemEcdsaKeyImported(
            this ILogger logger,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// PEM Private key could not be verified for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 202, Level = LogLevel.Debug,
            Message = @"PEM Private key could not be verified for {Certificate}.")]
        public static partial void PemEcdsaKeyNotVerified(
            this ILogger logger,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// Failed to import the PEM private for {Certificate}.
        /// </summary>
        [LoggerMessage(EventId = 203, Level = LogLevel.Debug,
            Message = @"Failed to import the PEM private for {Certificate}.")]
        public static partial void PemEcdsaKeyImportFailed(
            this ILogger logger,
            System.Exception exception,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// A private key for the certificate {Certificate} does not exist.
        /// </summary>
        [LoggerMessage(EventId = 204, Level = LogLevel.Error,
            Message = @"A private key for the certificate {Certificate} does not exist.")]
        public static partial void PrivateKeyFileMissing(
            this ILogger logger,
            Security.Certificates.Certificate certificate);
        /// <summary>
        /// Could not load private key for certificate with thumbprint [{Thumbprint}]
        /// </summary>
        [LoggerMessage(EventId = 205, Level = LogLevel.Error,
            Message = @"Could not load private key for certificate with thumbprint [{Thumbprint}]")]
        public static partial void LoadPrivateKeyFailed(
            this ILogger logger,
            System.Exception exception,
            string thumbprint);
        /// <summary>
        /// The private key for the certificate with thumbprint [{Thumbprint}] failed to import.
        /// </summary>
        [LoggerMessage(EventId = 206, Level = LogLevel.Error,
            Message = @"The private key for the certificate with thumbprint [{Thumbprint}] failed to import.")]
        public static partial void PrivateKeyImportFailed(
            this ILogger logger,
            System.Exception exception,
            string thumbprint);
        /// <summary>
        /// The private key for the certificate with thumbprint [{Thumbprint}] failed to import.
        /// </summary>
        [LoggerMessage(EventId = 207, Level = LogLevel.Error,
            Message = @"The private key for the certificate with thumbprint [{Thumbprint}] failed to import.")]
        public static partial void PrivateKeyNotImported(
            this ILogger logger,
            string thumbprint);
        /// <summary>
        /// A Private key for the certificate with thumbprint [{Thumbprint}] was not found.
        /// </summary>
        [LoggerMessage(EventId = 208, Level = LogLevel.Debug,
            Message = @"A Private key for the certificate with thumbprint [{Thumbprint}] was not found.")]
        public static partial void PrivateKeyNotFound(
            this ILogger logger,
            string thumbprint);
        /// <summary>
        /// Retry to import private key for certificate with thumbprint [{Thumbprint}] after {Duration} ms.
        /// </summary>
        [LoggerMessage(EventId = 209, Level = LogLevel.Information,
            Message = @"Retry to import private key for certificate with thumbprint [{Thumbprint}] after {Duration} ms.")]
        public static partial void PrivateKeyImportRetry(
            this ILogger logger,
            string thumbprint,
            int duration);
        /// <summary>
        /// Failed to parse CRL {Crl} in store {StorePath}.
        /// </summary>
        [LoggerMessage(EventId = 210, Level = LogLevel.Error,
            Message = @"Failed to parse CRL {Crl} in store {StorePath}.")]
        public static partial void CrlParseFailed(
            this ILogger logger,
            System.Exception exception,
            string crl,
            string storePath);
        /// <summary>
        /// Failed to parse CRL {Crl} in store {StorePath}.
        /// </summary>
        [LoggerMessage(EventId = 211, Level = LogLevel.Error,
            Message = @"Failed to parse CRL {Crl} in store {StorePath}.")]
        public static partial void DirectoryStoreLog21(
            this ILogger logger,
            System.Exception exception,
            string crl,
            string storePath);
        /// <summary>
        /// Could not load certificate from file: {FilePath}
        /// </summary>
        [LoggerMessage(EventId = 212, Level = LogLevel.Error,
            Message = @"Could not load certificate from file: {FilePath}")]
        public static partial void LoadCertificateFileFailed(
            this ILogger logger,
            System.Exception exception,
            string filePath);
        /// <summary>
        /// Certificate store reloaded from {Path}, {Count} entries.
        /// </summary>
        [LoggerMessage(EventId = 213, Level = LogLevel.Information,
            Message = @"Certificate store reloaded from {Path}, {Count} entries.")]
        public static partial void StoreReloaded(
            this ILogger logger,
            Redaction.RedactionWrapper<string> path,
            int count);
        /// <summary>
        /// The private key of certificate {Thumbprint} is not exportable and was not written to the store. Only the public certificate was stored; the key remains where it resides.
        /// </summary>
        [LoggerMessage(EventId = 214, Level = LogLevel.Warning,
            Message = @"The private key of certificate {Thumbprint} is not exportable and was not written to the store. Only the public certificate was stored; the key remains where it resides.")]
        public static partial void PrivateKeyNotExportableStoringPublicOnly(
            this ILogger logger,
            string thumbprint);
        /// <summary>
        /// Could not update private-key permissions for {Path}; existing private permissions were verified.
        /// </summary>
        [LoggerMessage(EventId = 215, Level = LogLevel.Warning,
            Message = @"Could not update private-key permissions for {Path}; existing private permissions were verified.")]
        public static partial void PrivatePermissionsUnchanged(
            this ILogger logger,
            System.Exception exception,
            Redaction.RedactionWrapper<string> path);
    }
}
