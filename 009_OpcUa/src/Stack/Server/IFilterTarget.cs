using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Something an event filter is evaluated against: a reported event. The server asks it for
    /// its type and for the values the select clauses name.
    /// </summary>
    public interface IFilterTarget
    {
        /// <summary>True when the target is of the type or one of its subtypes.</summary>
        bool IsTypeOf(ISystemContext context, NodeId typeDefinitionId);

        /// <summary>
        /// The value of an attribute of the node reached from the target by the browse path, or
        /// Variant.Null when there is no such node.
        /// </summary>
        Variant GetAttributeValue(
            ISystemContext context,
            NodeId typeDefinitionId,
            IReadOnlyList<QualifiedName> relativePath,
            uint attributeId,
            string? indexRange);
    }

    public partial class BaseEventState : IFilterTarget
    {
        /// <inheritdoc/>
        public virtual bool IsTypeOf(ISystemContext context, NodeId typeDefinitionId)
        {
            if (typeDefinitionId.IsNull || typeDefinitionId == TypeDefinitionId)
            {
                return true;
            }
            return context?.TypeTable != null && context.TypeTable.IsTypeOf(TypeDefinitionId, typeDefinitionId);
        }

        /// <inheritdoc/>
        public virtual Variant GetAttributeValue(
            ISystemContext context,
            NodeId typeDefinitionId,
            IReadOnlyList<QualifiedName> relativePath,
            uint attributeId,
            string? indexRange)
        {
            if (!IsTypeOf(context, typeDefinitionId))
            {
                return Variant.Null;
            }
            NodeState? node = relativePath == null || relativePath.Count == 0
                ? this
                : FindChild(context, relativePath);
            if (node == null)
            {
                return Variant.Null;
            }
            if (attributeId == Attributes.NodeId && node == this)
            {
                // The node id of an event is the EventType node when the event itself is transient.
                return new Variant(NodeId);
            }
            Variant value = Variant.Null;
            DateTimeUtc sourceTimestamp = default;
            ServiceResult result = node.ReadAttribute(context, attributeId, ref value, ref sourceTimestamp);
            return ServiceResult.IsBad(result) ? Variant.Null : value;
        }
    }
}
