using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// An event an event filter is applied to: its type is checked and its fields are read by
    /// the browse paths of the select clauses and operands.
    /// </summary>
    public partial interface IFilterTarget
    {
        /// <summary>
        /// True when the target is of the type or of one of its subtypes.
        /// </summary>
        bool IsTypeOf(FilterContext context, NodeId typeDefinitionId);

        /// <summary>
        /// The value of an attribute of the target, or of the field a browse path leads to from
        /// it; null when the target is not of the type or has no such field.
        /// </summary>
        Variant GetAttributeValue(FilterContext context, NodeId typeDefinitionId, IReadOnlyList<QualifiedName> relativePath, uint attributeId);
    }

    /// <summary>
    /// Events as targets of event filters.
    /// </summary>
    public partial class BaseEventState : IFilterTarget
    {
        /// <inheritdoc/>
        public bool IsTypeOf(FilterContext context, NodeId typeDefinitionId)
        {
            if (typeDefinitionId.IsNull || typeDefinitionId == TypeDefinitionId || typeDefinitionId == ObjectTypeIds.BaseEventType)
            {
                return true;
            }
            // The EventType field may name a subtype of the node's type definition, as it does for
            // the audit events a server reports as AuditEventType nodes; both count.
            NodeId eventType = EventType?.Value ?? NodeId.Null;
            return context?.TypeTree != null &&
                (context.TypeTree.IsTypeOf(TypeDefinitionId, typeDefinitionId) || context.TypeTree.IsTypeOf(eventType, typeDefinitionId));
        }

        /// <inheritdoc/>
        public Variant GetAttributeValue(FilterContext context, NodeId typeDefinitionId, IReadOnlyList<QualifiedName> relativePath, uint attributeId)
        {
            if (!IsTypeOf(context, typeDefinitionId))
            {
                return Variant.Null;
            }
            NodeState node = relativePath == null || relativePath.Count == 0 ? this : FindChild(null, relativePath);
            if (node == null)
            {
                return Variant.Null;
            }
            if (attributeId == Attributes.Value && node is BaseVariableState variable)
            {
                return variable.WrappedValue;
            }
            Variant value = default;
            DateTimeUtc timestamp = DateTimeUtc.MinValue;
            return ServiceResult.IsGood(node.ReadAttribute(null, attributeId, ref value, ref timestamp)) ? value : Variant.Null;
        }
    }
}
