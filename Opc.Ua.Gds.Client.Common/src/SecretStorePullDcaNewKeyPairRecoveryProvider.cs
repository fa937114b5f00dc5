/*
 * Persists one new-key-pair recovery checkpoint per slot as a binary-encoded secret and moves it
 * through fixed states: absent, Dispatching, Started, Received, then absent again. Each public
 * record, complete, retire or reset call goes through TransitionAsync. TransitionAsync reads the
 * stored entry under a one-at-a-time semaphore and checks its state, attempt id, request id, scope
 * and, for completion, its certificate against the caller's expectation. It then writes the new
 * encoding or removes the entry. GetPendingAsync reads the same entry under the same semaphore,
 * and Encode and Decode share one field order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Client;

/// <summary>
/// Stores the new key pair recovery checkpoint in a protected secret store under a stable slot.
/// </summary>
public sealed class SecretStorePullDcaNewKeyPairRecoveryProvider :
    IPullDcaNewKeyPairRecoveryProvider,
    IDisposable
{
    /// <summary>
    /// Rejects a null store or a blank slot before building the identifier, which is the slot
    /// prefixed with "pull-dca-key-pair:", so providers given the same slot and store type address
    /// the same entry; a null telemetry is checked after that but still throws from the
    /// constructor.
    /// </summary>
    public SecretStorePullDcaNewKeyPairRecoveryProvider(
        IProtectedPullDcaRecoveryStore store,
        string slot,
        ITelemetryContext telemetry)
    {
        if (store is null)
        {
            throw new ArgumentNullException(nameof(store));
        }
        if (string.IsNullOrWhiteSpace(slot))
        {
            throw new ArgumentException("A stable recovery slot is required.", nameof(slot));
        }

        m_store = store;
        m_identifier = new SecretIdentifier(
            "pull-dca-key-pair:" + slot,
            store.StoreType);
        if (telemetry is null)
        {
            throw new ArgumentNullException(nameof(telemetry));
        }
        m_context = telemetry.Create();
    }

    /// <summary>
    /// Returns the stored checkpoint, or null when the slot is empty, after comparing its scope
    /// with the caller's; if RequireSameRecoveryScope throws, the entry read is cleared in the
    /// inner finally block instead of being returned.
    /// </summary>
    public async ValueTask<PullDcaNewKeyPairRecoveryAttempt?> GetPendingAsync(
        PullDcaNewKeyPairRecoveryScope scope,
        CancellationToken cancellationToken = default)
    {
        if (scope is null)
        {
            throw new ArgumentNullException(nameof(scope));
        }
        // The comparison below uses this snapshot rather than the caller's object.
        scope = PullDcaConnection.SnapshotRecoveryScope(scope);
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            PullDcaNewKeyPairRecoveryAttempt? attempt = await ReadAsync(cancellationToken).ConfigureAwait(false);
            PullDcaNewKeyPairRecoveryAttempt? returned = null;
            try
            {
                if (attempt is not null)
                {
                    PullDcaConnection.RequireSameRecoveryScope(
                        attempt.Binding.Scope,
                        scope);
                }

                returned = attempt;
                // Nulling the local hands the key material to the caller, so the finally block has
                // nothing to clear; on any earlier exception it still wipes the entry.
                attempt = null;
                return returned;
            }
            finally
            {
                // A rejected entry is private state even though it is never
                // returned to the recovery coordinator.
                Clear(attempt);
            }
        }
        finally
        {
            m_gate.Release();
        }
    }

    /// <summary>
    /// Starts a new attempt from an empty slot: prior null requires that no entry exists, and the
    /// binding must carry a null RequestId because none has been issued yet.
    /// </summary>
    public ValueTask RecordDispatchAsync(
        PullDcaNewKeyPairRecoveryBinding binding,
        CancellationToken cancellationToken = default)
    {
        return TransitionAsync(
            binding,
            null,
            PullDcaNewKeyPairRecoveryState.Dispatching,
            default,
            default,
            default,
            cancellationToken);
    }

    /// <summary>
    /// Dispatching to Started; the binding must now carry a non-null RequestId, and because prior
    /// is Dispatching the stored request id is not compared, so this step is where the request id
    /// first enters the checkpoint.
    /// </summary>
    public ValueTask RecordStartedAsync(
        PullDcaNewKeyPairRecoveryBinding binding,
        CancellationToken cancellationToken = default)
    {
        return TransitionAsync(
            binding,
            PullDcaNewKeyPairRecoveryState.Dispatching,
            PullDcaNewKeyPairRecoveryState.Started,
            default,
            default,
            default,
            cancellationToken);
    }

    /// <summary>
    /// Started to Received, storing the issued certificate, issuer chain and PFX; ValidatePayload
    /// inside Encode needs a non-empty certificate and PFX here, so an empty one throws before the
    /// lock is taken.
    /// </summary>
    public ValueTask RecordReceivedAsync(
        PullDcaNewKeyPairRecoveryBinding binding,
        ByteString certificate,
        ArrayOf<ByteString> issuerCertificates,
        ByteString privateKeyPfx,
        CancellationToken cancellationToken = default)
    {
        return TransitionAsync(
            binding,
            PullDcaNewKeyPairRecoveryState.Started,
            PullDcaNewKeyPairRecoveryState.Received,
            certificate,
            issuerCertificates,
            privateKeyPfx,
            cancellationToken);
    }

    /// <summary>
    /// Removes a Started entry; both the attempt id and the request id must match the stored ones.
    /// </summary>
    public ValueTask RetireLostRequestAsync(
        PullDcaNewKeyPairRecoveryBinding binding,
        CancellationToken cancellationToken = default)
    {
        return TransitionAsync(
            binding,
            PullDcaNewKeyPairRecoveryState.Started,
            null,
            default,
            default,
            default,
            cancellationToken);
    }

    /// <summary>
    /// Removes a Received entry only when installedCertificate equals the certificate stored at
    /// Received; a different certificate throws BadInvalidState and leaves the checkpoint in place.
    /// </summary>
    public ValueTask CompleteAsync(
        PullDcaNewKeyPairRecoveryBinding binding,
        ByteString installedCertificate,
        CancellationToken cancellationToken = default)
    {
        if (installedCertificate.IsEmpty)
        {
            throw new ArgumentException(
                "The verified installed certificate is required.",
                nameof(installedCertificate));
        }

        return TransitionAsync(
            binding,
            PullDcaNewKeyPairRecoveryState.Received,
            null,
            installedCertificate,
            default,
            default,
            cancellationToken);
    }

    /// <summary>
    /// Removes a Dispatching entry; the binding must have a null RequestId, as the entry did before
    /// any request was issued.
    /// </summary>
    public ValueTask ResetReconciledDispatchAsync(
        PullDcaNewKeyPairRecoveryBinding binding,
        CancellationToken cancellationToken = default)
    {
        return TransitionAsync(
            binding,
            PullDcaNewKeyPairRecoveryState.Dispatching,
            null,
            default,
            default,
            default,
            cancellationToken);
    }

    /// <summary>
    /// Disposes only the semaphore; the store is not disposed here.
    /// </summary>
    public void Dispose()
    {
        m_gate.Dispose();
    }

    /// <summary>
    /// Shared transition step: prior is the state the stored entry must be in (null meaning no
    /// entry) and next is the state to write (null meaning remove); for RecordStartedAsync, the
    /// stored entry must be Dispatching with the same attempt id, and the Started encoding then
    /// replaces it.
    /// </summary>
    private async ValueTask TransitionAsync(
        PullDcaNewKeyPairRecoveryBinding binding,
        PullDcaNewKeyPairRecoveryState? prior,
        PullDcaNewKeyPairRecoveryState? next,
        ByteString certificate,
        ArrayOf<ByteString> issuers,
        ByteString pfx,
        CancellationToken ct)
    {
        binding = PullDcaConnection.SnapshotRecoveryBinding(binding);
        // RequestId must be null exactly when the transition writes Dispatching or removes a
        // Dispatching entry, so RecordDispatchAsync with a non-null RequestId, or
        // RecordStartedAsync with a null one, fails here with BadInvalidArgument.
        if (binding.AttemptId == Guid.Empty ||
            binding.RequestId.IsNull != (next == PullDcaNewKeyPairRecoveryState.Dispatching ||
                (prior == PullDcaNewKeyPairRecoveryState.Dispatching && next is null)))
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidArgument,
                "The key-pair recovery binding is incomplete.");
        }

        // Encoding runs before the lock, so an inconsistent payload fails without touching the
        // store; removals produce no entry.
        byte[]? entry = next is { } stage
            ? Encode(new PullDcaNewKeyPairRecoveryAttempt(binding, stage, certificate, issuers, pfx))
            : null;
        try
        {
            // Do not retain an encoding contract into provider ownership. The
            // copy removes concurrent aliasing before persistence and transition checks.
            certificate = certificate.Copy();
            await m_gate.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                PullDcaNewKeyPairRecoveryAttempt? current = await ReadAsync(ct)
                    .ConfigureAwait(false);
                try
                {
                    if (current is not null)
                    {
                        PullDcaConnection.RequireSameRecoveryScope(
                            current.Binding.Scope,
                            binding.Scope);
                    }

                    // The stored state must equal prior; when an entry exists, its attempt id must
                    // match, its request id must match unless it is still Dispatching (it holds
                    // none yet), and for Received its certificate must equal the supplied
                    // installed certificate.
                    if (current?.State != prior ||
                        (current is not null &&
                            (current.Binding.AttemptId != binding.AttemptId ||
                            (prior != PullDcaNewKeyPairRecoveryState.Dispatching &&
                                current.Binding.RequestId != binding.RequestId) ||
                            (prior == PullDcaNewKeyPairRecoveryState.Received &&
                                current.Certificate != certificate))))
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadInvalidState,
                            "The key-pair checkpoint does not match the requested transition.");
                    }

                    // A write replaces the entry; a removal whose RemoveAsync returns false is
                    // reported as BadInvalidState rather than treated as done.
                    if (entry is not null)
                    {
                        await m_store.SetAsync(m_identifier, entry, ct).ConfigureAwait(false);
                    }
                    else if (!await m_store.RemoveAsync(m_identifier, ct).ConfigureAwait(false))
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadInvalidState,
                            "The key-pair checkpoint could not be retired.");
                    }
                }
                finally
                {
                    // The entry read for comparison is never returned, so its key material is
                    // cleared whether the transition succeeded or threw.
                    Clear(current);
                }
            }
            finally
            {
                m_gate.Release();
            }
        }
        finally
        {
            if (entry is not null)
            {
                // The encoded buffer holds the PFX bytes, so it is zeroed after the store call or
                // any failure.
                CryptoUtils.ZeroMemory(entry);
            }
        }
    }

    /// <summary>
    /// Both callers hold m_gate while calling this; a missing secret yields null, and the secret is
    /// disposed after Decode has built the attempt from its bytes.
    /// </summary>
    private async ValueTask<PullDcaNewKeyPairRecoveryAttempt?> ReadAsync(
        CancellationToken ct)
    {
        using ISecret? secret = await m_store.GetAsync(m_identifier, ct).ConfigureAwait(false);
        return secret is null ? null : Decode(secret.Bytes);
    }

    /// <summary>
    /// Writes a fixed-order header through BinaryEncoder, ending with the PFX length, then appends
    /// the raw PFX after it, so the key bytes never pass through the header stream; Decode checks
    /// that length against the bytes that remain.
    /// </summary>
    private byte[] Encode(PullDcaNewKeyPairRecoveryAttempt attempt)
    {
        PullDcaNewKeyPairRecoveryBinding binding = attempt.Binding;
        PullDcaNewKeyPairRecoveryScope scope = binding.Scope;
        ValidatePayload(
            attempt.State,
            attempt.Certificate,
            attempt.IssuerCertificates,
            attempt.PrivateKeyPfx.Span);
        using var header = new MemoryStream();
        using (var encoder = new BinaryEncoder(header, m_context, leaveOpen: true))
        {
            encoder.WriteInt32(null, RecoveryFormatVersion);
            encoder.WriteInt32(null, (int)attempt.State);
            encoder.WriteGuid(null, binding.AttemptId);
            encoder.WriteNodeId(null, binding.RequestId);
            encoder.WriteString(null, scope.Registrar.EndpointUrl.AbsoluteUri);
            encoder.WriteNodeId(null, scope.Registrar.RegistrarId);
            encoder.WriteNodeId(null, scope.Registrar.CertificateDirectoryId);
            encoder.WriteNodeId(null, scope.ApplicationId);
            encoder.WriteNodeId(null, scope.Profile.CertificateGroupId);
            encoder.WriteNodeId(null, scope.Profile.CertificateTypeId);
            encoder.WriteByteString(null, scope.ClientChannelCertificate);
            encoder.WriteByteString(null, scope.RegistrarChannelCertificate);
            encoder.WriteString(null, scope.RegistrarApplicationUri);
            encoder.WriteStringArray(null, scope.NamespaceUris);
            encoder.WriteByteString(null, attempt.Certificate);
            encoder.WriteByteStringArray(null, attempt.IssuerCertificates);
            encoder.WriteInt32(null, attempt.PrivateKeyPfx.Length);
        }

        int headerLength = checked((int)header.Length);
        // Written as a subtraction so the check cannot overflow: with the 16 MiB limit and a
        // 2,000-byte PFX, any header over 16,775,216 bytes is rejected.
        if (headerLength > MaximumEntryBytes - attempt.PrivateKeyPfx.Span.Length)
        {
            throw new System.IO.InvalidDataException(
                "The key-pair checkpoint exceeds its size limit.");
        }

        var result = new byte[headerLength + attempt.PrivateKeyPfx.Span.Length];
        // GetBuffer can be longer than the data written, so only headerLength bytes are copied.
        header.GetBuffer().AsSpan(0, headerLength).CopyTo(result);
        attempt.PrivateKeyPfx.Span.CopyTo(result.AsSpan(headerLength));
        return result;
    }

    /// <summary>
    /// Reads fields in exactly Encode's order, so a change to either layout must be mirrored in the
    /// other; the leading version field lets entries in another layout be rejected.
    /// </summary>
    private PullDcaNewKeyPairRecoveryAttempt Decode(ReadOnlySpan<byte> entry)
    {
        if (entry.Length > MaximumEntryBytes)
        {
            throw new System.IO.InvalidDataException(
                "The key-pair checkpoint exceeds its size limit.");
        }

        // Decoding works on a private copy, which the finally block zeroes whether decoding
        // succeeds or throws.
        byte[] copy = entry.ToArray();
        try
        {
            using var stream = new MemoryStream(copy, writable: false);
            using var decoder = new BinaryDecoder(stream, m_context, leaveOpen: false);
            if (decoder.ReadInt32(null) != RecoveryFormatVersion)
            {
                throw new System.IO.InvalidDataException(
                    "The key-pair checkpoint version is not supported.");
            }

            var state = (PullDcaNewKeyPairRecoveryState)decoder.ReadInt32(null);
            Guid attemptId = decoder.ReadGuid(null);
            var requestId = decoder.ReadNodeId(null);
            // Besides a non-empty attempt id and a parseable absolute endpoint URL, a stored entry
            // must have a null request id exactly when its state is Dispatching, matching what
            // TransitionAsync allows to be written.
            if (attemptId == Guid.Empty ||
                requestId.IsNull != (state == PullDcaNewKeyPairRecoveryState.Dispatching) ||
                !Uri.TryCreate(decoder.ReadString(null), UriKind.Absolute, out Uri? endpoint))
            {
                throw new System.IO.InvalidDataException(
                    "The key-pair checkpoint binding is invalid.");
            }
            var registrar = new PullDcaRegistrar(
                endpoint,
                decoder.ReadNodeId(null),
                decoder.ReadNodeId(null));
            NodeId applicationId = decoder.ReadNodeId(null);
            var profile = new PullDcaCertificateProfile(
                decoder.ReadNodeId(null),
                decoder.ReadNodeId(null));
            // Arguments are evaluated left to right, so the two channel certificates, the
            // registrar URI and the namespace table are read in encoded order; a null registrar
            // URI is rejected.
            var scope = new PullDcaNewKeyPairRecoveryScope(
                registrar,
                applicationId,
                profile,
                decoder.ReadByteString(null),
                decoder.ReadByteString(null),
                decoder.ReadString(null) ??
                    throw new System.IO.InvalidDataException(
                        "The registrar URI is missing."),
                ReadNamespaces(decoder));
            ByteString certificate = decoder.ReadByteString(null);
            ArrayOf<ByteString> issuers = decoder.ReadByteStringArray(null);
            int pfxLength = decoder.ReadInt32(null);
            // A corrupted length must not cause an arbitrarily large secret buffer to be
            // allocated before the remaining bytes can be rejected.
            if (pfxLength != copy.Length - decoder.Position)
            {
                throw new System.IO.InvalidDataException(
                    "The key-pair checkpoint length is inconsistent.");
            }
            // The PFX is the tail after the header; decoder.Position counts bytes consumed from
            // the start of copy because the stream begins at offset zero.
            ReadOnlySpan<byte> pfx = copy.AsSpan(decoder.Position);
            // Checking again here rejects entries with an undefined state value or a payload that
            // does not fit the state, such as a Started entry that carries a certificate.
            ValidatePayload(state, certificate, issuers, pfx);
            var recoveryBinding = new PullDcaNewKeyPairRecoveryBinding(
                scope,
                requestId,
                attemptId);

            return new PullDcaNewKeyPairRecoveryAttempt(
                recoveryBinding,
                state,
                certificate,
                issuers,
                pfx.IsEmpty ? default : ByteString.From(pfx));
        }
        finally
        {
            CryptoUtils.ZeroMemory(copy);
        }
    }

    /// <summary>
    /// Requires at least one namespace URI and no null entries, returning the checked values as a
    /// new string array.
    /// </summary>
    private static ArrayOf<string> ReadNamespaces(BinaryDecoder decoder)
    {
        ArrayOf<string> values = decoder.ReadStringArray(null);
        if (values.Count == 0)
        {
            throw new System.IO.InvalidDataException(
                "The recovery namespace table is missing.");
        }
        var result = new string[values.Count];
        for (int ii = 0; ii < values.Count; ii++)
        {
            result[ii] = values[ii] ?? throw new System.IO.InvalidDataException(
                "The recovery namespace table contains a null entry.");
        }
        return result;
    }

    /// <summary>
    /// Used by both Encode and Decode: Dispatching and Started entries carry no certificate,
    /// issuers or PFX; Received needs a certificate and a PFX but may have zero issuers; any other
    /// state value fails, and every issuer present must be non-empty.
    /// </summary>
    private static void ValidatePayload(
        PullDcaNewKeyPairRecoveryState state,
        ByteString certificate,
        ArrayOf<ByteString> issuers,
        ReadOnlySpan<byte> pfx)
    {
        bool valid = state switch
        {
            PullDcaNewKeyPairRecoveryState.Dispatching or
                PullDcaNewKeyPairRecoveryState.Started =>
                certificate.IsEmpty && pfx.IsEmpty && issuers.Count == 0,
            PullDcaNewKeyPairRecoveryState.Received =>
                !certificate.IsEmpty && !pfx.IsEmpty,
            _ => false
        };
        if (!valid)
        {
            throw new System.IO.InvalidDataException(
                "The key-pair checkpoint payload is inconsistent.");
        }
        foreach (ByteString issuer in issuers)
        {
            if (issuer.IsEmpty)
            {
                throw new System.IO.InvalidDataException(
                    "The key-pair checkpoint contains an empty issuer.");
            }
        }
    }

    /// <summary>
    /// Wipes the PFX of an attempt that is not handed out; null is ignored.
    /// </summary>
    private static void Clear(PullDcaNewKeyPairRecoveryAttempt? attempt)
    {
        if (attempt is not null)
        {
            PullDcaConnection.ClearPrivateKeyMaterial(attempt.PrivateKeyPfx);
        }
    }

    /// <summary>
    /// Upper bound of 16 MiB on a whole encoded entry, enforced by both Encode and Decode.
    /// </summary>
    private const int MaximumEntryBytes = 16777216;
    /// <summary>
    /// Written first in every entry; Decode rejects any other value.
    /// </summary>
    private const int RecoveryFormatVersion = 1;
    private readonly IProtectedPullDcaRecoveryStore m_store;
    private readonly SecretIdentifier m_identifier;
    private readonly IServiceMessageContext m_context;
    /// <summary>
    /// Single-count semaphore that serialises reads and read-check-write transitions within this
    /// instance.
    /// </summary>
    private readonly SemaphoreSlim m_gate = new SemaphoreSlim(1, 1);
}
