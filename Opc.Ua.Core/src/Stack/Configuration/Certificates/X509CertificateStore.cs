/*
 * Wraps a platform X509Store, named by a "CurrentUser\" or "LocalMachine\" path, behind
 * ICertificateStore. Every operation opens the store anew through Open and disposes it before
 * returning, so no handle is held between calls and Dispose has nothing to release. Certificates
 * read out are copied through Copy, and they keep a private key only when the store allows keys
 * and the platform certificate has one. AddRejectedAsync is built on DeleteAsync and AddAsync, and
 * IsRevokedAsync filters the CRL list through the issuer overload of EnumerateCRLsAsync, which in
 * turn filters the unfiltered overload. The methods run synchronously and return completed tasks,
 * and the cancellation token is never checked in this class.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;
using Opc.Ua.X509StoreExtensions;

namespace Opc.Ua
{
    /// <summary>
    /// A certificate store of the platform, named "CurrentUser\Name" or "LocalMachine\Name". CRLs
    /// are kept only where the platform store holds them (Windows).
    /// </summary>
    public sealed class X509CertificateStore : ICertificateStore
    {
        /// <summary>
        /// The prefix of the stores of the current user.
        /// </summary>
        public const string CurrentUser = "CurrentUser\\";

        /// <summary>
        /// The prefix of the stores of the machine.
        /// </summary>
        public const string LocalMachine = "LocalMachine\\";

        /// <summary>
        /// Split from the path once, in the constructor, and passed to a new X509Store on each
        /// Open.
        /// </summary>
        private readonly StoreLocation m_location;
        private readonly string m_storeName;
        private readonly ILogger m_logger;

        /// <summary>
        /// Opens a platform store by path.
        /// </summary>
        public X509CertificateStore(string storePath, bool noPrivateKeys, ITelemetryContext telemetry)
        {
            // The prefix is matched case-insensitively, and the rest of the path is the store
            // name. For example, "localmachine\My" gives LocalMachine and "My".
            if (storePath.StartsWith(CurrentUser, StringComparison.OrdinalIgnoreCase))
            {
                m_location = StoreLocation.CurrentUser;
                m_storeName = storePath[CurrentUser.Length..];
            }
            else if (storePath.StartsWith(LocalMachine, StringComparison.OrdinalIgnoreCase))
            {
                m_location = StoreLocation.LocalMachine;
                m_storeName = storePath[LocalMachine.Length..];
            }
            else
            {
                // Any path without one of the two prefixes makes construction fail, so every
                // instance has a location.
                throw new ServiceResultException(StatusCodes.BadConfigurationError,
                    $"'{storePath}' does not name a platform store.");
            }
            StorePath = storePath;
            NoPrivateKeys = noPrivateKeys;
            m_logger = telemetry.CreateLogger<X509CertificateStore>();
        }

        /// <inheritdoc/>
        public string StoreType => CertificateStoreType.X509Store;

        /// <inheritdoc/>
        public string StorePath { get; }

        /// <inheritdoc/>
        public bool NoPrivateKeys { get; }

        /// <inheritdoc/>
        public bool SupportsLoadPrivateKey => !NoPrivateKeys;

        /// <inheritdoc/>
        public bool SupportsCRLs => OperatingSystem.IsWindows();

        /// <inheritdoc/>
        public void Dispose()
        {
        }

        /// <summary>
        /// The caller owns and disposes the returned store. The reading methods pass
        /// OpenExistingOnly, while the writing methods open with ReadWrite alone.
        /// </summary>
        private X509Store Open(OpenFlags flags)
        {
            var store = new X509Store(m_storeName, m_location);
            store.Open(flags);
            return store;
        }

        /// <summary>
        /// When NoPrivateKeys is set, only the raw data is copied, so this store never hands out a
        /// key. Otherwise a certificate with a key is wrapped in a new X509Certificate2 built from
        /// the store's instance.
        /// </summary>
        private Certificate Copy(X509Certificate2 certificate)
        {
            return NoPrivateKeys || !certificate.HasPrivateKey
                ? Certificate.FromRawData(certificate.RawData)
                : Certificate.From(new X509Certificate2(certificate));
        }

        /// <inheritdoc/>
        public Task<CertificateCollection> EnumerateAsync(CancellationToken ct = default)
        {
            using X509Store store = Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            // Returns every certificate in the store, in store order.
            return Task.FromResult(Collect(store.Certificates));
        }

        /// <summary>
        /// Builds a new collection with one Copy result for each platform certificate given. Empty
        /// input gives an empty collection.
        /// </summary>
        private CertificateCollection Collect(X509Certificate2Collection certificates)
        {
            var collection = new CertificateCollection();
            foreach (X509Certificate2 certificate in certificates)
            {
                using Certificate copy = Copy(certificate);
                collection.Add(copy);
            }
            return collection;
        }

        /// <inheritdoc/>
        public Task<CertificateCollection> FindByThumbprintAsync(string thumbprint, CancellationToken ct = default)
        {
            using X509Store store = Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            // validOnly is false, so expired or otherwise invalid certificates are still found. No
            // match gives an empty collection.
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            return Task.FromResult(Collect(found));
        }

        /// <inheritdoc/>
        public Task AddAsync(Certificate certificate, char[]? password = null, CancellationToken ct = default)
        {
            using X509Store store = Open(OpenFlags.ReadWrite);
            // The duplicate check runs before anything is written, so adding an existing
            // thumbprint throws BadEntryExists and leaves the store unchanged.
            if (store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count > 0)
            {
                throw new ServiceResultException(StatusCodes.BadEntryExists,
                    "A certificate with the same thumbprint is already in the store.");
            }
            // The certificate is exported to PKCS#12 without a password and reloaded as
            // exportable. With NoPrivateKeys set, only the public part is stored, even when the
            // certificate has a key.
            if (certificate.HasPrivateKey && !NoPrivateKeys)
            {
                // The platform store persists the key only for certificates loaded with persisted keys.
                using X509Certificate2 persisted = X509CertificateLoader.LoadPkcs12(
                    certificate.ExportPkcs12(null), null, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
                store.Add(persisted);
            }
            else
            {
                using X509Certificate2 publicOnly = X509CertificateLoader.LoadCertificate(certificate.RawData);
                store.Add(publicOnly);
            }
            return Task.CompletedTask;
        }

        /// <inheritdoc/>
        public Task<bool> DeleteAsync(string thumbprint, CancellationToken ct = default)
        {
            using X509Store store = Open(OpenFlags.ReadWrite);
            // Every certificate with the thumbprint is removed. The result is true when at least
            // one was found.
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            foreach (X509Certificate2 certificate in found)
            {
                store.Remove(certificate);
            }
            return Task.FromResult(found.Count > 0);
        }

        /// <inheritdoc/>
        public async Task AddRejectedAsync(CertificateCollection certificates, int maxCertificates, CancellationToken ct = default)
        {
            // Deleting first keeps AddAsync's duplicate check from throwing on a certificate that
            // was rejected before, and only the public part is stored.
            foreach (Certificate certificate in certificates)
            {
                await DeleteAsync(certificate.Thumbprint, ct).ConfigureAwait(false);
                using Certificate publicOnly = Certificate.FromRawData(certificate.RawData);
                await AddAsync(publicOnly, null, ct).ConfigureAwait(false);
            }
            // A value of zero or less keeps everything. The trim counts the whole store, not just
            // the certificates added here. For example, with 5 certificates and a maximum of 3,
            // the two with the oldest NotBefore are removed. ToList finishes the selection before
            // any removal.
            if (maxCertificates > 0)
            {
                using X509Store store = Open(OpenFlags.ReadWrite);
                foreach (X509Certificate2 old in store.Certificates.OrderByDescending(c => c.NotBefore).Skip(maxCertificates).ToList())
                {
                    store.Remove(old);
                }
            }
        }

        /// <inheritdoc/>
        public Task<Certificate?> LoadPrivateKeyAsync(
            string? thumbprint,
            string? subject,
            string? applicationUri,
            NodeId certificateType,
            char[]? password,
            CancellationToken ct = default)
        {
            // Returns null without opening the store.
            if (NoPrivateKeys)
            {
                return Task.FromResult<Certificate?>(null);
            }
            using X509Store store = Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            foreach (X509Certificate2 candidate in store.Certificates)
            {
                if (!candidate.HasPrivateKey)
                {
                    continue;
                }
                using var certificate = Certificate.FromRawData(candidate.RawData);
                // A non-empty thumbprint alone decides the match, compared case-insensitively.
                // Otherwise each criterion that is given must hold, so with no subject, no URI and
                // a null type, the first certificate with a key matches. The criteria are tested
                // on a public copy, and the first match in store order is returned as a new
                // instance that carries the key.
                bool matches = !string.IsNullOrEmpty(thumbprint)
                    ? string.Equals(candidate.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase)
                    : (string.IsNullOrEmpty(subject) || CertificateIdentifier.MatchesSubject(certificate, subject)) &&
                      (string.IsNullOrEmpty(applicationUri) || X509Utils.GetApplicationUrisFromCertificate(certificate).Contains(applicationUri)) &&
                      (certificateType.IsNull || CertificateIdentifier.ValidateCertificateType(certificate, certificateType));
                if (matches)
                {
                    return Task.FromResult<Certificate?>(Certificate.From(new X509Certificate2(candidate)));
                }
            }
            return Task.FromResult<Certificate?>(null);
        }

        /// <inheritdoc/>
        public async Task<StatusCode> IsRevokedAsync(Certificate issuer, Certificate certificate, CancellationToken ct = default)
        {
            // Only CRLs whose signature this issuer verifies and that are still current count.
            // None gives RevocationUnknown, which is always the result where SupportsCRLs is
            // false. Any list naming the certificate gives Revoked, and otherwise the result is
            // Good.
            X509CRLCollection crls = await EnumerateCRLsAsync(issuer, true, ct).ConfigureAwait(false);
            if (crls.Count == 0)
            {
                return StatusCodes.BadCertificateRevocationUnknown;
            }
            return crls.Any(crl => crl.IsRevoked(certificate)) ? StatusCodes.BadCertificateRevoked : StatusCodes.Good;
        }

        /// <inheritdoc/>
        public Task<X509CRLCollection> EnumerateCRLsAsync(CancellationToken ct = default)
        {
            var crls = new X509CRLCollection();
            // Off Windows the result is empty, and the store is not opened.
            if (!SupportsCRLs)
            {
                return Task.FromResult(crls);
            }
            using X509Store store = Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            // Each DER blob is parsed by X509CRL. If it rejects one, the exception leaves this
            // method and no list is returned.
            foreach (byte[] rawData in store.EnumerateCrls(m_logger))
            {
                crls.Add(new X509CRL(rawData));
            }
            return Task.FromResult(crls);
        }

        /// <inheritdoc/>
        public async Task<X509CRLCollection> EnumerateCRLsAsync(Certificate issuer, bool validateUpdateTime = true, CancellationToken ct = default)
        {
            var result = new X509CRLCollection();
            foreach (X509CRL crl in await EnumerateCRLsAsync(ct).ConfigureAwait(false))
            {
                // The CRL's issuer name must match and its signature must verify, without
                // throwing. When validateUpdateTime is set, NextUpdate must also be absent
                // (MinValue) or not yet past. For example, a list whose NextUpdate was yesterday
                // is dropped.
                if (crl.VerifySignature(issuer, false) &&
                    (!validateUpdateTime || crl.NextUpdate == DateTime.MinValue || crl.NextUpdate >= DateTime.UtcNow))
                {
                    result.Add(crl);
                }
            }
            return result;
        }

        /// <inheritdoc/>
        public Task AddCRLAsync(X509CRL crl, CancellationToken ct = default)
        {
            // Throws rather than dropping the CRL silently.
            if (!SupportsCRLs)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported, "The platform store keeps no CRLs.");
            }
            using X509Store store = Open(OpenFlags.ReadWrite);
            // Platform failures come back from AddCrl as ServiceResultException.
            store.AddCrl(crl.RawData, m_logger);
            return Task.CompletedTask;
        }

        /// <inheritdoc/>
        public Task<bool> DeleteCRLAsync(X509CRL crl, CancellationToken ct = default)
        {
            // Returns false off Windows. Elsewhere, deletion matches the exact DER bytes.
            if (!SupportsCRLs)
            {
                return Task.FromResult(false);
            }
            using X509Store store = Open(OpenFlags.ReadWrite);
            return Task.FromResult(store.DeleteCrl(crl.RawData, m_logger));
        }
    }
}
