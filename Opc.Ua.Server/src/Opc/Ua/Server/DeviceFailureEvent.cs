/*
 * Represents a device-failure event instance, a SystemEvent subclass with no extra properties. Its
 * constructor fetches the shared DeviceFailureEventType node, whose NodeId is the type definition
 * that both Construct overloads give to Initialize.
 */
namespace Opc.Ua.Server
{
    using Opc.Ua;

    public class DeviceFailureEvent : SystemEvent
    {
        private DeviceFailureEventType m_typeDefinition;

        protected DeviceFailureEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            this.m_typeDefinition = DeviceFailureEventType.FindSource(server);
        }

        /// <summary>
        /// The new keyword hides SystemEvent.Construct, so calls through this class return
        /// DeviceFailureEvent objects with this type definition.
        /// </summary>
        public static new DeviceFailureEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            DeviceFailureEvent instance = new DeviceFailureEvent(server, parent);
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Parentless instance with null reference type, NodeId and browse name and numeric id 0.
        /// </summary>
        public static new DeviceFailureEvent Construct(IServerInternal server)
        {
            DeviceFailureEvent instance = new DeviceFailureEvent(server, null);
            instance.Initialize(null, null, null, 0u, instance.m_typeDefinition.NodeId);
            return instance;
        }

        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                DeviceFailureEvent clone = new DeviceFailureEvent(this.Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }

        /// <summary>
        /// Only a DeviceFailureEvent source is copied. A plain SystemEvent or any other node leaves
        /// this one unchanged, because this check runs before SystemEvent's own check.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                DeviceFailureEvent eventSource = source as DeviceFailureEvent;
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
