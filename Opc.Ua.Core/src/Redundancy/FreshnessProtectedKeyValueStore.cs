/*
 * Keeps each record as a small versioned pointer in a linearizable authority store, and keeps the
 * protected payload in a separate store under the SHA-256 digest of the protected bytes. A pointer
 * is an 8-byte big-endian version. For a live value a 32-byte digest follows; a tombstone has
 * nothing after the version. Each write or delete raises the version and commits by
 * compare-and-swap on the pointer alone, after any payload has already been stored. Reads, scans
 * and watches follow the pointer, check the digest and unprotect with a context bound to the
 * record's key. Reads, writes, scans and watches first check that the authority is enrolled for
 * the configured epoch.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Redundancy
{
    /// <summary>
    /// Stores protected payload versions under an independent freshness counter.
    /// The authority must be shared and linearizable.
    /// </summary>
    public sealed class FreshnessProtectedKeyValueStore : IDeadlineGuardedSharedKeyValueStore
    {
        /// <summary>
        /// Rejects a shared payload and authority instance, a NullRecordProtector and empty
        /// identities. It also rejects an authority that does not report itself linearizable and
        /// non-process-local for both the epoch key and the generation prefix.
        /// </summary>
        public FreshnessProtectedKeyValueStore(
            ISharedKeyValueStore payloadStore,
            ISharedKeyValueStore authorityStore,
            IRecordProtector protector,
            Guid deploymentId,
            Guid epoch)
        {
            m_payloadStore = payloadStore ?? throw new ArgumentNullException(nameof(payloadStore));
            m_authorityStore = authorityStore ?? throw new ArgumentNullException(nameof(authorityStore));
            m_protector = protector ?? throw new ArgumentNullException(nameof(protector));
            // Only reference identity is compared, so two distinct objects over the same backing
            // storage pass this check.
            if (ReferenceEquals(payloadStore, authorityStore))
            {
                throw new ArgumentException(
                    "The freshness authority must be independent of the payload store.",
                    nameof(authorityStore));
            }

            if (protector is NullRecordProtector)
            {
                throw new ArgumentException(
                    "Freshness-protected records require authenticated encryption.",
                    nameof(protector));
            }

            if (deploymentId == Guid.Empty)
            {
                throw new ArgumentException("A nonempty deployment identity is required.", nameof(deploymentId));
            }

            if (epoch == Guid.Empty)
            {
                throw new ArgumentException("A nonempty authority epoch is required.", nameof(epoch));
            }

            // With deployment d and epoch e in N format (32 hex digits, no hyphens), the epoch key
            // is freshness/v1/d/epoch. Pointers go under freshness/v1/d/e/generation/ and payloads
            // under freshness/v1/d/e/payload/. The epoch key sits outside the per-epoch prefixes,
            // so one key names the epoch that owns the deployment.
            string root = $"freshness/v1/{deploymentId:N}/";
            m_epochKey = root + "epoch";
            // The Guid's 16 bytes as ToByteArray returns them; VerifyEpochAsync compares the
            // stored value against exactly these bytes.
            m_epoch = ByteString.From(epoch.ToByteArray());
            m_generationPrefix = $"{root}{epoch:N}/generation/";
            m_payloadPrefix = $"{root}{epoch:N}/payload/";

            // Only the authority's consistency is checked. The payload store needs no such check
            // here, because every payload is found through a digest held in the authority and is
            // checked against it.
            if (authorityStore is not ISharedKeyValueStoreConsistency consistency ||
                !IsSharedAndLinearizable(consistency, m_epochKey) ||
                !IsSharedAndLinearizable(consistency, m_generationPrefix))
            {
                throw new ArgumentException(
                    "The freshness authority must be shared and linearizable.",
                    nameof(authorityStore));
            }
        }

        /// <summary>
        /// Binds this deployment to one authority epoch. Only the single serialized
        /// initialization owner should call this; ordinary startup and readers then
        /// verify the epoch.
        /// </summary>
        public async ValueTask EnrollAsync(CancellationToken ct = default)
        {
            // Swaps the epoch in only while the key still holds the default value. If the swap
            // loses, the stored epoch must equal this one or VerifyEpochAsync throws, so repeating
            // enrollment with the same epoch succeeds.
            if (!await m_authorityStore.CompareAndSwapAsync(m_epochKey, default, m_epoch, ct)
                .ConfigureAwait(false))
            {
                await VerifyEpochAsync(ct).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Verifies that this process is using the configured authority epoch.
        /// </summary>
        public async ValueTask VerifyEpochAsync(CancellationToken ct = default)
        {
            (bool found, ByteString value) = await m_authorityStore.TryGetAsync(
                m_epochKey,
                ct).ConfigureAwait(false);

            // A missing key and a different epoch fail alike. Once another epoch has been
            // enrolled, a process configured with the old one stops at its next operation.
            if (!found || value != m_epoch)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The freshness authority is not enrolled for the configured deployment epoch.");
            }
        }

        /// <summary>
        /// Every key is reported as linearizable and shared because every pointer lives in the
        /// authority, which the constructor checked for exactly these properties.
        /// </summary>
        public bool IsLinearizable(string key)
        {
            return true;
        }

        public bool IsProcessLocal(string key)
        {
            return false;
        }

        /// <summary>
        /// Guards are evaluated by the authority on raw pointers, so this wrapper can offer guarded
        /// writes only when the authority can.
        /// </summary>
        public bool SupportsGuardedWrites =>
            m_authorityStore is IGuardedSharedKeyValueStore;

        public bool SupportsGuardedDeadlines =>
            m_authorityStore is IDeadlineGuardedSharedKeyValueStore
            { SupportsGuardedDeadlines: true };

        /// <summary>
        /// A tombstone is reported as not found here, whereas the retained read throws on one.
        /// </summary>
        public ValueTask<(bool Found, ByteString Value)> TryGetAsync(
            string key,
            CancellationToken ct = default)
        {
            return ReadAsync(GetGenerationKey(key), false, ct);
        }

        public ValueTask<(bool Found, ByteString Value)> TryGetRetainedAsync(
            string key,
            CancellationToken ct = default)
        {
            return ReadAsync(GetGenerationKey(key), true, ct);
        }

        /// <summary>
        /// An unconditional write. It still commits by compare-and-swap and retries against the
        /// latest pointer, so concurrent writers each receive a distinct version.
        /// </summary>
        public async ValueTask SetAsync(
            string key,
            ByteString value,
            CancellationToken ct = default)
        {
            if (value.IsNull)
            {
                throw new ArgumentException("A non-null value is required.", nameof(value));
            }

            await CommitAsync(GetGenerationKey(key), null, false, value, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// The expected value is compared with the decoded current value, not with the pointer. A
        /// missing key and a tombstone both decode to the default value.
        /// </summary>
        public ValueTask<bool> CompareAndSwapAsync(
            string key,
            ByteString expected,
            ByteString value,
            CancellationToken ct = default)
        {
            return CommitAsync(GetGenerationKey(key), (expected, true), false, value, ct);
        }

        public ValueTask<bool> CompareAndSwapWhenAsync(
            string key,
            ByteString expected,
            ByteString value,
            string guardKey,
            ByteString guardExpected,
            CancellationToken ct = default)
        {
            return CompareAndSwapWithGuardAsync(
                key,
                expected,
                value,
                guardKey,
                guardExpected,
                deadline: null,
                ct);
        }

        /// <summary>
        /// Deadline support is checked before any payload is written, so an unsupported call fails
        /// without side effects.
        /// </summary>
        public ValueTask<bool> CompareAndSwapBeforeAsync(
            string key,
            ByteString expected,
            ByteString value,
            string guardKey,
            ByteString guardExpected,
            DateTimeOffset deadline,
            CancellationToken ct = default)
        {
            if (!SupportsGuardedDeadlines)
            {
                throw new NotSupportedException("The freshness authority cannot enforce a deadline at commit.");
            }

            return CompareAndSwapWithGuardAsync(
                key,
                expected,
                value,
                guardKey,
                guardExpected,
                deadline,
                ct);
        }

        private async ValueTask<bool> CompareAndSwapWithGuardAsync(
            string key,
            ByteString expected,
            ByteString value,
            string guardKey,
            ByteString guardExpected,
            DateTimeOffset? deadline,
            CancellationToken ct)
        {
            // The guard must be a different caller key with a non-null expected value, because the
            // guard is read as a live record.
            if (string.IsNullOrEmpty(guardKey) ||
                key == guardKey ||
                guardExpected.IsNull)
            {
                throw new ArgumentException(
                    "A separate guard with a non-null expected value is required.");
            }

            if (m_authorityStore is not IGuardedSharedKeyValueStore guarded)
            {
                throw new NotSupportedException(
                    "The freshness authority cannot atomically verify a guard.");
            }

            string target = GetGenerationKey(key);
            string guardGenerationKey = GetGenerationKey(guardKey);

            // The epoch is checked before the guard is read, so a guard pointer from another
            // epoch's prefix is never trusted.
            await VerifyEpochAsync(ct).ConfigureAwait(false);

            (bool guardFound, ByteString pointer) = await guarded
                .TryGetAsync(guardGenerationKey, ct).ConfigureAwait(false);

            // The guard's decoded value is compared here. The commit then passes the guard's raw
            // pointer as the expected guard, so the authority rejects the swap if the guard was
            // rewritten in between, even with the same value, since any rewrite raises its
            // version.
            if (!guardFound || await ReadValueAsync(guardGenerationKey, pointer, ct)
                .ConfigureAwait(false) != guardExpected)
            {
                return false;
            }

            return await CommitAsync(
                target,
                (expected, true),
                false,
                value,
                ct,
                false,
                new CommitGuard(guarded, guardGenerationKey, pointer, deadline)).ConfigureAwait(false);
        }

        /// <summary>
        /// Retained records differ from plain compare-and-swap in two ways. A tombstone under the
        /// key makes the call throw instead of returning false, and a null value is refused, so the
        /// call cannot write a tombstone.
        /// </summary>
        public ValueTask<bool> CompareAndSwapRetainedAsync(
            string key,
            ByteString expected,
            ByteString value,
            CancellationToken ct = default)
        {
            if (value.IsNull)
            {
                throw new ArgumentException("A retained record requires a non-null value.", nameof(value));
            }

            return CommitAsync(GetGenerationKey(key), (expected, true), false, value, ct, true);
        }

        /// <summary>
        /// A delete needs a live value and writes an 8-byte tombstone with the next version instead
        /// of removing the key. For example, deleting a record at version 6 writes version 7 with
        /// no digest, and a second delete returns false.
        /// </summary>
        public ValueTask<bool> DeleteAsync(string key, CancellationToken ct = default)
        {
            return CommitAsync(GetGenerationKey(key), null, true, default, ct);
        }

        private async ValueTask<(bool Found, ByteString Value)> ReadAsync(
            string generationKey,
            bool retainHistory,
            CancellationToken ct)
        {
            // The epoch is checked before the pointer is read, so a stale deployment cannot read
            // records under this epoch's prefix.
            await VerifyEpochAsync(ct).ConfigureAwait(false);
            (bool found, ByteString pointer) = await m_authorityStore.TryGetAsync(generationKey, ct)
                .ConfigureAwait(false);
            if (!found)
            {
                return (false, default);
            }

            ByteString value = await ReadValueAsync(generationKey, pointer, ct).ConfigureAwait(false);
            // A tombstone decodes to a null value: plain reads map it to not found, and retained
            // reads treat it as a violation.
            return value.IsNull
                ? retainHistory ? throw DeletedRecord() : (false, default)
                : (true, value);
        }

        /// <summary>
        /// A null comparison makes the write unconditional, requireExisting is set only by delete,
        /// and a default value means a tombstone is written. The loop ends only by committing, by
        /// failing a condition, or by throwing.
        /// </summary>
        private async ValueTask<bool> CommitAsync(
            string generationKey,
            (ByteString Expected, bool HasExpected)? comparison,
            bool requireExisting,
            ByteString value,
            CancellationToken ct,
            bool retainHistory = false,
            CommitGuard? guard = null)
        {
            await VerifyEpochAsync(ct).ConfigureAwait(false);
            // The digest survives retries, so the payload is protected and stored once per call
            // and later attempts only re-point at it.
            byte[] digest = null;

            while (true)
            {
                ct.ThrowIfCancellationRequested();

                (bool found, ByteString currentPointer) = await m_authorityStore.TryGetAsync(
                    generationKey,
                    ct).ConfigureAwait(false);

                ByteString current = found
                    ? await ReadValueAsync(generationKey, currentPointer, ct).ConfigureAwait(false)
                    : default;

                // A found key that decodes to null is a tombstone; a retained record must never
                // have been deleted.
                if (found && current.IsNull && retainHistory)
                {
                    throw DeletedRecord();
                }

                // A missing key and a tombstone both make current default. A delete of either
                // therefore returns false, and a comparison expecting the default value matches
                // either.
                if ((requireExisting && current.IsNull) ||
                    (comparison is not null && current != comparison.Value.Expected))
                {
                    return false;
                }

                // An identical value needs no new version. Under a guard, the pointer is swapped
                // onto itself so that the guard is still confirmed at commit time.
                if (current == value)
                {
                    return guard is null ||
                        await CommitUnderGuardAsync(
                            guard.Value,
                            generationKey,
                            currentPointer,
                            currentPointer,
                            ct).ConfigureAwait(false);
                }

                // The payload is stored before the pointer changes, so any reader that sees the
                // new pointer finds its payload. Protection is keyed by the generation key, so a
                // payload cannot be moved to another record.
                if (digest is null && !value.IsNull)
                {
                    ByteString protectedValue = m_protector.Protect(
                        RecordProtectionContext.Create(kRecordType, generationKey),
                        value);
                    digest = ComputeDigest(protectedValue);
                    await m_payloadStore.SetAsync(m_payloadPrefix + Utils.ToHexString(digest), protectedValue, ct)
                        .ConfigureAwait(false);
                }

                // A missing key starts from 0. The first write produces version 1 and a write over
                // version 5 produces version 6.
                ulong version = found ? ReadVersion(currentPointer) : 0;
                // Stops the increment from wrapping back to 0, which ReadVersion rejects.
                if (version == ulong.MaxValue)
                {
                    throw InvalidGeneration();
                }

                // The result is 40 bytes for a live value (8 + 32) and 8 bytes for a tombstone.
                byte[] generation = new byte[8 + (digest?.Length ?? 0)];
                System.Buffers.Binary.BinaryPrimitives.WriteUInt64BigEndian(generation, version + 1);
                digest?.CopyTo(generation, 8);
                ByteString replacement = ByteString.From(generation);

                // A failed guarded swap is ambiguous, so the guard and target are re-read to tell
                // the cases apart.
                if (guard is { } requiredGuard)
                {
                    if (await CommitUnderGuardAsync(
                        requiredGuard,
                        generationKey,
                        currentPointer,
                        replacement,
                        ct).ConfigureAwait(false))
                    {
                        return true;
                    }

                    (bool guardFound, ByteString currentGuardPointer) = await
                        requiredGuard.Authority
                        .TryGetAsync(requiredGuard.Key, ct)
                        .ConfigureAwait(false);

                    // The guard still matches: when the target generation changed first,
                    // re-read and retry; when it did not, the authority refused the deadline.
                    if (guardFound && currentGuardPointer == requiredGuard.Expected &&
                        (await m_authorityStore.TryGetAsync(generationKey, ct).ConfigureAwait(false)).Value != currentPointer)
                    {
                        continue;
                    }

                    return false;
                }

                // A lost swap means another writer committed first; the loop re-reads and checks
                // the conditions against the new value.
                if (await m_authorityStore.CompareAndSwapAsync(
                    generationKey,
                    currentPointer,
                    replacement,
                    ct).ConfigureAwait(false))
                {
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// A guard with a deadline goes to the authority's deadline-bounded swap and throws if the
        /// authority cannot enforce deadlines; a guard without one uses the plain guarded swap.
        /// </summary>
        private static ValueTask<bool> CommitUnderGuardAsync(
            in CommitGuard guard,
            string key,
            ByteString expected,
            ByteString value,
            CancellationToken ct)
        {
            return guard.Deadline is { } deadline
                ? guard.Authority is IDeadlineGuardedSharedKeyValueStore deadlineGuarded
                    && deadlineGuarded.SupportsGuardedDeadlines
                    ? deadlineGuarded.CompareAndSwapBeforeAsync(
                        key,
                        expected,
                        value,
                        guard.Key,
                        guard.Expected,
                        deadline,
                        ct)
                    : throw new NotSupportedException(
                        "The freshness authority cannot enforce a deadline at commit.")
                : guard.Authority.CompareAndSwapWhenAsync(
                    key,
                    expected,
                    value,
                    guard.Key,
                    guard.Expected,
                    ct);
        }

        /// <summary>
        /// Expected holds the guard's pointer as read before the commit, not its decoded value.
        /// </summary>
        private readonly record struct CommitGuard(
            IGuardedSharedKeyValueStore Authority,
            string Key,
            ByteString Expected,
            DateTimeOffset? Deadline);

        /// <summary>
        /// Pointer errors, missing payloads, digest mismatches and failed unprotection all throw.
        /// None is reported as absence, so a lost or substituted payload cannot look like a deleted
        /// record.
        /// </summary>
        private async ValueTask<ByteString> ReadValueAsync(
            string generationKey,
            ByteString pointer,
            CancellationToken ct)
        {
            // Called only to validate the pointer's length and version; the result is discarded.
            ReadVersion(pointer);
            if (pointer.Length == 8)
            {
                return default;
            }

            // The digest bytes name the payload key, in the same hex form CommitAsync used to
            // store it.
            byte[] digest = pointer.Span[8..].ToArray();
            (bool found, ByteString stored) = await m_payloadStore.TryGetAsync(
                m_payloadPrefix + Utils.ToHexString(digest),
                ct).ConfigureAwait(false);

            if (!found || stored.IsNull)
            {
                throw UnavailablePayload();
            }

            ByteString protectedValue = ByteString.From(stored.Span);
            // The digest is compared in fixed time, and unprotection uses the same record type and
            // generation key as the commit.
            if (!CryptoUtils.FixedTimeEquals(pointer.Span[8..], ComputeDigest(protectedValue)) ||
                !m_protector.TryUnprotect(
                    RecordProtectionContext.Create(kRecordType, generationKey),
                    protectedValue,
                    out ByteString value) ||
                value.IsNull)
            {
                throw UnavailablePayload();
            }

            return value;
        }

        /// <summary>
        /// Empty keys are refused so that no record can coincide with the generation prefix itself.
        /// </summary>
        private string GetGenerationKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("A nonempty record key is required.", nameof(key));
            }

            return m_generationPrefix + key;
        }

        private static bool IsSharedAndLinearizable(
            ISharedKeyValueStoreConsistency consistency,
            string key)
        {
            return consistency.IsLinearizable(key) && !consistency.IsProcessLocal(key);
        }

        /// <summary>
        /// Accepts only 8-byte tombstones and 40-byte live pointers. Version 0 is never written,
        /// because commits start at 1, so a 0 is treated as corrupt.
        /// </summary>
        private static ulong ReadVersion(ByteString pointer)
        {
            if (pointer.Length != 8 && pointer.Length != 40)
            {
                throw InvalidGeneration();
            }

            ulong version = System.Buffers.Binary.BinaryPrimitives.ReadUInt64BigEndian(pointer.Span);
            if (version == 0)
            {
                throw InvalidGeneration();
            }

            return version;
        }

        /// <summary>
        /// Hashes the protected bytes, so the digest changes with each protection result.
        /// </summary>
        private static byte[] ComputeDigest(ByteString value)
        {
            return SHA256.HashData(value.Span);
        }

        private static ServiceResultException InvalidGeneration()
        {
            return new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The freshness authority contains an invalid generation.");
        }

        private static ServiceResultException DeletedRecord()
        {
            return new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "A shared record that must retain its history was deleted.");
        }

        private static ServiceResultException UnavailablePayload()
        {
            return new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The committed shared payload is unavailable or does not match the freshness authority.");
        }

        /// <summary>
        /// Scans pointers under the generation prefix, decodes each one and skips tombstones. The
        /// yielded keys have the generation prefix removed, so callers see their own keys.
        /// </summary>
        public async IAsyncEnumerable<KeyValuePair<string, ByteString>> ScanAsync(
            string keyPrefix,
            [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken ct = default)
        {
            await VerifyEpochAsync(ct).ConfigureAwait(false);

            await foreach ((string key, ByteString pointer) in m_authorityStore.ScanAsync(
                m_generationPrefix + keyPrefix,
                ct).ConfigureAwait(false))
            {
                // The full generation key is passed, matching the protection context used at
                // commit.
                ByteString value = await ReadValueAsync(key, pointer, ct).ConfigureAwait(false);
                if (!value.IsNull)
                {
                    yield return new KeyValuePair<string, ByteString>(
                        key[m_generationPrefix.Length..],
                        value);
                }
            }
        }

        /// <summary>
        /// Converts pointer updates into record changes: a tombstone becomes a Delete with a null
        /// value, and a live pointer becomes an Upsert with the unprotected value.
        /// </summary>
        public async IAsyncEnumerable<KeyValueChange> WatchAsync(
            string keyPrefix,
            [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken ct = default)
        {
            await VerifyEpochAsync(ct).ConfigureAwait(false);

            await foreach (KeyValueChange change in m_authorityStore.WatchAsync(
                m_generationPrefix + keyPrefix,
                ct).ConfigureAwait(false))
            {
                // The epoch is re-checked for every change, so a watch stops once another epoch
                // has been enrolled.
                await VerifyEpochAsync(ct).ConfigureAwait(false);

                // This store never removes pointer keys, because deletes write tombstones, so any
                // other change kind from the authority is treated as corruption.
                if (change.Kind != KeyValueChangeKind.Upsert)
                {
                    throw InvalidGeneration();
                }

                ByteString value = await ReadValueAsync(change.Key, change.Value, ct)
                    .ConfigureAwait(false);
                yield return new KeyValueChange
                {
                    Key = change.Key[m_generationPrefix.Length..],
                    Kind = value.IsNull ? KeyValueChangeKind.Delete : KeyValueChangeKind.Upsert,
                    Value = value
                };
            }
        }

        /// <summary>
        /// Part of every protection context, together with the generation key, for both protecting
        /// and unprotecting.
        /// </summary>
        private const string kRecordType = "freshness-v1";
        private const int kDigestSize = 32;

        private readonly ISharedKeyValueStore m_payloadStore;
        private readonly ISharedKeyValueStore m_authorityStore;
        private readonly IRecordProtector m_protector;
        private readonly string m_epochKey;
        private readonly string m_generationPrefix;
        private readonly string m_payloadPrefix;
        private readonly ByteString m_epoch;
    }
}
