/*
 * Defines the DeviceFailureEventType object type node, a subtype of SystemEventType with no
 * children of its own. DeviceFailureEvent instances call FindSource, which returns the node
 * registered under its NodeId or builds one, and the constructor registers a node when none is
 * registered.
 */
namespace Opc.Ua.Server
{
    using Opc.Ua;

    public class DeviceFailureEventType : ObjectTypeSource
    {
        public DeviceFailureEventType(IServerInternal server)
        :
            base(server)
        {
            this.Initialize(new NodeId(Opc.Ua.ObjectTypes.DeviceFailureEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("DeviceFailureEventType", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.ObjectTypes.SystemEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)));
            // Registers under its NodeId unless an instance is registered there, so clones do not.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is DeviceFailureEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }

        /// <summary>
        /// Lookup and creation run under TypeSources.SyncRoot, so concurrent callers share one
        /// node. GetIndexOrAppend adds the OPC UA namespace URI if it is absent.
        /// </summary>
        public static new DeviceFailureEventType FindSource(IServerInternal server)
        {
            DeviceFailureEventType instance = null;
            lock (server.TypeSources.SyncRoot)
            {
                NodeId nodeId = new NodeId(Opc.Ua.ObjectTypes.DeviceFailureEventType, (ushort)server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                instance = server.TypeSources.FindTypeSource(nodeId) as DeviceFailureEventType;
                if (instance != null)
                {
                    return instance;
                }
                instance = new DeviceFailureEventType(server);
            }
            return instance;
        }

        /// <summary>
        /// The parent argument is unused; the copy is filled from this node through Initialize
        /// under DataLock.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                DeviceFailureEventType clone = new DeviceFailureEventType(this.Server);
                clone.Initialize(this);
                return clone;
            }
        }

        /// <summary>
        /// Copies from any source through the base class, without a type check.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                base.Initialize(source);
            }
        }

        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
    }
}
