using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client.FileSystem
{
    /// <summary>
    /// The local I/O options of file transfers.
    /// </summary>
    public sealed class FileSystemClientOptions
    {
        /// <summary>
        /// The largest chunk a single Read or Write call may carry.
        /// </summary>
        public const int MaxChunkSize = 16 * 1024 * 1024;

        /// <summary>
        /// How many bytes one Read or Write call transfers.
        /// </summary>
        public int ChunkSize { get; set; } = 64 * 1024;

        /// <summary>
        /// A copy the caller can no longer change.
        /// </summary>
        public FileSystemClientOptions Clone() => new() { ChunkSize = ChunkSize };

        /// <summary>
        /// Throws when an option is out of range.
        /// </summary>
        public void Validate()
        {
            if (ChunkSize <= 0 || ChunkSize > MaxChunkSize)
            {
                throw new ArgumentOutOfRangeException(nameof(ChunkSize), ChunkSize, "The chunk size must be between 1 byte and 16 MiB.");
            }
        }
    }

    /// <summary>
    /// How a file stream opens its file; the bits of the FileType Open mode.
    /// </summary>
    [Flags]
    public enum UaFileMode : byte
    {
        /// <summary>The file is read.</summary>
        Read = 1,

        /// <summary>The file is written.</summary>
        Write = 2,

        /// <summary>The file is emptied when opened.</summary>
        EraseExisting = 4,

        /// <summary>Writes go to the end of the file.</summary>
        Append = 8
    }

    /// <summary>
    /// Checks and clean-up of file streams.
    /// </summary>
    internal static class FileTypeStreamExtensions
    {
        /// <summary>
        /// How long a best-effort close may take.
        /// </summary>
        private static readonly TimeSpan s_closeTimeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Throws when a stream cannot take part in a transfer of the given limits.
        /// </summary>
        public static void ValidateStream(this Stream stream, long maxBytes, int chunkSize, bool requireReadable)
        {
            if (stream is null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            if (requireReadable ? !stream.CanRead : !stream.CanWrite)
            {
                throw new ArgumentException(requireReadable ? "The source must be readable." : "The destination must be writable.", nameof(stream));
            }
            if (maxBytes < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxBytes));
            }
            if (chunkSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(chunkSize));
            }
        }

        /// <summary>
        /// Closes a file handle after a failure; the close is bounded in time and its own
        /// failure is dropped so the original one is reported.
        /// </summary>
        public static async ValueTask CloseAfterFailureAsync(FileTypeClient file, uint handle)
        {
            using var timeout = new CancellationTokenSource(s_closeTimeout);
            try
            {
                await file.CloseAsync(handle, timeout.Token).AsTask().WaitAsync(timeout.Token).ConfigureAwait(false);
            }
            catch (Exception e) when (e is ServiceResultException or OperationCanceledException or TimeoutException)
            {
            }
        }

        /// <summary>
        /// Calls a method found by browse name beneath an object and returns its result.
        /// </summary>
        public static async ValueTask<CallMethodResult> CallByNameAsync(
            ObjectTypeClient proxy,
            string methodName,
            ArrayOf<Variant> arguments,
            CancellationToken ct)
        {
            ArrayOf<BrowsePath> paths =
            [
                new BrowsePath
                {
                    StartingNode = proxy.ObjectId,
                    RelativePath = new RelativePath
                    {
                        Elements =
                        [
                            new RelativePathElement
                            {
                                ReferenceTypeId = ReferenceTypeIds.HasComponent,
                                IncludeSubtypes = true,
                                TargetName = new QualifiedName(methodName)
                            }
                        ]
                    }
                }
            ];
            TranslateBrowsePathsToNodeIdsResponse translated = await proxy.Session
                .TranslateBrowsePathsToNodeIdsAsync(null, paths, ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(translated.Results, paths);
            BrowsePathResult path = translated.Results[0];
            if (StatusCode.IsBad(path.StatusCode) || path.Targets.Count != 1)
            {
                throw ServiceResultException.Create(StatusCodes.BadMethodInvalid, "The object has no method {0}.", methodName);
            }
            return await proxy.CallWithResultAsync(path.Targets[0].TargetId, arguments, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Throws when a method result is bad.
        /// </summary>
        public static CallMethodResult RequireGood(this CallMethodResult result)
        {
            if (StatusCode.IsBad(result.StatusCode))
            {
                throw new ServiceResultException(result.StatusCode);
            }
            return result;
        }
    }

    /// <summary>
    /// A stream over an open handle of a FileType object: reads and writes go to the server in
    /// chunks; disposing closes the handle.
    /// </summary>
    public class UaFileStream : Stream
    {
        private readonly FileTypeClient m_file;
        private readonly uint m_handle;
        private readonly UaFileMode m_mode;
        private readonly int m_chunkSize;
        private long m_position;
        private long m_length;
        private bool m_closed;

        /// <summary>
        /// Creates a stream over an open file handle.
        /// </summary>
        public UaFileStream(FileTypeClient file, uint handle, UaFileMode mode, long position, long length, int chunkSize)
        {
            m_file = file ?? throw new ArgumentNullException(nameof(file));
            m_handle = handle;
            m_mode = mode;
            m_position = position;
            m_length = length;
            m_chunkSize = chunkSize > 0 ? chunkSize : throw new ArgumentOutOfRangeException(nameof(chunkSize));
        }

        /// <summary>
        /// The file object.
        /// </summary>
        public FileTypeClient File => m_file;

        /// <summary>
        /// The handle of the open file.
        /// </summary>
        public uint Handle => m_handle;

        /// <inheritdoc/>
        public override bool CanRead => !m_closed && (m_mode & UaFileMode.Read) != 0;

        /// <inheritdoc/>
        public override bool CanWrite => !m_closed && (m_mode & (UaFileMode.Write | UaFileMode.Append)) != 0;

        /// <inheritdoc/>
        public override bool CanSeek => !m_closed;

        /// <inheritdoc/>
        public override long Length => m_length;

        /// <inheritdoc/>
        public override long Position
        {
            get => m_position;
            set => Seek(value, SeekOrigin.Begin);
        }

        /// <inheritdoc/>
        public override async ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
        {
            if (!CanRead)
            {
                throw new NotSupportedException("The file is not open for reading.");
            }
            int requested = Math.Min(buffer.Length, m_chunkSize);
            if (requested == 0)
            {
                return 0;
            }
            ByteString chunk = await m_file.ReadAsync(m_handle, requested, cancellationToken).ConfigureAwait(false);
            int count = Math.Min(chunk.Length, requested);
            chunk.Span[..count].CopyTo(buffer.Span);
            m_position += count;
            m_length = Math.Max(m_length, m_position);
            return count;
        }

        /// <inheritdoc/>
        public override async ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default)
        {
            if (!CanWrite)
            {
                throw new NotSupportedException("The file is not open for writing.");
            }
            for (int offset = 0; offset < buffer.Length; offset += m_chunkSize)
            {
                ReadOnlyMemory<byte> chunk = buffer.Slice(offset, Math.Min(m_chunkSize, buffer.Length - offset));
                await m_file.WriteAsync(m_handle, ByteString.From(chunk.Span), cancellationToken).ConfigureAwait(false);
                m_position += chunk.Length;
                m_length = Math.Max(m_length, m_position);
            }
        }

        /// <inheritdoc/>
        public override int Read(byte[] buffer, int offset, int count)
            => ReadAsync(buffer.AsMemory(offset, count)).AsTask().GetAwaiter().GetResult();

        /// <inheritdoc/>
        public override void Write(byte[] buffer, int offset, int count)
            => WriteAsync(buffer.AsMemory(offset, count)).AsTask().GetAwaiter().GetResult();

        /// <inheritdoc/>
        public override long Seek(long offset, SeekOrigin origin)
        {
            long target = origin switch
            {
                SeekOrigin.Begin => offset,
                SeekOrigin.Current => m_position + offset,
                SeekOrigin.End => m_length + offset,
                _ => throw new ArgumentOutOfRangeException(nameof(origin))
            };
            if (target < 0)
            {
                throw new IOException("Cannot seek before the start of the file.");
            }
            m_file.SetPositionAsync(m_handle, (ulong)target).AsTask().GetAwaiter().GetResult();
            m_position = target;
            return target;
        }

        /// <inheritdoc/>
        public override void Flush()
        {
        }

        /// <inheritdoc/>
        public override void SetLength(long value) => throw new NotSupportedException();

        /// <summary>
        /// Closes the handle on the server.
        /// </summary>
        protected virtual async ValueTask CloseHandleAsync()
        {
            await m_file.CloseAsync(m_handle, CancellationToken.None).ConfigureAwait(false);
        }

        /// <summary>
        /// Marks the handle as closed by another call, e.g. a commit.
        /// </summary>
        protected void MarkClosed() => m_closed = true;

        /// <inheritdoc/>
        public override async ValueTask DisposeAsync()
        {
            if (!m_closed)
            {
                m_closed = true;
                await CloseHandleAsync().ConfigureAwait(false);
            }
            await base.DisposeAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !m_closed)
            {
                m_closed = true;
                CloseHandleAsync().AsTask().GetAwaiter().GetResult();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A stream over a file generated for writing by a TemporaryFileTransfer object; the
    /// written content takes effect when committed, else it is dropped when disposed.
    /// </summary>
    public sealed class UaTemporaryWriteFile : UaFileStream
    {
        private readonly TemporaryFileTransferTypeClient m_transfer;

        /// <summary>
        /// Creates the stream of a generated write file.
        /// </summary>
        public UaTemporaryWriteFile(
            TemporaryFileTransferTypeClient transfer,
            FileTypeClient file,
            NodeId fileNodeId,
            uint handle,
            int chunkSize)
            : base(file, handle, UaFileMode.Write, 0, 0, chunkSize)
        {
            m_transfer = transfer ?? throw new ArgumentNullException(nameof(transfer));
            FileNodeId = fileNodeId;
        }

        /// <summary>
        /// The node of the generated file.
        /// </summary>
        public NodeId FileNodeId { get; }

        /// <summary>
        /// Closes the file and commits what was written; returns the state machine that tracks
        /// the server's processing, which may be null.
        /// </summary>
        public async ValueTask<NodeId> CommitAsync(CancellationToken ct = default)
        {
            CallMethodResult result = (await FileTypeStreamExtensions.CallByNameAsync(
                m_transfer, "CloseAndCommit", [Variant.From(Handle)], ct).ConfigureAwait(false)).RequireGood();
            MarkClosed();
            return result.OutputArguments.Count > 0 && result.OutputArguments[0].TryGetValue(out NodeId stateMachine)
                ? stateMachine
                : NodeId.Null;
        }
    }

    /// <summary>
    /// A handle of a generated temporary file bound to a captured request context: every
    /// call goes through the context's session, and disposing closes the handle when it is
    /// still open.
    /// </summary>
    public sealed class SessionFileHandle : IAsyncDisposable
    {
        private readonly SessionRequestContext m_context;
        private readonly FileTypeClient m_file;
        private readonly TemporaryFileTransferTypeClient? m_transfer;
        private bool m_closed;

        /// <summary>
        /// Creates the handle; a write handle gets the transfer object that commits it.
        /// </summary>
        public SessionFileHandle(
            SessionRequestContext context,
            FileTypeClient file,
            uint handle,
            TemporaryFileTransferTypeClient? transfer = null)
        {
            m_context = context ?? throw new ArgumentNullException(nameof(context));
            m_file = file ?? throw new ArgumentNullException(nameof(file));
            Handle = handle;
            m_transfer = transfer;
        }

        /// <summary>
        /// The node of the file.
        /// </summary>
        public NodeId FileId => m_file.ObjectId;

        /// <summary>
        /// The handle on the server.
        /// </summary>
        public uint Handle { get; }

        /// <summary>
        /// Reads the file into a stream, at most maxBytes.
        /// </summary>
        public async ValueTask<long> ReadToAsync(Stream destination, long maxBytes, int chunkSize, CancellationToken ct = default)
        {
            destination.ValidateStream(maxBytes, chunkSize, requireReadable: false);
            RequireOpen();
            long length = 0;
            while (true)
            {
                ct.ThrowIfCancellationRequested();
                ByteString chunk = await m_file.ReadAsync(Handle, chunkSize, ct).ConfigureAwait(false);
                if (chunk.IsEmpty)
                {
                    return length;
                }
                if (chunk.Length > maxBytes - length)
                {
                    throw new IOException("The file exceeds the transfer limit.");
                }
                await destination.WriteAsync(chunk.Memory, ct).ConfigureAwait(false);
                length += chunk.Length;
            }
        }

        /// <summary>
        /// Writes a stream into the file, at most maxBytes.
        /// </summary>
        public async ValueTask<long> WriteFromAsync(Stream source, long maxBytes, int chunkSize, CancellationToken ct = default)
        {
            source.ValidateStream(maxBytes, chunkSize, requireReadable: true);
            RequireOpen();
            byte[] buffer = new byte[chunkSize];
            long length = 0;
            while (true)
            {
                int read = await source.ReadAsync(buffer.AsMemory(), ct).ConfigureAwait(false);
                if (read == 0)
                {
                    return length;
                }
                if (read > maxBytes - length)
                {
                    throw new IOException("The source exceeds the transfer limit.");
                }
                await m_file.WriteAsync(Handle, ByteString.From(buffer.AsSpan(0, read)), ct).ConfigureAwait(false);
                length += read;
            }
        }

        /// <summary>
        /// Closes the written file and commits it; returns the state machine that tracks the
        /// server's processing and the method result.
        /// </summary>
        public async ValueTask<(NodeId WriteDataStateMachine, CallMethodResult CommitResult)> CommitAsync(CancellationToken ct = default)
        {
            RequireOpen();
            if (m_transfer == null)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState, "Only a generated write file can be committed.");
            }
            CallMethodResult result = (await FileTypeStreamExtensions.CallByNameAsync(
                m_transfer, "CloseAndCommit", [Variant.From(Handle)], ct).ConfigureAwait(false)).RequireGood();
            m_closed = true;
            NodeId stateMachine = result.OutputArguments.Count > 0 && result.OutputArguments[0].TryGetValue(out NodeId id)
                ? id
                : NodeId.Null;
            return (stateMachine, result);
        }

        /// <summary>
        /// Closes the file handle and returns the method result.
        /// </summary>
        public async ValueTask<CallMethodResult> CloseAsync(CancellationToken ct = default)
        {
            RequireOpen();
            CallMethodResult result = await m_file.CallWithResultAsync(MethodIds.FileType_Close, [Variant.From(Handle)], ct)
                .ConfigureAwait(false);
            m_closed = true;
            return result.RequireGood();
        }

        /// <summary>
        /// Closes the handle when it is still open.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            if (!m_closed)
            {
                m_closed = true;
                await FileTypeStreamExtensions.CloseAfterFailureAsync(m_file, Handle).ConfigureAwait(false);
            }
        }

        private void RequireOpen()
        {
            if (m_closed)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState, "The file handle is closed.");
            }
            if (m_context.Invalidated.IsCompleted)
            {
                throw new ServiceResultException(StatusCodes.BadSessionIdInvalid, "The request context of the file handle is no longer valid.");
            }
        }
    }
}
