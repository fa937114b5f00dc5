using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// A node that is an instance of a type: an object, a variable or a method. It knows its
    /// parent, the reference from the parent, its type definition and its modelling rule.
    /// </summary>
    public abstract partial class BaseInstanceState : NodeState
    {
        private NodeId m_typeDefinitionId;
        private NodeId m_referenceTypeId;

        /// <summary>
        /// Creates an instance of a node class below a parent.
        /// </summary>
        protected BaseInstanceState(NodeClass nodeClass, NodeState parent)
            : base(nodeClass)
        {
            Parent = parent;
        }

        /// <summary>
        /// The parent, or null for a node without one.
        /// </summary>
        public NodeState Parent { get; set; }

        /// <summary>
        /// The type definition.
        /// </summary>
        public NodeId TypeDefinitionId
        {
            get => m_typeDefinitionId;
            set
            {
                if (m_typeDefinitionId != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.References;
                }
                m_typeDefinitionId = value;
            }
        }

        /// <summary>
        /// The type of the reference from the parent.
        /// </summary>
        public NodeId ReferenceTypeId
        {
            get => m_referenceTypeId;
            set
            {
                if (m_referenceTypeId != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.References;
                }
                m_referenceTypeId = value;
            }
        }

        /// <summary>
        /// The type definition of the class, resolved in the namespace table.
        /// </summary>
        protected virtual NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return NodeId.Null;
        }

        /// <summary>
        /// The reference from a parent that the node class implies.
        /// </summary>
        public virtual NodeId GetDefaultReferenceTypeId()
        {
            return ReferenceTypeIds.HasComponent;
        }

        /// <summary>
        /// The browse path of the node from its top-most parent, as "A/B/C".
        /// </summary>
        public string GetDisplayPath()
        {
            var names = new List<string>();
            for (NodeState node = this; node != null; node = (node as BaseInstanceState)?.Parent)
            {
                names.Insert(0, node.BrowseName.Name);
            }
            return string.Join("/", names);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            if (m_typeDefinitionId.IsNull)
            {
                TypeDefinitionId = GetDefaultTypeDefinitionId(context?.NamespaceUris ?? new NamespaceTable());
            }
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            if (source is BaseInstanceState instance)
            {
                if (m_typeDefinitionId.IsNull)
                {
                    TypeDefinitionId = instance.m_typeDefinitionId;
                }
                if (m_referenceTypeId.IsNull)
                {
                    ReferenceTypeId = instance.m_referenceTypeId;
                }
                if (ModellingRuleId.IsNull && Parent != null && Parent.IsPartOfTypeHierarchy)
                {
                    ModellingRuleId = instance.ModellingRuleId;
                }
            }
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override void GetImpliedReferences(ISystemContext context, IList<IReference> references)
        {
            base.GetImpliedReferences(context, references);
            if (!m_typeDefinitionId.IsNull)
            {
                references.Add(new NodeStateReference(ReferenceTypeIds.HasTypeDefinition, false, m_typeDefinitionId));
            }
            if (!ModellingRuleId.IsNull)
            {
                references.Add(new NodeStateReference(ReferenceTypeIds.HasModellingRule, false, ModellingRuleId));
            }
            if (Parent != null)
            {
                references.Add(new NodeStateReference(m_referenceTypeId.IsNull ? GetDefaultReferenceTypeId() : m_referenceTypeId, true, Parent));
            }
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is BaseInstanceState instance)
            {
                instance.m_typeDefinitionId = m_typeDefinitionId;
                instance.m_referenceTypeId = m_referenceTypeId;
                instance.Parent ??= Parent;
            }
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            return node is BaseInstanceState instance &&
                instance.m_typeDefinitionId == m_typeDefinitionId &&
                instance.m_referenceTypeId == m_referenceTypeId &&
                base.DeepEquals(node);
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            return HashCode.Combine(base.DeepGetHashCode(), m_typeDefinitionId, m_referenceTypeId);
        }
    }

    /// <summary>
    /// An object.
    /// </summary>
    public partial class BaseObjectState : BaseInstanceState
    {
        private byte m_eventNotifier;

        /// <summary>
        /// Creates an object below a parent.
        /// </summary>
        public BaseObjectState(NodeState parent)
            : base(NodeClass.Object, parent)
        {
        }

        /// <summary>
        /// Whether clients may subscribe to the events of the object or read their history.
        /// </summary>
        public byte EventNotifier
        {
            get => m_eventNotifier;
            set
            {
                if (m_eventNotifier != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_eventNotifier = value;
            }
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return ObjectTypeIds.BaseObjectType;
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            if (source is BaseObjectState instance && m_eventNotifier == 0)
            {
                EventNotifier = instance.m_eventNotifier;
            }
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            if (attributeId == Attributes.EventNotifier)
            {
                value = Variant.From(m_eventNotifier);
                return ServiceResult.Good;
            }
            return base.ReadNonValueAttribute(context, attributeId, ref value);
        }

        /// <inheritdoc/>
        protected override ServiceResult WriteNonValueAttribute(ISystemContext context, uint attributeId, Variant value)
        {
            if (attributeId == Attributes.EventNotifier)
            {
                if (!value.TryGetValue(out byte eventNotifier))
                {
                    return StatusCodes.BadTypeMismatch;
                }
                EventNotifier = eventNotifier;
                return ServiceResult.Good;
            }
            return base.WriteNonValueAttribute(context, attributeId, value);
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is BaseObjectState instance)
            {
                instance.m_eventNotifier = m_eventNotifier;
            }
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            return node is BaseObjectState instance && instance.m_eventNotifier == m_eventNotifier && base.DeepEquals(node);
        }
    }

    /// <summary>
    /// A folder that organizes other nodes.
    /// </summary>
    public partial class FolderState : BaseObjectState
    {
        /// <summary>
        /// Creates a folder below a parent.
        /// </summary>
        public FolderState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return ObjectTypeIds.FolderType;
        }
    }
}
