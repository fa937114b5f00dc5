namespace Opc.Ua.Server
{
    public sealed partial class NodeManagerLifecycle
    {
        /// <summary>
        /// The monitored items of a retired generation that move to (or are dropped for) its
        /// successor: the reclaimer waits for notifications already on their way, then marks the
        /// items of the old generation deleted.
        /// </summary>
        internal sealed class MonitoredItemTransition
        {
            private readonly List<IMonitoredItem> m_items;
            private readonly Func<CancellationToken, ValueTask>? m_pendingNotifications;

            internal MonitoredItemTransition(
                IEnumerable<IMonitoredItem> items,
                Func<CancellationToken, ValueTask>? pendingNotifications = null)
            {
                m_items = [.. items];
                m_pendingNotifications = pendingNotifications;
            }

            /// <summary>The items the transition covers.</summary>
            internal IReadOnlyList<IMonitoredItem> Items => m_items;

            /// <summary>Waits until notifications queued before the transition were published.</summary>
            internal ValueTask WaitForPendingNotificationsAsync(CancellationToken cancellationToken)
            {
                return m_pendingNotifications?.Invoke(cancellationToken) ?? ValueTask.CompletedTask;
            }

            /// <summary>Marks the items of the retired generation deleted.</summary>
            internal void MarkDeletedItems()
            {
                foreach (IMonitoredItem item in m_items)
                {
                    if (item is IMonitoredItemGenerationBinding binding)
                    {
                        binding.Invalidate(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Compares references by identity, for dictionaries keyed by nodes.
    /// </summary>
    internal sealed class RefEqualityComparer : IEqualityComparer<object>
    {
        /// <summary>The shared instance.</summary>
        public static RefEqualityComparer Default { get; } = new();

        /// <inheritdoc/>
        public new bool Equals(object? x, object? y) => ReferenceEquals(x, y);

        /// <inheritdoc/>
        public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
    }

    /// <summary>
    /// Delays measured by a time provider.
    /// </summary>
    internal static class TimeProviderDelayExtensions
    {
        /// <summary>Completes after the delay on the provider's clock.</summary>
        public static Task Delay(this TimeProvider timeProvider, TimeSpan delay, CancellationToken cancellationToken = default)
        {
            return Task.Delay(delay, timeProvider, cancellationToken);
        }
    }
}

namespace Opc.Ua.Server
{
    /// <summary>
    /// A lifecycle whose capture, taken during a readiness callback, must be tied to that
    /// readiness scope (so changes it records publish with the scope).
    /// </summary>
    public interface INodeManagerCallbackLifecycle
    {
        /// <summary>Starts a capture bound to the readiness scope of the context.</summary>
        ILifecycleCapture CaptureFromReadiness(NodeManagerReadinessContext context);
    }
}
