/*
 * Defines the SystemEventType object type node, a subtype of BaseEventType and the supertype that
 * DeviceFailureEventType names. FindSource returns the registered node or builds one, which
 * registers itself in the constructor.
 */
namespace Opc.Ua.Server
{
    using Opc.Ua;

    public class SystemEventType : ObjectTypeSource
    {
        public SystemEventType(IServerInternal server)
        :
            base(server)
        {
            this.Initialize(new NodeId(Opc.Ua.ObjectTypes.SystemEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("SystemEventType", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.ObjectTypes.BaseEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)));
            // Registers this node under its NodeId. A clone leaves the registered one in place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is SystemEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }

        /// <summary>
        /// Holding TypeSources.SyncRoot across the lookup and construction keeps concurrent callers
        /// from creating two nodes. GetIndexOrAppend ensures the OPC UA namespace has an index.
        /// </summary>
        public static new SystemEventType FindSource(IServerInternal server)
        {
            SystemEventType instance = null;
            lock (server.TypeSources.SyncRoot)
            {
                NodeId nodeId = new NodeId(Opc.Ua.ObjectTypes.SystemEventType, (ushort)server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                instance = server.TypeSources.FindTypeSource(nodeId) as SystemEventType;
                if (instance != null)
                {
                    return instance;
                }
                instance = new SystemEventType(server);
            }
            return instance;
        }

        /// <summary>
        /// The parent argument is unused; the copy is created from the server and filled through
        /// Initialize while DataLock is held.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                SystemEventType clone = new SystemEventType(this.Server);
                clone.Initialize(this);
                return clone;
            }
        }

        /// <summary>
        /// Forwards any source to the base class, with no type check.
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
