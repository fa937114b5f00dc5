/*
 * Keeps certificates, their private keys and CRLs as files under one directory, in the certs,
 * private and crl subfolders. Certificate operations take a single semaphore and go through Load,
 * which rebuilds a thumbprint-keyed cache of parsed certificates whenever the certs or private
 * folder has a newer write time than at the last load. Methods that write reset the stored check
 * time so the next call reloads. Private keys are found by matching base file names, imported on
 * demand from PKCS#12 or PEM, and then checked against the public certificate. CRLs are not
 * cached: each call reads the crl folder again, and a CRL is only added when a store certificate
 * verifies its signature.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// A certificate store in a directory: public certificates in certs/ (DER), private keys in
    /// private/ (PKCS#12, or PEM next to a PEM certificate), CRLs in crl/. The store caches what
    /// it read and reloads when a folder changed.
    /// </summary>
    public sealed class DirectoryCertificateStore : ICertificateStore
    {
        /// <summary>
        /// Number of retries after the first failed attempt in DeleteAsync and in private key
        /// loading, so each tries up to four times.
        /// </summary>
        private const int kRetries = 3;
        /// <summary>
        /// Pause between those attempts, in milliseconds as passed to Task.Delay.
        /// </summary>
        private const int kRetryDelay = 100;
        private readonly ILogger m_logger;
        private readonly DirectoryInfo m_directory;
        private readonly DirectoryInfo m_certificateSubdir;
        private readonly DirectoryInfo m_privateKeySubdir;
        private readonly DirectoryInfo m_crlSubdir;
        /// <summary>
        /// Held by every certificate operation so only one at a time reads or changes the cache and
        /// the certs and private folders. SemaphoreSlim is not reentrant, so methods holding it
        /// call Load directly. The CRL methods do not take it.
        /// </summary>
        private readonly SemaphoreSlim m_lock = new(1, 1);
        /// <summary>
        /// Certificates parsed at the last load, keyed by thumbprint without regard to case; null
        /// until the first load and after ClearCache.
        /// </summary>
        private Dictionary<string, Entry>? m_certificates;
        /// <summary>
        /// Newest write time of the certs and private folders seen by the last load;
        /// DateTime.MinValue makes the next Load rebuild as long as either folder exists.
        /// </summary>
        private DateTime m_lastDirectoryCheck;

        /// <summary>
        /// One certificate from the certs folder, with the file it came from and, if found, its key
        /// file in private/.
        /// </summary>
        private sealed class Entry
        {
            public required Certificate Certificate { get; init; }
            public required FileInfo CertificateFile { get; init; }
            /// <summary>
            /// Null when no key file with the same base name existed at load time, or when the
            /// store holds no private keys.
            /// </summary>
            public FileInfo? PrivateKeyFile { get; set; }
        }

        /// <summary>
        /// Opens a store at a path; special folder names in it are replaced.
        /// </summary>
        public DirectoryCertificateStore(string storePath, bool noPrivateKeys, ITelemetryContext telemetry)
        {
            if (string.IsNullOrEmpty(storePath))
            {
                throw new ArgumentException("A store path is required.", nameof(storePath));
            }
            m_logger = telemetry.CreateLogger<DirectoryCertificateStore>();
            StorePath = storePath;
            NoPrivateKeys = noPrivateKeys;
            // Subfolder paths are derived from the resolved path; nothing is created on disk here,
            // and the folders are made when something is first written to them.
            m_directory = new DirectoryInfo(Utils.ReplaceSpecialFolderNames(storePath));
            m_certificateSubdir = new DirectoryInfo(Path.Combine(m_directory.FullName, "certs"));
            m_privateKeySubdir = new DirectoryInfo(Path.Combine(m_directory.FullName, "private"));
            m_crlSubdir = new DirectoryInfo(Path.Combine(m_directory.FullName, "crl"));
        }

        /// <inheritdoc/>
        public string StoreType => CertificateStoreType.Directory;

        /// <inheritdoc/>
        public string StorePath { get; }

        /// <inheritdoc/>
        public bool NoPrivateKeys { get; }

        /// <summary>
        /// The absolute directory of the store.
        /// </summary>
        public DirectoryInfo Directory => m_directory;

        /// <inheritdoc/>
        public bool SupportsLoadPrivateKey => !NoPrivateKeys;

        /// <inheritdoc/>
        public bool SupportsCRLs => true;

        /// <inheritdoc/>
        public void Dispose()
        {
            // Disposes the cached certificates, then the semaphore; later calls fail when they try
            // to take the lock.
            ClearCache();
            m_lock.Dispose();
        }

        /// <summary>
        /// Disposes every cached certificate and drops the dictionary, so the next Load reads all
        /// files again.
        /// </summary>
        private void ClearCache()
        {
            if (m_certificates != null)
            {
                foreach (Entry entry in m_certificates.Values)
                {
                    entry.Certificate.Dispose();
                }
                m_certificates = null;
            }
        }

        /// <inheritdoc/>
        public async Task<CertificateCollection> EnumerateAsync(CancellationToken ct = default)
        {
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                // Lists every certificate that Load parsed, one per thumbprint, after a reload if
                // a folder changed.
                return new CertificateCollection(Load().Values.Select(e => e.Certificate));
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async Task<CertificateCollection> FindByThumbprintAsync(string thumbprint, CancellationToken ct = default)
        {
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                var result = new CertificateCollection();
                // A null or empty thumbprint yields an empty collection; the lookup ignores case
                // because the dictionary compares thumbprints case-insensitively.
                if (!string.IsNullOrEmpty(thumbprint) && Load().TryGetValue(thumbprint.ToUpperInvariant(), out Entry? entry))
                {
                    result.Add(entry.Certificate);
                }
                return result;
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async Task AddAsync(Certificate certificate, char[]? password = null, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(certificate);
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                // The check runs on a fresh Load, so a file placed in the folder by hand since the
                // last call also counts; the comparison ignores case.
                if (Load().ContainsKey(certificate.Thumbprint))
                {
                    throw new ServiceResultException(StatusCodes.BadEntryExists,
                        "A certificate with the same thumbprint is already in the store.");
                }
                // The name is "<common name> [<thumbprint>]". FindPrivateKeyFile later looks for
                // the same name with .pfx, which keeps the certificate and its key linked.
                string fileName = GetFileName(certificate);
                try
                {
                    // Create does nothing when the folder already exists.
                    m_certificateSubdir.Create();
                    await File.WriteAllBytesAsync(Path.Combine(m_certificateSubdir.FullName, fileName + ".der"), certificate.RawData, ct)
                        .ConfigureAwait(false);
                    // Public-only certificates, and stores without private keys, get just the DER
                    // file.
                    if (certificate.HasPrivateKey && !NoPrivateKeys)
                    {
                        WritePrivateKey(certificate, fileName, password);
                    }
                }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException or CryptographicException)
                {
                    // Only file-system and crypto failures are wrapped as BadUnexpectedError. The
                    // BadSecurityChecksFailed from SetPrivatePermissions is not in this filter and
                    // leaves the method unchanged.
                    m_logger.AddCertificateFailed(e, certificate.Thumbprint, StorePath);
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError, "The certificate could not be added to the store.", e);
                }
                m_logger.CertificateAdded(certificate.Thumbprint);
                // Forces the next Load to rebuild even if the folder's write time did not advance
                // past the stored check time.
                m_lastDirectoryCheck = DateTime.MinValue;
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <summary>
        /// Exports the certificate with its key as PKCS#12 under the given password, writes it as
        /// private/&lt;name&gt;.pfx and restricts the file to its owner.
        /// </summary>
        private void WritePrivateKey(Certificate certificate, string fileName, char[]? password)
        {
            byte[] pfx;
            try
            {
                // A null password exports without one.
                pfx = certificate.ExportPkcs12(password == null ? null : new string(password));
            }
            catch (CryptographicException)
            {
                // A key held by the platform that may not leave it stays where it is.
                m_logger.PrivateKeyNotExportableStoringPublicOnly(certificate.Thumbprint);
                // AddAsync has already written the DER file, so the store keeps the public
                // certificate without a key file.
                return;
            }
            m_privateKeySubdir.Create();
            string path = Path.Combine(m_privateKeySubdir.FullName, fileName + ".pfx");
            File.WriteAllBytes(path, pfx);
            // Permissions are set on the finished file; if they cannot be narrowed, this may throw
            // BadSecurityChecksFailed.
            SetPrivatePermissions(path);
        }

        /// <summary>
        /// On non-Windows systems, gives the owner read and write and nothing else (0600); Windows
        /// files keep their inherited access.
        /// </summary>
        private void SetPrivatePermissions(string path)
        {
            if (OperatingSystem.IsWindows())
            {
                return;
            }
            try
            {
                File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite);
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                // If the mode cannot be changed, the file is still accepted when it already grants
                // no read or write to group or others. For example, 0600 is logged and kept, while
                // 0644 has GroupRead and OtherRead set and throws. Execute bits are not checked.
                UnixFileMode mode = File.GetUnixFileMode(path);
                if ((mode & (UnixFileMode.GroupRead | UnixFileMode.GroupWrite | UnixFileMode.OtherRead | UnixFileMode.OtherWrite)) != 0)
                {
                    throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed,
                        "The private key file cannot be made private.", e);
                }
                m_logger.PrivatePermissionsUnchanged(e, path);
            }
        }

        /// <inheritdoc/>
        public async Task<bool> DeleteAsync(string thumbprint, CancellationToken ct = default)
        {
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                // An unknown, null or empty thumbprint returns false without touching the disk.
                if (string.IsNullOrEmpty(thumbprint) || !Load().TryGetValue(thumbprint.ToUpperInvariant(), out Entry? entry))
                {
                    return false;
                }
                // Attempts 0, 1 and 2 retry an IOException after 100 ms. On attempt 3 the filter
                // is false and the exception propagates, so there are up to four tries in all.
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        // The certificate file goes first, then the key file. FileInfo.Delete does
                        // not throw for a file that is already gone, so a retry after a partial
                        // delete moves on to the key file.
                        entry.CertificateFile.Delete();
                        entry.PrivateKeyFile?.Delete();
                        break;
                    }
                    catch (IOException) when (attempt < kRetries)
                    {
                        m_logger.DeleteCertificateRetry(thumbprint);
                        // The delay honours the token, so cancelling here throws instead of
                        // retrying.
                        await Task.Delay(kRetryDelay, ct).ConfigureAwait(false);
                    }
                }
                m_logger.CertificateRemoved(thumbprint);
                m_lastDirectoryCheck = DateTime.MinValue;
                return true;
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async Task AddRejectedAsync(CertificateCollection certificates, int maxCertificates, CancellationToken ct = default)
        {
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                // The existing entries let a rejected certificate that is already stored overwrite
                // its own file instead of getting a second copy.
                Dictionary<string, Entry> existing = Load();
                m_certificateSubdir.Create();
                foreach (Certificate certificate in certificates)
                {
                    string path = existing.TryGetValue(certificate.Thumbprint, out Entry? entry)
                        ? entry.CertificateFile.FullName
                        : Path.Combine(m_certificateSubdir.FullName, GetFileName(certificate) + ".der");
                    await File.WriteAllBytesAsync(path, certificate.RawData, ct).ConfigureAwait(false);
                    // The write time is set to now so the certificate counts as newest in the
                    // pruning below, even when the bytes did not change.
                    File.SetLastWriteTimeUtc(path, DateTime.UtcNow);
                }
                // A limit of zero or less keeps every file. With a limit of 5 and seven .der
                // files, the five most recently written stay and the two oldest are deleted. Files
                // with .pem or .crt extensions and key files are neither counted nor removed.
                if (maxCertificates > 0)
                {
                    // The oldest files beyond the limit go.
                    foreach (FileInfo file in m_certificateSubdir.GetFiles("*.der")
                        .OrderByDescending(f => f.LastWriteTimeUtc)
                        .Skip(maxCertificates))
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch (IOException e)
                        {
                            // A file that cannot be deleted is logged and left in place, so the
                            // folder can stay above the limit until a later call.
                            m_logger.DeleteFileFailed(e, file.Name);
                        }
                    }
                }
                m_lastDirectoryCheck = DateTime.MinValue;
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async Task<Certificate?> LoadPrivateKeyAsync(
            string? thumbprint,
            string? subject,
            string? applicationUri,
            NodeId certificateType,
            char[]? password,
            CancellationToken ct = default)
        {
            // Returns null before taking the lock when the store holds no private keys.
            if (NoPrivateKeys)
            {
                return null;
            }
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                foreach (Entry entry in Load().Values)
                {
                    Certificate certificate = entry.Certificate;
                    // A thumbprint, when given, is the only criterion; subject, application URI
                    // and type are then ignored.
                    if (!string.IsNullOrEmpty(thumbprint))
                    {
                        if (!string.Equals(certificate.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                    }
                    else if (!Matches(certificate, subject, applicationUri, certificateType))
                    {
                        continue;
                    }
                    // A candidate whose key is missing or fails to import returns null here, and
                    // the search moves on to the next matching entry.
                    Certificate? withKey = await LoadPrivateKeyAsync(entry, password, ct).ConfigureAwait(false);
                    if (withKey != null)
                    {
                        return withKey;
                    }
                }
                // Only a thumbprint search logs a miss; a search by subject or URI returns null
                // silently.
                if (!string.IsNullOrEmpty(thumbprint))
                {
                    m_logger.PrivateKeyNotFound(thumbprint);
                }
                return null;
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <summary>
        /// Every criterion that is given must hold: a non-empty subject must match, a non-empty URI
        /// must be among the certificate's application URIs, and a non-null type must validate.
        /// With all three empty or null, any certificate matches.
        /// </summary>
        private static bool Matches(Certificate certificate, string? subjectName, string? applicationUri, NodeId certificateType)
        {
            if (!string.IsNullOrEmpty(subjectName) && !CertificateIdentifier.MatchesSubject(certificate, subjectName))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(applicationUri) &&
                !X509Utils.GetApplicationUrisFromCertificate(certificate).Contains(applicationUri))
            {
                return false;
            }
            return certificateType.IsNull || CertificateIdentifier.ValidateCertificateType(certificate, certificateType);
        }

        /// <summary>
        /// Imports one entry's key file as PEM when its extension is .pem, and as PKCS#12
        /// otherwise.
        /// </summary>
        private async Task<Certificate?> LoadPrivateKeyAsync(Entry entry, char[]? password, CancellationToken ct)
        {
            Certificate certificate = entry.Certificate;
            FileInfo? keyFile = entry.PrivateKeyFile;
            // An entry without a key file is logged and returns null.
            if (keyFile == null || !keyFile.Exists)
            {
                m_logger.PrivateKeyFileMissing(certificate);
                return null;
            }
            // Uses the same retry scheme as DeleteAsync: three IOException retries 100 ms apart. A
            // fourth IOException, like any crypto or access error, is caught by the second handler
            // and becomes null.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    Certificate? loaded = keyFile.Extension.Equals(".pem", StringComparison.OrdinalIgnoreCase)
                        ? ImportPem(entry, keyFile, password)
                        : ImportPfx(certificate, keyFile, password);
                    // Null means the key file was read but did not yield a verified key.
                    if (loaded == null)
                    {
                        m_logger.PrivateKeyNotImported(certificate.Thumbprint);
                    }
                    return loaded;
                }
                catch (IOException e) when (attempt < kRetries)
                {
                    m_logger.LoadPrivateKeyFailed(e, certificate.Thumbprint);
                    m_logger.PrivateKeyImportRetry(certificate.Thumbprint, kRetryDelay);
                    await Task.Delay(kRetryDelay, ct).ConfigureAwait(false);
                }
                catch (Exception e) when (e is IOException or CryptographicException or UnauthorizedAccessException)
                {
                    m_logger.PrivateKeyImportFailed(e, certificate.Thumbprint);
                    return null;
                }
            }
        }

        /// <summary>
        /// Loads the PKCS#12 file with an exportable key. It accepts the result only if the
        /// certificate inside has the entry's thumbprint and a key matching the entry's public key;
        /// a wrong password or a corrupt file yields null.
        /// </summary>
        private Certificate? ImportPfx(Certificate certificate, FileInfo keyFile, char[]? password)
        {
            Certificate loaded;
            try
            {
                loaded = Certificate.From(X509CertificateLoader.LoadPkcs12FromFile(
                    keyFile.FullName,
                    password == null ? null : new string(password),
                    X509KeyStorageFlags.Exportable));
            }
            catch (CryptographicException e)
            {
                m_logger.PfxKeyImportFailed(e, certificate);
                return null;
            }
            // The loaded instance is disposed on rejection because the caller never receives it.
            if (!string.Equals(loaded.Thumbprint, certificate.Thumbprint, StringComparison.OrdinalIgnoreCase) ||
                !X509Utils.VerifyKeyPair(certificate, loaded))
            {
                m_logger.PfxKeyNotVerified(certificate);
                loaded.Dispose();
                return null;
            }
            m_logger.PfxKeyImported(certificate);
            return loaded;
        }

        /// <summary>
        /// Rebuilds a certificate with its key from the entry's public certificate and the PEM key
        /// file, choosing RSA when the certificate has an RSA public key and ECDSA otherwise.
        /// </summary>
        private Certificate? ImportPem(Entry entry, FileInfo keyFile, char[]? password)
        {
            Certificate certificate = entry.Certificate;
            // This read sits outside the try, so an IOException here reaches the retry loop in
            // LoadPrivateKeyAsync.
            string keyPem = File.ReadAllText(keyFile.FullName, Encoding.ASCII);
            // A separate X509Certificate2, built from the raw DER and disposed at the end of the
            // block, serves as the base for CopyWithPrivateKey.
            X509Certificate2 publicOnly = X509CertificateLoader.LoadCertificate(certificate.RawData);
            using (publicOnly)
            {
                // GetRSAPublicKey returns null for a non-RSA key. A returned RSA object is
                // disposed at once through the helper, which yields true so the test fits in one
                // expression.
                bool isRsa = certificate.GetRSAPublicKey() is RSA rsaPublic && Dispose(rsaPublic);
                try
                {
                    X509Certificate2 withKey;
                    if (isRsa)
                    {
                        using RSA rsa = RSA.Create();
                        ImportPemKey(rsa, keyPem, password);
                        // CopyWithPrivateKey returns a new certificate instance that carries the
                        // imported key.
                        withKey = publicOnly.CopyWithPrivateKey(rsa);
                    }
                    else
                    {
                        using ECDsa ecdsa = ECDsa.Create();
                        ImportPemKey(ecdsa, keyPem, password);
                        withKey = publicOnly.CopyWithPrivateKey(ecdsa);
                    }
                    var loaded = Certificate.From(withKey);
                    // Checks that the imported key pairs with the certificate's public key, so a
                    // PEM file holding some other key is rejected.
                    if (!X509Utils.VerifyKeyPair(certificate, loaded))
                    {
                        if (isRsa) { m_logger.PemRsaKeyNotVerified(certificate); } else { m_logger.PemEcdsaKeyNotVerified(certificate); }
                        loaded.Dispose();
                        return null;
                    }
                    if (isRsa) { m_logger.PemRsaKeyImported(certificate); } else { m_logger.PemEcdsaKeyImported(certificate); }
                    return loaded;
                }
                catch (Exception e) when (e is CryptographicException or ArgumentException)
                {
                    // Errors in parsing, decrypting or pairing the PEM key end here and yield
                    // null.
                    if (isRsa) { m_logger.PemRsaKeyImportFailed(e, certificate); } else { m_logger.PemEcdsaKeyImportFailed(e, certificate); }
                    return null;
                }
            }
        }

        /// <summary>
        /// Disposes its argument and returns true, so a disposal can run inside a boolean
        /// expression.
        /// </summary>
        private static bool Dispose(IDisposable disposable)
        {
            disposable.Dispose();
            return true;
        }

        private static void ImportPemKey(AsymmetricAlgorithm key, string pem, char[]? password)
        {
            // The encrypted import is used only when a password is given and the text contains
            // "ENCRYPTED", as in an ENCRYPTED PRIVATE KEY block. An encrypted key without a
            // password goes to ImportFromPem, and ImportPem catches the resulting error.
            if (password != null && pem.Contains("ENCRYPTED", StringComparison.Ordinal))
            {
                key.ImportFromEncryptedPem(pem, password);
            }
            else
            {
                key.ImportFromPem(pem);
            }
        }

        /// <inheritdoc/>
        public async Task<StatusCode> IsRevokedAsync(Certificate issuer, Certificate certificate, CancellationToken ct = default)
        {
            // Only CRLs signed by the issuer and not past their NextUpdate count.
            X509CRLCollection crls = await EnumerateCRLsAsync(issuer, true, ct).ConfigureAwait(false);
            if (crls.Count == 0)
            {
                // With no usable CRL the state is reported as unknown rather than good.
                return StatusCodes.BadCertificateRevocationUnknown;
            }
            // One CRL that lists the certificate is enough to report it revoked.
            return crls.Any(crl => crl.IsRevoked(certificate)) ? StatusCodes.BadCertificateRevoked : StatusCodes.Good;
        }

        /// <inheritdoc/>
        public Task<X509CRLCollection> EnumerateCRLsAsync(CancellationToken ct = default)
        {
            // Runs synchronously and reads every *.crl file on each call, with no cache and no
            // lock.
            var crls = new X509CRLCollection();
            if (m_crlSubdir.Exists)
            {
                foreach (FileInfo file in m_crlSubdir.GetFiles("*.crl"))
                {
                    try
                    {
                        crls.Add(new X509CRL(File.ReadAllBytes(file.FullName)));
                    }
                    catch (Exception e) when (e is ServiceResultException or IOException)
                    {
                        // A file that cannot be read or parsed is logged and skipped, so one bad
                        // CRL does not hide the others.
                        m_logger.CrlParseFailed(e, file.Name, StorePath);
                    }
                }
            }
            return Task.FromResult(crls);
        }

        /// <inheritdoc/>
        public async Task<X509CRLCollection> EnumerateCRLsAsync(Certificate issuer, bool validateUpdateTime = true, CancellationToken ct = default)
        {
            var result = new X509CRLCollection();
            foreach (X509CRL crl in await EnumerateCRLsAsync(ct).ConfigureAwait(false))
            {
                if (!crl.VerifySignature(issuer, false))
                {
                    continue;
                }
                // A NextUpdate of DateTime.MinValue counts as absent and keeps the CRL; otherwise
                // a NextUpdate earlier than now drops it, such as one that was due yesterday.
                if (validateUpdateTime && crl.NextUpdate != DateTime.MinValue && crl.NextUpdate < DateTime.UtcNow)
                {
                    continue;
                }
                result.Add(crl);
            }
            return result;
        }

        /// <inheritdoc/>
        public async Task AddCRLAsync(X509CRL crl, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(crl);
            // The issuer is the first store certificate that verifies the CRL signature.
            Certificate? issuer = null;
            using (CertificateCollection certificates = await EnumerateAsync(ct).ConfigureAwait(false))
            {
                foreach (Certificate certificate in certificates)
                {
                    if (crl.VerifySignature(certificate, false))
                    {
                        issuer = certificate;
                        break;
                    }
                }
                if (issuer == null)
                {
                    throw new ServiceResultException(StatusCodes.BadCertificateInvalid,
                        "The issuer of the CRL is not in the store.");
                }
                m_crlSubdir.Create();
                // The file is named after the issuer, so a newer CRL from the same issuer
                // overwrites the old one.
                string path = Path.Combine(m_crlSubdir.FullName, GetFileName(issuer) + ".crl");
                await File.WriteAllBytesAsync(path, crl.RawData, ct).ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        public Task<bool> DeleteCRLAsync(X509CRL crl, CancellationToken ct = default)
        {
            // Compares each file's bytes with the CRL's raw data, so only an identical file is
            // removed. The first match is deleted and true is returned; otherwise the result is
            // false.
            if (m_crlSubdir.Exists)
            {
                foreach (FileInfo file in m_crlSubdir.GetFiles("*.crl"))
                {
                    if (File.ReadAllBytes(file.FullName).AsSpan().SequenceEqual(crl.RawData))
                    {
                        file.Delete();
                        return Task.FromResult(true);
                    }
                }
            }
            return Task.FromResult(false);
        }

        /// <summary>
        /// The file name of a certificate: its common name and thumbprint.
        /// </summary>
        private static string GetFileName(Certificate certificate)
        {
            // The simple name of the subject, usually its common name.
            string commonName = certificate.AsX509Certificate2().GetNameInfo(X509NameType.SimpleName, false);
            var name = new StringBuilder();
            foreach (char c in commonName)
            {
                // Invalid file-name characters and square brackets become '+', so brackets in the
                // result only enclose the thumbprint. For example, "Plant[2]" gives "Plant+2+
                // [<thumbprint>]".
                name.Append(Path.GetInvalidFileNameChars().Contains(c) || c == '[' || c == ']' ? '+' : c);
            }
            return $"{name} [{certificate.Thumbprint}]";
        }

        /// <summary>
        /// The cached entries, reloaded when a folder was written since the last load.
        /// </summary>
        private Dictionary<string, Entry> Load()
        {
            // Refresh drops cached DirectoryInfo state so that Exists and LastWriteTimeUtc reflect
            // the disk now.
            m_directory.Refresh();
            m_certificateSubdir.Refresh();
            m_privateKeySubdir.Refresh();
            // If neither folder exists, the time is DateTime.MinValue.
            DateTime lastWrite = new[] { m_certificateSubdir, m_privateKeySubdir }
                .Where(d => d.Exists)
                .Select(d => d.LastWriteTimeUtc)
                .DefaultIfEmpty(DateTime.MinValue)
                .Max();
            // The cache is reused while no folder write is newer than the stored time; adding or
            // removing a file updates the folder's time, which triggers a rebuild.
            if (m_certificates != null && lastWrite <= m_lastDirectoryCheck)
            {
                return m_certificates;
            }
            // The previous certificates are disposed before the new ones are read.
            ClearCache();
            var certificates = new Dictionary<string, Entry>(StringComparer.OrdinalIgnoreCase);
            if (m_certificateSubdir.Exists)
            {
                foreach (FileInfo file in m_certificateSubdir.GetFiles())
                {
                    // Only .der, .pem and .crt files are parsed; any other file in the folder is
                    // ignored.
                    if (!file.Extension.Equals(".der", StringComparison.OrdinalIgnoreCase) &&
                        !file.Extension.Equals(".pem", StringComparison.OrdinalIgnoreCase) &&
                        !file.Extension.Equals(".crt", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    Certificate certificate;
                    try
                    {
                        certificate = Certificate.From(X509CertificateLoader.LoadCertificateFromFile(file.FullName));
                    }
                    catch (Exception e) when (e is CryptographicException or IOException)
                    {
                        // An unreadable or unparsable file is logged and skipped.
                        m_logger.LoadCertificateFileFailed(e, file.FullName);
                        continue;
                    }
                    // When two files hold the same certificate, the first in GetFiles order wins
                    // and the second copy is disposed.
                    if (certificates.ContainsKey(certificate.Thumbprint))
                    {
                        certificate.Dispose();
                        continue;
                    }
                    certificates[certificate.Thumbprint] = new Entry
                    {
                        Certificate = certificate,
                        CertificateFile = file,
                        PrivateKeyFile = FindPrivateKeyFile(Path.GetFileNameWithoutExtension(file.Name))
                    };
                }
            }
            m_certificates = certificates;
            m_lastDirectoryCheck = lastWrite;
            m_logger.StoreReloaded(StorePath, certificates.Count);
            return certificates;
        }

        /// <summary>
        /// Looks for private/&lt;baseName&gt;.pfx, then .pem, and returns the first that exists, so
        /// .pfx wins when both are present.
        /// </summary>
        private FileInfo? FindPrivateKeyFile(string baseName)
        {
            if (NoPrivateKeys || !m_privateKeySubdir.Exists)
            {
                return null;
            }
            foreach (string extension in new[] { ".pfx", ".pem" })
            {
                var file = new FileInfo(Path.Combine(m_privateKeySubdir.FullName, baseName + extension));
                if (file.Exists)
                {
                    return file;
                }
            }
            return null;
        }
    }
}
