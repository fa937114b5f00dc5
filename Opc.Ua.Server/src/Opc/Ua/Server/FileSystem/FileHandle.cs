using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.FileSystem;

/// <summary>
/// The open handles of one file: each belongs to a session, has the FileType open mode it was
/// opened with (1 Read, 2 Write, 4 EraseExisting, 8 Append) and a stream of the provider.
/// Operations on a handle run one at a time; Close waits for the running one.
/// </summary>
public sealed class FileHandle : IAsyncDisposable
{
    private const byte ReadMask = 1;
    private const byte WriteMask = 2;
    private const byte EraseExistingMask = 4;
    private const byte AppendMask = 8;
    private static readonly TimeSpan s_maximumCloseTimeout = TimeSpan.FromMinutes(10);

    private readonly IFileSystemReadWriteProvider m_provider;
    private readonly string m_path;
    private readonly Func<NodeId, bool>? m_isSessionTerminated;
    private readonly Action? m_openCountChanged;
    private readonly Lock m_lock = new();
    private readonly Dictionary<uint, Entry> m_entries = [];
    private readonly TaskCompletionSource<bool> m_cleanup = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private uint m_lastHandle;
    private bool m_disposed;
    private TimeSpan m_closeTimeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Creates the handle table of a file of the provider.
    /// </summary>
    public FileHandle(
        IFileSystemReadWriteProvider provider,
        string path,
        Func<NodeId, bool>? isSessionTerminated = null,
        Action? openCountChanged = null)
    {
        m_provider = provider ?? throw new ArgumentNullException(nameof(provider));
        m_path = path ?? throw new ArgumentNullException(nameof(path));
        m_isSessionTerminated = isSessionTerminated;
        m_openCountChanged = openCountChanged;
    }

    /// <summary>How long Close waits for the running operation of a handle.</summary>
    public TimeSpan CloseTimeout
    {
        get => m_closeTimeout;
        init => m_closeTimeout = ValidateCloseTimeout(value);
    }

    /// <summary>The number of open handles.</summary>
    public ushort OpenCount
    {
        get
        {
            using (m_lock.EnterScope())
            {
                return (ushort)Math.Min(m_entries.Count, ushort.MaxValue);
            }
        }
    }

    /// <summary>Completes when the streams of the handles closed by DisposeAsync are released.</summary>
    public Task CleanupCompletion => m_cleanup.Task;

    /// <summary>Accepts a positive timeout of at most ten minutes.</summary>
    public static TimeSpan ValidateCloseTimeout(TimeSpan value)
    {
        if (value <= TimeSpan.Zero || value > s_maximumCloseTimeout)
        {
            throw new ArgumentOutOfRangeException(nameof(value), "The close timeout must be positive and at most ten minutes.");
        }
        return value;
    }

    /// <summary>True when the task finishes within the timeout.</summary>
    public static async Task<bool> CompletesWithinAsync(Task task, TimeSpan timeout)
    {
        ArgumentNullException.ThrowIfNull(task);
        if (task.IsCompleted)
        {
            return true;
        }
        Task finished = await Task.WhenAny(task, Task.Delay(timeout)).ConfigureAwait(false);
        return ReferenceEquals(finished, task);
    }

