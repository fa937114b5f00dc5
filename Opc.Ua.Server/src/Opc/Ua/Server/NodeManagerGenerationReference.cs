/*
 * Holds weak links to a manager generation and its slot, so holders do not keep either alive. The
 * generation number and routing owner are captured eagerly and stay readable after collection.
 */
namespace Opc.Ua.Server;
/// <summary>
/// Non-owning identity of one manager generation.
/// </summary>
internal sealed class NodeManagerGenerationReference
{
    private readonly WeakReference<NodeManagerGeneration> m_generation;
    private readonly WeakReference<NodeManagerSlot> m_slot;
    internal NodeManagerGenerationReference(NodeManagerGeneration generation)
    {
        m_slot = new WeakReference<NodeManagerSlot>(generation.Slot);
        Number = generation.Number;
        m_generation = new WeakReference<NodeManagerGeneration>(generation);
        // Uses the generation's forwarding facade when it has one; otherwise this reference routes
        // for itself.
        RoutingOwner = generation.ForwardingFacade ?? this;
    }
    internal NodeManagerGenerationReference RoutingOwner { get; }
    /// <summary>
    /// Once the slot is collected, this reads `Guid.Empty` and `Host` reads null.
    /// </summary>
    internal Guid SlotId => m_slot.TryGetTarget(out NodeManagerSlot? slot) ? slot.Id : Guid.Empty;
    internal long Number { get; }
    internal IDynamicNodeManagerHost? Host =>
        m_slot.TryGetTarget(out NodeManagerSlot? slot) ? slot.Host : null;
    internal bool TryGetGeneration(out NodeManagerGeneration? generation)
    {
        return m_generation.TryGetTarget(out generation);
    }
    internal bool Identifies(NodeManagerGeneration generation)
    {
        // Matches by object identity with the generation's own reference, not by slot or number.
        return ReferenceEquals(this, generation.Reference);
    }
}
