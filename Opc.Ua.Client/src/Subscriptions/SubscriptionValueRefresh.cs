using System;
using System.Collections.Generic;
using System.Threading;
using Opc.Ua.Client.Subscriptions.MonitoredItems;

namespace Opc.Ua.Client.Subscriptions;

/// <summary>
/// Durable refresh targets and snapshot generation for one subscription.
/// </summary>
internal sealed class SubscriptionValueRefresh
{
    /// <summary>
    /// Initializes a refresh state object.
    /// </summary>
    /// <param name="registration">The snapshot registration that owns the state.</param>
    public SubscriptionValueRefresh(SubscriptionValueSnapshotRegistration registration)
    {
        Registration = registration;
        m_lock = new Lock();
        m_items =
            new Dictionary<MonitoredItem, ItemState>();
    }

    /// <summary>
    /// The snapshot registration that owns this state.
    /// </summary>
    public SubscriptionValueSnapshotRegistration Registration { get; }

    /// <summary>
    /// Enqueues a request and returns whether the caller owns the drain loop.
    /// </summary>
    /// <param name="request">The new request to remember.</param>
    /// <returns>true when the caller must start draining.</returns>
    public bool Enqueue(Request request)
    {
        using (m_lock.EnterScope())
        {
            // Only the latest request is kept, so requests queued while a drain is running
            // collapse into one.
            m_pending = request;
            // A drain loop is already running and will pick up this request, so this caller must
            // not start another.
            if (m_running)
            {
                return false;
            }

            // The caller that gets true must call TryTake until it returns false.
            m_running = true;
            return true;
        }
    }

    /// <summary>
    /// Takes the next request or marks the drain loop idle.
    /// </summary>
    /// <param name="request">The request to drain.</param>
    /// <returns>true when a request was returned.</returns>
    public bool TryTake(out Request request)
    {
        using (m_lock.EnterScope())
        {
            // The check and the clearing of m_running happen under the same lock Enqueue uses, so
            // a request queued after the last take either is seen here or starts a new drain loop.
            if (m_pending is Request pending)
            {
                request = pending;
                m_pending = null;
                return true;
            }

            m_running = false;
            request = default;
            return false;
        }
    }

    /// <summary>
    /// Stores the non-null target for a reporting value observer.
    /// </summary>
    /// <param name="item">The created item.</param>
    /// <param name="target">The item target.</param>
    public void SetTarget(MonitoredItem item, ReadValueId target)
    {
        using (m_lock.EnterScope())
        {
            // Only Value targets with a node are refreshed. Other items get no state, so Capture
            // never reads them.
            if (target.AttributeId != Attributes.Value || target.NodeId.IsNull)
            {
                return;
            }

            // Replaces any earlier state for the item, dropping its revision and last accepted
            // time.
            m_items[item] = new ItemState(target, item.ServerId);
        }
    }

    /// <summary>
    /// Removes a target that was not committed by the subscription.
    /// </summary>
    /// <param name="item">The uncommitted item.</param>
    public void Remove(MonitoredItem item)
    {
        using (m_lock.EnterScope())
        {
            m_items.Remove(item);
        }
    }

    /// <summary>
    /// Invalidates the item value without changing its metadata target.
    /// </summary>
    /// <param name="item">The item whose cache was reset.</param>
    public void ResetValue(MonitoredItem item)
    {
        using (m_lock.EnterScope())
        {
            if (m_items.TryGetValue(item, out ItemState? state))
            {
                // Bumping the revision makes TryAccept reject every candidate captured before the
                // reset.
                state.Revision++;
                // With no stored time, the next read value is accepted whatever its timestamps.
                state.ValueTime = null;
            }
        }
    }

    /// <summary>
    /// Captures the current non-null Value targets and their candidate keys.
    /// </summary>
    /// <param name="nodes">The targets to read together.</param>
    /// <param name="candidates">The committed item identities and dense request indices.</param>
    public void Capture(
        out ArrayOf<ReadValueId> nodes,
        out List<Candidate> candidates)
    {
        using (m_lock.EnterScope())
        {
            // capturedNodes and candidates are filled in step, so candidate i belongs to node i of
            // the read.
            var capturedNodes = new List<ReadValueId>();
            candidates = [];

            foreach (KeyValuePair<MonitoredItem, ItemState> entry in
                m_items)
            {
                MonitoredItem item = entry.Key;
                ItemState state = entry.Value;
                // Items not yet created on the server or not reporting are skipped. The check is
                // repeated at accept time because either can change while the read runs.
                if (!IsReporting(item, state.ServerId))
                {
                    continue;
                }

                capturedNodes.Add(state.Target);
                candidates.Add(new Candidate(
                    item,
                    item.ClientHandle,
                    state.ServerId,
                    item.OptionsRevision,
                    state.Target,
                    state.Revision));
            }

            nodes = ArrayOf.ToArrayOf(capturedNodes);
        }
    }

