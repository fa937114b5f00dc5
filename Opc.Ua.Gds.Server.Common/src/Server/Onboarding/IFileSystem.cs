using System.IO;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// The file operations the file-backed onboarding stores use to publish their checkpoints.
    /// </summary>
    public interface IFileSystem
    {
        /// <summary>
        /// True when the file exists. Without <paramref name="followReparsePoint"/> a link counts
        /// as the file, whatever it points to.
        /// </summary>
        bool Exists(string path, bool followReparsePoint);

        /// <summary>
        /// Opens an existing file for reading.
        /// </summary>
        Stream OpenRead(string path);

        /// <summary>
        /// Creates or truncates a file for writing.
        /// </summary>
        Stream OpenWrite(string path);

        /// <summary>
        /// Moves <paramref name="source"/> over <paramref name="destination"/> in one step.
        /// </summary>
        void Replace(string source, string destination);

        /// <summary>
        /// Deletes a file. Without <paramref name="followReparsePoint"/> a link itself is deleted,
        /// not its target.
        /// </summary>
        void Delete(string path, bool followReparsePoint);
    }

    /// <summary>
    /// The local file system.
    /// </summary>
    public sealed class LocalFileSystem : IFileSystem
    {
        /// <summary>
        /// The shared instance.
        /// </summary>
        public static LocalFileSystem Instance { get; } = new LocalFileSystem();

        private LocalFileSystem()
        {
        }

        /// <inheritdoc/>
        public bool Exists(string path, bool followReparsePoint)
        {
            var file = new FileInfo(path);
            return followReparsePoint ? File.Exists(path) : file.Exists || file.LinkTarget != null;
        }

        /// <inheritdoc/>
        public Stream OpenRead(string path)
        {
            return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <inheritdoc/>
        public Stream OpenWrite(string path)
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            return new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
        }

        /// <inheritdoc/>
        public void Replace(string source, string destination)
        {
            // A rename within one directory replaces the target in one step.
            File.Move(source, destination, overwrite: true);
        }

        /// <inheritdoc/>
        public void Delete(string path, bool followReparsePoint)
        {
            if (followReparsePoint)
            {
                path = new FileInfo(path).ResolveLinkTarget(returnFinalTarget: true)?.FullName ?? path;
            }
            File.Delete(path);
        }
    }
}
