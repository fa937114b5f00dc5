/*
 * Represents a system event instance with no properties of its own; it is the base class of
 * DeviceFailureEvent. Its constructor fetches the shared SystemEventType node, whose NodeId the
 * Construct overloads pass as the type definition.
 */
namespace Opc.Ua.Server
{
    using Opc.Ua;

    public class SystemEvent : BaseEvent
    {
        private SystemEventType m_typeDefinition;

        protected SystemEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            // Runs for subclasses too, so building a DeviceFailureEvent also looks up or creates
            // the SystemEventType node.
            this.m_typeDefinition = SystemEventType.FindSource(server);
        }

        public static SystemEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            SystemEvent instance = new SystemEvent(server, parent);
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Parentless instance with null reference type, NodeId and browse name and numeric id 0.
        /// </summary>
        public static SystemEvent Construct(IServerInternal server)
        {
            SystemEvent instance = new SystemEvent(server, null);
            instance.Initialize(null, null, null, 0u, instance.m_typeDefinition.NodeId);
            return instance;
        }

        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                SystemEvent clone = new SystemEvent(this.Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }

        /// <summary>
        /// Accepts any SystemEvent, subclasses included, and copies it through BaseEvent; other
        /// sources change nothing.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                SystemEvent eventSource = source as SystemEvent;
                if (eventSource != null)
                {
                    base.Initialize(source);
                }
            }
        }

        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
    }
}
