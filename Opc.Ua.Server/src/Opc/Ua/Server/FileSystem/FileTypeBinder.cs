/*
 * Binds an OPC UA FileType node to a single in-memory byte content. Bind checks its arguments and
 * builds a Binding, which sets the node's Writable, UserWritable, Size, OpenCount and
 * MaxByteStringLength properties and attaches handlers to the node's six FileType methods. Each
 * handler enters one shared single-slot gate, checks the caller's session and handle through
 * FileHandle, works on a stream from ContentProvider, and releases the gate. Writes land in a
 * MemoryStream copy. A commit, made directly or on Close when commitOnClose is set, snapshots that
 * stream, releases the gate while the commit callback runs, then retakes it to publish the new
 * content and close the handle. Disposal cancels the binding's lifetime token, disposes the
 * handles, waits for any commit in flight and resets the node, all bounded by CloseTimeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

namespace Opc.Ua.Server.FileSystem;

/// <summary>
/// Binds a memory-object FileType instance to mediated content.
/// </summary>
public sealed partial class FileTypeBinder : IFileTypeBinder
{
    /// <summary>
    /// Bind copies the current timeout into each new binding, so changing it later leaves existing
    /// bindings unchanged.
    /// </summary>
    private TimeSpan m_closeTimeout = TimeSpan.FromSeconds(10);

    public TimeSpan CloseTimeout
    {
        get => m_closeTimeout;
        // FileHandle.ValidateCloseTimeout checks the value before it is stored.
        set => m_closeTimeout = FileHandle.ValidateCloseTimeout(value);
    }
    /// <summary>
    /// Creates a binding and installs the standard Open, Close, Read, Write,
    /// GetPosition and SetPosition methods on an existing FileType instance.
    /// </summary>
    public IFileTypeBinding Bind(
        FileState file,
        ISystemContext context,
        ByteString content,
        Func<ByteString, CancellationToken, ValueTask>? commit = null,
        bool commitOnClose = false,
        NodeId ownerSession = default,
        int maximumBytes = 16777216)
    {
        if (file == null) throw new ArgumentNullException("file");
        if (context == null) throw new ArgumentNullException("context");
        // A zero or negative limit is rejected, and so is content already over the limit. For
        // example, 20 bytes of content with maximumBytes 16 throws ArgumentOutOfRangeException.
        if (maximumBytes <= 0 || content.Span.Length > maximumBytes) throw new ArgumentOutOfRangeException("maximumBytes");
        return new Binding(file, context, content, commit, commitOnClose,
            ownerSession, maximumBytes, CloseTimeout);
    }

    private static ServiceResultException Error(StatusCode status, string message)
    {
        // The message is passed as the argument of a "{0}" format rather than as the format
        // itself.
        return ServiceResultException.Create(status, "{0}", message);
    }

    private sealed partial class Binding : IFileTypeBinding, IAsyncDisposable
    {
        private readonly ISystemContext m_context;
        private readonly ContentProvider m_provider;
        private readonly FileHandle m_handles;
        /// <summary>
        /// Single-slot gate that serializes handlers, content updates and parts of commit and
        /// disposal. Each successful EnterAsync or WaitAsync must be matched by exactly one
        /// Release.
        /// </summary>
        private readonly SemaphoreSlim m_gate = new(1, 1);
        /// <summary>
        /// Guards writes to the OpenCount property and the start of disposal, so session-closing
        /// callbacks and commit cleanup see the dispose flag consistently.
        /// </summary>
        private readonly Lock m_openCountLock = new();
        private readonly Func<ByteString, CancellationToken, ValueTask>? m_commit;
        private readonly bool m_commitOnClose;
        private readonly NodeId m_owner;
        private readonly int m_maximumBytes;
        private readonly TimeSpan m_closeTimeout;
        private readonly CancellationTokenSource m_lifetime = new();
        private readonly SessionEventHandler m_sessionClosingHandler;
        /// <summary>
        /// Set lazily on the first Open that can reach a server session manager. Until then
        /// IsSessionTerminated treats every session as live.
        /// </summary>
        private ISessionManager? m_sessions;
        /// <summary>
        /// Non-null while a commit is in flight. RequireOperationAsync refuses work during that
        /// time, and CloseAsync and disposal wait on its task.
        /// </summary>
        private TaskCompletionSource<bool>? m_commitCompletion;
        /// <summary>
        /// Holds the exact exception produced when disposal cancels a commit, so
        /// DisposeBindingAsync can recognize it by reference and not report it as a failure.
        /// </summary>
        private Exception? m_shutdownCommitCancellation;
        private uint m_commitHandle;
        private NodeId m_commitSession;
        /// <summary>
        /// Shared disposal task, so repeated DisposeAsync calls wait on the same cleanup.
        /// </summary>
        private Task? m_disposal;
        /// <summary>
        /// 0 until disposal starts, then 1. It is written with Interlocked and read with Volatile
        /// or under m_openCountLock.
        /// </summary>
        private int m_disposeStarted;

        public Binding(
            FileState file,
            ISystemContext context,
            ByteString content,
            Func<ByteString, CancellationToken, ValueTask>? commit,
            bool commitOnClose,
            NodeId owner,
            int maximumBytes,
            TimeSpan closeTimeout)
        {
            File = file;
            m_context = context;
            // The provider, and the Writable and UserWritable properties below, are writable only
            // when a commit callback exists.
            m_provider = new ContentProvider(content, commit != null);
            // The handler is kept in a field so the subscribe in OpenAsync and the unsubscribe in
            // DisposeBindingAsync use the same delegate.
            m_sessionClosingHandler = OnSessionClosing;
            // FileHandle manages handles over the "content" path and calls back to detect
            // terminated sessions and to refresh the OpenCount property.
            m_handles = new FileHandle(
                m_provider,
                "content",
                IsSessionTerminated,
                UpdateOpenCount) { CloseTimeout = closeTimeout };
            m_closeTimeout = closeTimeout;
            m_commit = commit;
            m_commitOnClose = commitOnClose;
            m_owner = owner;
            m_maximumBytes = maximumBytes;

            file.CreateOrReplaceWritable(context).Value = commit != null;
            file.CreateOrReplaceUserWritable(context).Value = commit != null;
            file.CreateOrReplaceSize(context).Value = (ulong)content.Span.Length;
            file.CreateOrReplaceOpenCount(context).Value = 0;
            // The advertised maximum is the smaller of the binding limit and the server read
            // limit. For example, maximumBytes 16777216 with a read limit of 65535 advertises
            // 65535.
            file.CreateOrReplaceMaxByteStringLength(context).Value =
                (uint)Math.Min(maximumBytes, FileObjectState.GetServerReadLimit(context));

            // BindMethod throws InvalidOperationException when any of the six methods is missing
            // from the node, so the node must already contain all of them.
            BindMethod("Open", OpenAsync);
            BindMethod("Close", CloseAsync);
            BindMethod("Read", ReadAsync);
            BindMethod("Write", WriteAsync);
            BindMethod("GetPosition", GetPositionAsync);
            BindMethod("SetPosition", SetPositionAsync);
        }

        public FileState File { get; }

        public async ValueTask<uint> OpenAsync(
            NodeId session,
            byte mode,
            CancellationToken cancellationToken = default)
        {
            // This check of the session, the subscription and the handle limit runs under the
            // gate. The finally releases the gate on every path.
            await EnterAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                ValidateOwner(session);
                // The subscription is made only when the context is a ServerSystemContext whose
                // server exposes a session manager, and only once, because m_sessions then stays
                // non-null until disposal.
                if (m_sessions == null &&
                    m_context is ServerSystemContext { Server: { } server } &&
                    server.SessionManager is { } sessions)
                {
                    m_sessions = sessions;
                    m_sessions.SessionClosing += m_sessionClosingHandler;
                }
                // The limit is checked before FileHandle.OpenAsync, so with 64 handles already
                // open the next Open fails with BadTooManyOperations.
                if (m_handles.OpenCount >= 64)
                {
                    throw Error(StatusCodes.BadTooManyOperations, "The file handle limit was reached.");
                }
                var (status, handle) = await m_handles.OpenAsync(
                    session, mode, cancellationToken).ConfigureAwait(false);
                if (ServiceResult.IsBad(status))
                {
                    throw new ServiceResultException(status);
                }
                // The node's OpenCount property is refreshed only after the open succeeds.
                UpdateOpenCount();
                return handle;
            }
            finally
            {
                m_gate.Release();
            }
        }

        public ValueTask CommitAsync(
            NodeId session,
            uint handle,
            CancellationToken cancellationToken = default)
        {
            // The public entry point does not hold the gate, so CommitCoreAsync enters it itself.
            return CommitCoreAsync(session, handle, false, cancellationToken);
        }

        /// <summary>
        /// The commit runs in two phases. Under the gate, it acquires a write operation, snapshots
        /// its MemoryStream and records the commit state. Outside the gate, it runs the callback
        /// and then FinishCommitAsync. With gateHeld true, the caller has already entered the gate
        /// and this method takes over releasing it.
        /// </summary>
        private async ValueTask CommitCoreAsync(
            NodeId session,
            uint handle,
            bool gateHeld,
            CancellationToken cancellationToken)
        {
            ByteString content;
            TaskCompletionSource<bool> completion;
            FileHandle.Operation operation;
            CancellationTokenSource? linked = null;
            bool succeeded = false;
            Exception? primary = null;
            Exception? shutdownCancellation = null;
            if (!gateHeld)
            {
                await EnterAsync(cancellationToken).ConfigureAwait(false);
            }
            try
            {
                // This requires mode 2, the same mode WriteAsync demands. It fails while another
                // commit is pending, so a binding runs at most one commit at a time.
                operation = await RequireOperationAsync(session, handle, 2, cancellationToken)
                    .ConfigureAwait(false);
                Stream stream = operation.Stream;
                if (m_commit == null || stream is not MemoryStream memory)
                {
                    // The operation is disposed before throwing, so the acquisition is not left
                    // outstanding.
                    operation.Dispose();
                    throw Error(StatusCodes.BadNotWritable, "The file has no write transaction.");
                }
                try
                {
                    // ToArray copies exactly the stream's Length bytes, which become the committed
                    // snapshot.
                    content = ByteString.From(memory.ToArray());
                    // The linked token cancels when either the handle's operation is cancelled or
                    // disposal cancels the binding lifetime.
                    linked = CancellationTokenSource.CreateLinkedTokenSource(
                        operation.CancellationToken, m_lifetime.Token);
                }
                catch
                {
                    operation.Dispose();
                    throw;
                }
                completion = new TaskCompletionSource<bool>(
                    TaskCreationOptions.RunContinuationsAsynchronously);
                // Once these are set, RequireOperationAsync rejects every operation, and
                // CloseAsync waits only for this session and handle.
                m_commitSession = session;
                m_commitHandle = handle;
                m_commitCompletion = completion;
            }
            finally
            {
                // The gate is released before the callback runs. If RequireOperationAsync or the
                // snapshot step throws, the exception leaves here and FinishCommitAsync never
                // runs.
                m_gate.Release();
            }

            try
            {
                try
                {
                    // An already-cancelled token skips the callback entirely and is treated as a
                    // failed commit.
                    linked.Token.ThrowIfCancellationRequested();
                    await m_commit(content, linked.Token).ConfigureAwait(false);
                    succeeded = true;
                }
                catch (OperationCanceledException)
                    when (Volatile.Read(ref m_disposeStarted) != 0 &&
                        !cancellationToken.IsCancellationRequested)
                {
                    // Cancellation caused by disposal, while the caller's own token is still live,
                    // is reported as BadInvalidState. The same object is kept in
                    // shutdownCancellation so it can be identified later.
                    primary = Error(StatusCodes.BadInvalidState,
                        "The file binding is being disposed.");
                    shutdownCancellation = primary;
                }
                catch (Exception exception)
                {
                    primary = exception;
                }

                try
                {
                    // FinishCommitAsync runs whether or not the callback succeeded. If it also
                    // fails, both errors are combined in an AggregateException.
                    await FinishCommitAsync(session, handle, content, succeeded, operation)
                        .ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    primary = primary == null
                        ? exception
                        : new AggregateException(primary, exception);
                }

                if (primary != null)
                {
                    // The exception is stored only when it is exactly the disposal cancellation.
                    // An aggregate including a cleanup failure is not stored, so disposal still
                    // reports it.
                    if (primary == shutdownCancellation)
                    {
                        m_shutdownCommitCancellation = shutdownCancellation;
                    }
                    // The shared completion is faulted before the rethrow, so CloseAsync and
                    // disposal see the same exception. Reading Task.Exception marks it observed,
                    // and ExceptionDispatchInfo keeps the original stack trace.
                    completion.TrySetException(primary);
                    _ = completion.Task.Exception;
                    ExceptionDispatchInfo.Capture(primary).Throw();
                }
                completion.TrySetResult(true);
            }
            finally
            {
                linked?.Dispose();
            }
        }

        /// <summary>
        /// When committed, this publishes the content and Size under the gate and clears change
        /// masks after releasing it. It then always disposes the operation, either closes the
        /// handle or waits for it to close, and finally clears the commit state and refreshes
        /// OpenCount under the gate. Each wait uses CancellationToken.None, so cleanup is not
        /// skipped when the caller cancels.
        /// </summary>
        private async ValueTask FinishCommitAsync(
            NodeId session,
            uint handle,
            ByteString content,
            bool committed,
            FileHandle.Operation operation)
        {
            try
            {
                await m_gate.WaitAsync(CancellationToken.None).ConfigureAwait(false);
                try
                {
                    if (committed)
                    {
                        m_provider.Content = content;
                        File.Size.Value = (ulong)content.Span.Length;
                    }
                }
                finally
                {
                    m_gate.Release();
                }
                if (committed)
                {
                    await File.ClearChangeMasksAsync(m_context, true,
                        CancellationToken.None).ConfigureAwait(false);
                }
            }
            finally
            {
                operation.Dispose();
                try
                {
                    if (committed)
                    {
                        // On success the commit closes the handle itself. This is how a
                        // commit-on-close Close completes.
                        await m_handles.CloseAsync(session, handle).ConfigureAwait(false);
                    }
                    else
                    {
                        // A failed commit does not close the handle. It waits on
                        // FileHandle.WaitForCloseAsync instead.
                        await m_handles.WaitForCloseAsync(session, handle)
                            .ConfigureAwait(false);
                    }
                }
                finally
                {
                    await m_gate.WaitAsync(CancellationToken.None).ConfigureAwait(false);
                    try
                    {
                        lock (m_openCountLock)
                        {
                            // Once disposal has started, the commit state is left set so
                            // DisposeBindingAsync, which reads it under the gate, still finds and
                            // awaits this commit.
                            if (m_disposeStarted == 0)
                            {
                                m_commitCompletion = null;
                            }
                        }
                        UpdateOpenCount();
                    }
                    finally
                    {
                        m_gate.Release();
                    }
                }
            }
        }

        /// <summary>
        /// Close has three paths. With a commit pending, it waits for that commit. Without
        /// commit-on-close or write access, it closes plainly. Otherwise it commits and closes
        /// through CommitCoreAsync.
        /// </summary>
        public async ValueTask CloseAsync(
            NodeId session,
            uint handle,
            CancellationToken cancellationToken = default)
        {
            await EnterAsync(cancellationToken).ConfigureAwait(false);
            bool releaseGate = true;
            try
            {
                ValidateOwner(session);
                if (m_commitCompletion != null)
                {
                    // While any commit is pending, only the committing session and handle may call
                    // Close. Any other handle, even a valid one, gets BadInvalidArgument.
                    if (m_commitSession != session || m_commitHandle != handle)
                    {
                        throw Error(StatusCodes.BadInvalidArgument, "Unknown or foreign file handle.");
                    }
                    Task<bool> commit = m_commitCompletion.Task;
                    // The gate is released before awaiting, because FinishCommitAsync must retake
                    // it before the commit task completes. Clearing releaseGate prevents a second
                    // release in the finally.
                    m_gate.Release();
                    releaseGate = false;
                    await commit.ConfigureAwait(false);
                    return;
                }
                // GetStream with mode 2 returns a stream only for a handle opened with write
                // access.
                bool writable = m_commitOnClose &&
                    m_handles.GetStream(session, handle, 2) != null;
                if (!writable)
                {
                    if (!await m_handles.CloseAsync(session, handle).ConfigureAwait(false))
                    {
                        // When the close fails, Validate with mode 0 supplies a specific status
                        // when it has one; otherwise a generic BadInvalidArgument is raised.
                        var status = m_handles.Validate(session, handle, 0);
                        throw ServiceResult.IsBad(status)
                            ? new ServiceResultException(status)
                            : Error(StatusCodes.BadInvalidArgument, "Unknown file handle.");
                    }
                    UpdateOpenCount();
                    return;
                }

                // The FileType order is Commit before Close.  This path commits the
                // transaction already retained by the handle and then closes it.
                releaseGate = false;
                // With gateHeld true, CommitCoreAsync releases the gate itself, which is why
                // releaseGate was cleared before this call.
                await CommitCoreAsync(session, handle, true, cancellationToken)
                    .ConfigureAwait(false);
            }
            finally
            {
                if (releaseGate)
                {
                    m_gate.Release();
                }
            }
        }

        /// <summary>
        /// Only the first caller starts cleanup. Every caller then waits for the shared task for at
        /// most m_closeTimeout, awaiting it only when FileHandle.CompletesWithinAsync reports it
        /// finished, so its failure surfaces. Otherwise the call returns while cleanup continues.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            TaskCompletionSource<bool>? completion = null;
            Task cleanup;
            lock (m_openCountLock)
            {
                if (m_disposal == null)
                {
                    // The flag is set inside the lock that OnSessionClosing and FinishCommitAsync
                    // also take. From here on, EnterAsync rejects new calls.
                    Interlocked.Exchange(ref m_disposeStarted, 1);
                    completion = new TaskCompletionSource<bool>(
                        TaskCreationOptions.RunContinuationsAsynchronously);
                    m_disposal = completion.Task;
                }
                cleanup = m_disposal;
            }

            if (completion != null)
            {
                // Cancelling the lifetime wakes gate waiters in EnterAsync and cancels any running
                // commit callback through its linked token.
                Task lifetimeCancellation = m_lifetime.CancelAsync();
                Task handleDisposal = m_handles.DisposeAsync().AsTask();
                // The returned task is discarded, because its outcome is delivered through
                // completion.
                _ = CompleteDisposalAsync(completion, handleDisposal, lifetimeCancellation);
            }

            if (await FileHandle.CompletesWithinAsync(cleanup, m_closeTimeout)
                    .ConfigureAwait(false))
            {
                await cleanup.ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The result of DisposeBindingAsync is copied into the shared completion, so all
        /// DisposeAsync callers observe the same success or exception.
        /// </summary>
        private async Task CompleteDisposalAsync(
            TaskCompletionSource<bool> completion,
            Task handleDisposal,
            Task lifetimeCancellation)
        {
            try
            {
                await DisposeBindingAsync(handleDisposal, lifetimeCancellation).ConfigureAwait(false);
                completion.TrySetResult(true);
            }
            catch (Exception exception)
            {
                completion.TrySetException(exception);
            }
        }

        /// <summary>
        /// Cleanup runs in a fixed order, collecting errors and throwing them together at the end.
        /// First it waits for cancellation; then, under the gate, it unsubscribes and captures the
        /// pending commit; then it waits for that commit outside the gate; finally, under the gate,
        /// it finishes handle disposal and resets the node.
        /// </summary>
        private async Task DisposeBindingAsync(
            Task handleDisposal,
            Task lifetimeCancellation)
        {
            List<Exception> errors = new();
            try
            {
                await lifetimeCancellation.ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                errors.Add(exception);
            }

            // These gate waits take no token. New callers are already refused by the dispose flag,
            // so only current holders can delay it.
            await m_gate.WaitAsync().ConfigureAwait(false);
            Task? commit;
            try
            {
                if (m_sessions != null)
                {
                    m_sessions.SessionClosing -= m_sessionClosingHandler;
                    m_sessions = null;
                }
                commit = m_commitCompletion?.Task;
            }
            finally
            {
                m_gate.Release();
            }

            // The commit is awaited outside the gate because FinishCommitAsync needs the gate
            // before the commit task can complete.
            if (commit != null)
            {
                try
                {
                    await commit.ConfigureAwait(false);
                }
                catch (ServiceResultException result) when (
                    ReferenceEquals(result, m_shutdownCommitCancellation))
                {
                    // The waiting commit call still receives this result. Waiting
                    // here only bounds cleanup; later aborts are not an error.
                }
                catch (Exception exception)
                {
                    errors.Add(exception);
                }
            }

            await m_gate.WaitAsync().ConfigureAwait(false);
            try
            {
                try
                {
                    await handleDisposal.ConfigureAwait(false);
                    await m_handles.CleanupCompletion.ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    errors.Add(exception);
                }
                // After disposal the node reports empty content, Size 0 and OpenCount 0.
                m_provider.Content = default;
                File.Size.Value = 0;
                lock (m_openCountLock)
                {
                    File.OpenCount.Value = 0;
                }
            }
            finally
            {
                m_gate.Release();
            }
            // The gate and token source are disposed after the last release. A later EnterAsync
            // stops at its flag check before touching either.
            m_gate.Dispose();
            m_lifetime.Dispose();
            if (errors.Count > 0)
            {
                throw new AggregateException(
                    "File binding cleanup failed.", errors);
            }
        }

        public async ValueTask UpdateContentAsync(
            ByteString content,
            CancellationToken cancellationToken = default)
        {
            // Oversized content is rejected before the gate is entered. Change masks are cleared
            // after the gate is released.
            if (content.Span.Length > m_maximumBytes)
            {
                throw Error(StatusCodes.BadEncodingLimitsExceeded,
                    "The file size limit was exceeded.");
            }
            await EnterAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // Streams from ContentProvider are copies made when they were opened, so handles
                // already open keep the previous bytes.
                m_provider.Content = content;
                File.Size.Value = (ulong)content.Span.Length;
            }
            finally
            {
                m_gate.Release();
            }
            await File.ClearChangeMasksAsync(m_context, true,
                CancellationToken.None).ConfigureAwait(false);
        }

        /// <summary>
        /// Waits for the gate with a token linked to the binding lifetime, so disposal wakes
        /// waiters. On success the caller holds one gate slot and must release it.
        /// </summary>
        private async ValueTask EnterAsync(CancellationToken ct)
        {
            if (Volatile.Read(ref m_disposeStarted) != 0)
            {
                throw Error(StatusCodes.BadInvalidState, "The file binding is being disposed.");
            }
            using CancellationTokenSource linked =
                CancellationTokenSource.CreateLinkedTokenSource(ct, m_lifetime.Token);
            try
            {
                await m_gate.WaitAsync(linked.Token).ConfigureAwait(false);
                // Disposal may start while this call is waiting, so the flag is checked again and
                // the slot is handed back before throwing.
                if (Volatile.Read(ref m_disposeStarted) != 0)
                {
                    m_gate.Release();
                    throw Error(
                        StatusCodes.BadInvalidState,
                        "The file binding is being disposed.");
                }
            }
            catch (OperationCanceledException)
                when (m_lifetime.IsCancellationRequested && !ct.IsCancellationRequested)
            {
                // Only cancellation caused by disposal is translated to BadInvalidState.
                // Cancellation of the caller's own token propagates as OperationCanceledException.
                throw Error(StatusCodes.BadInvalidState,
                    "The file binding is being disposed.");
            }
        }

        /// <summary>
        /// This runs on the session manager's event without taking the gate, using only the
        /// open-count lock. After disposal has started it does nothing.
        /// </summary>
        private void OnSessionClosing(ISession session, SessionEventReason reason)
        {
            lock (m_openCountLock)
            {
                if (Volatile.Read(ref m_disposeStarted) != 0)
                {
                    return;
                }
                m_handles.CloseSession(session.Id, disconnected: false);
                File.OpenCount.Value = m_handles.OpenCount;
            }
        }

        private bool IsSessionTerminated(NodeId sessionId)
        {
            ISessionManager? sessions = Volatile.Read(ref m_sessions);
            if (sessions == null)
            {
                // Without a session manager, no session is considered terminated.
                return false;
            }
            foreach (ISession session in sessions.GetSessions())
            {
                if (session.Id == sessionId)
                {
                    // A session found in the manager is terminated when it is closing, claimed or
                    // expired.
                    return SessionTermination.IsClosingOrClaimed(session) ||
                        session.HasExpired;
                }
            }
            // A session id no longer listed by the manager counts as terminated.
            return true;
        }

        /// <summary>
        /// The lock serializes OpenCount writes coming from handlers, FileHandle callbacks and
        /// session closing.
        /// </summary>
        private void UpdateOpenCount()
        {
            lock (m_openCountLock)
            {
                File.OpenCount.Value = m_handles.OpenCount;
            }
        }

        /// <summary>
        /// Checks run in order: owner, no commit pending, handle validity for the mode, then
        /// acquisition. A null operation means the handle closed between validation and
        /// acquisition. The caller must dispose the returned operation.
        /// </summary>
        private async ValueTask<FileHandle.Operation> RequireOperationAsync(
            NodeId session,
            uint handle,
            byte mode,
            CancellationToken ct)
        {
            ValidateOwner(session);
            if (m_commitCompletion != null)
            {
                throw Error(StatusCodes.BadInvalidState, "The file is being committed.");
            }
            var status = m_handles.Validate(session, handle, mode);
            if (ServiceResult.IsBad(status))
            {
                throw new ServiceResultException(status);
            }
            var operation = await m_handles.AcquireAsync(session, handle, mode, ct)
                .ConfigureAwait(false);
            if (operation == null)
            {
                throw Error(StatusCodes.BadInvalidArgument, "The file handle was closed.");
            }
            return operation;
        }

        private void BindMethod(
            string name,
            Func<NodeId, ArrayOf<Variant>, List<Variant>, CancellationToken, ValueTask> invoke)
        {
            // The method is looked up by browse name among the node's children. A missing child
            // fails binding immediately.
            var method = File.FindChild(m_context, new QualifiedName(name)) as MethodState
                ?? throw new InvalidOperationException("The FileType method is missing: " + name);
            method.OnCallMethod2Async = async (
                ISystemContext context,
                MethodState _,
                NodeId _,
                ArrayOf<Variant> arguments,
                List<Variant> output,
                CancellationToken ct) =>
            {
                try
                {
                    // The session id comes from an ISessionSystemContext, or is NodeId.Null
                    // otherwise. Only ServiceResultException becomes a status result; other
                    // exceptions propagate out of the delegate.
                    await invoke(
                            (context as ISessionSystemContext)?.SessionId ?? NodeId.Null,
                            arguments,
                            output,
                            ct)
                        .ConfigureAwait(false);
                    return ServiceResult.Good;
                }
                catch (ServiceResultException exception)
                {
                    return exception.Result;
                }
            };
        }

        private static uint Handle(ArrayOf<Variant> arguments)
        {
            // The handle is always the first input argument and must be a UInt32.
            if (!arguments[0].TryGetValue(out uint handle))
            {
                throw Error(StatusCodes.BadTypeMismatch, "A UInt32 file handle is required.");
            }
            return handle;
        }

        private async ValueTask OpenAsync(
            NodeId session,
            ArrayOf<Variant> args,
            List<Variant> output,
            CancellationToken ct)
        {
            if (!args[0].TryGetValue(out byte mode))
            {
                throw Error(StatusCodes.BadTypeMismatch, "A Byte open mode is required.");
            }
            // The new handle is returned in the first output slot.
            output[0] = Variant.From(await OpenAsync(session, mode, ct).ConfigureAwait(false));
        }

        private ValueTask CloseAsync(NodeId session, ArrayOf<Variant> args, List<Variant> _, CancellationToken ct)
        {
            return CloseAsync(session, Handle(args), ct);
        }

        private async ValueTask ReadAsync(
            NodeId session,
            ArrayOf<Variant> args,
            List<Variant> output,
            CancellationToken ct)
        {
            // The length is checked before the gate is entered, so a zero or negative length never
            // touches the gate or the handle.
            if (!args[1].TryGetValue(out int length) || length <= 0)
            {
                throw Error(StatusCodes.BadInvalidArgument, "The read length must be positive.");
            }
            await EnterAsync(ct).ConfigureAwait(false);
            try
            {
                using FileHandle.Operation operation = await RequireOperationAsync(
                    session, Handle(args), 1, ct).ConfigureAwait(false);
                Stream stream = operation.Stream;
                int limit = FileObjectState.GetServerReadLimit(m_context);
                if (limit <= 0)
                {
                    throw Error(StatusCodes.BadEncodingLimitsExceeded,
                        "A file response exceeds the message limit.");
                }
                // The byte count is the smallest of the requested length, the read limit, the
                // binding limit and the bytes left. For example, length 1000, limit 65535, maximum
                // 16777216, stream length 300 and position 100 give 200. At the end of the stream
                // the count is 0 and an empty ByteString is returned.
                int requested = Math.Min(length, Math.Min(limit, m_maximumBytes));
                requested = (int)Math.Min(requested, Math.Max(0L, stream.Length - stream.Position));
                var buffer = new byte[requested];
                // The read uses the operation's token rather than the caller's.
                int count = await stream.ReadAsync(buffer.AsMemory(), operation.CancellationToken)
                    .ConfigureAwait(false);
                // Only the count bytes actually read are copied out.
                output[0] = Variant.From(ByteString.From(buffer.AsSpan(0, count).ToArray()));
            }
            finally
            {
                m_gate.Release();
            }
        }

        private async ValueTask WriteAsync(
            NodeId session,
            ArrayOf<Variant> args,
            List<Variant> _,
            CancellationToken ct)
        {
            ByteString data;
            if (!args[1].TryGetValue(out data))
            {
                throw Error(StatusCodes.BadTypeMismatch, "A ByteString is required.");
            }
            await EnterAsync(ct).ConfigureAwait(false);
            try
            {
                using FileHandle.Operation operation = await RequireOperationAsync(
                    session, Handle(args), 2, ct).ConfigureAwait(false);
                Stream stream = operation.Stream;
                // The limit is measured from the current position. With position 10 and
                // maximumBytes 16, a 6-byte write passes and a 7-byte write fails.
                if (data.Span.Length > m_maximumBytes - stream.Position)
                {
                    throw Error(StatusCodes.BadEncodingLimitsExceeded,
                        "The file size limit was exceeded.");
                }
                byte[] bytes = data.Span.ToArray();
                // Bytes go to the handle's own stream and reach Content only through a commit.
                await stream.WriteAsync(bytes.AsMemory(), operation.CancellationToken)
                    .ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        private async ValueTask GetPositionAsync(
            NodeId session,
            ArrayOf<Variant> args,
            List<Variant> output,
            CancellationToken ct)
        {
            await EnterAsync(ct).ConfigureAwait(false);
            try
            {
                using FileHandle.Operation operation = await RequireOperationAsync(
                    session, Handle(args), 0, ct).ConfigureAwait(false);
                // Mode 0 accepts any open handle, whether opened for reading or writing.
                output[0] = Variant.From((ulong)operation.Stream.Position);
            }
            finally
            {
                m_gate.Release();
            }
        }

        private async ValueTask SetPositionAsync(
            NodeId session,
            ArrayOf<Variant> args,
            List<Variant> _,
            CancellationToken ct)
        {
            if (!args[1].TryGetValue(out ulong position))
            {
                throw Error(
                    StatusCodes.BadTypeMismatch,
                    "A UInt64 file position is required.");
            }
            await EnterAsync(ct).ConfigureAwait(false);
            try
            {
                using FileHandle.Operation operation = await RequireOperationAsync(
                    session, Handle(args), 0, ct).ConfigureAwait(false);
                Stream stream = operation.Stream;
                // Positions past the end are clamped. For example, 500 on a 120-byte stream
                // becomes 120, which also keeps the cast to long in range.
                stream.Position = (long)Math.Min(position, (ulong)stream.Length);
            }
            finally
            {
                m_gate.Release();
            }
        }
    }

    /// <summary>
    /// A single-entry provider over the bound content, whose writability is fixed when it is
    /// created.
    /// </summary>
    private sealed class ContentProvider : IFileSystemReadWriteProvider
    {
        public ContentProvider(ByteString content, bool writable)
        {
            Content = content;
            IsWritable = writable;
        }

        public ByteString Content { get; set; }
        public string MountName => "FileType";
        public bool IsWritable { get; }

        public ValueTask<FileSystemEntry?> GetEntryAsync(string path, CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();
            // The same entry is returned for every path, built from the current Content length and
            // IsWritable.
            return new ValueTask<FileSystemEntry?>(new FileSystemEntry(
                path,
                "content",
                false,
                Content.Span.Length,
                IsWritable,
                DateTime.MinValue,
                string.Empty));
        }

        public ValueTask<Stream> OpenReadAsync(string path, CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();
            // Null content has no readable stream. Otherwise the reader gets a read-only stream
            // over a copy.
            if (Content.IsNull)
            {
                throw new FileNotFoundException("File content has not been committed.");
            }
            return new ValueTask<Stream>(new MemoryStream(Content.Span.ToArray(), writable: false));
        }

        public ValueTask<Stream> OpenWriteAsync(string path, FileWriteMode mode, CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();
            var stream = new MemoryStream();
            if (mode != FileWriteMode.Truncate)
            {
                // SetLength comes first so the array from GetBuffer is large enough for the copy.
                // Append then starts at the end, for example at 5 for 5 bytes of content, and
                // other non-truncating modes start at 0.
                stream.SetLength(Content.Span.Length);
                Content.Span.CopyTo(stream.GetBuffer());
                stream.Position = mode == FileWriteMode.Append ? stream.Length : 0;
            }
            return new ValueTask<Stream>(stream);
        }

        public ValueTask<Stream> OpenReadWriteAsync(string path, FileWriteMode mode, CancellationToken ct)
            => OpenWriteAsync(path, mode, ct);
        // FileType memory objects are deliberately single transaction values.
        // Directory operations and copies would expose sibling paths that do not
        // correspond to real child objects.
        public IAsyncEnumerable<FileSystemEntry> EnumerateAsync(string path, CancellationToken ct)
            => throw new NotSupportedException(
                "A FileType content provider has no directory operations.");

        public ValueTask CreateDirectoryAsync(string path, CancellationToken ct)
            => throw new NotSupportedException(
                "A FileType content provider has no directory operations.");

        /// <summary>
        /// Creating, deleting, moving and copying are refused because the provider exposes only the
        /// one bound file.
        /// </summary>
        public ValueTask CreateFileAsync(string path, CancellationToken ct)
            => throw new NotSupportedException("The bound file already exists.");

        public ValueTask DeleteAsync(string path, CancellationToken ct)
            => throw new NotSupportedException("The binding owns the file lifetime.");

        public ValueTask MoveAsync(string source, string target, CancellationToken ct)
            => throw new NotSupportedException("The binding owns the file identity.");

        public ValueTask CopyAsync(string source, string target, CancellationToken ct)
            => throw new NotSupportedException("The binding owns the file identity.");
    }
}
