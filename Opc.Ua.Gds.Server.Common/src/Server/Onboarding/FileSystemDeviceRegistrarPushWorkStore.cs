/*
 * Keeps a list of registrar push work items, each an identifier, an application description and a
 * state, in one binary checkpoint file. Each public operation takes a single-slot semaphore, loads
 * and validates the whole file, changes the list in memory and, when something changed, writes the
 * whole list back through a uniquely named staging file that is then moved over the checkpoint
 * with Replace. A missing file reads as an empty list, and a malformed one raises
 * InvalidDataException, leaving the file in place. Items are added as Pending, moved to Processing
 * or Interrupted by identifier, and removed when complete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Atomically persists registrar push obligations.
    /// </summary>
    public sealed class FileSystemDeviceRegistrarPushWorkStore
        : IDeviceRegistrarPushWorkStore,
            IDisposable
    {
        /// <summary>
        /// Only checks arguments and stores them; the file is not touched until the first
        /// operation. A null file system falls back to LocalFileSystem.Instance, and the message
        /// context created from the telemetry is used for every encode and decode.
        /// </summary>
        public FileSystemDeviceRegistrarPushWorkStore(
            string path,
            ITelemetryContext telemetry,
            IFileSystem fileSystem = null)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException(
                    "A push work checkpoint path is required.",
                    nameof(path));
            }
            if (telemetry == null)
            {
                throw new ArgumentNullException(nameof(telemetry));
            }
            m_path = path;
            m_fileSystem = fileSystem ?? LocalFileSystem.Instance;
            m_context = telemetry.Create();
        }

        /// <summary>
        /// Each returned item goes through Clone, so its application passes through
        /// SnapshotApplication again instead of being handed out as decoded.
        /// </summary>
        public async ValueTask<ArrayOf<DeviceRegistrarPushWorkItem>> ReadAsync(
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<DeviceRegistrarPushWorkItem> items = await LoadAsync(
                    cancellationToken).ConfigureAwait(false);
                return items.Select(Clone).ToArrayOf();
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// The application is converted to a snapshot before the gate is taken, so whatever
        /// SnapshotApplication rejects fails before any file I/O.
        /// </summary>
        public async ValueTask EnqueueAsync(
            Guid id,
            ApplicationDescription application,
            int capacity,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            if (id == Guid.Empty)
            {
                throw new ArgumentException("A push work identifier is required.",
                    nameof(id));
            }
            if (capacity < 1 || capacity > kMaximumPendingWork)
            {
                throw new ArgumentOutOfRangeException(nameof(capacity));
            }

            ApplicationDescription snapshot = SnapshotApplication(application);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<DeviceRegistrarPushWorkItem> items = await LoadAsync(
                    cancellationToken).ConfigureAwait(false);
                // A repeated identifier is rejected rather than replacing the existing item, so
                // enqueueing the same work twice fails with BadInvalidArgument.
                if (items.Any(item => item.Id == id))
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidArgument);
                }
                // Every item not in Processing counts against capacity, so Interrupted items still
                // count. Example: capacity 2, one Pending and one Processing item gives pending 1,
                // and the new item is accepted.
                int pending = items.Count(item =>
                    item.State != DeviceRegistrarPushWorkState.Processing);
                if (pending >= capacity)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadTooManyOperations);
                }
                // The stored limit is one above the largest capacity. Example: 1023 Pending items
                // plus 1 Processing with capacity 1024 gives pending 1023 and total 1024, so the
                // item is added and the total becomes 1025; the next enqueue is refused.
                if (items.Count >= kMaximumStoredWork)
                {
                    throw new ServiceResultException(StatusCodes.BadTooManyOperations);
                }
                items.Add(new DeviceRegistrarPushWorkItem(
                    id,
                    snapshot,
                    DeviceRegistrarPushWorkState.Pending));
                // If saving fails, the checkpoint is left as it was and the in-memory list is
                // discarded with the exception.
                await SaveAsync(items, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Sets the item to Processing whatever its current state, including Processing, and
        /// returns the earlier state so the caller can tell a first attempt from a resumed one. An
        /// unknown identifier throws BadInvalidArgument through FindItem.
        /// </summary>
        public async ValueTask<DeviceRegistrarPushWorkState> BeginAttemptAsync(
            Guid id,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<DeviceRegistrarPushWorkItem> items = await LoadAsync(
                    cancellationToken).ConfigureAwait(false);
                int index = FindItem(items, id);
                DeviceRegistrarPushWorkState prior = items[index].State;
                items[index] = items[index] with
                {
                    State = DeviceRegistrarPushWorkState.Processing
                };
                await SaveAsync(items, cancellationToken).ConfigureAwait(false);
                return prior;
            }
            finally
            {
                m_gate.Release();
            }
        }

        public async ValueTask MarkInterruptedAsync(
            Guid id,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<DeviceRegistrarPushWorkItem> items = await LoadAsync(
                    cancellationToken).ConfigureAwait(false);
                int index = FindItem(items, id);
                // An item already Interrupted returns early without rewriting the file.
                if (items[index].State ==
                    DeviceRegistrarPushWorkState.Interrupted)
                {
                    return;
                }
                items[index] = items[index] with
                {
                    State = DeviceRegistrarPushWorkState.Interrupted
                };
                await SaveAsync(items, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Removing the item is the only way an entry leaves the checkpoint; an unknown identifier
        /// throws BadInvalidArgument.
        /// </summary>
        public async ValueTask CompleteAsync(
            Guid id,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<DeviceRegistrarPushWorkItem> items = await LoadAsync(
                    cancellationToken).ConfigureAwait(false);
                int index = FindItem(items, id);
                items.RemoveAt(index);
                await SaveAsync(items, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        public void Dispose()
        {
            // The exchange makes sure the semaphore is disposed only once even if Dispose runs
            // concurrently; later calls fail in ThrowIfDisposed.
            if (Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                m_gate.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Callers must already hold m_gate. Reparse points are not followed when checking for the
        /// file, and a missing checkpoint yields an empty list so the first enqueue creates it.
        /// </summary>
        private async ValueTask<List<DeviceRegistrarPushWorkItem>> LoadAsync(
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!m_fileSystem.Exists(m_path, followReparsePoint: false))
            {
                return [];
            }

            using Stream input = m_fileSystem.OpenRead(m_path);
            using var buffer = new MemoryStream();
            byte[] block = new byte[8192];
            int read;
            while ((read = await input.ReadAsync(block, cancellationToken)
                .ConfigureAwait(false)) > 0)
            {
                // The running size is checked before each block is appended, so an oversized file
                // is rejected once its bytes pass 16 MiB rather than after it has all been read.
                if (buffer.Length + read > kMaximumCheckpointBytes)
                {
                    throw new InvalidDataException(
                        "The push work checkpoint exceeds its size limit.");
                }
                await buffer.WriteAsync(block.AsMemory(0, read), cancellationToken)
                    .ConfigureAwait(false);
            }
            buffer.Position = 0;

            try
            {
                using var decoder = new BinaryDecoder(buffer, m_context, true);
                // Layout: UInt32 version, Int32 item count, then per item the identifier string,
                // the UInt32 state and the encoded ApplicationDescription.
                if (decoder.ReadUInt32(null) != kVersion)
                {
                    throw new InvalidDataException(
                        "The push work checkpoint version is not supported.");
                }
                int count = decoder.ReadInt32(null);
                if (count < 0 || count > kMaximumStoredWork)
                {
                    throw new InvalidDataException(
                        "The push work checkpoint record count is invalid.");
                }
                var items = new List<DeviceRegistrarPushWorkItem>(count);
                var seen = new HashSet<Guid>();
                for (int ii = 0; ii < count; ii++)
                {
                    string encodedId = decoder.ReadString(null);
                    // Identifiers must be 32 hex digits without hyphens (format "N"), non-empty
                    // and unique; seen.Add returns false on a repeat.
                    if (!Guid.TryParseExact(encodedId, "N", out Guid id) ||
                        id == Guid.Empty ||
                        !seen.Add(id))
                    {
                        throw new InvalidDataException(
                            "The push work checkpoint contains an invalid identifier.");
                    }
                    uint state = decoder.ReadUInt32(null);
                    // Comparing as unsigned rejects every value past Interrupted.
                    if (state > (uint)DeviceRegistrarPushWorkState.Interrupted)
                    {
                        throw new InvalidDataException(
                            "The push work checkpoint contains an invalid state.");
                    }
                    ApplicationDescription application =
                        decoder.ReadEncodeable<ApplicationDescription>(null);
                    items.Add(new DeviceRegistrarPushWorkItem(
                        id,
                        SnapshotApplication(application),
                        (DeviceRegistrarPushWorkState)state));
                }
                // Any bytes after the last record make the checkpoint invalid.
                if (decoder.Position != buffer.Length)
                {
                    throw new InvalidDataException(
                        "The push work checkpoint contains trailing content.");
                }
                return items;
            }
            catch (Exception ex) when (
                ex is ServiceResultException ||
                ex is EndOfStreamException ||
                ex is ArgumentException ||
                ex is FormatException)
            {
                throw new InvalidDataException("The push work checkpoint is invalid.", ex);
            }
        }

        private async ValueTask SaveAsync(
            List<DeviceRegistrarPushWorkItem> items,
            CancellationToken cancellationToken)
        {
            // The whole list is encoded into memory first, so a failure while encoding leaves the
            // checkpoint file untouched.
            if (items.Count > kMaximumStoredWork)
            {
                throw new InvalidDataException(
                    "The push work checkpoint exceeds its record limit.");
            }

            using var buffer = new MemoryStream();
            using (var encoder = new BinaryEncoder(buffer, m_context, true))
            {
                encoder.WriteUInt32(null, kVersion);
                encoder.WriteInt32(null, items.Count);
                // Writing in identifier order gives the same bytes for the same set of items,
                // whatever order the list is in.
                foreach (DeviceRegistrarPushWorkItem item in
                    items.OrderBy(value => value.Id))
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    ValidateItem(item);
                    encoder.WriteString(null, item.Id.ToString("N"));
                    encoder.WriteUInt32(null, (uint)item.State);
                    encoder.WriteEncodeable(null, item.Application);
                    // The size limit is checked after each record, so encoding stops as soon as
                    // the buffer passes 16 MiB.
                    if (buffer.Length > kMaximumCheckpointBytes)
                    {
                        throw new InvalidDataException(
                            "The push work checkpoint exceeds its size limit.");
                    }
                }
            }

            cancellationToken.ThrowIfCancellationRequested();
            // A fresh Guid per save keeps staging names distinct, placed beside the checkpoint by
            // appending to its path.
            string staging = m_path + "." + Guid.NewGuid().ToString("N") + ".pending";
            ExceptionDispatchInfo publicationError = null;
            try
            {
                using (Stream output = m_fileSystem.OpenWrite(staging))
                {
                    buffer.Position = 0;
                    await buffer.CopyToAsync(
                        output,
                        81920,
                        cancellationToken).ConfigureAwait(false);
                    await output.FlushAsync(cancellationToken)
                        .ConfigureAwait(false);
                }
                cancellationToken.ThrowIfCancellationRequested();
                // The checkpoint is replaced only after the staging file has been fully written
                // and flushed and cancellation has been checked again.
                m_fileSystem.Replace(staging, m_path);
            }
            catch (Exception ex)
            {
                publicationError = ExceptionDispatchInfo.Capture(ex);
            }
            // After a failure the staging file is removed if present; if removal also fails, both
            // exceptions are raised together, otherwise the original is rethrown with its stack
            // trace.
            if (publicationError != null)
            {
                try
                {
                    if (m_fileSystem.Exists(staging, followReparsePoint: false))
                    {
                        m_fileSystem.Delete(staging, followReparsePoint: false);
                    }
                }
                catch (Exception deleteException)
                {
                    throw new AggregateException(
                        "Publishing push work and removing its staging file both failed.",
                        publicationError.SourceException,
                        deleteException);
                }
                publicationError.Throw();
            }
        }

        private static ApplicationDescription SnapshotApplication(
            ApplicationDescription application)
        {
            return DeviceRegistrarPushApplicationSnapshot.Create(application);
        }

        private static DeviceRegistrarPushWorkItem Clone(
            DeviceRegistrarPushWorkItem item)
        {
            return item with { Application = SnapshotApplication(item.Application) };
        }

        private static int FindItem(
            List<DeviceRegistrarPushWorkItem> items,
            Guid id)
        {
            int index = items.FindIndex(item => item.Id == id);
            if (index < 0)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument);
            }
            return index;
        }

        /// <summary>
        /// The snapshot result is discarded; the call only lets SnapshotApplication reject the
        /// application before it is written.
        /// </summary>
        private static void ValidateItem(DeviceRegistrarPushWorkItem item)
        {
            if (item.Id == Guid.Empty ||
                item.State is not (
                    DeviceRegistrarPushWorkState.Pending or
                    DeviceRegistrarPushWorkState.Processing or
                    DeviceRegistrarPushWorkState.Interrupted))
            {
                throw new InvalidDataException(
                    "The push work checkpoint contains an invalid item.");
            }
            SnapshotApplication(item.Application);
        }

        private void ThrowIfDisposed()
        {
            if (Volatile.Read(ref m_disposed) != 0)
            {
                throw new ObjectDisposedException(nameof(
                    FileSystemDeviceRegistrarPushWorkStore));
            }
        }

        private const uint kVersion = 1;
        /// <summary>
        /// 16 × 1024 × 1024 = 16,777,216 bytes, used as the limit for both reading and writing.
        /// </summary>
        private const int kMaximumCheckpointBytes = 16 * 1024 * 1024;
        private const int kMaximumPendingWork = 1024;
        private const int kMaximumStoredWork = kMaximumPendingWork + 1;

        private readonly string m_path;
        private readonly IFileSystem m_fileSystem;
        private readonly ServiceMessageContext m_context;
        /// <summary>
        /// One permit serializes every load-modify-save sequence within this instance.
        /// </summary>
        private readonly SemaphoreSlim m_gate = new(1, 1);
        private int m_disposed;
    }
}
