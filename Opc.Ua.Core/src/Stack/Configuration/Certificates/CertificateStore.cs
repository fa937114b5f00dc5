using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// The kinds of certificate stores.
    /// </summary>
    public static class CertificateStoreType
    {
        /// <summary>
        /// A directory holding certs/, private/ and crl/ folders.
        /// </summary>
        public const string Directory = "Directory";

        /// <summary>
        /// A store of the platform (for example CurrentUser\My).
        /// </summary>
        public const string X509Store = "X509Store";

        /// <summary>
        /// The store type a path denotes: "CurrentUser\..." and "LocalMachine\..." name platform
        /// stores, everything else a directory.
        /// </summary>
        public static string GetCertificateStoreTypeByPath(string? storePath)
        {
            if (!string.IsNullOrEmpty(storePath) &&
                (storePath.StartsWith(X509CertificateStore.CurrentUser, StringComparison.OrdinalIgnoreCase) ||
                storePath.StartsWith(X509CertificateStore.LocalMachine, StringComparison.OrdinalIgnoreCase)))
            {
                return X509Store;
            }
            return Directory;
        }
    }

    /// <summary>
    /// A place certificates, their private keys and CRLs are kept in.
    /// </summary>
    public interface ICertificateStore : IDisposable
    {
        /// <summary>
        /// The store type.
        /// </summary>
        string StoreType { get; }

        /// <summary>
        /// The path of the store.
        /// </summary>
        string StorePath { get; }

        /// <summary>
        /// True when the store hands out no private keys.
        /// </summary>
        bool NoPrivateKeys { get; }

        /// <summary>
        /// The certificates in the store.
        /// </summary>
        Task<CertificateCollection> EnumerateAsync(CancellationToken ct = default);

        /// <summary>
        /// The certificates with a thumbprint (none or one).
        /// </summary>
        Task<CertificateCollection> FindByThumbprintAsync(string thumbprint, CancellationToken ct = default);

        /// <summary>
        /// Adds a certificate; its private key is kept too when the store keeps keys, protected
        /// with the password given.
        /// </summary>
        Task AddAsync(Certificate certificate, char[]? password = null, CancellationToken ct = default);

        /// <summary>
        /// Deletes a certificate and its private key; false when it was not there.
        /// </summary>
        Task<bool> DeleteAsync(string thumbprint, CancellationToken ct = default);

        /// <summary>
        /// Adds rejected certificates, keeping at most the number given (the newest).
        /// </summary>
        Task AddRejectedAsync(CertificateCollection certificates, int maxCertificates, CancellationToken ct = default);

        /// <summary>
        /// True when <see cref="LoadPrivateKeyAsync"/> can find keys.
        /// </summary>
        bool SupportsLoadPrivateKey { get; }

        /// <summary>
        /// The certificate with its private key, found by thumbprint or else by subject and
        /// application URI; null when there is none.
        /// </summary>
        Task<Certificate?> LoadPrivateKeyAsync(
            string? thumbprint,
            string? subject,
            string? applicationUri,
            NodeId certificateType,
            char[]? password,
            CancellationToken ct = default);

        /// <summary>
        /// True when the store keeps CRLs.
        /// </summary>
        bool SupportsCRLs { get; }

        /// <summary>
        /// Good when a CRL of the issuer is there and does not list the certificate,
        /// BadCertificateRevoked when it does and BadCertificateRevocationUnknown without a CRL.
        /// </summary>
        Task<StatusCode> IsRevokedAsync(Certificate issuer, Certificate certificate, CancellationToken ct = default);

        /// <summary>
        /// The CRLs in the store.
        /// </summary>
        Task<X509CRLCollection> EnumerateCRLsAsync(CancellationToken ct = default);

        /// <summary>
        /// The CRLs signed by an issuer; with validateUpdateTime only those still current.
        /// </summary>
        Task<X509CRLCollection> EnumerateCRLsAsync(Certificate issuer, bool validateUpdateTime = true, CancellationToken ct = default);

        /// <summary>
        /// Adds a CRL; its issuer must be in the store.
        /// </summary>
        Task AddCRLAsync(X509CRL crl, CancellationToken ct = default);

        /// <summary>
        /// Deletes a CRL; false when it was not there.
        /// </summary>
        Task<bool> DeleteCRLAsync(X509CRL crl, CancellationToken ct = default);
    }

    /// <summary>
    /// Opens certificate stores of a kind.
    /// </summary>
    public interface ICertificateStoreProvider
    {
        /// <summary>
        /// The store type opened.
        /// </summary>
        string StoreType { get; }

        /// <summary>
        /// True when this provider opens the store with the path and type given (the type may be
        /// null).
        /// </summary>
        bool SupportsStore(string storePath, string? storeType);

        /// <summary>
        /// Opens a store.
        /// </summary>
        ICertificateStore OpenStore(string storePath, bool noPrivateKeys, ITelemetryContext telemetry);
    }

    /// <summary>
    /// Opens stores by path and type.
    /// </summary>
    public interface ICertificateStoreResolver
    {
        /// <summary>
        /// Opens a store; null when no provider knows it.
        /// </summary>
        ICertificateStore? OpenCertificateStore(string storePath, string? storeType, bool noPrivateKeys);
    }

    /// <summary>
    /// Opens directory stores.
    /// </summary>
    public sealed class DirectoryStoreProvider : ICertificateStoreProvider
    {
        /// <inheritdoc/>
        public string StoreType => CertificateStoreType.Directory;

        /// <inheritdoc/>
        public bool SupportsStore(string storePath, string? storeType)
        {
            return string.Equals(storeType ?? CertificateStoreType.GetCertificateStoreTypeByPath(storePath),
                CertificateStoreType.Directory, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc/>
        public ICertificateStore OpenStore(string storePath, bool noPrivateKeys, ITelemetryContext telemetry)
        {
            return new DirectoryCertificateStore(storePath, noPrivateKeys, telemetry);
        }
    }

    /// <summary>
    /// Opens platform stores.
    /// </summary>
    public sealed class X509StoreProvider : ICertificateStoreProvider
    {
        /// <inheritdoc/>
        public string StoreType => CertificateStoreType.X509Store;

        /// <inheritdoc/>
        public bool SupportsStore(string storePath, string? storeType)
        {
            return string.Equals(storeType ?? CertificateStoreType.GetCertificateStoreTypeByPath(storePath),
                CertificateStoreType.X509Store, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc/>
        public ICertificateStore OpenStore(string storePath, bool noPrivateKeys, ITelemetryContext telemetry)
        {
            return new X509CertificateStore(storePath, noPrivateKeys, telemetry);
        }
    }

    /// <summary>
    /// Opens a store through the first provider that knows it.
    /// </summary>
    internal static class CertificateStoreProviders
    {
        /// <summary>
        /// The built-in providers.
        /// </summary>
        public static IReadOnlyList<ICertificateStoreProvider> Default { get; } =
            [new DirectoryStoreProvider(), new X509StoreProvider()];

        /// <summary>
        /// Opens a store; null when no provider knows it.
        /// </summary>
        public static ICertificateStore? Open(
            IReadOnlyList<ICertificateStoreProvider>? providers,
            string? storePath,
            string? storeType,
            bool noPrivateKeys,
            ITelemetryContext telemetry)
        {
            if (string.IsNullOrEmpty(storePath))
            {
                return null;
            }
            foreach (ICertificateStoreProvider provider in providers ?? Default)
            {
                if (provider.SupportsStore(storePath, string.IsNullOrEmpty(storeType) ? null : storeType))
                {
                    return provider.OpenStore(storePath, noPrivateKeys, telemetry);
                }
            }
            return null;
        }
    }
}
