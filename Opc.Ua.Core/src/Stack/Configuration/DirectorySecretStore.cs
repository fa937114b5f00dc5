using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A secret store that keeps each secret in a file of a directory that only the current
    /// user may read (on Unix the directory is created 0700 and the files 0600).
    /// </summary>
    public sealed class DirectorySecretStore : ISecretStore
    {
        /// <summary>
        /// The type of the directory secret store.
        /// </summary>
        public const string Directory = "Directory";

        /// <summary>
        /// Creates a store over a directory; the directory is created on first write.
        /// </summary>
        public DirectorySecretStore(string directory)
        {
            if (string.IsNullOrEmpty(directory))
            {
                throw new ArgumentException("A secret store directory is required.", nameof(directory));
            }
            m_directory = Path.GetFullPath(directory);
        }

        /// <inheritdoc/>
        public string StoreType => Directory;

        /// <inheritdoc/>
        public async ValueTask<ISecret?> GetAsync(SecretIdentifier identifier, CancellationToken ct = default)
        {
            string path = GetPath(identifier);
            try
            {
                return new Secret(await File.ReadAllBytesAsync(path, ct).ConfigureAwait(false));
            }
            catch (Exception e) when (e is FileNotFoundException or DirectoryNotFoundException)
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public async ValueTask SetAsync(SecretIdentifier identifier, ReadOnlyMemory<byte> secret, CancellationToken ct = default)
        {
            string path = GetPath(identifier);
            if (OperatingSystem.IsWindows())
            {
                System.IO.Directory.CreateDirectory(m_directory);
            }
            else
            {
                System.IO.Directory.CreateDirectory(m_directory, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            }
            // Written beside the file and moved over it, so a reader sees the old or the new
            // secret, never a part of one.
            string temporary = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            var options = new FileStreamOptions { Mode = FileMode.CreateNew, Access = FileAccess.Write };
            if (!OperatingSystem.IsWindows())
            {
                options.UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite;
            }
            try
            {
                await using (var stream = new FileStream(temporary, options))
                {
                    await stream.WriteAsync(secret, ct).ConfigureAwait(false);
                    await stream.FlushAsync(ct).ConfigureAwait(false);
                }
                File.Move(temporary, path, overwrite: true);
            }
            finally
            {
                File.Delete(temporary);
            }
        }

        /// <inheritdoc/>
        public ValueTask<bool> RemoveAsync(SecretIdentifier identifier, CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();
            string path = GetPath(identifier);
            if (!File.Exists(path))
            {
                return new ValueTask<bool>(false);
            }
            File.Delete(path);
            return new ValueTask<bool>(true);
        }

        /// <summary>
        /// The file of a secret is named by the hex SHA-256 of its name, since names may hold
        /// characters no file name can.
        /// </summary>
        private string GetPath(SecretIdentifier identifier)
        {
            if (identifier == null)
            {
                throw new ArgumentNullException(nameof(identifier));
            }
            return Path.Combine(
                m_directory,
                Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(identifier.Name))));
        }

        /// <summary>
        /// The bytes of a secret read from its file; disposing zeroes them.
        /// </summary>
        private sealed class Secret : ISecret
        {
            public Secret(byte[] bytes)
            {
                m_bytes = bytes;
            }

            public ReadOnlySpan<byte> Bytes => m_bytes;

            public void Dispose()
            {
                CryptographicOperations.ZeroMemory(m_bytes);
            }

            private readonly byte[] m_bytes;
        }

        private readonly string m_directory;
    }
}
