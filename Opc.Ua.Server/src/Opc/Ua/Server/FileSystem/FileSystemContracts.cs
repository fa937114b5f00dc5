using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.FileSystem;

/// <summary>
/// How a file is opened for writing.
/// </summary>
public enum FileWriteMode
{
    /// <summary>The content is kept and writing starts at the beginning.</summary>
    Overwrite = 0,

    /// <summary>The content is dropped first.</summary>
    Truncate = 1,

    /// <summary>The content is kept and writing starts at the end.</summary>
    Append = 2
}

/// <summary>
/// A file or directory of a file-system provider.
/// </summary>
public sealed record FileSystemEntry(
    string Path,
    string Name,
    bool IsDirectory,
    long Length,
    bool IsWritable,
    DateTime LastModified,
    string MimeType);

/// <summary>
/// The content behind files exposed through the address space.
/// </summary>
public interface IFileSystemReadWriteProvider
{
    /// <summary>The name the provider is mounted under.</summary>
    string MountName { get; }

    /// <summary>Whether files may be written.</summary>
    bool IsWritable { get; }

    /// <summary>The entry at a path, or null.</summary>
    ValueTask<FileSystemEntry?> GetEntryAsync(string path, CancellationToken ct);

    /// <summary>Opens a file for reading.</summary>
    ValueTask<Stream> OpenReadAsync(string path, CancellationToken ct);

    /// <summary>Opens a file for writing.</summary>
    ValueTask<Stream> OpenWriteAsync(string path, FileWriteMode mode, CancellationToken ct);

    /// <summary>Opens a file for reading and writing.</summary>
    ValueTask<Stream> OpenReadWriteAsync(string path, FileWriteMode mode, CancellationToken ct);

    /// <summary>The entries of a directory.</summary>
    IAsyncEnumerable<FileSystemEntry> EnumerateAsync(string path, CancellationToken ct);

    /// <summary>Creates a directory.</summary>
    ValueTask CreateDirectoryAsync(string path, CancellationToken ct);

    /// <summary>Creates an empty file.</summary>
    ValueTask CreateFileAsync(string path, CancellationToken ct);

    /// <summary>Deletes a file or directory.</summary>
    ValueTask DeleteAsync(string path, CancellationToken ct);

    /// <summary>Moves a file or directory.</summary>
    ValueTask MoveAsync(string source, string target, CancellationToken ct);

    /// <summary>Copies a file or directory.</summary>
    ValueTask CopyAsync(string source, string target, CancellationToken ct);
}

/// <summary>
/// Binds FileType instances of the address space to content.
/// </summary>
public interface IFileTypeBinder
{
    /// <summary>How long Close waits for pending operations of a handle.</summary>
    TimeSpan CloseTimeout { get; set; }

    /// <summary>
    /// Installs Open, Close, Read, Write, GetPosition and SetPosition on the file, serving the
    /// content; with a commit callback the file is writable and the written content is
    /// committed (on close when asked).
    /// </summary>
    IFileTypeBinding Bind(
        FileState file,
        ISystemContext context,
        ByteString content,
        Func<ByteString, CancellationToken, ValueTask>? commit = null,
        bool commitOnClose = false,
        NodeId ownerSession = default,
        int maximumBytes = 16777216);
}

/// <summary>
/// A FileType instance bound to content; disposing it closes the handles and unbinds.
/// </summary>
public interface IFileTypeBinding : IAsyncDisposable
{
    /// <summary>The bound file.</summary>
    FileState File { get; }

    /// <summary>Opens the file for a session and returns the handle.</summary>
    ValueTask<uint> OpenAsync(NodeId session, byte mode, CancellationToken cancellationToken = default);
}

/// <summary>
/// Limits of file objects served by the server.
/// </summary>
public static class FileObjectState
{
    /// <summary>
    /// The largest read a response may carry: the server's maximum byte-string length, else
    /// the default encoding limit.
    /// </summary>
    public static int GetServerReadLimit(ISystemContext? context)
    {
        int limit = 0;
        if (context is ServerSystemContext { Server: { } server })
        {
            limit = server.MessageContext?.MaxByteStringLength ?? 0;
        }
        return limit > 0 ? limit : DefaultEncodingLimits.MaxByteStringLength;
    }
}