    /// <summary>
    /// Opens the file for a session. Several readers may share the file; a writer needs it for
    /// itself.
    /// </summary>
    public async ValueTask<(ServiceResult Status, uint Handle)> OpenAsync(
        NodeId session,
        byte mode,
        CancellationToken cancellationToken = default)
    {
        bool write = (mode & WriteMask) != 0;
        if ((mode & ~(ReadMask | WriteMask | EraseExistingMask | AppendMask)) != 0 ||
            (mode & (ReadMask | WriteMask)) == 0 ||
            (!write && (mode & (EraseExistingMask | AppendMask)) != 0))
        {
            return (new ServiceResult(StatusCodes.BadInvalidArgument), 0);
        }

        if (write && !m_provider.IsWritable)
        {
            return (new ServiceResult(StatusCodes.BadNotWritable), 0);
        }

        using (m_lock.EnterScope())
        {
            if (m_disposed)
            {
                return (new ServiceResult(StatusCodes.BadInvalidState), 0);
            }
            foreach (Entry entry in m_entries.Values)
            {
                if (write || (entry.Mode & WriteMask) != 0)
                {
                    return (new ServiceResult(StatusCodes.BadNotWritable), 0);
                }
            }
        }

        Stream stream;
        try
        {
            if (write)
            {
                FileWriteMode writeMode = (mode & EraseExistingMask) != 0
                    ? FileWriteMode.Truncate
                    : (mode & AppendMask) != 0 ? FileWriteMode.Append : FileWriteMode.Overwrite;
                stream = (mode & ReadMask) != 0
                    ? await m_provider.OpenReadWriteAsync(m_path, writeMode, cancellationToken).ConfigureAwait(false)
                    : await m_provider.OpenWriteAsync(m_path, writeMode, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                stream = await m_provider.OpenReadAsync(m_path, cancellationToken).ConfigureAwait(false);
            }
        }
        catch (FileNotFoundException)
        {
            return (new ServiceResult(StatusCodes.BadNotFound), 0);
        }
        catch (UnauthorizedAccessException)
        {
            return (new ServiceResult(StatusCodes.BadUserAccessDenied), 0);
        }

        uint handle = 0;
        bool disposed;
        using (m_lock.EnterScope())
        {
            disposed = m_disposed;
            if (!disposed)
            {
                do
                {
                    handle = ++m_lastHandle;
                }
                while (handle == 0 || m_entries.ContainsKey(handle));
                m_entries[handle] = new Entry(session, mode, stream);
            }
        }

        if (disposed)
        {
            await stream.DisposeAsync().ConfigureAwait(false);
            return (new ServiceResult(StatusCodes.BadInvalidState), 0);
        }
        m_openCountChanged?.Invoke();
        return (ServiceResult.Good, handle);
    }

    /// <summary>
    /// Checks that the handle is open for the session and allows the access the mode asks for
    /// (0 any, 1 read, 2 write).
    /// </summary>
    public ServiceResult Validate(NodeId session, uint handle, byte mode)
    {
        if (m_isSessionTerminated?.Invoke(session) == true)
        {
            return new ServiceResult(StatusCodes.BadSessionClosed);
        }
        using (m_lock.EnterScope())
        {
            if (!m_entries.TryGetValue(handle, out Entry? entry) || entry.Session != session)
            {
                return new ServiceResult(StatusCodes.BadInvalidArgument);
            }
            if ((mode & ReadMask) != 0 && (entry.Mode & ReadMask) == 0)
            {
                return new ServiceResult(StatusCodes.BadInvalidState);
            }
            if ((mode & WriteMask) != 0 && (entry.Mode & WriteMask) == 0)
            {
                return new ServiceResult(StatusCodes.BadInvalidState);
            }
        }
        return ServiceResult.Good;
    }

    /// <summary>The stream of a handle of the session opened with the mode bits, or null.</summary>
    public Stream? GetStream(NodeId session, uint handle, byte mode)
    {
        using (m_lock.EnterScope())
        {
            return m_entries.TryGetValue(handle, out Entry? entry) &&
                entry.Session == session &&
                (entry.Mode & mode) == mode
                ? entry.Stream
                : null;
        }
    }

    /// <summary>
    /// Starts an operation on a handle, after the running one; null when the handle is gone.
    /// </summary>
    public async ValueTask<Operation?> AcquireAsync(NodeId session, uint handle, byte mode, CancellationToken ct)
    {
        Entry? entry;
        using (m_lock.EnterScope())
        {
            if (!m_entries.TryGetValue(handle, out entry) || entry.Session != session)
            {
                return null;
            }
        }

        await entry.Gate.WaitAsync(ct).ConfigureAwait(false);
        if (entry.Closed)
        {
            entry.Gate.Release();
            return null;
        }
        return new Operation(entry);
    }

    /// <summary>Closes a handle of the session; false when it is unknown or another's.</summary>
    public async ValueTask<bool> CloseAsync(NodeId session, uint handle)
    {
        Entry? entry;
        using (m_lock.EnterScope())
        {
            if (!m_entries.TryGetValue(handle, out entry) || entry.Session != session)
            {
                return false;
            }
            m_entries.Remove(handle);
        }
        await CloseEntryAsync(entry).ConfigureAwait(false);
        m_openCountChanged?.Invoke();
        return true;
    }

    /// <summary>Closes a handle of the session if it is still open.</summary>
    public async ValueTask WaitForCloseAsync(NodeId session, uint handle)
    {
        await CloseAsync(session, handle).ConfigureAwait(false);
    }

    /// <summary>Closes every handle of a session (it closed or disconnected).</summary>
    public void CloseSession(NodeId sessionId, bool disconnected)
    {
        List<Entry> closing = [];
        using (m_lock.EnterScope())
        {
            foreach (KeyValuePair<uint, Entry> pair in m_entries)
            {
                if (pair.Value.Session == sessionId)
                {
                    closing.Add(pair.Value);
                }
            }
            foreach (Entry entry in closing)
            {
                foreach (KeyValuePair<uint, Entry> pair in m_entries)
                {
                    if (ReferenceEquals(pair.Value, entry))
                    {
                        m_entries.Remove(pair.Key);
                        break;
                    }
                }
            }
        }

        foreach (Entry entry in closing)
        {
            _ = CloseEntryAsync(entry).AsTask();
        }
        if (closing.Count > 0)
        {
            m_openCountChanged?.Invoke();
        }
    }

    /// <summary>Closes every handle; CleanupCompletion completes when their streams are released.</summary>
    public async ValueTask DisposeAsync()
    {
        Entry[] entries;
        using (m_lock.EnterScope())
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            entries = [.. m_entries.Values];
            m_entries.Clear();
        }

        try
        {
            foreach (Entry entry in entries)
            {
                await CloseEntryAsync(entry).ConfigureAwait(false);
            }
            m_cleanup.TrySetResult(true);
        }
        catch (Exception ex)
        {
            m_cleanup.TrySetException(ex);
            throw;
        }
        finally
        {
            if (entries.Length > 0)
            {
                m_openCountChanged?.Invoke();
            }
        }
    }

