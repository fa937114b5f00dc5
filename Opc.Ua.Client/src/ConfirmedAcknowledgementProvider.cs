/*
 * Keeps acknowledgements back from the server until each one is confirmed. Each tracked handle
 * maps to a flag that starts false at Track, becomes true at Confirm, and is dropped at Complete
 * or Release. DecideAsync holds back every handle that is untracked or still unconfirmed.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client;

/// <summary>
/// Supplies only explicitly confirmed acknowledgements.
/// </summary>
internal sealed class ConfirmedAcknowledgementProvider :
    ISubscriptionAcknowledgementProvider,
    IAcknowledgementTracker
{
    private readonly ConcurrentDictionary<AcknowledgementHandle, bool> m_tracked = new();

    /// <inheritdoc/>
    public int TrackedAcknowledgements => m_tracked.Count;

    /// <inheritdoc/>
    public int PendingConfirmations
    {
        get
        {
            var result = 0;
            foreach (var tracked in m_tracked)
            {
                if (tracked.Value)
                {
                    result++;
                }
            }

            return result;
        }
    }

    /// <inheritdoc/>
    public void Track(AcknowledgementHandle handle)
    {
        if (!handle.IsNull)
        {
            // TryAdd leaves an existing entry as it is, so tracking a handle again does not reset
            // a confirmation.
            m_tracked.TryAdd(handle, false);
        }
    }

    /// <inheritdoc/>
    public void Complete(AcknowledgementHandle handle)
    {
        _ = m_tracked.TryRemove(handle, out _);
    }

    /// <inheritdoc/>
    public bool Release(AcknowledgementHandle handle)
    {
        // Returns true only if the handle was tracked and already confirmed; the entry is removed
        // in either case.
        return m_tracked.TryRemove(handle, out var confirmed) && confirmed;
    }

    /// <inheritdoc/>
    public void Confirm(AcknowledgementHandle handle)
    {
        if (!handle.IsNull)
        {
            // Only changes false to true, so confirming a handle that is not tracked, or is
            // already confirmed, does nothing.
            m_tracked.TryUpdate(handle, true, false);
        }
    }

    /// <inheritdoc/>
    public ValueTask<AcknowledgementDecision> DecideAsync(
        ArrayOf<AcknowledgementHandle> acknowledgements,
        CancellationToken ct = default)
    {
        List<int>? hold = null;
        for (var i = 0; i < acknowledgements.Count; i++)
        {
            // For example, with handles [a confirmed, b unconfirmed, c untracked], hold becomes
            // [1, 2] and only a is sent.
            if (!m_tracked.TryGetValue(acknowledgements[i], out var confirmed) || !confirmed)
            {
                (hold ??= []).Add(i);
            }
        }

        var decision = hold is null
            ? AcknowledgementDecision.SendAll
            : new AcknowledgementDecision(hold.ToArray());

        return ValueTask.FromResult(decision);
    }
}
