/*
 * Keeps registrar lifecycle state in one JSON checkpoint file. Every call rebuilds a fresh
 * in-memory lifecycle from the file, and mutating calls write the result back. Each public member
 * funnels into ExecuteAsync, which serialises calls on this instance through a one-slot gate, then
 * loads, runs the operation and, when asked, saves the captured state. Loading replays candidates,
 * devices, pending certificates, application associations and restrictions through the in-memory
 * lifecycle's own methods, so its checks also apply to file contents. Node identifiers are stored
 * with namespace URIs, so a namespace table must be bound before any call, either through the
 * public constructor or through BindNamespaceTable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Database;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Persists complete registrar lifecycle checkpoints under the DCA model node.
    /// </summary>
    public sealed class FileSystemDeviceRegistrarLifecycle
        : IDeviceRegistrarLifecycle,
            IDeviceRegistrarIdentityLifecycle,
            IDeviceRegistrarCertificateLifecycle,
            IDeviceRegistrarApplicationScopeLifecycle,
            IDisposable
    {
        /// <summary>
        /// Size cap of 32 MiB (33,554,432 bytes). It is enforced while streaming the file into
        /// memory and again on the serialised buffer before a save, so neither direction buffers an
        /// unbounded checkpoint.
        /// </summary>
        const int MaximumCheckpointBytes = 32 * 1024 * 1024;

        /// <summary>
        /// Every load, operate and save cycle in ExecuteAsync holds this gate. Because of that, two
        /// calls on this instance never interleave one call's read of the file with another call's
        /// write.
        /// </summary>
        readonly SemaphoreSlim m_gate = new(1, 1);
        readonly string m_path;
        readonly IFileSystem m_fileSystem;
        /// <summary>
        /// Not readonly because the internal constructor leaves it null until BindNamespaceTable
        /// sets it. While it is null, RequireNamespaceTable throws BadServerHalted.
        /// </summary>
        NamespaceTable m_namespaceUris;
        /// <summary>
        /// Dispose flag: 0 while live, 1 after Dispose. It is flipped with Interlocked.Exchange so
        /// the gate is disposed only by the first Dispose call.
        /// </summary>
        int m_disposed;

        /// <summary>
        /// Create a lifecycle bound to a checkpoint file.
        /// </summary>
        public FileSystemDeviceRegistrarLifecycle(
            string path,
            NamespaceTable namespaceUris,
            IFileSystem fileSystem = null)
        {
            // A path that is empty or only whitespace is rejected as well as null.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException(
                    "A lifecycle checkpoint path is required.",
                    nameof(path));
            }

            m_path = path;
            m_namespaceUris = namespaceUris ?? throw new ArgumentNullException(nameof(namespaceUris));
            // A null file system falls back to the shared local implementation.
            m_fileSystem = fileSystem ?? LocalFileSystem.Instance;
        }

        /// <summary>
        /// Create a lifecycle whose startup assigns the model host namespace table.
        /// </summary>
        internal FileSystemDeviceRegistrarLifecycle(IFileSystem fileSystem, string path)
        {
            // Same path rule as the public constructor.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException(
                    "A lifecycle checkpoint path is required.",
                    nameof(path));
            }

            m_path = path;
            // The namespace table stays null here. Calls made before BindNamespaceTable fail
            // inside ExecuteAsync with BadServerHalted rather than touching the file.
            m_fileSystem = fileSystem ?? LocalFileSystem.Instance;
        }

        /// <summary>
        /// Bind the lifecycle to the namespace owned by the generated nodes.
        /// </summary>
        internal void BindNamespaceTable(NamespaceTable namespaceUris)
        {
            if (namespaceUris == null)
            {
                throw new ArgumentNullException(nameof(namespaceUris));
            }

            // Stores the table only if none is set yet. existing receives the previous value,
            // which is null when this call did the binding.
            NamespaceTable existing = Interlocked.CompareExchange(
                ref m_namespaceUris,
                namespaceUris,
                null);

            // Binding the same table instance again is a no-op, while a different instance throws.
            // After the public constructor, only the table given there is accepted.
            if (existing != null && !ReferenceEquals(existing, namespaceUris))
            {
                throw new InvalidOperationException(
                    "The registrar lifecycle is already bound to another model host.");
            }
        }

        /// <inheritdoc/>
        public async ValueTask RecordCandidateAsync(
            string productInstanceUri,
            NodeId applicationId,
            ByteString selectedIdentity,
            bool requiresSoftwareUpdate,
            CancellationToken cancellationToken = default)
        {
            // Void operations return true from the lambda only to fit the generic ExecuteAsync;
            // the value is discarded. Because write is true, the recorded candidate is saved to
            // the file.
            await ExecuteAsync(
                async (state, ct) =>
                {
                    await state.RecordCandidateAsync(
                        productInstanceUri,
                        applicationId,
                        selectedIdentity,
                        requiresSoftwareUpdate,
                        ct).ConfigureAwait(false);

                    return true;
                },
                write: true,
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public ValueTask<DeviceRegistrarIdentityCandidate> FindCandidateByCertificateAsync(
            ByteString channelCertificate,
            CancellationToken cancellationToken = default)
        {
            // Read-only: the state is loaded but never saved, so anything the lookup might change
            // in memory is dropped.
            return ExecuteAsync(
                (state, ct) => state.FindCandidateByCertificateAsync(channelCertificate, ct),
                write: false,
                cancellationToken);
        }

        /// <inheritdoc/>
        public async ValueTask RegisterDeviceAsync(
            string productInstanceUri,
            NodeId applicationId,
            ByteString certificate,
            CancellationToken cancellationToken = default)
        {
            await ExecuteAsync(
                async (state, ct) =>
                {
                    await state.RegisterDeviceAsync(
                        productInstanceUri,
                        applicationId,
                        certificate,
                        ct).ConfigureAwait(false);

                    return true;
                },
                write: true,
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async ValueTask RecordIssuedDcaCertificateAsync(
            string productInstanceUri,
            NodeId applicationId,
            ByteString certificate,
            CancellationToken cancellationToken = default)
        {
            await ExecuteAsync(
                async (state, ct) =>
                {
                    await state.RecordIssuedDcaCertificateAsync(
                        productInstanceUri,
                        applicationId,
                        certificate,
                        ct).ConfigureAwait(false);

                    return true;
                },
                write: true,
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public ValueTask<bool> ConfirmDcaCertificateAsync(
            ByteString channelCertificate,
            CancellationToken cancellationToken = default)
        {
            // The publish predicate saves only when the state call returns true. A false result
            // leaves the file untouched, and the same bool is returned to the caller.
            return ExecuteAsync(
                (state, ct) => state.ConfirmDcaCertificateAsync(channelCertificate, ct),
                write: true,
                cancellationToken,
                publish: static changed => changed);
        }

        /// <inheritdoc/>
        public ValueTask<DeviceRegistrarDevice> FindDeviceAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(
                (state, ct) => state.FindDeviceAsync(productInstanceUri, ct),
                write: false,
                cancellationToken);
        }

        /// <inheritdoc/>
        public ValueTask<string> FindDeviceByCertificateAsync(
            ByteString certificate,
            CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(
                (state, ct) => state.FindDeviceByCertificateAsync(certificate, ct),
                write: false,
                cancellationToken);
        }

        /// <inheritdoc/>
        public ValueTask<DeviceRegistrarApplicationBinding> FindApplicationAsync(
            NodeId applicationId,
            CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(
                (state, ct) => state.FindApplicationAsync(applicationId, ct),
                write: false,
                cancellationToken);
        }

        /// <inheritdoc/>
        public ValueTask<bool> UpdateSoftwareStatusAsync(
            string productInstanceUri,
            bool status,
            string softwareRevision,
            CancellationToken cancellationToken = default)
        {
            // No publish predicate is given, so the state is saved after this call whether it
            // returns true or false.
            return ExecuteAsync(
                (state, ct) => state.UpdateSoftwareStatusAsync(
                    productInstanceUri,
                    status,
                    softwareRevision,
                    ct),
                write: true,
                cancellationToken);
        }

        /// <inheritdoc/>
        public async ValueTask RestrictToDcaApplicationAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default)
        {
            await ExecuteAsync(
                async (state, ct) =>
                {
                    await state.RestrictToDcaApplicationAsync(
                        productInstanceUri,
                        ct).ConfigureAwait(false);

                    return true;
                },
                write: true,
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async ValueTask RequireManagedApplicationAllowedAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default)
        {
            // A read-only check: any exception from the state call propagates, and nothing is
            // written.
            await ExecuteAsync(
                async (state, ct) =>
                {
                    await state.RequireManagedApplicationAllowedAsync(
                        productInstanceUri,
                        ct).ConfigureAwait(false);

                    return true;
                },
                write: false,
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async ValueTask AssociateApplicationAsync(
            string productInstanceUri,
            NodeId applicationId,
            string protocolUri,
            CancellationToken cancellationToken = default)
        {
            await ExecuteAsync(
                async (state, ct) =>
                {
                    await state.AssociateApplicationAsync(
                        productInstanceUri,
                        applicationId,
                        protocolUri,
                        ct).ConfigureAwait(false);

                    return true;
                },
                write: true,
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Repeated calls only reach Interlocked.Exchange; the gate is disposed on the first
            // call alone.
            if (Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                m_gate.Dispose();
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Order of steps: disposed check, gate, namespace check, load, operation, conditional
        /// save, release. If the operation or the save throws, the exception propagates, the gate
        /// is released in finally, and a failed operation leaves the file as it was.
        /// </summary>
        async ValueTask<T> ExecuteAsync<T>(
            Func<MemoryDeviceRegistrarLifecycle, CancellationToken, ValueTask<T>> operation,
            bool write,
            CancellationToken cancellationToken,
            Predicate<T> publish = null)
        {
            // Checked before waiting, so a disposed instance reports ObjectDisposedException
            // instead of failing on the disposed semaphore.
            if (Volatile.Read(in m_disposed) != 0)
            {
                throw new ObjectDisposedException(nameof(FileSystemDeviceRegistrarLifecycle));
            }

            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // Checked before loading, so a missing table fails here even when no checkpoint
                // file exists yet and decoding would never run.
                RequireNamespaceTable();

                // State is rebuilt from the file on every call, so the file, not this object,
                // holds the state between calls.
                MemoryDeviceRegistrarLifecycle state = await LoadAsync(cancellationToken)
                    .ConfigureAwait(false);

                T result = await operation(state, cancellationToken).ConfigureAwait(false);
                // For example: write true with no predicate saves; write true with a predicate
                // returning false skips the save; write false never saves, whatever the predicate.
                if (write && (publish == null || publish(result)))
                {
                    // The snapshot is taken after the operation, so the whole state including its
                    // change is written, not just the delta.
                    await SaveAsync(state.CaptureState(), cancellationToken).ConfigureAwait(false);
                }

                return result;
            }
            finally
            {
                m_gate.Release();
            }
        }

        /// <summary>
        /// Reads the checkpoint into memory under the size cap, parses it as JSON and replays it
        /// into a new in-memory lifecycle. Anything malformed surfaces as InvalidDataException.
        /// </summary>
        async ValueTask<MemoryDeviceRegistrarLifecycle> LoadAsync(
            CancellationToken cancellationToken)
        {
            var state = new MemoryDeviceRegistrarLifecycle();
            // A missing file yields an empty state, so the first write creates the checkpoint.
            if (!m_fileSystem.Exists(m_path, false))
            {
                return state;
            }

            using Stream source = m_fileSystem.OpenRead(m_path);
            using var snapshot = new MemoryStream();
            // Reads in 8 KiB chunks so the size check runs before each chunk is kept.
            var buffer = new byte[8192];

            while (true)
            {
                int read = await source.ReadAsync(buffer, cancellationToken)
                    .ConfigureAwait(false);

                if (read <= 0)
                {
                    break;
                }

                // Checked before appending. A file of exactly 32 MiB is accepted; if 32 MiB are
                // already buffered and one more byte is read, loading throws.
                if (snapshot.Length + read > MaximumCheckpointBytes)
                {
                    throw new InvalidDataException(
                        "The registrar lifecycle checkpoint exceeds its size limit.");
                }

                await snapshot.WriteAsync(buffer.AsMemory(0, read), cancellationToken)
                    .ConfigureAwait(false);
            }

            try
            {
                ReadOnlyMemory<byte> bytes = snapshot.ToArray();
                using JsonDocument document = JsonDocument.Parse(bytes);
                JsonElement root = document.RootElement;
                // JsonDocument accepts repeated member names and GetProperty would pick one of
                // them. Rejecting duplicates means no value is silently chosen.
                RequireUniqueObject(root);

                JsonElement property = root.GetProperty("version");
                int version = property.GetInt32();
                // Versions 1 and 2 are accepted. Version 1 carries no singletonRestricted member,
                // and its devices are all restricted further down.
                if (version is not 1 and not 2)
                {
                    throw new InvalidDataException(
                        "The registrar lifecycle checkpoint version is not supported.");
                }

                var candidateProducts = new HashSet<string>(StringComparer.Ordinal);
                property = root.GetProperty("candidates");

                foreach (JsonElement candidate in property.EnumerateArray())
                {
                    RequireUniqueObject(candidate);

                    string product = Text(candidate, "product");

                    // Product URIs are compared ordinally, so the check is case-sensitive.
                    if (!candidateProducts.Add(product))
                    {
                        throw new InvalidDataException(
                            "The registrar lifecycle checkpoint repeats an identity candidate.");
                    }

                    // The file stores issuanceAllowed while the state call takes
                    // requiresSoftwareUpdate, so the flag is negated on the way in, mirroring
                    // SaveAsync writing CertificateIssuanceAllowed.
                    await state.RecordCandidateAsync(
                            product,
                            DecodeId(Text(candidate, "application")),
                            DecodeCertificate(candidate, "certificate"),
                            !candidate.GetProperty("issuanceAllowed").GetBoolean(),
                            cancellationToken)
                        .ConfigureAwait(false);
                }

                var deviceProducts = new HashSet<string>(StringComparer.Ordinal);
                property = root.GetProperty("devices");

                foreach (JsonElement item in property.EnumerateArray())
                {
                    RequireUniqueObject(item);

                    string product = Text(item, "product");

                    if (!deviceProducts.Add(product))
                    {
                        throw new InvalidDataException(
                            "The registrar lifecycle checkpoint repeats a device.");
                    }

                    NodeId application = DecodeId(Text(item, "application"));
                    ByteString certificate = DecodeCertificate(item, "certificate");

                    // An empty stored certificate skips registration. The FindDeviceAsync check
                    // below still requires a device to exist for the product either way.
                    if (!certificate.IsEmpty)
                    {
                        await state.RegisterDeviceAsync(
                                product,
                                application,
                                certificate,
                                cancellationToken)
                            .ConfigureAwait(false);
                    }

                    DeviceRegistrarDevice device = await state.FindDeviceAsync(
                            product,
                            cancellationToken)
                        .ConfigureAwait(false);

                    // The device must exist and its DCA application must equal the stored one,
                    // which rejects a file whose device entry disagrees with the binding replayed
                    // above.
                    if (device == null || device.DcaApplicationId != application)
                    {
                        throw new InvalidDataException(
                            "A lifecycle device does not match an identity or DCA binding.");
                    }

                    await state.UpdateSoftwareStatusAsync(
                            product,
                            item.GetProperty("softwareStatus").GetBoolean(),
                            Text(item, "softwareRevision"),
                            cancellationToken)
                        .ConfigureAwait(false);

                    // pendingCertificate is optional here, unlike the other device members, which
                    // GetProperty requires.
                    if (item.TryGetProperty("pendingCertificate", out property))
                    {
                        ByteString pending = DecodeCertificate(item, "pendingCertificate");
                        if (!pending.IsEmpty)
                        {
                            // A pending credential equal to the active one is rejected. An empty
                            // pending value means nothing awaits installation.
                            if (pending == certificate)
                            {
                                throw new InvalidDataException(
                                    "An active DCA credential cannot also await installation.");
                            }

                            await state.RecordIssuedDcaCertificateAsync(
                                    product,
                                    application,
                                    pending,
                                    cancellationToken)
                                .ConfigureAwait(false);
                        }
                    }

                    // Duplicate application ids are rejected within one device only; the same id
                    // under two devices is not caught by this set.
                    var applications = new HashSet<NodeId>();
                    property = item.GetProperty("applications");

                    foreach (JsonElement entry in property.EnumerateArray())
                    {
                        RequireUniqueObject(entry);

                        NodeId id = DecodeId(Text(entry, "id"));
                        if (!applications.Add(id))
                        {
                            throw new InvalidDataException(
                                "The registrar lifecycle checkpoint repeats an application.");
                        }

                        await state.AssociateApplicationAsync(
                                product,
                                id,
                                Text(entry, "protocol"),
                                cancellationToken)
                            .ConfigureAwait(false);
                    }

                    // Version 1 restricts every device. Version 2 reads singletonRestricted, which
                    // is required; a missing member raises KeyNotFoundException, converted below.
                    if (version == 1 ||
                        item.GetProperty("singletonRestricted").GetBoolean())
                    {
                        await state.RestrictToDcaApplicationAsync(
                                product,
                                cancellationToken)
                            .ConfigureAwait(false);
                    }
                }

                // Every candidate needs a device entry with the same product. Devices without a
                // candidate are allowed.
                if (!candidateProducts.IsSubsetOf(deviceProducts))
                {
                    throw new InvalidDataException(
                        "An identity candidate has no corresponding lifecycle device.");
                }

                return state;
            }
            catch (Exception exception) when (
                exception is JsonException
                    or FormatException
                    or InvalidOperationException
                    or KeyNotFoundException
                    or ServiceResultException
                    or ArgumentException)
            {
                // Converts the listed types into InvalidDataException and keeps the original as
                // inner exception. Missing members raise KeyNotFoundException, wrong JSON kinds
                // raise InvalidOperationException, and bad base64 raises FormatException.
                // InvalidDataException thrown inside the try passes through unchanged, as does
                // cancellation.
                throw new InvalidDataException(
                    "The registrar lifecycle checkpoint is invalid.",
                    exception);
            }
        }

        /// <summary>
        /// Serialises the whole state into memory first, checks its size, then writes a staging
        /// file and replaces the checkpoint with it.
        /// </summary>
        async ValueTask SaveAsync(
            DeviceRegistrarLifecycleState state,
            CancellationToken cancellationToken)
        {
            using var buffer = new MemoryStream();
            using (var writer = new Utf8JsonWriter(buffer))
            {
                writer.WriteStartObject();
                // Always writes version 2, so a version 1 file is upgraded on its first save.
                writer.WriteNumber("version", 2);

                writer.WriteStartArray("candidates");
                foreach (DeviceRegistrarIdentityCandidate candidate in state.Candidates)
                {
                    writer.WriteStartObject();
                    writer.WriteString("product", candidate.ProductInstanceUri);
                    writer.WriteString("application", EncodeId(candidate.ApplicationId));
                    writer.WriteBase64String("certificate", candidate.SelectedIdentity.Span);
                    writer.WriteBoolean(
                        "issuanceAllowed",
                        candidate.CertificateIssuanceAllowed);
                    writer.WriteEndObject();
                }
                writer.WriteEndArray();

                writer.WriteStartArray("devices");
                foreach (DeviceRegistrarDevice device in state.Devices)
                {
                    writer.WriteStartObject();
                    writer.WriteString("product", device.ProductInstanceUri);
                    writer.WriteString("application", EncodeId(device.DcaApplicationId));
                    // An empty certificate is written as an empty base64 string, which LoadAsync
                    // decodes back to an empty ByteString and skips during registration.
                    writer.WriteBase64String("certificate", device.DcaCertificate.Span);
                    writer.WriteBase64String(
                        "pendingCertificate",
                        device.PendingDcaCertificate.Span);
                    writer.WriteBoolean("softwareStatus", device.SoftwareStatus);
                    writer.WriteBoolean("singletonRestricted", device.IsSingletonRestricted);
                    // LoadAsync reads this member through Text, which requires a JSON string.
                    writer.WriteString("softwareRevision", device.SoftwareRevision);

                    writer.WriteStartArray("applications");
                    foreach (DeviceRegistrarApplication application in device.Applications)
                    {
                        writer.WriteStartObject();
                        writer.WriteString("id", EncodeId(application.ApplicationId));
                        writer.WriteString("protocol", application.ProtocolUri);
                        writer.WriteEndObject();
                    }
                    writer.WriteEndArray();

                    writer.WriteEndObject();
                }
                writer.WriteEndArray();

                writer.WriteEndObject();
            }

            // Checked after full serialisation but before any file is touched, so an oversized
            // state leaves the existing checkpoint in place.
            if (buffer.Length > MaximumCheckpointBytes)
            {
                throw new InvalidDataException(
                    "The registrar lifecycle checkpoint exceeds its size limit.");
            }

            // Last cancellation point before disk is touched; cancelling here creates no staging
            // file.
            cancellationToken.ThrowIfCancellationRequested();

            // Staging name is the checkpoint path plus 32 hex digits and ".pending". It is unique
            // per save, so concurrent or leftover staging files never collide.
            string staging = m_path + "." + Guid.NewGuid().ToString("N") + ".pending";
            ExceptionDispatchInfo publishFailure = null;

            // Write and flush a sibling file before publishing it, so a crash can never replace
            // the only valid checkpoint with partial state.
            try
            {
                using (Stream target = m_fileSystem.OpenWrite(staging))
                {
                    buffer.Position = 0;
                    // Copies with an 81,920-byte buffer from the start of the in-memory JSON.
                    await buffer.CopyToAsync(
                        target,
                        81920,
                        cancellationToken).ConfigureAwait(false);

                    await target.FlushAsync(cancellationToken).ConfigureAwait(false);
                }

                // Cancelling after the staging write but before Replace keeps the old checkpoint,
                // and the finally block deletes the staging file.
                cancellationToken.ThrowIfCancellationRequested();
                m_fileSystem.Replace(staging, m_path);
            }
            catch (Exception exception)
            {
                // A non-atomic file-system fallback may destroy the old file before publishing.
                // Preserve that precise failure and let its finally clean up the partial temp file.
                publishFailure = ExceptionDispatchInfo.Capture(exception);
            }
            finally
            {
                // Cleanup runs on success too. The Exists check skips deletion when the staging
                // file is gone, as after it has been moved into place.
                try
                {
                    if (m_fileSystem.Exists(staging, false))
                    {
                        m_fileSystem.Delete(staging, false);
                    }
                }
                catch (Exception cleanupFailure) when (publishFailure != null)
                {
                    // Both failures are reported together when publishing and cleanup fail. If
                    // only cleanup fails, publishFailure is null, the filter does not match, and
                    // the cleanup exception propagates by itself.
                    throw new AggregateException(
                        "Publishing the registrar checkpoint and removing its staging file both failed.",
                        publishFailure.SourceException,
                        cleanupFailure);
                }
            }

            // Rethrows the publish failure with its original stack trace, only after cleanup has
            // been attempted.
            publishFailure?.Throw();
        }

        /// <summary>
        /// Turns a local node id into an expanded id naming its namespace URI, so the file does not
        /// depend on index order in any one table. A null id, or an index with no URI, throws
        /// BadConfigurationError.
        /// </summary>
        string EncodeId(NodeId id)
        {
            NamespaceTable namespaceUris = RequireNamespaceTable();

            if (id.IsNull ||
                string.IsNullOrEmpty(namespaceUris.GetString((uint)id.NamespaceIndex)))
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }

            // For example, ns=2;i=5 with index 2 mapped to a URI is stored under that URI, not
            // under index 2.
            return NodeId.ToExpandedNodeId(id, namespaceUris).ToString();
        }

        /// <summary>
        /// Reverses EncodeId. It accepts only local ids that are either in namespace 0 or carry a
        /// URI, and maps the URI to this table's index.
        /// </summary>
        NodeId DecodeId(string encoded)
        {
            NamespaceTable namespaceUris = RequireNamespaceTable();

            ExpandedNodeId expanded = ExpandedNodeId.Parse(encoded);
            // Rejects ids for another server, and non-zero indexes without a URI, since a bare
            // index from another table may mean a different namespace. For example, i=7 is
            // accepted while ns=3;i=7 is rejected.
            if (expanded.ServerIndex != 0 ||
                (expanded.NamespaceIndex != 0 &&
                    string.IsNullOrEmpty(expanded.NamespaceUri)))
            {
                throw new InvalidDataException(
                    "A lifecycle application identifier has no stable local namespace URI.");
            }

            if (!string.IsNullOrEmpty(expanded.NamespaceUri))
            {
                // Appends an unknown URI to the bound table, so loading a checkpoint can grow the
                // shared namespace table.
                namespaceUris.GetIndexOrAppend(expanded.NamespaceUri);
            }

            // Resolves the URI to its local index in the table just updated.
            NodeId id = ExpandedNodeId.ToNodeId(expanded, namespaceUris, false);

            if (id.IsNull)
            {
                throw new InvalidDataException(
                    "A lifecycle application identifier cannot be null.");
            }

            return id;
        }

        /// <summary>
        /// Returns the bound table, or throws BadServerHalted while none is bound.
        /// </summary>
        NamespaceTable RequireNamespaceTable()
        {
            return m_namespaceUris ?? throw new ServiceResultException(
                StatusCodes.BadServerHalted,
                "The registrar model has not bound its namespace table.");
        }

        /// <summary>
        /// Missing members throw KeyNotFoundException and non-string values throw
        /// InvalidOperationException; LoadAsync converts both. A JSON null throws
        /// InvalidDataException directly.
        /// </summary>
        static string Text(JsonElement element, string property)
        {
            return element.GetProperty(property).GetString()
                ?? throw new InvalidDataException(
                    "A lifecycle checkpoint string cannot be null.");
        }

        static ByteString DecodeCertificate(JsonElement element, string property)
        {
            // Invalid base64 throws FormatException, which LoadAsync converts to
            // InvalidDataException.
            return new ByteString(Convert.FromBase64String(Text(element, property)));
        }

        /// <summary>
        /// Checks only this object's own member names; nested objects are checked by their own
        /// calls. A non-object element throws InvalidOperationException, which is then converted.
        /// </summary>
        static void RequireUniqueObject(JsonElement element)
        {
            var names = new HashSet<string>(StringComparer.Ordinal);

            foreach (JsonProperty property in element.EnumerateObject())
            {
                if (!names.Add(property.Name))
                {
                    throw new InvalidDataException(
                        "A lifecycle checkpoint repeats a JSON member.");
                }
            }
        }
    }
}
