/*
 * Defines the AuditHistoryUpdateEventType object type node, a subtype of AuditUpdateEventType in
 * the OPC UA namespace, with one ParameterDataTypeId property. Event instances get it through
 * FindSource, which returns the registered node under the TypeSources lock or builds one that
 * registers itself in the constructor. Clone and Initialize copy the property from another node of
 * this type. ReplaceParameterDataTypeId swaps the property after a node-manager state check.
 */
namespace Opc.Ua.Server
{
    using System;
    using Opc.Ua;

    public class AuditHistoryUpdateEventType : ObjectTypeSource
    {
        private Property<NodeId> m_parameterDataTypeId;

        public AuditHistoryUpdateEventType(IServerInternal server)
        :
            base(server)
        {
            // The third NodeId names AuditUpdateEventType as the supertype; all three ids use the
            // OPC UA namespace index.
            this.Initialize(new NodeId(Opc.Ua.ObjectTypes.AuditHistoryUpdateEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("AuditHistoryUpdateEventType", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.ObjectTypes.AuditUpdateEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)));
            // Registration happens in the constructor only while no instance is registered for
            // this NodeId, so clones leave the registered one in place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is AuditHistoryUpdateEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }

        /// <summary>
        /// The new keyword hides the base FindSource. GetIndexOrAppend adds the OPC UA namespace
        /// URI when it is absent, so the lookup NodeId always gets an index. Holding SyncRoot
        /// across both the lookup and the self-registering constructor keeps two concurrent callers
        /// from each creating a node.
        /// </summary>
        public static new AuditHistoryUpdateEventType FindSource(IServerInternal server)
        {
            AuditHistoryUpdateEventType instance = null;
            lock (server.TypeSources.SyncRoot)
            {
                NodeId nodeId = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryUpdateEventType, (ushort)server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                instance = server.TypeSources.FindTypeSource(nodeId) as AuditHistoryUpdateEventType;
                if (instance != null)
                {
                    return instance;
                }
                instance = new AuditHistoryUpdateEventType(server);
            }
            return instance;
        }

        /// <summary>
        /// The parent argument is not used; the copy is built from the server alone and then filled
        /// from this node while its DataLock is held.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                AuditHistoryUpdateEventType clone = new AuditHistoryUpdateEventType(this.Server);
                clone.Initialize(this);
                return clone;
            }
        }

        public Property<NodeId> ParameterDataTypeId
        {
            get
            {
                lock (this.DataLock)
                {
                    return this.m_parameterDataTypeId;
                }
            }

            // Removes the old child before storing the new one; the new value is not attached
            // here.
            protected set
            {
                lock (this.DataLock)
                {
                    if (this.m_parameterDataTypeId != null)
                    {
                        this.RemoveChild(this.m_parameterDataTypeId);
                    }
                    this.m_parameterDataTypeId = value;
                }
            }
        }

        /// <summary>
        /// Throws ArgumentNullException on null, checks node-manager state, then under DataLock
        /// swaps the property and recreates it below this node with numeric id 2751.
        /// </summary>
        public void ReplaceParameterDataTypeId(Property<NodeId> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            this.CheckNodeManagerState();
            lock (this.DataLock)
            {
                this.ParameterDataTypeId = replacement;
                this.ParameterDataTypeId.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ParameterDataTypeId", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2751u, null);
            }
        }

        /// <summary>
        /// Base state is always copied. The property is copied only when the source is of this type
        /// and has one; otherwise the current property stays.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                base.Initialize(source);
                AuditHistoryUpdateEventType eventType = source as AuditHistoryUpdateEventType;
                if ((eventType != null) && (eventType.ParameterDataTypeId != null))
                {
                    this.ParameterDataTypeId = (Property<NodeId>)eventType.ParameterDataTypeId.Clone(this);
                    this.ParameterDataTypeId.Initialize(eventType.ParameterDataTypeId);
                }
            }
        }

        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            // Unlike the event instance, which passes null, the type's property gets an explicit
            // NodeId built from 2751 in the OPC UA namespace.
            this.m_parameterDataTypeId = Property<NodeId>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2751u, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ParameterDataTypeId", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2751u);
        }
    }
}
