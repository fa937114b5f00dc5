using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Redundancy
{
    /// <summary>
    /// A key-value store shared by the members of a redundant deployment.
    /// </summary>
    public interface ISharedKeyValueStore
    {
        /// <summary>
        /// The value of a key.
        /// </summary>
        ValueTask<(bool Found, ByteString Value)> TryGetAsync(string key, CancellationToken ct = default);

        /// <summary>
        /// Sets the value of a key.
        /// </summary>
        ValueTask SetAsync(string key, ByteString value, CancellationToken ct = default);

        /// <summary>
        /// Sets the value when the current value equals <paramref name="expected"/>; the null
        /// expected value matches an absent key. False when the value differed.
        /// </summary>
        ValueTask<bool> CompareAndSwapAsync(string key, ByteString expected, ByteString value, CancellationToken ct = default);

        /// <summary>
        /// Removes a key; false when it was absent.
        /// </summary>
        ValueTask<bool> DeleteAsync(string key, CancellationToken ct = default);

        /// <summary>
        /// The entries whose keys start with a prefix.
        /// </summary>
        IAsyncEnumerable<KeyValuePair<string, ByteString>> ScanAsync(string keyPrefix, CancellationToken ct = default);

        /// <summary>
        /// The changes of the keys with a prefix, from now on.
        /// </summary>
        IAsyncEnumerable<KeyValueChange> WatchAsync(string keyPrefix, CancellationToken ct = default);
    }

    /// <summary>
    /// Tells how the keys of a store are kept.
    /// </summary>
    public interface ISharedKeyValueStoreConsistency
    {
        /// <summary>
        /// True when operations on the key are linearizable across all members.
        /// </summary>
        bool IsLinearizable(string key);

        /// <summary>
        /// True when the key is kept in this process only.
        /// </summary>
        bool IsProcessLocal(string key);
    }

    /// <summary>
    /// A store that can make a compare-and-swap depend on the value of a second key.
    /// </summary>
    public interface IGuardedSharedKeyValueStore : ISharedKeyValueStore
    {
        /// <summary>
        /// True when guarded writes are supported.
        /// </summary>
        bool SupportsGuardedWrites { get; }

        /// <summary>
        /// Sets the value when the key holds <paramref name="expected"/> and the guard key holds
        /// <paramref name="guardExpected"/>, atomically.
        /// </summary>
        ValueTask<bool> CompareAndSwapWhenAsync(
            string key,
            ByteString expected,
            ByteString value,
            string guardKey,
            ByteString guardExpected,
            CancellationToken ct = default);
    }

    /// <summary>
    /// A guarded store that can also refuse a commit after a deadline.
    /// </summary>
    public interface IDeadlineGuardedSharedKeyValueStore : IGuardedSharedKeyValueStore
    {
        /// <summary>
        /// True when the deadline is enforced at commit.
        /// </summary>
        bool SupportsGuardedDeadlines { get; }

        /// <summary>
        /// A guarded compare-and-swap that fails when it would commit after the deadline.
        /// </summary>
        ValueTask<bool> CompareAndSwapBeforeAsync(
            string key,
            ByteString expected,
            ByteString value,
            string guardKey,
            ByteString guardExpected,
            DateTimeOffset deadline,
            CancellationToken ct = default);
    }

    /// <summary>
    /// What happened to a key.
    /// </summary>
    public enum KeyValueChangeKind
    {
        /// <summary>
        /// The key was set.
        /// </summary>
        Upsert = 0,

        /// <summary>
        /// The key was removed.
        /// </summary>
        Delete = 1
    }

    /// <summary>
    /// A change of a key.
    /// </summary>
    public sealed class KeyValueChange
    {
        /// <summary>
        /// The key.
        /// </summary>
        public required string Key { get; init; }

        /// <summary>
        /// What happened.
        /// </summary>
        public KeyValueChangeKind Kind { get; init; }

        /// <summary>
        /// The new value; null for a delete.
        /// </summary>
        public ByteString Value { get; init; }
    }

    /// <summary>
    /// What a protected record is bound to: its type and its key.
    /// </summary>
    public readonly record struct RecordProtectionContext(string RecordType, string Key)
    {
        /// <summary>
        /// Creates a context.
        /// </summary>
        public static RecordProtectionContext Create(string recordType, string key) => new(recordType, key);

        /// <summary>
        /// The bytes the protection is bound to.
        /// </summary>
        public byte[] ToAssociatedData() => Encoding.UTF8.GetBytes(RecordType + "\n" + Key);
    }

    /// <summary>
    /// Protects records before they are stored.
    /// </summary>
    public interface IRecordProtector
    {
        /// <summary>
        /// The protected form of a value, bound to the context.
        /// </summary>
        ByteString Protect(RecordProtectionContext context, ByteString value);

        /// <summary>
        /// The value of a protected form; false when it was altered or made for another context.
        /// </summary>
        bool TryUnprotect(RecordProtectionContext context, ByteString protectedValue, out ByteString value);
    }

    /// <summary>
    /// Stores records as they are; for stores that need no protection.
    /// </summary>
    public sealed class NullRecordProtector : IRecordProtector
    {
        /// <summary>
        /// The instance.
        /// </summary>
        public static NullRecordProtector Instance { get; } = new();

        /// <inheritdoc/>
        public ByteString Protect(RecordProtectionContext context, ByteString value) => value;

        /// <inheritdoc/>
        public bool TryUnprotect(RecordProtectionContext context, ByteString protectedValue, out ByteString value)
        {
            value = protectedValue;
            return true;
        }
    }

    /// <summary>
    /// Authenticated encryption of records with AES-GCM; the context is the associated data, so
    /// a record moved to another key fails to unprotect.
    /// </summary>
    public sealed class AesGcmRecordProtector : IRecordProtector
    {
        private const int kNonceSize = 12;
        private const int kTagSize = 16;
        private readonly byte[] m_key;

        /// <summary>
        /// Creates a protector with a 128, 192 or 256 bit key.
        /// </summary>
        public AesGcmRecordProtector(ReadOnlySpan<byte> key)
        {
            if (key.Length is not (16 or 24 or 32))
            {
                throw new ArgumentException("The key must have 16, 24 or 32 bytes.", nameof(key));
            }
            m_key = key.ToArray();
        }

        /// <inheritdoc/>
        public ByteString Protect(RecordProtectionContext context, ByteString value)
        {
            ReadOnlySpan<byte> plaintext = value.Span;
            byte[] result = new byte[kNonceSize + plaintext.Length + kTagSize];
            Span<byte> nonce = result.AsSpan(0, kNonceSize);
            RandomNumberGenerator.Fill(nonce);
            using var aes = new AesGcm(m_key, kTagSize);
            aes.Encrypt(
                nonce,
                plaintext,
                result.AsSpan(kNonceSize, plaintext.Length),
                result.AsSpan(kNonceSize + plaintext.Length),
                context.ToAssociatedData());
            return new ByteString(result);
        }

        /// <inheritdoc/>
        public bool TryUnprotect(RecordProtectionContext context, ByteString protectedValue, out ByteString value)
        {
            value = default;
            ReadOnlySpan<byte> data = protectedValue.Span;
            if (data.Length < kNonceSize + kTagSize)
            {
                return false;
            }
            byte[] plaintext = new byte[data.Length - kNonceSize - kTagSize];
            try
            {
                using var aes = new AesGcm(m_key, kTagSize);
                aes.Decrypt(
                    data[..kNonceSize],
                    data.Slice(kNonceSize, plaintext.Length),
                    data[(kNonceSize + plaintext.Length)..],
                    plaintext,
                    context.ToAssociatedData());
            }
            catch (AuthenticationTagMismatchException)
            {
                return false;
            }
            value = new ByteString(plaintext);
            return true;
        }
    }
}

namespace Opc.Ua
{
    /// <summary>
    /// Helpers for cryptographic buffers.
    /// </summary>
    public static partial class CryptoUtils
    {
        /// <summary>
        /// Compares two buffers in a time that does not depend on where they differ.
        /// </summary>
        public static bool FixedTimeEquals(ReadOnlySpan<byte> left, ReadOnlySpan<byte> right)
        {
            return System.Security.Cryptography.CryptographicOperations.FixedTimeEquals(left, right);
        }

        /// <summary>
        /// Overwrites a buffer that held key material with zeros.
        /// </summary>
        public static void ZeroMemory(Span<byte> buffer)
        {
            System.Security.Cryptography.CryptographicOperations.ZeroMemory(buffer);
        }
    }
}
