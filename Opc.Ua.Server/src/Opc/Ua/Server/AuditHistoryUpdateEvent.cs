/*
 * Represents an OPC UA audit event instance that carries one ParameterDataTypeId property and is
 * typed by the shared AuditHistoryUpdateEventType node. Each instance fetches that type node in
 * its constructor, and the Construct methods pass the type node's NodeId to Initialize as the type
 * definition. InitializeChildren builds the property. ReplaceParameterDataTypeId can swap it
 * later. Initialize copies it from a type node or from another event, and Clone relies on
 * Initialize. The property field is read and written only under DataLock.
 */
namespace Opc.Ua.Server
{
    using System;
    using Opc.Ua;

    public class AuditHistoryUpdateEvent : AuditUpdateEvent
    {
        /// <summary>
        /// Type node returned by FindSource; its NodeId becomes the type definition that both
        /// Construct overloads hand to Initialize.
        /// </summary>
        private AuditHistoryUpdateEventType m_typeDefinition;
        private Property<NodeId> m_parameterDataTypeId;

        /// <summary>
        /// Runs before any Initialize call, so m_typeDefinition is already set when Construct reads
        /// its NodeId.
        /// </summary>
        protected AuditHistoryUpdateEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            this.m_typeDefinition = AuditHistoryUpdateEventType.FindSource(server);
        }

        public static AuditHistoryUpdateEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            AuditHistoryUpdateEvent instance = new AuditHistoryUpdateEvent(server, parent);
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Builds a parentless event whose reference type, NodeId and browse name are null and
        /// whose numeric id is 0; only the type definition is filled in.
        /// </summary>
        public static AuditHistoryUpdateEvent Construct(IServerInternal server)
        {
            AuditHistoryUpdateEvent instance = new AuditHistoryUpdateEvent(server, null);
            instance.Initialize(null, null, null, 0u, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Holds this node's DataLock while the copy reads from it, so other threads cannot swap
        /// properties through the setters mid-copy; the new node gets the given parent.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (this.DataLock)
            {
                AuditHistoryUpdateEvent clone = new AuditHistoryUpdateEvent(this.Server, parent);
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

            // Detaches the current child with RemoveChild before storing the new value, but does
            // not attach the new value; ReplaceParameterDataTypeId does that with Create.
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
        /// Null is rejected before the node-manager state check and before the lock is taken.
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
                // Attaches the replacement below this node with the same HasProperty reference,
                // browse name and numeric id 2751 that InitializeChildren uses, and likewise
                // passes null for the NodeId.
                this.ParameterDataTypeId.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ParameterDataTypeId", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2751u, null);
            }
        }

        /// <summary>
        /// Base state is copied only when the source is an event of this class; a type node
        /// contributes just the property. The type node's property is checked first. When neither
        /// source has one, the current property is kept.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (this.DataLock)
            {
                AuditHistoryUpdateEvent eventSource = source as AuditHistoryUpdateEvent;
                if (eventSource != null)
                {
                    base.Initialize(source);
                }
                AuditHistoryUpdateEventType typeSource = source as AuditHistoryUpdateEventType;
                if ((typeSource != null) && (typeSource.ParameterDataTypeId != null))
                {
                    // The clone takes this node as parent, and Initialize then copies the source
                    // property's state into it.
                    this.ParameterDataTypeId = (Property<NodeId>)typeSource.ParameterDataTypeId.Clone(this);
                    this.ParameterDataTypeId.Initialize(typeSource.ParameterDataTypeId);
                }
                else if ((eventSource != null) && (eventSource.ParameterDataTypeId != null))
                {
                    this.ParameterDataTypeId = (Property<NodeId>)eventSource.ParameterDataTypeId.Clone(this);
                    this.ParameterDataTypeId.Initialize(eventSource.ParameterDataTypeId);
                }
            }
        }

        /// <summary>
        /// Base children are built first; the field is assigned directly, bypassing the setter, so
        /// no RemoveChild runs during first construction.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            this.m_parameterDataTypeId = Property<NodeId>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ParameterDataTypeId", (ushort)this.GetNamespaceIndex(Namespaces.OpcUa)), 2751u);
        }
    }
}
