/*
 * Defines the type-model node for session-creation audit events, registered in server.TypeSources
 * under NodeId 2071 in the UA namespace. It holds the same four template properties that event
 * instances copy. FindSource is the lookup AuditCreateSessionEvent uses: under the TypeSources
 * lock it returns the registered instance or constructs one, and construction registers it.
 * Properties are read and replaced under DataLock, and Initialize copies them from another
 * instance of this type. Unlike event instances, this type's default properties receive fixed
 * NodeIds equal to their numeric ids.
 */
namespace Opc.Ua.Server
{
    using System;
    using Opc.Ua;
    
    public class AuditCreateSessionEventType : ObjectTypeSource
    {
        /// <summary>
        /// Template properties. AuditCreateSessionEvent.Initialize clones them into an event when
        /// this type is passed as the source. Each one changes only through its protected setter,
        /// which detaches the old child first.
        /// </summary>
        private Property<string> m_secureChannelId;
        private Property<byte[]> m_clientCertificate;
        private Property<string> m_clientCertificateThumbprint;
        private Property<double> m_revisedSessionTimeout;
        
        /// <summary>
        /// The constructor registers itself in server.TypeSources unless an instance is already
        /// registered for the same server. Use FindSource to reuse an existing registration.
        /// </summary>
        public AuditCreateSessionEventType(IServerInternal server) : 
                base(server)
        {
            // Sets NodeId 2071, browse name AuditCreateSessionEventType and 2069 as the third id,
            // all with the index GetNamespaceIndex returns for the UA namespace URI. The NodeId
            // has to be set before the registration check that follows, because that check looks
            // up by this.NodeId.
            this.Initialize(new NodeId(2071u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("AuditCreateSessionEventType", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2069u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")));
            // The is-check treats an entry of any other type the same as a missing entry, so such
            // an entry is overwritten by this instance.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is AuditCreateSessionEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        
        public static AuditCreateSessionEventType FindSource(IServerInternal server)
        {
            AuditCreateSessionEventType typeOfDefinition = null;
            // The find-then-create sequence runs under TypeSources.SyncRoot, so two concurrent
            // FindSource calls cannot both miss and each register their own instance.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the UA namespace URI to the table when it is absent, so
                // the id built here has an index even on a server that has not listed the URI yet.
                // The constructor then reads the same URI with GetNamespaceIndex.
                NodeId nodeId = new NodeId(2071u, server.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                // The as-cast yields null both for a missing entry and for an entry of another
                // type, and both cases fall through to construction.
                typeOfDefinition = (server.TypeSources.FindTypeSource(nodeId) as AuditCreateSessionEventType);
                if ((typeOfDefinition != null))
                {
                    return typeOfDefinition;
                }
                // Because the lookup just failed, the constructor's own check finds no instance of
                // this type and registers the new one.
                typeOfDefinition = new AuditCreateSessionEventType(server);
            }
            return typeOfDefinition;
        }

        /// <summary>
        /// Makes a copy of a node and any of its children.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            // The clone is built by the constructor and filled by Initialize(this), which copies
            // base state and the four properties. The parent argument is not passed on to it.
            NodeSource node = null;
            lock (DataLock)
            {
                AuditCreateSessionEventType clone = new AuditCreateSessionEventType(Server);
                // The constructor leaves the registered instance in TypeSources in place.
                clone.Initialize(this);
                node = clone;
            }
            return node;
        }
        
        /// <summary>
        /// An identifier for the secure channel associated with the session.
        /// </summary>
        public Property<string> SecureChannelId
        {
            // DataLock makes a read wait for any Replace call in progress, since Replace holds the
            // lock across both the swap and Create.
            get
            {
                lock (DataLock)
                {
                    return m_secureChannelId;
                }
            }
            
            // Removes the previous child before storing the new value; assigning null clears the
            // field after the removal.
            protected set
            {
                lock (DataLock)
                {
                    if ((m_secureChannelId != null))
                    {
                        RemoveChild(m_secureChannelId);
                    }

                    m_secureChannelId = value;
                }
            }
        }
        
        /// <summary>
        /// An identifier for the secure channel associated with the session.
        /// </summary>
        public void ReplaceSecureChannelId(Property<string> replacement)
        {
            if ((replacement == null))
            {
                throw new System.ArgumentNullException("replacement");
            }
            
            // Runs before DataLock is taken; if it throws, the current property stays in place.
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.SecureChannelId = replacement;
                // The arguments match the default built in InitializeChildren except that no fixed
                // NodeId is passed. A replacement therefore does not get id 2072 from this call,
                // even though the default property had it.
                this.SecureChannelId.Create(this.NodeId, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("SecureChannelId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2072u, null);
            }
        }
        
        /// <summary>
        /// The application instance certificate provided by the client in the CreateSession request.
        /// </summary>
        public Property<byte[]> ClientCertificate
        {
            get
            {
                lock (DataLock)
                {
                    return this.m_clientCertificate;
                }
            }
            
            protected set
            {
                lock (DataLock)
                {
                    if ((this.m_clientCertificate != null))
                    {
                        this.RemoveChild(this.m_clientCertificate);
                    }

                    this.m_clientCertificate = value;
                }
            }
        }
        
        /// <summary>
        /// The application instance certificate provided by the client in the CreateSession request.
        /// </summary>
        public void ReplaceClientCertificate(Property<byte[]> replacement)
        {
            if ((replacement == null))
            {
                throw new System.ArgumentNullException("replacement");
            }
            
            // Same sequence as ReplaceSecureChannelId, with browse name ClientCertificate and
            // numeric id 2073. The default property from InitializeChildren also had NodeId 2073.
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.ClientCertificate = replacement;
                this.ClientCertificate.Create(this.NodeId, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ClientCertificate", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2073u, null);
            }
        }
        
        /// <summary>
        /// The thumbprint of the application instance certificate.
        /// </summary>
        public Property<string> ClientCertificateThumbprint
        {
            get
            {
                lock (DataLock)
                {
                    return this.m_clientCertificateThumbprint;
                }
            }
            
            protected set
            {
                lock (DataLock)
                {
                    if ((this.m_clientCertificateThumbprint != null))
                    {
                        this.RemoveChild(this.m_clientCertificateThumbprint);
                    }

                    this.m_clientCertificateThumbprint = value;
                }
            }
        }
        
        /// <summary>
        /// The thumbprint of the application instance certificate.
        /// </summary>
        public void ReplaceClientCertificateThumbprint(Property<string> replacement)
        {
            if ((replacement == null))
            {
                throw new System.ArgumentNullException("replacement");
            }
            
            // Same sequence, with browse name ClientCertificateThumbprint and numeric id 2747.
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.ClientCertificateThumbprint = replacement;
                this.ClientCertificateThumbprint.Create(this.NodeId, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ClientCertificateThumbprint", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2747u, null);
            }
        }
        
        /// <summary>
        /// The revised session timeout negotiated by the server.
        /// </summary>
        public Property<double> RevisedSessionTimeout
        {
            get
            {
                lock (DataLock)
                {
                    return this.m_revisedSessionTimeout;
                }
            }
            
            protected set
            {
                lock (DataLock)
                {
                    if ((this.m_revisedSessionTimeout != null))
                    {
                        this.RemoveChild(this.m_revisedSessionTimeout);
                    }

                    this.m_revisedSessionTimeout = value;
                }
            }
        }
        
        /// <summary>
        /// The revised session timeout negotiated by the server.
        /// </summary>
        public void ReplaceRevisedSessionTimeout(Property<double> replacement)
        {
            if ((replacement == null))
            {
                throw new System.ArgumentNullException("replacement");
            }
            
            // Same sequence, with browse name RevisedSessionTimeout and numeric id 2074.
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.RevisedSessionTimeout = replacement;
                this.RevisedSessionTimeout.Create(this.NodeId, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("RevisedSessionTimeout", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2074u, null);
            }
        }
        
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // base.Initialize runs for any source type; the property copies below happen only
                // when the source is this type.
                base.Initialize(source);
                AuditCreateSessionEventType s = source as AuditCreateSessionEventType;
                // A property that is null on the source leaves this node's own property untouched
                // instead of clearing it.
                if (((s != null) 
                            && (s.SecureChannelId != null)))
                {
                        // Clone(this) parents the copy to this node, then Initialize transfers the
                        // source property's state into it.
                        this.SecureChannelId = ((Property<string>)(s.SecureChannelId.Clone(this)));
                        this.SecureChannelId.Initialize(s.SecureChannelId);
                }
                
                if (((s != null) 
                            && (s.ClientCertificate != null)))
                {
                        this.ClientCertificate = ((Property<byte[]>)(s.ClientCertificate.Clone(this)));
                        this.ClientCertificate.Initialize(s.ClientCertificate);
                }
                
                if (((s != null) 
                            && (s.ClientCertificateThumbprint != null)))
                {
                        this.ClientCertificateThumbprint = ((Property<string>)(s.ClientCertificateThumbprint.Clone(this)));
                        this.ClientCertificateThumbprint.Initialize(s.ClientCertificateThumbprint);
                }
                
                if (((s != null) 
                            && (s.RevisedSessionTimeout != null)))
                {
                        this.RevisedSessionTimeout = ((Property<double>)(s.RevisedSessionTimeout.Clone(this)));
                        this.RevisedSessionTimeout.Initialize(s.RevisedSessionTimeout);
                }
            }
        }
        
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            // Each default property gets a fixed NodeId equal to its numeric id in the UA
            // namespace index: 2072, 2073, 2747 and 2074, in the order they are built here.
            this.m_secureChannelId = Property<string>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2072u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("SecureChannelId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2072u);
            this.m_clientCertificate = Property<byte[]>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2073u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("ClientCertificate", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2073u);
            this.m_clientCertificateThumbprint = Property<string>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2747u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("ClientCertificateThumbprint", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2747u);
            this.m_revisedSessionTimeout = Property<double>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2074u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("RevisedSessionTimeout", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2074u);
        }
    }
}
