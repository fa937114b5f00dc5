/*
 * Streams model snapshots to one consumer through a one-slot channel that drops the oldest pending
 * item. The channel is registered under the shared gate and primed with the current snapshot. Each
 * received snapshot is copied again before it is yielded. When the enumeration ends, the channel
 * is unregistered and completed.
 */
using System.Runtime.CompilerServices;
using System.Threading.Channels;

namespace Opc.Ua.Server.Network;

public sealed partial class ReferenceNetworkModelProvider
{
    /// <inheritdoc />
    public async IAsyncEnumerable<NetworkModelSnapshot> WatchAsync(
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        // Capacity one with DropOldest means a slow reader sees only the newest pending revision,
        // and writes from NotifyWatchers never block or fail while the channel is open.
        var watcher = Channel.CreateBounded<NetworkModelSnapshot>(
            new BoundedChannelOptions(1)
            {
                SingleReader = true,
                SingleWriter = true,
                FullMode = BoundedChannelFullMode.DropOldest
            });

        using (m_gate.EnterScope())
        {
            m_watchers.Add(watcher);
            // Registering and priming in one locked step means a concurrent Publish lands either
            // before the initial write or after it, so no revision can slip between them.
            _ = watcher.Writer.TryWrite(Copy(m_snapshot));
        }

        try
        {
            await foreach (var snapshot in watcher.Reader
                .ReadAllAsync(cancellationToken)
                .ConfigureAwait(false))
            {
                yield return Copy(snapshot);
            }
        }
        finally
        {
            using (m_gate.EnterScope())
            {
                m_watchers.Remove(watcher);
            }
            // Completing after removal ends any pending read and makes later TryWrite calls fail.
            watcher.Writer.TryComplete();
        }
    }
}
