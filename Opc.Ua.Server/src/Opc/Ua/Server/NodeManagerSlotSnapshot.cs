namespace Opc.Ua.Server;

/// <summary>
/// A generation-stamped view of a NodeManager slot used as a fixed point during a
/// single logical request: operations that resolve to this slot can compare the
/// captured manager and generation to detect a concurrent swap of the slot.
/// </summary>
public readonly record struct NodeManagerSlotSnapshot
{
    /// <summary>
    /// Creates a snapshot of a slot.
    /// </summary>
    /// <param name="slot">The slot this snapshot belongs to.</param>
    /// <param name="generation">The slot's generation at the moment of capture.</param>
    /// <param name="nodeManager">The wrapper that was installed for that generation.</param>
    internal NodeManagerSlotSnapshot(
        NodeManagerSlot slot,
        long generation,
        IAsyncNodeManager nodeManager)
    {
        // As a record struct, two snapshots are equal only when slot, generation and manager all
        // match, so comparing with a later capture shows whether any changed. A default instance
        // holds null references and generation zero.
        Slot = slot;
        Generation = generation;
        NodeManager = nodeManager;
    }

    /// <summary>The slot this snapshot belongs to.</summary>
    public NodeManagerSlot Slot { get; }

    /// <summary>The slot's generation at the moment of capture.</summary>
    public long Generation { get; }

    /// <summary>The wrapper that was installed for that generation.</summary>
    public IAsyncNodeManager NodeManager { get; }
}
