/*
 * Defines the type-model node for URL-mismatch audit events, registered in server.TypeSources
 * under NodeId 2748. It holds the EndpointUrl template property. Its third initialization id,
 * 2071, is the id AuditCreateSessionEventType registers under. FindSource returns the registered
 * instance or constructs one under the TypeSources lock, and AuditUrlMismatchEvent calls it from
 * its constructor. Because this type extends ObjectTypeSource directly, it carries no copies of
 * the four session-creation properties.
 */
namespace Opc.Ua.Server
{
    using System;
    using Opc.Ua;
    
    public class AuditUrlMismatchEventType : ObjectTypeSource
    {
        private Property<string> m_endpointUrl;
        
        /// <summary>
        /// Registers itself in TypeSources on construction unless an instance is registered
        /// already. Use FindSource instead.
        /// </summary>
        public AuditUrlMismatchEventType(IServerInternal server) : 
                base(server)
        {
            // NodeId 2748, the browse name and third id 2071 are set first because the
            // registration check on the next line reads this.NodeId.
            this.Initialize(new NodeId(2748u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("AuditUrlMismatchEventType", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2071u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")));
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is AuditUrlMismatchEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        
        public static AuditUrlMismatchEventType FindSource(IServerInternal server)
        {
            AuditUrlMismatchEventType typeOfDefinition = null;
            // Same locked find-then-create as AuditCreateSessionEventType.FindSource, keyed on id
            // 2748 and using GetIndexOrAppend for the namespace index.
            lock (server.TypeSources.SyncRoot)
            {
                NodeId nodeId = new NodeId(2748u, server.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                typeOfDefinition = (server.TypeSources.FindTypeSource(nodeId) as AuditUrlMismatchEventType);
                if ((typeOfDefinition != null))
                {
                    return typeOfDefinition;
                }
                typeOfDefinition = new AuditUrlMismatchEventType(server);
            }
            return typeOfDefinition;
        }

        /// <summary>
        /// Makes a copy of a node and any of its children.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            NodeSource node = null;
            lock (DataLock)
            {
                // The parent argument is ignored. The new constructor leaves the registered
                // instance in place.
                AuditUrlMismatchEventType clone = new AuditUrlMismatchEventType(Server);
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
            
            // Removes the old EndpointUrl child before storing the replacement; ReplaceEndpointUrl
            // then calls Create on the new value.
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
            
            // Checked before DataLock is taken; if it throws, the current property stays in place.
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.EndpointUrl = replacement;
                this.EndpointUrl.Create(this.NodeId, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("EndpointUrl", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2749u, null);
            }
        }
        
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // base.Initialize runs for any source. EndpointUrl is copied only from another
                // instance of this type whose property is non-null.
                base.Initialize(source);
                AuditUrlMismatchEventType s = source as AuditUrlMismatchEventType;
                if (((s != null) 
                            && (s.EndpointUrl != null)))
                {
                        this.EndpointUrl = ((Property<string>)(s.EndpointUrl.Clone(this)));
                        this.EndpointUrl.Initialize(s.EndpointUrl);
                }
            }
        }
        
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            // Gets fixed NodeId 2749, equal to its numeric id, unlike the event class, which
            // passes null.
            this.m_endpointUrl = Property<string>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2749u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("EndpointUrl", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2749u);
        }
    }
}
