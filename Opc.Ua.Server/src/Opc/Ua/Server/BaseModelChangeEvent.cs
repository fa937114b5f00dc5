/*
 * Represents a model-change event instance that adds no properties to those of BaseEvent. Its
 * constructor fetches the shared BaseModelChangeEventType node, whose NodeId both Construct
 * overloads use as the type definition. Clone copies an instance through Initialize under a new
 * parent.
 */
namespace Opc.Ua.Server
{
    using Opc.Ua;

    public class BaseModelChangeEvent : BaseEvent
    {
        private BaseModelChangeEventType m_typeDefinition;

        protected BaseModelChangeEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            this.m_typeDefinition = BaseModelChangeEventType.FindSource(server);
        }

        public static BaseModelChangeEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            BaseModelChangeEvent instance = new BaseModelChangeEvent(server, parent);
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Parentless instance with null reference type, NodeId and browse name and numeric id 0.
        /// </summary>
        public static BaseModelChangeEvent Construct(IServerInternal server)
        {
            BaseModelChangeEvent instance = new BaseModelChangeEvent(server, null);
            instance.Initialize(null, null, null, 0u, instance.m_typeDefinition.NodeId);
            return instance;
        }

        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                BaseModelChangeEvent clone = new BaseModelChangeEvent(this.Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }

        /// <summary>
        /// Only another BaseModelChangeEvent is copied, through the base class; any other source, a
        /// type node included, leaves this node unchanged.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                BaseModelChangeEvent eventSource = source as BaseModelChangeEvent;
                if (eventSource != null)
                {
                    base.Initialize(source);
                }
            }
        }

        /// <summary>
        /// Adds no children of its own; only the base children are built.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
    }
}
