/*
 * Represents an audit event instance that carries two properties: MethodId, and InputArguments,
 * which holds an IList<object>. Its constructor fetches the shared AuditUpdateMethodEventType
 * node, and the Construct methods pass that node's NodeId as the type definition.
 * InitializeChildren builds both properties. Initialize copies each property on its own from a
 * type node or another event, and Clone builds a new instance under a given parent and passes
 * itself to Initialize. Each property can be replaced separately, and all field access goes
 * through DataLock.
 */
namespace Opc.Ua.Server
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Opc.Ua;

    public class AuditUpdateMethodEvent : AuditEvent
    {
        /// <summary>
        /// Set in the constructor from FindSource, before any Initialize call reads its NodeId.
        /// </summary>
        private AuditUpdateMethodEventType m_typeDefinition;
        private Property<NodeId> m_methodId;
        private Property<IList<object>> m_inputArguments;

        protected AuditUpdateMethodEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            this.m_typeDefinition = AuditUpdateMethodEventType.FindSource(server);
        }

        public static AuditUpdateMethodEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            AuditUpdateMethodEvent instance = new AuditUpdateMethodEvent(server, parent);
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Parentless instance with null reference type, NodeId and browse name and numeric id 0;
        /// only the type definition is set.
        /// </summary>
        public static AuditUpdateMethodEvent Construct(IServerInternal server)
        {
            AuditUpdateMethodEvent instance = new AuditUpdateMethodEvent(server, null);
            instance.Initialize(null, null, null, 0u, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Copies under this node's DataLock; the given parent becomes the clone's parent.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                AuditUpdateMethodEvent clone = new AuditUpdateMethodEvent(this.Server, parent);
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

            // RemoveChild drops the old property before the field changes; assigning null removes
            // the old child and leaves the field null.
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
        /// Null fails fast, and the state check runs before the lock. Create then attaches the
        /// property below this node with HasProperty, browse name MethodId and numeric id 2128.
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

            // Same detach-then-store rule as MethodId; the new value is not attached here.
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
        /// Same sequence as ReplaceMethodId, using browse name InputArguments and numeric id 2129.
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
        /// Base state comes only from an event of this class. For each property the type node's
        /// copy is checked before the event's. A property missing from both sources is left as it
        /// is, so one source can update one property and leave the other untouched.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                AuditUpdateMethodEvent eventSource = source as AuditUpdateMethodEvent;
                if (eventSource != null)
                {
                    base.Initialize(source);
                }
                AuditUpdateMethodEventType typeSource = source as AuditUpdateMethodEventType;
                if ((typeSource != null) && (typeSource.MethodId != null))
                {
                    this.MethodId = (Property<NodeId>)typeSource.MethodId.Clone(this);
                    this.MethodId.Initialize(typeSource.MethodId);
                }
                else if ((eventSource != null) && (eventSource.MethodId != null))
                {
                    this.MethodId = (Property<NodeId>)eventSource.MethodId.Clone(this);
                    this.MethodId.Initialize(eventSource.MethodId);
                }
                if ((typeSource != null) && (typeSource.InputArguments != null))
                {
                    // Clone returns a NodeSource, so the result is cast back to the property type
                    // before Initialize copies the source's state into it.
                    this.InputArguments = (Property<IList<object>>)typeSource.InputArguments.Clone(this);
                    this.InputArguments.Initialize(typeSource.InputArguments);
                }
                else if ((eventSource != null) && (eventSource.InputArguments != null))
                {
                    this.InputArguments = (Property<IList<object>>)eventSource.InputArguments.Clone(this);
                    this.InputArguments.Initialize(eventSource.InputArguments);
                }
            }
        }

        /// <summary>
        /// Builds MethodId (2128) and then InputArguments (2129) after the base children. Both pass
        /// null for the NodeId, and the fields are written directly, so no RemoveChild runs.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            this.m_methodId = Property<NodeId>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("MethodId", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2128u);
            this.m_inputArguments = Property<IList<object>>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("InputArguments", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2129u);
        }
    }
}
