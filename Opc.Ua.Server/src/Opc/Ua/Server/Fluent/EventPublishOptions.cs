using System;

namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Per-node options for use on <see cref="BaseObjectState.StartPublishing"/>.
    /// Construct with an object initializer and pass to
    /// <c>node.StartPublishing(options)</c>.
    /// </summary>
    /// <remarks>
    /// All members are optional. The defaults mirror what the inline
    /// <c>ReportEvent</c> / <c>Notifier.ReportEvent</c> / <c>SetRootNotifiers</c>
    /// paths already do, so a default options record reproduces the pre-builder
    /// behaviour exactly.
    /// </remarks>
    public sealed record EventPublishOptions
    {
        /// <summary>
        /// When <c>true</c>, the node forwards its <c>ReportEvent</c> calls
        /// into <see cref="Core.MonitoredItemEventPublisher"/> regardless of
        /// per-session <see cref="Opc.Ua.MonitoredItem"/> queue state.
        /// Default: <c>false</c> (forward only when at least one monitored
        /// item is paused or has overflowed).
        /// </summary>
        public bool AlwaysOn { get; init; }

        /// <summary>
        /// When <c>true</c>, the default population block in
        /// <see cref="Core.MonitoredItemEventPublisher.PublishAsync(BaseObjectState, BaseEventState, System.Threading.CancellationToken)"/>
        /// is skipped, so the caller's event must populate every required
        /// <c>BaseEventType</c> field itself. Default: <c>false</c>.
        /// </summary>
        public bool SkipDefaultPopulation { get; init; }

        /// <summary>
        /// Companion-spec hook for assigning a custom
        /// <see cref="BaseEventState.EventId"/>. When null, the publisher
        /// applies its default per-publisher composite assignment.
        /// Default: <c>null</c>.
        /// </summary>
        public IEventIdProvider? EventIdProvider { get; init; }

        /// <summary>
        /// Per-node override for dispatch logic — escape hatch for callers that
        /// need behaviour the predefined options above don't cover. When
        /// non-null, replaces the trigger-based decision entirely; the
        /// override is expected to call <see cref="Core.MonitoredItemEventPublisher.PublishAsync(BaseObjectState, BaseEventState, System.Threading.CancellationToken)"/>
        /// directly when it's ready to actually publish.
        /// Default: <c>null</c>.
        /// </summary>
        public Func<BaseObjectState, BaseEventState, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask>?
            DispatchAsync { get; init; }

        /// <summary>
        /// Boundary trigger hook — controls whether <c>node.StartPublishing(options)</c>
        /// also walks ancestors via <c>SetRootNotifiers</c> to wire the node into
        /// the tree of notifiers above. Default: <c>true</c>. Set to <c>false</c> when the node is
        /// detached (not in the standard event hierarchy under
        /// <c>BaseEventState.NameValue</c>'s <c>Server</c> object) and you want
        /// to deliver events to it explicitly — e.g. via
        /// <c>PublishEvent(targetNode: node, ...)</c> — without disrupting any
        /// other overlapping publishes that are using the rooted path.
        /// </summary>
        public bool RegisterAsRootNotifier { get; init; } = true;

        /// <summary>
        /// Maximum time the per-publish <see cref="System.Threading.CancellationTokenSource"/>
        /// allows the publish + handler dispatch to run before its
        /// <c>CancelAfter</c> fires. Default: 5 seconds. Overridable per
        /// publish — long-running handlers can opt in to a higher value,
        /// urgent handlers (failsafe release) can choose a tighter one.
        /// </summary>
        public TimeSpan CancellationTimeout { get; init; } = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Per-publish error sink. Invoked with the exception that escaped
        /// the publish pipeline (handler exception, publish timeout, etc.)
        /// before the publish task completes. Default: <c>null</c> — the
        /// publisher logs via its <see cref="Microsoft.Extensions.Logging.ILogger"/>
        /// (rate-limited per (handler type, category)) when no handler is
        /// supplied. Supply this only when you need owner-specific
        /// surfacing — structured telemetry, special metrics — in addition
        /// to the publisher's default logging.
        /// </summary>
        public Action<Exception>? OnError { get; init; }
    }
}
