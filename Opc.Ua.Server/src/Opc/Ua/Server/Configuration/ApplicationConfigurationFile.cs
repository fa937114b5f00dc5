/*
 * Exposes the server's configuration as a file that clients open, read, write and position through
 * handles, and commits a written file by version. The constructor wires each method of the node to
 * a handler here; every handle holds its own memory copy of the content and belongs to the session
 * that opened it. CloseAndUpdate hands the written bytes to the provider, publishes the new
 * version on the node and, with a revert time, keeps the previous content in a pending update
 * whose one-shot timer restores it unless ConfirmUpdate names its id first. One lock guards
 * handles, pending update and stopped flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The server side of an ApplicationConfigurationFile node: the content comes from the
    /// provider; CloseAndUpdate applies a written one, and an update with a revert time is
    /// undone unless ConfirmUpdate arrives in time.
    /// </summary>
    internal sealed class ApplicationConfigurationFile : IDisposable
    {
        /// <summary>
        /// Open modes as OPC UA file mode bits: Read is 1, and 6 is Write (2) plus EraseExisting
        /// (4); no other mode is accepted.
        /// </summary>
        private const byte ReadMode = 1;
        private const byte WriteEraseMode = 6;

        private readonly ApplicationConfigurationFileState m_node;
        private readonly IApplicationConfigurationFileProvider m_provider;
        /// <summary>
        /// Access checks that throw when the caller does not pass; the write one guards a writing
        /// Open, CloseAndUpdate and ConfirmUpdate, the other guards a reading Open.
        /// </summary>
        private readonly Action<ISystemContext> m_writeAccess;
        private readonly Action<ISystemContext> m_readAccess;
        private readonly ILogger m_logger;
        private readonly IPushConfigurationTransactionCoordinator m_coordinator;
        private readonly TimeProvider m_timeProvider;
        /// <summary>
        /// When present, provider updates run through it; otherwise RunAsync calls them directly.
        /// </summary>
        private readonly IApplicationConfigurationPushOperations? m_operations;
        private readonly Lock m_lock = new();
        private readonly Dictionary<uint, Handle> m_handles = [];
        private PendingUpdate? m_pending;
        /// <summary>
        /// Last handle id issued; ids start at 1 and each successful Open takes the next.
        /// </summary>
        private uint m_lastHandle;
        private bool m_stopped;

        public ApplicationConfigurationFile(
            ApplicationConfigurationFileState node,
            IApplicationConfigurationFileProvider provider,
            Action<ISystemContext> writeAccessUserOnly,
            Action<ISystemContext> writeAccessAnonymous,
            ITelemetryContext telemetry,
            IPushConfigurationTransactionCoordinator coordinator,
            TimeProvider timeProvider,
            double activityTimeout,
            IApplicationConfigurationPushOperations? operations)
        {
            m_node = node ?? throw new ArgumentNullException(nameof(node));
            m_provider = provider ?? throw new ArgumentNullException(nameof(provider));
            m_writeAccess = writeAccessUserOnly;
            m_readAccess = writeAccessAnonymous;
            m_logger = telemetry.CreateLogger<ApplicationConfigurationFile>();
            m_coordinator = coordinator;
            m_timeProvider = timeProvider;
            m_operations = operations;

            node.Open.OnCallAsync = OpenAsync;
            node.Read.OnCallAsync = ReadAsync;
            node.Write.OnCallAsync = WriteAsync;
            node.Close.OnCallAsync = CloseAsync;
            node.GetPosition.OnCallAsync = GetPositionAsync;
            node.SetPosition.OnCallAsync = SetPositionAsync;
            node.CloseAndUpdate.OnCallAsync = CloseAndUpdateAsync;
            node.ConfirmUpdate.OnCallAsync = ConfirmUpdateAsync;
        }

        /// <summary>Whether handles are open or an update waits for its confirmation.</summary>
        public bool HasOutstandingAttachmentWork
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return m_handles.Count > 0 || m_pending != null;
                }
            }
        }

        /// <summary>Undoes an update that was not confirmed.</summary>
        public async ValueTask RecoverPendingUpdateAsync(ISystemContext context, CancellationToken cancellationToken)
        {
            PendingUpdate? pending;
            using (m_lock.EnterScope())
            {
                // The pending update is taken and cleared under the lock, so a later timer
                // callback or ConfirmUpdate finds nothing and the revert runs once.
                pending = m_pending;
                m_pending = null;
            }
            if (pending != null)
            {
                pending.Timer?.Dispose();
                await RevertAsync(pending, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>Closes the handles and undoes an unconfirmed update.</summary>
        public async ValueTask StopAsync()
        {
            using (m_lock.EnterScope())
            {
                m_stopped = true;
                m_handles.Clear();
            }
            // The recovery path never reads its context, which lets shutdown pass none.
            await RecoverPendingUpdateAsync(null!, CancellationToken.None).ConfigureAwait(false);
        }

        /// <summary>Closes the handles of a closed session.</summary>
        public void NotifySessionClosing(NodeId sessionId)
        {
            using (m_lock.EnterScope())
            {
                // The matching ids are copied to a list first because the dictionary cannot change
                // while it is being enumerated.
                foreach (uint handle in m_handles.Where(pair => pair.Value.Session == sessionId).Select(pair => pair.Key).ToList())
                {
                    m_handles.Remove(handle);
                }
                m_node.OpenCount.Value = (ushort)m_handles.Count;
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            using (m_lock.EnterScope())
            {
                m_stopped = true;
                m_handles.Clear();
                // Dispose only stops the revert timer; unlike StopAsync it does not restore the
                // previous content.
                m_pending?.Timer?.Dispose();
            }
        }

        private async ValueTask<OpenMethodStateResult> OpenAsync(ISystemContext context, MethodState method, NodeId objectId, byte mode, CancellationToken cancellationToken)
        {
            if (mode != ReadMode && mode != WriteEraseMode)
            {
                return new OpenMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument };
            }
            bool write = mode == WriteEraseMode;
            (write ? m_writeAccess : m_readAccess)(context);
            // Read handles get a snapshot of the provider's content, taken before the lock; write
            // handles start empty, as the erase mode asks.
            byte[] content = write ? [] : (await m_provider.ReadAsync(cancellationToken).ConfigureAwait(false)).ToArray() ?? [];
            using (m_lock.EnterScope())
            {
                // A writer needs the file to itself: a write open fails when any handle is open,
                // and any open fails while a write handle exists; several readers may share it.
                if (m_stopped || m_handles.Values.Any(handle => write || handle.Write))
                {
                    return new OpenMethodStateResult { ServiceResult = StatusCodes.BadInvalidState };
                }
                uint id = ++m_lastHandle;
                var stream = new MemoryStream();
                stream.Write(content);
                stream.Position = 0;
                // The handle is tied to the opening session; Find reports it as unknown to every
                // other session.
                m_handles.Add(id, new Handle(ServerPushConfiguration.GetSessionId(context), write, stream));
                m_node.OpenCount.Value = (ushort)m_handles.Count;
                return new OpenMethodStateResult { ServiceResult = ServiceResult.Good, FileHandle = id };
            }
        }

        private ValueTask<ReadMethodStateResult> ReadAsync(ISystemContext context, MethodState method, NodeId objectId, uint fileHandle, int length, CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            if (handle == null || length < 0)
            {
                return new(new ReadMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument });
            }
            using (m_lock.EnterScope())
            {
                // The buffer is clamped to what remains: with 10 bytes left and length 100 it
                // holds 10 bytes, at the end it is empty, and length 0 returns no data.
                byte[] buffer = new byte[Math.Min(length, (int)(handle.Stream.Length - handle.Stream.Position))];
                int read = handle.Stream.Read(buffer, 0, buffer.Length);
                return new(new ReadMethodStateResult { ServiceResult = ServiceResult.Good, Data = buffer.AsSpan(0, read).ToArray() });
            }
        }

        private ValueTask<WriteMethodStateResult> WriteAsync(ISystemContext context, MethodState method, NodeId objectId, uint fileHandle, ByteString data, CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            if (handle == null || !handle.Write)
            {
                return new(new WriteMethodStateResult { ServiceResult = handle == null ? StatusCodes.BadInvalidArgument : StatusCodes.BadInvalidState });
            }
            using (m_lock.EnterScope())
            {
                // Bytes go in at the current position, overwriting existing ones and then
                // extending the stream.
                handle.Stream.Write(data.ToArray() ?? []);
            }
            return new(new WriteMethodStateResult { ServiceResult = ServiceResult.Good });
        }

        private ValueTask<CloseMethodStateResult> CloseAsync(ISystemContext context, MethodState method, NodeId objectId, uint fileHandle, CancellationToken cancellationToken)
        {
            return new(new CloseMethodStateResult { ServiceResult = Remove(context, fileHandle) != null ? ServiceResult.Good : StatusCodes.BadInvalidArgument });
        }

        private ValueTask<GetPositionMethodStateResult> GetPositionAsync(ISystemContext context, MethodState method, NodeId objectId, uint fileHandle, CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            using (m_lock.EnterScope())
            {
                return new(handle == null
                    ? new GetPositionMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument }
                    : new GetPositionMethodStateResult { ServiceResult = ServiceResult.Good, Position = (ulong)handle.Stream.Position });
            }
        }

        private ValueTask<SetPositionMethodStateResult> SetPositionAsync(ISystemContext context, MethodState method, NodeId objectId, uint fileHandle, ulong position, CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            if (handle == null)
            {
                return new(new SetPositionMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument });
            }
            using (m_lock.EnterScope())
            {
                // A position past the end is clamped to the length, so 1000 on a 200-byte stream
                // leaves the position at 200.
                handle.Stream.Position = (long)Math.Min(position, (ulong)handle.Stream.Length);
            }
            return new(new SetPositionMethodStateResult { ServiceResult = ServiceResult.Good });
        }

        /// <summary>
        /// Applies the written content when the caller updates the current version; with a revert
        /// time the previous content comes back unless the update is confirmed.
        /// </summary>
        private async ValueTask<ConfigurationFileCloseAndUpdateMethodStateResult> CloseAndUpdateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint fileHandle,
            uint versionToUpdate,
            ArrayOf<ConfigurationUpdateTargetType> targets,
            double revertAfterTime,
            double restartDelayTime,
            CancellationToken cancellationToken)
        {
            // The access check comes first and throws for a caller who does not pass before the
            // handle is looked at.
            m_writeAccess(context);
            Handle? handle = Find(context, fileHandle);
            if (handle == null || !handle.Write)
            {
                return new ConfigurationFileCloseAndUpdateMethodStateResult { ServiceResult = handle == null ? StatusCodes.BadInvalidArgument : StatusCodes.BadInvalidState };
            }
            // The handle is closed before the remaining checks, so a rejected update still closes
            // it and its written content is gone.
            Remove(context, fileHandle);
            // The session must satisfy the push transaction coordinator before the version is
            // compared.
            m_coordinator.RequireOwnerOrIdle(ServerPushConfiguration.GetSessionId(context));
            using (m_lock.EnterScope())
            {
                // Only one unconfirmed update may exist, and the caller must name the current
                // version: with CurrentVersion 5, versionToUpdate 4 gives BadInvalidState.
                if (m_pending != null || versionToUpdate != m_provider.CurrentVersion)
                {
                    return new ConfigurationFileCloseAndUpdateMethodStateResult { ServiceResult = StatusCodes.BadInvalidState };
                }
            }

            // The current content is read before the update so a revert can restore it.
            ByteString previous = await m_provider.ReadAsync(cancellationToken).ConfigureAwait(false);
            ByteString content = handle.Stream.ToArray();
            uint version = await RunAsync(() => m_provider.UpdateAsync(content, cancellationToken), cancellationToken).ConfigureAwait(false);
            Published(version);

            var updateId = Uuid.NewUuid();
            // A revert time of zero or less makes the update final at once; otherwise it counts in
            // milliseconds, so 30000 reverts after 30 seconds unless confirmed.
            if (revertAfterTime > 0)
            {
                var pending = new PendingUpdate(updateId, previous);
                using (m_lock.EnterScope())
                {
                    m_pending = pending;
                    // The one-shot timer is created under the lock, so ConfirmUpdate never sees
                    // the pending update without its timer.
                    pending.Timer = m_timeProvider.CreateTimer(
                        _ => _ = RevertIfPendingAsync(pending),
                        null,
                        TimeSpan.FromMilliseconds(revertAfterTime),
                        Timeout.InfiniteTimeSpan);
                }
            }

            // Each requested target is reported as Good, one entry per target.
            return new ConfigurationFileCloseAndUpdateMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                UpdateResults = targets.Select(_ => (StatusCode)StatusCodes.Good).ToArray(),
                NewVersion = version,
                UpdateId = updateId
            };
        }

        private ValueTask<ConfigurationFileConfirmUpdateMethodStateResult> ConfirmUpdateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            Uuid updateId,
            CancellationToken cancellationToken)
        {
            m_writeAccess(context);
            using (m_lock.EnterScope())
            {
                // Only the id of the current pending update confirms it; disposing its timer
                // ensures no revert follows.
                if (m_pending == null || m_pending.UpdateId != updateId)
                {
                    return new(new ConfigurationFileConfirmUpdateMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument });
                }
                m_pending.Timer?.Dispose();
                m_pending = null;
            }
            return new(new ConfigurationFileConfirmUpdateMethodStateResult { ServiceResult = ServiceResult.Good });
        }

        private async Task RevertIfPendingAsync(PendingUpdate pending)
        {
            using (m_lock.EnterScope())
            {
                // The revert runs only if this same update is still pending; after a confirmation,
                // a recovery or a newer update the callback does nothing.
                if (!ReferenceEquals(m_pending, pending))
                {
                    return;
                }
                m_pending = null;
            }
            try
            {
                await RevertAsync(pending, CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Errors are logged because the timer callback discards the task and nothing
                // awaits it.
                m_logger.LogError(ex, "Reverting the unconfirmed configuration update failed.");
            }
        }

        private async ValueTask RevertAsync(PendingUpdate pending, CancellationToken cancellationToken)
        {
            // A revert is an ordinary provider update, and the version it returns is published
            // like any other.
            uint version = await RunAsync(() => m_provider.UpdateAsync(pending.Previous, cancellationToken), cancellationToken).ConfigureAwait(false);
            Published(version);
        }

        private ValueTask<uint> RunAsync(Func<ValueTask<uint>> operation, CancellationToken cancellationToken)
        {
            return m_operations != null ? m_operations.ExecuteAsync(operation, cancellationToken) : operation();
        }

        private void Published(uint version)
        {
            m_node.CurrentVersion.Value = version;
            // LastUpdateTime comes from the provider; clearing the change masks, children
            // included, lets the new values be reported.
            m_node.LastUpdateTime.Value = new DateTimeUtc(m_provider.LastUpdateTime);
            m_node.ClearChangeMasks(null, true);
        }

        private Handle? Find(ISystemContext context, uint fileHandle)
        {
            using (m_lock.EnterScope())
            {
                // A handle owned by another session is treated as absent.
                return m_handles.TryGetValue(fileHandle, out Handle? handle) && handle.Session == ServerPushConfiguration.GetSessionId(context) ? handle : null;
            }
        }

        private Handle? Remove(ISystemContext context, uint fileHandle)
        {
            using (m_lock.EnterScope())
            {
                Handle? handle = Find(context, fileHandle);
                if (handle != null)
                {
                    m_handles.Remove(fileHandle);
                    m_node.OpenCount.Value = (ushort)m_handles.Count;
                }
                return handle;
            }
        }

        /// <summary>
        /// One open file: its owning session, whether it was opened for writing, and its private
        /// copy of the content with its own position.
        /// </summary>
        private sealed class Handle(NodeId session, bool write, MemoryStream stream)
        {
            public NodeId Session { get; } = session;
            public bool Write { get; } = write;
            public MemoryStream Stream { get; } = stream;
        }

        /// <summary>
        /// An applied but unconfirmed update: its id, the content to restore, and the timer that
        /// restores it.
        /// </summary>
        private sealed class PendingUpdate(Uuid updateId, ByteString previous)
        {
            public Uuid UpdateId { get; } = updateId;
            public ByteString Previous { get; } = previous;
            public ITimer? Timer { get; set; }
        }
    }
}
