/*
 * Keeps one password-protected PKCS#12 file per pending key, named by the hex SHA-256 of a scope
 * made of the store, certificate group and certificate type, so saving again for the same scope
 * overwrites the earlier key. Each public operation holds one semaphore, so file reads, writes and
 * deletes of this instance never interleave. Peek and take both load the file and keep the key
 * only if it pairs with the given certificate. Take deletes the file only on a match, and restore
 * writes a key back only when no file exists for its scope.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Keeps pending private keys as PKCS#12 files, one per certificate group and type, in a
    /// "pending" folder beside the application store (or in the folder given).
    /// </summary>
    public sealed class DirectoryPendingCertificateKeyStore :
        IPeekablePendingCertificateKeyStore,
        IMatchingPendingCertificateKeyStore
    {
        private readonly string? m_directory;
        /// <summary>
        /// One semaphore for the whole instance, not one per file, so operations on different
        /// scopes also wait for each other.
        /// </summary>
        private readonly SemaphoreSlim m_lock = new(1, 1);

        /// <summary>Creates the store; without a folder the keys go beside each application store.</summary>
        public DirectoryPendingCertificateKeyStore(string? directory = null)
        {
            // Null leaves the folder choice to GetPath for each context.
            m_directory = directory;
        }

        /// <inheritdoc/>
        public async ValueTask SaveAsync(PendingCertificateKeyContext context, Certificate key, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(key);
            // A key without its private key is refused before the lock is taken, so nothing is
            // written.
            if (!key.HasPrivateKey)
            {
                throw new ArgumentException("A pending key needs its private key.", nameof(key));
            }
            await m_lock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                string path = GetPath(context);
                // The folder may not exist yet on first save; WriteAllBytesAsync then replaces any
                // earlier file of the scope.
                Directory.CreateDirectory(Path.GetDirectoryName(path)!);
                await File.WriteAllBytesAsync(path, key.ExportPkcs12(Password(context)), cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async ValueTask RemoveAsync(PendingCertificateKeyContext context, CancellationToken cancellationToken = default)
        {
            await m_lock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // The path comes from the same scope hash as in SaveAsync, so the key saved for an
                // equal context is the one removed.
                File.Delete(GetPath(context));
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async ValueTask<Certificate?> TryPeekMatchingAsync(PendingCertificateKeyContext context, Certificate certificate, CancellationToken cancellationToken = default)
        {
            await m_lock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // The file stays in place; the caller gets a separately loaded key, and a later
                // take can still claim it.
                return await LoadMatchingAsync(context, certificate, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async ValueTask<Certificate?> TryTakeMatchingAsync(PendingCertificateKeyContext context, Certificate certificate, CancellationToken cancellationToken = default)
        {
            await m_lock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // Loading and deleting under the same lock means no save or restore of this store
                // can slip in between the match and the delete.
                Certificate? key = await LoadMatchingAsync(context, certificate, cancellationToken).ConfigureAwait(false);
                if (key != null)
                {
                    // Only a matching key is deleted; a key for some other certificate stays
                    // pending.
                    File.Delete(GetPath(context));
                }
                return key;
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <inheritdoc/>
        public async ValueTask<bool> TryRestoreAsync(PendingCertificateKeyContext context, Certificate key, CancellationToken cancellationToken = default)
        {
            await m_lock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                string path = GetPath(context);
                // An existing file means a newer key was saved after the take; that key wins,
                // false is returned, and the caller keeps the key it passed.
                if (File.Exists(path))
                {
                    return false;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path)!);
                await File.WriteAllBytesAsync(path, key.ExportPkcs12(Password(context)), cancellationToken).ConfigureAwait(false);
                return true;
            }
            finally
            {
                m_lock.Release();
            }
        }

        private async Task<Certificate?> LoadMatchingAsync(PendingCertificateKeyContext context, Certificate certificate, CancellationToken cancellationToken)
        {
            string path = GetPath(context);
            if (!File.Exists(path))
            {
                return null;
            }
            byte[] data = await File.ReadAllBytesAsync(path, cancellationToken).ConfigureAwait(false);
            // The same Password(context) as at save is used, so the PKCS#12 content is read with
            // the password it was written with.
            Certificate key = DefaultCertificateFactory.Instance.CreateFromPkcs12(data, Password(context));
            // A key that does not pair with the certificate is disposed here and its file is left
            // as it was.
            if (X509Utils.VerifyKeyPair(certificate, key))
            {
                return key;
            }
            key.Dispose();
            return null;
        }

        private string GetPath(PendingCertificateKeyContext context)
        {
            // Folder order: the one given to the constructor; else "pending" under a
            // directory-type store's path (special folder names expanded); else
            // "OpcUaServer/pending" under local application data.
            string directory = m_directory ??
                (context.Store.StoreType == CertificateStoreType.Directory && !string.IsNullOrEmpty(context.Store.StorePath)
                    ? Path.Combine(Utils.ReplaceSpecialFolderNames(context.Store.StorePath), "pending")
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OpcUaServer", "pending"));
            // Hashing the scope turns any characters in the store or node ids into a fixed name of
            // 64 hex characters plus ".pfx".
            string scope = context.Store + "|" + context.CertificateGroupId + "|" + context.CertificateTypeId;
            return Path.Combine(directory, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(scope))) + ".pfx");
        }

        private static string? Password(PendingCertificateKeyContext context)
        {
            // With no provider, or a provider returning null, the key is exported and loaded with
            // a null password.
            char[]? password = context.PasswordProvider?.GetPassword(new CertificateIdentifier
            {
                StorePath = context.Store.StorePath,
                StoreType = context.Store.StoreType,
                CertificateType = context.CertificateTypeId
            });
            return password == null ? null : new string(password);
        }
    }
}
