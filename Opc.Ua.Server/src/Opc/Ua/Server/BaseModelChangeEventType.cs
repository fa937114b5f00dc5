/*
 * Defines the BaseModelChangeEventType object type node, a subtype of BaseEventType with no
 * properties of its own. FindSource returns the node registered under its NodeId or creates one
 * that registers itself, and BaseModelChangeEvent instances call it to get their type definition.
 */
namespace Opc.Ua.Server
{
    using Opc.Ua;

    public class BaseModelChangeEventType : ObjectTypeSource
    {
        public BaseModelChangeEventType(IServerInternal server)
        :
            base(server)
        {
            this.Initialize(new NodeId(Opc.Ua.ObjectTypes.BaseModelChangeEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("BaseModelChangeEventType", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.ObjectTypes.BaseEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)));
            // Registers under its NodeId unless an instance is registered there already.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is BaseModelChangeEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }

        /// <summary>
        /// Runs under TypeSources.SyncRoot, so concurrent callers share one node. GetIndexOrAppend
        /// adds the OPC UA namespace URI when it is missing, so the NodeId always has an index.
        /// </summary>
        public static new BaseModelChangeEventType FindSource(IServerInternal server)
        {
            BaseModelChangeEventType instance = null;
            lock (server.TypeSources.SyncRoot)
            {
                NodeId nodeId = new NodeId(Opc.Ua.ObjectTypes.BaseModelChangeEventType, (ushort)server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                instance = server.TypeSources.FindTypeSource(nodeId) as BaseModelChangeEventType;
                if (instance != null)
                {
                    return instance;
                }
                instance = new BaseModelChangeEventType(server);
            }
            return instance;
        }

        /// <summary>
        /// The parent argument is unused; the copy gets this node's state from Initialize while
        /// DataLock is held.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                BaseModelChangeEventType clone = new BaseModelChangeEventType(this.Server);
                clone.Initialize(this);
                return clone;
            }
        }

        /// <summary>
        /// Passes any source straight to the base class, with no type check.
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