    private async ValueTask CloseEntryAsync(Entry entry)
    {
        entry.Cancellation.CancelAfter(m_closeTimeout);
        bool entered = await entry.Gate.WaitAsync(m_closeTimeout).ConfigureAwait(false);
        try
        {
            entry.Closed = true;
            await entry.Stream.DisposeAsync().ConfigureAwait(false);
        }
        finally
        {
            if (entered)
            {
                entry.Gate.Release();
            }
            entry.Cancellation.Dispose();
        }
    }

    internal sealed class Entry(NodeId session, byte mode, Stream stream)
    {
        public NodeId Session { get; } = session;
        public byte Mode { get; } = mode;
        public Stream Stream { get; } = stream;
        public SemaphoreSlim Gate { get; } = new(1, 1);
        public CancellationTokenSource Cancellation { get; } = new();
        public bool Closed { get; set; }
    }

    /// <summary>
    /// One operation on a handle; the next operation or Close starts when it is disposed.
    /// </summary>
    public sealed class Operation : IDisposable
    {
        private Entry? m_entry;

        internal Operation(Entry entry)
        {
            m_entry = entry;
            Stream = entry.Stream;
            CancellationToken = entry.Cancellation.Token;
        }

        /// <summary>The stream of the handle.</summary>
        public Stream Stream { get; }

        /// <summary>Cancelled when the handle is closed while the operation runs too long.</summary>
        public CancellationToken CancellationToken { get; }

        /// <inheritdoc/>
        public void Dispose()
        {
            Interlocked.Exchange(ref m_entry, null)?.Gate.Release();
        }
    }
}
