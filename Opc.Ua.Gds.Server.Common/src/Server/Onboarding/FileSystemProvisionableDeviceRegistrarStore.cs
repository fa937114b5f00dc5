/*
 * Stores a provisionable device's list of registrar application descriptions in one binary
 * checkpoint holding a UInt32 version followed by an encoded ApplicationDescription array.
 * ReadAsync and ReplaceAsync share a single-slot semaphore, and both pass the list through
 * ProvisionableDeviceRuntime.SnapshotRegistrars, on load and before writing. ReplaceAsync loads
 * and validates the existing file before writing, then publishes the new content through a
 * uniquely named staging file moved over the checkpoint with Replace.
 */
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Opc.Ua;
using Opc.Ua.Gds.Server;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Persists the provisionable device's registrar candidates. A missing
    /// checkpoint reads as empty; a malformed or unreadable checkpoint is
    /// retained and fails closed.
    /// </summary>
    public sealed class FileSystemProvisionableDeviceRegistrarStore
        : IProvisionableDeviceRegistrarStore,
            IDisposable
    {
        /// <summary>
        /// Only checks arguments and stores them; a null file system falls back to
        /// LocalFileSystem.Instance, and the message context from the telemetry is used for all
        /// encoding.
        /// </summary>
        public FileSystemProvisionableDeviceRegistrarStore(
            string path,
            ITelemetryContext telemetry,
            IFileSystem fileSystem = null)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException(
                    "A device registrar checkpoint path is required.",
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
        /// A missing file returns an empty array; a malformed one raises InvalidDataException.
        /// </summary>
        public async ValueTask<ArrayOf<ApplicationDescription>> ReadAsync(
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                return await LoadAsync(cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        public async ValueTask ReplaceAsync(
            ArrayOf<ApplicationDescription> registrars,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            // Cancellation and the snapshot are handled before waiting on the gate, so rejected
            // input fails without file I/O.
            cancellationToken.ThrowIfCancellationRequested();
            ArrayOf<ApplicationDescription> detachedRegistrars =
                ProvisionableDeviceRuntime.SnapshotRegistrars(registrars);

            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // The loaded result is discarded; loading serves only to throw when the current
                // checkpoint is malformed or oversized, so such a file is never overwritten.
                await LoadAsync(cancellationToken).ConfigureAwait(false);
                using var buffer = new MemoryStream();
                using (var encoder = new BinaryEncoder(
                    buffer,
                    m_context,
                    leaveOpen: true))
                {
                    encoder.WriteUInt32(null, kVersion);
                    encoder.WriteEncodeableArray(null, detachedRegistrars);
                }
                // Unlike the push work store, the size is checked once after the whole array has
                // been encoded.
                if (buffer.Length > kMaximumCheckpointBytes)
                {
                    throw new InvalidDataException(
                        "The device registrar checkpoint exceeds its size limit.");
                }
                await PublishAsync(buffer, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        public void Dispose()
        {
            // The exchange makes sure the semaphore is disposed only once; later calls fail in
            // ThrowIfDisposed.
            if (Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                m_gate.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Callers must hold m_gate. Reparse points are not followed, and the file is read in
        /// 8192-byte blocks with the size checked before each block is appended.
        /// </summary>
        private async ValueTask<ArrayOf<ApplicationDescription>> LoadAsync(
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
                if (buffer.Length + read > kMaximumCheckpointBytes)
                {
                    throw new InvalidDataException(
                        "The device registrar checkpoint exceeds its size limit.");
                }

                await buffer.WriteAsync(
                    block.AsMemory(0, read),
                    cancellationToken).ConfigureAwait(false);
            }
            buffer.Position = 0;

            try
            {
                using var decoder = new BinaryDecoder(buffer, m_context, true);
                if (decoder.ReadUInt32(null) != kVersion)
                {
                    throw new InvalidDataException(
                        "The device registrar checkpoint version is not supported.");
                }

                ArrayOf<ApplicationDescription> registrars =
                    decoder.ReadEncodeableArray<ApplicationDescription>(null);
                // Bytes left after the array make the checkpoint invalid.
                if (decoder.Position != buffer.Length)
                {
                    throw new InvalidDataException(
                        "The device registrar checkpoint contains trailing content.");
                }

                return ProvisionableDeviceRuntime.SnapshotRegistrars(registrars);
            }
            catch (Exception ex) when (
                ex is ServiceResultException ||
                ex is EndOfStreamException ||
                ex is ArgumentException)
            {
                throw new InvalidDataException(
                    "The device registrar checkpoint is invalid.",
                    ex);
            }
        }

        /// <summary>
        /// Writes the buffer from its start to a fresh staging file, flushes it and replaces the
        /// checkpoint with it; if any step fails the checkpoint is left as it was.
        /// </summary>
        private async ValueTask PublishAsync(
            MemoryStream buffer,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            string staging = m_path + "." + Guid.NewGuid().ToString("N") + ".pending";
            ExceptionDispatchInfo publicationError = null;
            try
            {
                using (Stream output = m_fileSystem.OpenWrite(staging))
                {
                    buffer.Position = 0;
                    await buffer.CopyToAsync(output, 81920, cancellationToken)
                        .ConfigureAwait(false);
                    await output.FlushAsync(cancellationToken)
                        .ConfigureAwait(false);
                }

                cancellationToken.ThrowIfCancellationRequested();
                m_fileSystem.Replace(staging, m_path);
            }
            catch (Exception ex)
            {
                publicationError = ExceptionDispatchInfo.Capture(ex);
            }

            // The staging check runs after success as well; a deletion failure after a successful
            // publish propagates on its own, since the filter only catches it when publishing also
            // failed.
            try
            {
                if (m_fileSystem.Exists(staging, followReparsePoint: false))
                {
                    m_fileSystem.Delete(staging, followReparsePoint: false);
                }
            }
            catch (Exception deleteException) when (
                publicationError != null)
            {
                throw new AggregateException(
                    "Publishing device registrar candidates and removing their staging file both failed.",
                    publicationError.SourceException,
                    deleteException);
            }

            // Rethrows the publishing failure with its original stack trace; after success nothing
            // is thrown.
            publicationError?.Throw();
        }

        private void ThrowIfDisposed()
        {
            if (Volatile.Read(ref m_disposed) != 0)
            {
                throw new ObjectDisposedException(
                    nameof(FileSystemProvisionableDeviceRegistrarStore));
            }
        }

        private const uint kVersion = 1;
        private const int kMaximumCheckpointBytes = 16 * 1024 * 1024;
        private readonly string m_path;
        private readonly IFileSystem m_fileSystem;
        private readonly ServiceMessageContext m_context;
        /// <summary>
        /// One permit serializes reads and replacements within this instance.
        /// </summary>
        private readonly SemaphoreSlim m_gate = new(1, 1);
        private int m_disposed;
    }
}