    /// <summary>
    /// Applies one DataValue if its identity and logical revision are current.
    /// </summary>
    /// <param name="epoch">The snapshot recovery epoch.</param>
    /// <param name="candidate">The captured candidate.</param>
    /// <param name="value">The proposed value.</param>
    public bool TryAccept(long epoch, Candidate candidate, in DataValue value)
    {
        using Lock.Scope scope = m_lock.EnterScope();
        // Each check compares a value captured in Capture with the live one. Any change to epoch,
        // identity, handle, options object, target object or revision drops the value.
        if (epoch != Registration.RecoveryEpoch ||
            !m_items.TryGetValue(candidate.Item, out ItemState? state) ||
            !IsReporting(candidate.Item, candidate.ServerId) ||
            candidate.Item.ClientHandle !=
            candidate.ClientHandle ||
            !ReferenceEquals(
                candidate.Item.OptionsRevision,
                candidate.Options) ||
            !ReferenceEquals(state.Target, candidate.Target) ||
            state.Revision != candidate.Revision)
        {
            return false;
        }

        ValueTime incoming = ValueTime.From(value);
        // Timestamps are only compared within one recovery epoch. The first value after a new
        // epoch is accepted even if it is older.
        if (state.ValueEpoch == epoch && state.ValueTime is ValueTime previous
            && !incoming.IsNewerThan(previous))
        {
            return false;
        }

        // Incrementing stops a second candidate captured at the same revision from also being
        // accepted.
        state.Revision++;
        state.ValueEpoch = epoch;
        state.ValueTime = incoming;
        return true;
    }

    /// <summary>
    /// Checks that the item is still reporting under the given server identity.
    /// </summary>
    /// <param name="item">The monitored item.</param>
    /// <param name="serverId">The expected server identifier.</param>
    private static bool IsReporting(MonitoredItem item, uint serverId)
    {
        // A server id of 0 means the item has no server identity, so it never counts as reporting.
        return serverId != 0 &&
            item.ServerId == serverId &&
            item.CurrentMonitoringMode == MonitoringMode.Reporting;
    }

    private readonly Lock m_lock;
    private readonly Dictionary<MonitoredItem, ItemState> m_items;
    private Request? m_pending;
    private bool m_running;

    /// <summary>
    /// Represents a queued cache-valid or cache-bypassing refresh request.
    /// </summary>
    /// <param name="Session">The owning client session.</param>
    /// <param name="Id">The owning subscription identity.</param>
    /// <param name="Generation">The generation at request creation time.</param>
    /// <param name="Epoch">The monotonic request order epoch.</param>
    /// <param name="IsCurrent">Liveness check before applying values.</param>
    internal readonly record struct Request(
        ISessionClient Session,
        uint Id,
        long Generation,
        long Epoch,
        Func<bool> IsCurrent);

    /// <summary>
    /// Represents the durable identity used to accept one proposed value.
    /// </summary>
    /// <param name="Item">The committed item.</param>
    /// <param name="ClientHandle">The item handle at capture.</param>
    /// <param name="ServerId">The transport identifier at capture.</param>
    /// <param name="Options">The immutable options revision at capture.</param>
    /// <param name="Target">The exact attribute target at capture.</param>
    /// <param name="Revision">The mutable logical value revision.</param>
    internal readonly record struct Candidate(
        MonitoredItem Item,
        uint ClientHandle,
        uint ServerId,
        MonitoredItemOptions Options,
        ReadValueId Target,
        long Revision);

    /// <summary>
    /// The refresh target and value tracking state of one item.
    /// </summary>
    private sealed class ItemState(ReadValueId target, uint serverId)
    {
        /// <summary>
        /// The previously bound immutable target.
        /// </summary>
        public ReadValueId Target { get; } = target;

        /// <summary>
        /// The transport-owned item identity that installed the target.
        /// </summary>
        public uint ServerId { get; } = serverId;

        /// <summary>
        /// The snapshot recovery epoch that set ValueTime.
        /// </summary>
        public long ValueEpoch { get; set; }

        /// <summary>
        /// The newest accepted DataValue timestamp stamp.
        /// </summary>
        public ValueTime? ValueTime { get; set; }

        /// <summary>
        /// The logical cache invalidation revision.
        /// </summary>
        public long Revision { get; set; }
    }

    private readonly record struct ValueTime(
        DateTimeUtc Source,
        ushort SourcePicoseconds,
        DateTimeUtc Server,
        ushort ServerPicoseconds)
    {
        public static ValueTime From(in DataValue value)
        {
            return new ValueTime(
                value.SourceTimestamp,
                value.SourcePicoseconds,
                value.ServerTimestamp,
                value.ServerPicoseconds);
        }

        public bool IsNewerThan(ValueTime previous)
        {
            // Source time decides only when both values carry one. Otherwise server time is used.
            if (Source != DateTimeUtc.MinValue &&
                previous.Source != DateTimeUtc.MinValue)
            {
                return Source > previous.Source ||
                    (Source == previous.Source && SourcePicoseconds >
                        previous.SourcePicoseconds);
            }

            // If either server time is missing, the value is not newer and is rejected. Equal
            // timestamps and picoseconds also return false, so a repeated read is rejected.
            return Server != DateTimeUtc.MinValue &&
                previous.Server != DateTimeUtc.MinValue &&
                (Server > previous.Server ||
                    (Server == previous.Server && ServerPicoseconds >
                        previous.ServerPicoseconds));
        }
    }
}
