/*
 * Keeps onboarding tickets in one JSON array file. Reads parse the whole file, and each change
 * loads the list, edits it, and rewrites the full file through a staging file that then replaces
 * the checkpoint. One semaphore serializes all of this. A missing file counts as an empty store.
 * Claim times are kept beside each record in a private entry type, and problems with stored data
 * are reported as TicketStoreException with a failure kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Why a ticket store operation failed.
    /// </summary>
    public enum TicketStoreFailureKind
    {
        /// <summary>No ticket has the identifier.</summary>
        NotFound,

        /// <summary>A ticket with the identifier is already stored.</summary>
        Duplicate,

        /// <summary>The stored data is damaged.</summary>
        Integrity
    }

    /// <summary>
    /// A ticket store operation failed.
    /// </summary>
    public sealed class TicketStoreException : Exception
    {
        /// <summary>
        /// Initializes the exception.
        /// </summary>
        public TicketStoreException(TicketStoreFailureKind kind, string message, Exception? innerException = null)
            : base(message, innerException)
        {
            Kind = kind;
        }

        /// <summary>
        /// Why the operation failed.
        /// </summary>
        public TicketStoreFailureKind Kind { get; }
    }

    /// <summary>
    /// A ticket store kept in one JSON checkpoint file that every change replaces as a whole.
    /// </summary>
    public sealed class FileSystemTicketStore : ITicketStore, IDisposable
    {
        /// <summary>
        /// That is 16,777,216 bytes. A checkpoint of exactly this size still loads, and one byte
        /// more is reported as an Integrity failure.
        /// </summary>
        private const int kMaximumCheckpointBytes = 16 * 1024 * 1024;
        private readonly string m_path;
        private readonly IFileSystem m_fileSystem;
        private readonly TimeProvider m_timeProvider;
        /// <summary>
        /// Allows one holder at a time, so two changes cannot both load the same list and have the
        /// later publish drop the earlier one's edit. SemaphoreSlim is not reentrant, so no method
        /// that holds the gate may call ReadAsync.
        /// </summary>
        private readonly SemaphoreSlim m_gate = new(1, 1);

        /// <summary>
        /// Initializes the store over the checkpoint file at <paramref name="path"/>.
        /// </summary>
        public FileSystemTicketStore(string path, IFileSystem? fileSystem = null, TimeProvider? timeProvider = null)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("A ticket checkpoint path is required.", nameof(path));
            }
            m_path = path;
            m_fileSystem = fileSystem ?? LocalFileSystem.Instance;
            m_timeProvider = timeProvider ?? TimeProvider.System;
        }

        /// <inheritdoc/>
        public async ValueTask AddAsync(
            string ticketId,
            byte[] encodedTicket,
            TicketMetadata metadata,
            CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(ticketId))
            {
                throw new ArgumentException("A ticket identifier is required.", nameof(ticketId));
            }
            if (encodedTicket == null || encodedTicket.Length == 0)
            {
                throw new ArgumentException("An encoded ticket is required.", nameof(encodedTicket));
            }
            ArgumentNullException.ThrowIfNull(metadata);

            // The gate is held from load through publish, which makes the duplicate check and the
            // write one step.
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<Entry> entries = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // Identifiers are compared with ordinal ==, so identifiers that differ only in
                // case are separate tickets.
                if (entries.Exists(e => e.Record.TicketId == ticketId))
                {
                    throw new TicketStoreException(TicketStoreFailureKind.Duplicate, "The ticket is already stored.");
                }
                // Cloning keeps later changes to the caller's array out of the stored record. The
                // creation time comes from the injected time provider, so tests can fix it.
                var record = new TicketRecord(ticketId, (byte[])encodedTicket.Clone(), metadata, m_timeProvider.GetUtcNow());
                // A new ticket starts unclaimed, and the file records its ClaimedAt as null.
                entries.Add(new Entry(record, null));
                await PublishAsync(entries, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <inheritdoc/>
        public async ValueTask<bool> RemoveAsync(string ticketId, CancellationToken cancellationToken = default)
        {
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<Entry> entries = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // Every entry with the identifier is removed. When none matched, the file is not
                // rewritten and false is returned.
                if (entries.RemoveAll(e => e.Record.TicketId == ticketId) == 0)
                {
                    return false;
                }
                await PublishAsync(entries, cancellationToken).ConfigureAwait(false);
                return true;
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <inheritdoc/>
        public async ValueTask<TicketRecord> GetAsync(string ticketId, CancellationToken cancellationToken = default)
        {
            // Returns null when no ticket has the identifier.
            List<Entry> entries = await ReadAsync(cancellationToken).ConfigureAwait(false);
            return entries.Find(e => e.Record.TicketId == ticketId)?.Record;
        }

        /// <inheritdoc/>
        public async IAsyncEnumerable<TicketRecord> ListAsync(
            [EnumeratorCancellation] CancellationToken cancellationToken = default)
        {
            // The whole list is loaded under the gate before the first item is yielded, so the
            // enumeration works on a snapshot and does not hold the gate while the caller consumes
            // it.
            foreach (Entry entry in await ReadAsync(cancellationToken).ConfigureAwait(false))
            {
                cancellationToken.ThrowIfCancellationRequested();
                yield return entry.Record;
            }
        }

        /// <inheritdoc/>
        public async ValueTask<TicketRecord> FindByProductInstanceUriAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default)
        {
            List<Entry> entries = await ReadAsync(cancellationToken).ConfigureAwait(false);
            // Returns the first match in file order, compared ordinally, or null when no ticket
            // has the URI.
            return entries.Find(e => string.Equals(
                e.Record.Metadata.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal))?.Record;
        }

        /// <inheritdoc/>
        public async ValueTask<TicketRecord> ClaimAsync(string ticketId, CancellationToken cancellationToken = default)
        {
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                List<Entry> entries = await LoadAsync(cancellationToken).ConfigureAwait(false);
                // An unknown identifier throws NotFound rather than returning null, unlike
                // GetAsync.
                int index = entries.FindIndex(e => e.Record.TicketId == ticketId);
                if (index < 0)
                {
                    throw new TicketStoreException(TicketStoreFailureKind.NotFound, "The ticket is not stored.");
                }
                // The first claim is recorded; later claims hand out the same ticket again.
                if (entries[index].ClaimedAt == null)
                {
                    // The with-expression builds a new entry with the claim time and leaves the
                    // ticket record itself unchanged. The file is rewritten only on this first
                    // claim.
                    entries[index] = entries[index] with { ClaimedAt = m_timeProvider.GetUtcNow() };
                    await PublishAsync(entries, cancellationToken).ConfigureAwait(false);
                }
                return entries[index].Record;
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            m_gate.Dispose();
        }

        /// <summary>
        /// Loads under the gate so a read never sees a checkpoint halfway through a change made by
        /// this instance.
        /// </summary>
        private async ValueTask<List<Entry>> ReadAsync(CancellationToken cancellationToken)
        {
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

        private async ValueTask<List<Entry>> LoadAsync(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var entries = new List<Entry>();
            // No checkpoint yet means no tickets, so the first AddAsync creates the file.
            if (!m_fileSystem.Exists(m_path, followReparsePoint: false))
            {
                return entries;
            }

            using var buffer = new MemoryStream();
            using (Stream input = m_fileSystem.OpenRead(m_path))
            {
                byte[] block = new byte[8192];
                int read;
                while ((read = await input.ReadAsync(block, cancellationToken).ConfigureAwait(false)) > 0)
                {
                    // The limit is checked before each block is appended, so the buffer never
                    // grows past it. An oversized file is refused before any parsing.
                    if (buffer.Length + read > kMaximumCheckpointBytes)
                    {
                        throw new TicketStoreException(TicketStoreFailureKind.Integrity, "The ticket checkpoint exceeds its size limit.");
                    }
                    buffer.Write(block, 0, read);
                }
            }

            try
            {
                // A root that is not an array makes EnumerateArray throw
                // InvalidOperationException, which the catch below turns into an Integrity
                // failure.
                using var document = JsonDocument.Parse(buffer.ToArray());
                foreach (JsonElement element in document.RootElement.EnumerateArray())
                {
                    // Every property is required. A missing name throws KeyNotFoundException, a
                    // non-string value throws InvalidOperationException, and an unknown Kind name
                    // makes Enum.Parse throw ArgumentException.
                    var metadata = new TicketMetadata(
                        Enum.Parse<TicketKind>(element.GetProperty("Kind").GetString()!),
                        element.GetProperty("ManufacturerName").GetString()!,
                        element.GetProperty("ModelName").GetString()!,
                        element.GetProperty("SerialNumber").GetString()!,
                        element.GetProperty("ProductInstanceUri").GetString()!);
                    var record = new TicketRecord(
                        element.GetProperty("TicketId").GetString()!,
                        element.GetProperty("EncodedTicket").GetBytesFromBase64(),
                        metadata,
                        element.GetProperty("CreatedAt").GetDateTimeOffset());
                    // ClaimedAt must be present. JSON null means unclaimed, and any other value
                    // must parse as a date.
                    JsonElement claimed = element.GetProperty("ClaimedAt");
                    entries.Add(new Entry(
                        record,
                        claimed.ValueKind == JsonValueKind.Null ? null : claimed.GetDateTimeOffset()));
                }
            }
            catch (Exception ex) when (ex is JsonException or InvalidOperationException or FormatException
                or KeyNotFoundException or ArgumentException)
            {
                // Only parse errors become Integrity failures. I/O errors from opening or reading
                // the file propagate unchanged because they are raised outside this try.
                throw new TicketStoreException(TicketStoreFailureKind.Integrity, "The ticket checkpoint is invalid.", ex);
            }
            return entries;
        }

        private async ValueTask PublishAsync(List<Entry> entries, CancellationToken cancellationToken)
        {
            using var buffer = new MemoryStream();
            // The property names written here must stay in step with the ones LoadAsync reads, or
            // the next load fails as an Integrity error.
            using (var writer = new Utf8JsonWriter(buffer, new JsonWriterOptions { Indented = true }))
            {
                writer.WriteStartArray();
                foreach (Entry entry in entries)
                {
                    TicketRecord record = entry.Record;
                    writer.WriteStartObject();
                    writer.WriteString("TicketId", record.TicketId);
                    writer.WriteBase64String("EncodedTicket", record.EncodedTicket);
                    writer.WriteString("Kind", record.Metadata.Kind.ToString());
                    writer.WriteString("ManufacturerName", record.Metadata.ManufacturerName);
                    writer.WriteString("ModelName", record.Metadata.ModelName);
                    writer.WriteString("SerialNumber", record.Metadata.SerialNumber);
                    writer.WriteString("ProductInstanceUri", record.Metadata.ProductInstanceUri);
                    // Utf8JsonWriter writes DateTimeOffset in round-trip ISO 8601 form, which
                    // GetDateTimeOffset reads back with its offset.
                    writer.WriteString("CreatedAt", record.CreatedAt);
                    if (entry.ClaimedAt is DateTimeOffset claimedAt)
                    {
                        writer.WriteString("ClaimedAt", claimedAt);
                    }
                    else
                    {
                        // An explicit null is written because LoadAsync requires the ClaimedAt
                        // property on every ticket.
                        writer.WriteNull("ClaimedAt");
                    }
                    writer.WriteEndObject();
                }
                writer.WriteEndArray();
            }

            // Cancellation is checked once more before the disk is touched. After this point only
            // the copy and flush can still be cancelled.
            cancellationToken.ThrowIfCancellationRequested();
            // A fresh name for each publish keeps staging files of separate writes from colliding.
            string staging = m_path + "." + Guid.NewGuid().ToString("N") + ".pending";
            ExceptionDispatchInfo? failure = null;
            // Any failure is captured rather than thrown at once, so the staging file is cleaned
            // up first and the original exception is then rethrown with its stack trace. The list
            // passed in is local to the caller, so a failed publish leaves no edited state behind;
            // the next operation reloads the file.
            try
            {
                using (Stream output = m_fileSystem.OpenWrite(staging))
                {
                    buffer.Position = 0;
                    await buffer.CopyToAsync(output, cancellationToken).ConfigureAwait(false);
                    await output.FlushAsync(cancellationToken).ConfigureAwait(false);
                }
                // The checkpoint is replaced only after the new content has been fully written and
                // flushed to the staging file.
                m_fileSystem.Replace(staging, m_path);
            }
            catch (Exception ex)
            {
                failure = ExceptionDispatchInfo.Capture(ex);
            }
            // Removes a staging file left behind when the write or the replace failed.
            if (m_fileSystem.Exists(staging, followReparsePoint: false))
            {
                m_fileSystem.Delete(staging, followReparsePoint: false);
            }
            failure?.Throw();
        }

        /// <summary>
        /// The claim time lives here, beside the record, so claiming changes only the store's entry
        /// and not the TicketRecord callers receive.
        /// </summary>
        private sealed record Entry(TicketRecord Record, DateTimeOffset? ClaimedAt);
    }
}
