/*
 * Checks that a deadline-guarded compare-and-swap through FreshnessProtectedKeyValueStore is
 * refused once its deadline has passed, that the refusal leaves the stored value as it was, and
 * that the same swap succeeds with a future deadline. The store sits on an in-memory data store
 * and on DeadlineStore, which plays the authority. DeadlineStore checks the deadline and a guard
 * key before it hands off to the plain compare-and-swap. The test enrolls first, then writes
 * "lease" and "state", so the guard and the expected value match when the swaps run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Redundancy;

namespace Opc.Ua.Core.Tests
{
    /// <summary>
    /// A deadline-guarded write of the freshness-protected store.
    /// </summary>
    public class FreshnessDeadlineTests
    {
        [Fact]
        public async Task WriteRefusedForItsPassedDeadlineReturnsFalse()
        {
            var store = new FreshnessProtectedKeyValueStore(
                new ConfigurationTests.MemoryStore(),
                new DeadlineStore(),
                new AesGcmRecordProtector(new byte[32]),
                Guid.NewGuid(),
                Guid.NewGuid());
            await store.EnrollAsync();
            ByteString lease = new byte[] { 1 };
            ByteString state = new byte[] { 2 };
            await store.SetAsync("lease", lease);
            await store.SetAsync("state", state);
            // A store that retried the refusal would spin until the token ends it.
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(60));

            // The deadline is one minute in the past, so the swap has to come back false rather
            // than throw. Task.Run keeps the call off the test's thread, so it is still awaited
            // under the token's timeout.
            Assert.False(await Task.Run(() => store.CompareAndSwapBeforeAsync(
                "state", state, new byte[] { 3 }, "lease", lease, DateTimeOffset.UtcNow.AddMinutes(-1), cts.Token).AsTask()));
            // The refused swap must not have written: "state" still holds its original value.
            Assert.Equal(state, (await store.TryGetAsync("state")).Value);
            // Same guard and same expected value, with the deadline five minutes ahead; this
            // succeeds only because the refused call changed nothing.
            Assert.True(await store.CompareAndSwapBeforeAsync(
                "state", state, new byte[] { 4 }, "lease", lease, DateTimeOffset.UtcNow.AddMinutes(5), cts.Token));
        }

        /// <summary>
        /// An authority in memory that refuses a guarded commit after its deadline.
        /// </summary>
        private sealed class DeadlineStore : ConfigurationTests.MemoryStore, IDeadlineGuardedSharedKeyValueStore
        {
            public bool SupportsGuardedWrites => true;

            public bool SupportsGuardedDeadlines => true;

            public ValueTask<bool> CompareAndSwapWhenAsync(string key, ByteString expected, ByteString value, string guardKey, ByteString guardExpected, CancellationToken ct = default)
            {
                // With DateTimeOffset.MaxValue as the deadline, the time check in
                // CompareAndSwapBeforeAsync can never fail, so this is a guarded swap with no
                // deadline.
                return CompareAndSwapBeforeAsync(key, expected, value, guardKey, guardExpected, DateTimeOffset.MaxValue, ct);
            }

            public async ValueTask<bool> CompareAndSwapBeforeAsync(string key, ByteString expected, ByteString value, string guardKey, ByteString guardExpected, DateTimeOffset deadline, CancellationToken ct = default)
            {
                // Refuses when the deadline is reached (>=, so a deadline equal to now is already
                // too late) or when the guard key no longer holds its expected value. In both
                // cases the key is left untouched.
                if (DateTimeOffset.UtcNow >= deadline || (await TryGetAsync(guardKey, ct)).Value != guardExpected)
                {
                    return false;
                }
                return await CompareAndSwapAsync(key, expected, value, ct);
            }
        }
    }
}
