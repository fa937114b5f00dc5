/*
 * Defines the AuditUpdateMethodEventType object type node, a subtype of AuditEventType that holds
 * MethodId and InputArguments properties. FindSource returns the node registered under its NodeId
 * or builds one, and the constructor registers a node only when none of this type is registered.
 * Event instances call FindSource in their constructors to get their type definition. Clone and
 * Initialize copy both properties from another node of this type. Each property can be replaced on
 * its own after a node-manager state check.
 */
namespace Opc.Ua.Server
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Opc.Ua;

    public class AuditUpdateMethodEventType : ObjectTypeSource
    {
        private Property<NodeId> m_methodId;
        private Property<IList<object>> m_inputArguments;

        public AuditUpdateMethodEventType(IServerInternal server)
        :
            base(server)
        {
            // The third NodeId sets AuditEventType as the supertype; all three ids use the OPC UA
            // namespace index.
            this.Initialize(new NodeId(Opc.Ua.ObjectTypes.AuditUpdateMethodEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("AuditUpdateMethodEventType", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.ObjectTypes.AuditEventType, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)));
            // A construction registers itself under this NodeId only when no instance of this type
            // is registered there, so clones leave the earlier entry.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is AuditUpdateMethodEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }

        /// <summary>
        /// Lookup and creation happen under TypeSources.SyncRoot, so concurrent callers end up with
        /// one node. GetIndexOrAppend makes sure the OPC UA namespace has an index before the
        /// NodeId is built. On a hit, the method returns from inside the lock.
        /// </summary>
        public static new AuditUpdateMethodEventType FindSource(IServerInternal server)
        {
            AuditUpdateMethodEventType instance = null;
            lock (server.TypeSources.SyncRoot)
            {
                NodeId nodeId = new NodeId(Opc.Ua.ObjectTypes.AuditUpdateMethodEventType, (ushort)server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                instance = server.TypeSources.FindTypeSource(nodeId) as AuditUpdateMethodEventType;
                if (instance != null)
                {
                    return instance;
                }
                instance = new AuditUpdateMethodEventType(server);
            }
            return instance;
        }

        /// <summary>
        /// The parent argument is unused; the copy takes its content from this node through
        /// Initialize while this node's DataLock is held.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                AuditUpdateMethodEventType clone = new AuditUpdateMethodEventType(this.Server);
                clone.Initialize(this);
                return clone;
            }
        }

        public Property<NodeId> MethodId
        {
            get
            {
                lock (this.DataLock)
                {
                    return this.m_methodId;
                }
            }

            // Removes the previous child before the field is overwritten; the new value is not
            // attached here.
            protected set
            {
                lock (this.DataLock)
                {
                    if (this.m_methodId != null)
                    {
                        this.RemoveChild(this.m_methodId);
                    }
                    this.m_methodId = value;
                }
            }
        }

        /// <summary>
        /// Rejects null and checks node-manager state. Then, under DataLock, it swaps MethodId and
        /// recreates it below this node with numeric id 2128.
        /// </summary>
        public void ReplaceMethodId(Property<NodeId> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            this.CheckNodeManagerState();
            lock (this.DataLock)
            {
                this.MethodId = replacement;
                this.MethodId.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("MethodId", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2128u, null);
            }
        }

        public Property<IList<object>> InputArguments
        {
            get
            {
                lock (this.DataLock)
                {
                    return this.m_inputArguments;
                }
            }

            // Same detach-then-store rule as the MethodId setter.
            protected set
            {
                lock (this.DataLock)
                {
                    if (this.m_inputArguments != null)
                    {
                        this.RemoveChild(this.m_inputArguments);
                    }
                    this.m_inputArguments = value;
                }
            }
        }

        /// <summary>
        /// Same steps as ReplaceMethodId, applied to InputArguments with numeric id 2129.
        /// </summary>
        public void ReplaceInputArguments(Property<IList<object>> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            this.CheckNodeManagerState();
            lock (this.DataLock)
            {
                this.InputArguments = replacement;
                this.InputArguments.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("InputArguments", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2129u, null);
            }
        }

        /// <summary>
        /// Base state is always copied. Each property is copied only when the source is of this
        /// type and that property is non-null; otherwise the current one is kept.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                base.Initialize(source);
                AuditUpdateMethodEventType eventType = source as AuditUpdateMethodEventType;
                if ((eventType != null) && (eventType.MethodId != null))
                {
                    this.MethodId = (Property<NodeId>)eventType.MethodId.Clone(this);
                    this.MethodId.Initialize(eventType.MethodId);
                }
                if ((eventType != null) && (eventType.InputArguments != null))
                {
                    this.InputArguments = (Property<IList<object>>)eventType.InputArguments.Clone(this);
                    this.InputArguments.Initialize(eventType.InputArguments);
                }
            }
        }

        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            // Type properties get explicit NodeIds built from their numeric ids, 2128 and 2129 in
            // the OPC UA namespace, where event instances pass null.
            this.m_methodId = Property<NodeId>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2128u, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("MethodId", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2128u);
            this.m_inputArguments = Property<IList<object>>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2129u, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("InputArguments", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2129u);
        }
    }
}
