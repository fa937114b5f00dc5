/*
 * Routes an all-events subscribe or unsubscribe request to a node manager. Managers implementing
 * IAllEventsSubscriptionAsyncNodeManager receive the AllEventsBinding as well; any other manager
 * gets the call without it.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stable cross-assembly handoff for the abstract Part 3 all-event selector.
    /// </summary>
    public sealed class AllEventsBinding
    {
        /// <summary>
        /// The internal constructor means instances can only be created within this assembly.
        /// </summary>
        internal AllEventsBinding()
        {
        }
    }

    internal static class AllEventsSubscriptionDispatch
    {
        public static ValueTask<ServiceResult> SubscribeToAllEventsAsync(
            IAsyncNodeManager nodeManager,
            OperationContext context,
            uint subscriptionId,
            IEventMonitoredItem monitoredItem,
            bool unsubscribe,
            AllEventsBinding binding,
            CancellationToken cancellationToken)
        {
            // The binding is only forwarded on this branch; the fallback call below drops it and
            // passes the remaining arguments unchanged.
            if (nodeManager is IAllEventsSubscriptionAsyncNodeManager allEventsManager)
            {
                return allEventsManager.SubscribeToAllEventsAsync(
                    context,
                    subscriptionId,
                    monitoredItem,
                    unsubscribe,
                    binding,
                    cancellationToken);
            }

            return nodeManager.SubscribeToAllEventsAsync(
                context,
                subscriptionId,
                monitoredItem,
                unsubscribe,
                cancellationToken);
        }
    }
}
