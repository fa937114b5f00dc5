/*
 * Models an audit event node for a URL mismatch, extending the session-creation event with one
 * EndpointUrl property. The constructor first runs the base constructor, which looks up
 * AuditCreateSessionEventType, and then looks up AuditUrlMismatchEventType, keeping that one for
 * the Construct overloads. Initialize calls the base event's Initialize only for event sources.
 * The four inherited properties are therefore copied from another mismatch event but not from the
 * type definition.
 */
namespace Opc.Ua.Server
{
    using System;
    using Opc.Ua;
    
    public class AuditUrlMismatchEvent : AuditCreateSessionEvent
    {
        /// <summary>
        /// Separate from the base class's private field of the same name. Construct here reads this
        /// one, so new instances get type definition 2748 rather than 2071.
        /// </summary>
        private AuditUrlMismatchEventType m_typeDefinition;
        private Property<string> m_endpointUrl;
        
        protected AuditUrlMismatchEvent(IServerInternal server, NodeSource parent) : 
                base(server, parent)
        {
            m_typeDefinition = AuditUrlMismatchEventType.FindSource(server);
        }
        
        public static new AuditUrlMismatchEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            AuditUrlMismatchEvent component = new AuditUrlMismatchEvent(server, parent);
            component.Initialize(referenceTypeId, nodeId, browseName, numericId, component.m_typeDefinition.NodeId);
            return component;
        }

        public static new AuditUrlMismatchEvent Construct(IServerInternal server)
        {
            AuditUrlMismatchEvent component = new AuditUrlMismatchEvent(server, null);
            component.Initialize(null, null, null, 0, component.m_typeDefinition.NodeId);
            return component;
        }

        /// <summary>
        /// Makes a copy of a node and any of its children.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            NodeSource node = null;
            lock (DataLock)
            {
                AuditUrlMismatchEvent clone = new AuditUrlMismatchEvent(Server, parent);
                // Initialize(this) takes the event-instance branch, which calls
                // AuditCreateSessionEvent.Initialize, so the four inherited properties are copied
                // as well as EndpointUrl.
                clone.Initialize(this);
                node = clone;
            }
            return node;
        }

        /// <summary>
        /// The endpoint URL that the client usedTheendpoint URL that the client used.
        /// </summary>
        public Property<string> EndpointUrl
        {
            get
            {
                lock (DataLock)
                {
                    return m_endpointUrl;
                }
            }
            
            protected set
            {
                lock (DataLock)
                {
                    if ((m_endpointUrl != null))
                    {
                        RemoveChild(m_endpointUrl);
                    }

                    m_endpointUrl = value;
                }
            }
        }
        
        /// <summary>
        /// The endpoint URL that the client usedTheendpoint URL that the client used.
        /// </summary>
        public void ReplaceEndpointUrl(Property<string> replacement)
        {
            if ((replacement == null))
            {
                throw new System.ArgumentNullException("replacement");
            }
            
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.EndpointUrl = replacement;
                // Browse name EndpointUrl and numeric id 2749, matching InitializeChildren, with
                // no fixed NodeId.
                this.EndpointUrl.Create(this.NodeId, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("EndpointUrl", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2749u, null);
            }
        }
        
        /// <summary>
        /// Initializes the instance from another instance.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                AuditUrlMismatchEvent instance = source as AuditUrlMismatchEvent;
                if ((instance != null))
                {
                    base.Initialize(source);
                }

                // check if the source is actually an instance of the Type Model.
                AuditUrlMismatchEventType typedSource = source as AuditUrlMismatchEventType;
                // A type-definition source takes precedence. If neither source supplies a non-null
                // EndpointUrl, the current child is kept.
                if (((typedSource != null) 
                            && (typedSource.EndpointUrl != null)))
                {
                        this.EndpointUrl = ((Property<string>)(typedSource.EndpointUrl.Clone(this)));
                        this.EndpointUrl.Initialize(typedSource.EndpointUrl);
                }
                else if (((instance != null) 
                            && (instance.EndpointUrl != null)))
                {
                        this.EndpointUrl = ((Property<string>)(instance.EndpointUrl.Clone(this)));
                        this.EndpointUrl.Initialize(instance.EndpointUrl);
                }
            }
        }
        
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            // Added after base.InitializeChildren has built the four inherited properties, and
            // given a null NodeId as in the base class.
            this.m_endpointUrl = Property<string>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("EndpointUrl", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2749u);
        }
    }
}
