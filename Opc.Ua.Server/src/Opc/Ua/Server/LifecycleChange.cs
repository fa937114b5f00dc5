namespace Opc.Ua.Server;

/// <summary>
/// Describes one lifecycle edit.
/// </summary>
/// <seealso cref="INodeManagerLifecycle"/>
/// <seealso cref="LifecycleChangeExtensions.ApplyAsync"/>
public sealed class LifecycleChange
{
    /// <summary>
    /// Private so instances come only from the factory methods below, which keep the shape
    /// consistent: an add has no slot, a remove has no factory, and a replace has both.
    /// </summary>
    private LifecycleChange(
        NodeManagerSlot? slot,
        IAsyncNodeManagerFactory? factory,
        NodeManagerMonitoredItemTransitionMode transitionMode)
    {
        Slot = slot;
        Factory = factory;
        TransitionMode = transitionMode;
    }

    /// <summary>
    /// Gets the replaced or removed user slot; null adds one.
    /// </summary>
    /// <value>The replaced or removed user slot; null adds one.</value>
    /// <seealso cref="Add(IAsyncNodeManagerFactory)"/>
    /// <seealso cref="Replace(NodeManagerSlot, IAsyncNodeManagerFactory, NodeManagerMonitoredItemTransitionMode)"/>
    /// <seealso cref="Remove(NodeManagerSlot)"/>
    public NodeManagerSlot? Slot { get; }

    /// <summary>
    /// Gets the replacement factory.
    /// </summary>
    /// <value>The replacement factory, when this change adds or replaces a slot.</value>
    /// <seealso cref="Add(IAsyncNodeManagerFactory)"/>
    /// <seealso cref="Replace(NodeManagerSlot, IAsyncNodeManagerFactory, NodeManagerMonitoredItemTransitionMode)"/>
    public IAsyncNodeManagerFactory? Factory { get; }

    /// <summary>
    /// Gets the disposition of following monitored-item notifications during
    /// an edit.
    /// </summary>
    /// <value>The monitored-item transition mode for an edit.</value>
    /// <seealso cref="NodeManagerMonitoredItemTransitionMode"/>
    public NodeManagerMonitoredItemTransitionMode TransitionMode { get; }

    /// <summary>
    /// Adds a user-created slot.
    /// </summary>
    /// <param name="factory">The factory for the added slot.</param>
    /// <returns>The add change.</returns>
    /// <exception cref="ArgumentNullException">factory is null.</exception>
    /// <seealso cref="LifecycleChangeExtensions.AsAsync(INodeManagerFactory)"/>
    /// <seealso cref="LifecycleChangeExtensions.ApplyAsync"/>
    public static LifecycleChange Add(IAsyncNodeManagerFactory factory)
    {
        // Add takes no transition argument, so its mode is always Migrate.
        return new LifecycleChange(
            slot: null,
            factory: factory ?? throw new ArgumentNullException(nameof(factory)),
            transitionMode: NodeManagerMonitoredItemTransitionMode.Migrate);
    }

    /// <summary>
    /// Replaces a user-created slot while preserving its slot identity.
    /// </summary>
    /// <param name="slot">The user-created slot to replace.</param>
    /// <param name="factory">The replacement factory.</param>
    /// <param name="transitionMode">
    /// Determines whether following monitored-item notifications migrate to
    /// the replacement or are invalidated so clients transfer or recreate
    /// their subscriptions.
    /// </param>
    /// <returns>The replace change.</returns>
    public static LifecycleChange Replace(
        NodeManagerSlot slot,
        IAsyncNodeManagerFactory factory,
        NodeManagerMonitoredItemTransitionMode transitionMode =
            NodeManagerMonitoredItemTransitionMode.Migrate)
    {
        // Accepts only the two named modes, so an integer cast to the enum that names neither is
        // rejected here.
        if (transitionMode is not NodeManagerMonitoredItemTransitionMode.Migrate
            and not NodeManagerMonitoredItemTransitionMode.Invalidate)
        {
            throw new ArgumentOutOfRangeException(nameof(transitionMode));
        }

        return new LifecycleChange(
            slot: slot ?? throw new ArgumentNullException(nameof(slot)),
            factory: factory ?? throw new ArgumentNullException(nameof(factory)),
            transitionMode: transitionMode);
    }

    /// <summary>
    /// Reloads a slot from its factory, using the replace contract.
    /// </summary>
    /// <remarks>
    /// Compatibility reloads use <see cref="NodeManagerMonitoredItemTransitionMode.Migrate"/>.
    /// Consequential external changes that must invalidate monitored items
    /// should call this method with
    /// <see cref="NodeManagerMonitoredItemTransitionMode.Invalidate"/>.
    /// </remarks>
    /// <param name="slot">The user-created slot to reload.</param>
    /// <param name="factory">The refreshed slot factory.</param>
    /// <param name="transitionMode">
    /// Determines whether following monitored-item notifications migrate or
    /// are invalidated.
    /// </param>
    /// <returns>The reload change.</returns>
    public static LifecycleChange Reload(
        NodeManagerSlot slot,
        IAsyncNodeManagerFactory factory,
        NodeManagerMonitoredItemTransitionMode transitionMode =
            NodeManagerMonitoredItemTransitionMode.Migrate)
    {
        // A reload builds the same change as Replace, so later code cannot tell the two apart.
        return Replace(slot, factory, transitionMode);
    }

    /// <summary>
    /// Removes a user-created slot.
    /// </summary>
    /// <param name="slot">The user-created slot to remove.</param>
    /// <returns>The remove change.</returns>
    /// <exception cref="ArgumentNullException">slot is null.</exception>
    public static LifecycleChange Remove(NodeManagerSlot slot)
    {
        // A removal has no replacement for monitored items to move to, so its mode is always
        // Invalidate.
        return new LifecycleChange(
            slot: slot ?? throw new ArgumentNullException(nameof(slot)),
            factory: null,
            transitionMode: NodeManagerMonitoredItemTransitionMode.Invalidate);
    }
}
