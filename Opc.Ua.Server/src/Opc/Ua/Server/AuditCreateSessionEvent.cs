/*
 * Models one audit event node for session creation in the server's address space. The node carries
 * four child properties: secure channel id, client certificate, certificate thumbprint and revised
 * session timeout. Each instance gets the AuditCreateSessionEventType through FindSource in its
 * constructor, and the static Construct overloads pass that type's NodeId as the type definition
 * when they initialize. InitializeChildren builds the four default properties. The Replace methods
 * swap one of them for a caller-supplied property and create it under this node, and Initialize
 * copies properties from another event of this class or from the type definition. Every property
 * read and write happens under DataLock.
 */
namespace Opc.Ua.Server
{
    using System;
    using Opc.Ua;
    
    public class AuditCreateSessionEvent : AuditSessionEvent
    {
        /// <summary>
        /// Type definition returned by FindSource in the constructor; in this file only its NodeId
        /// is read, by the Construct overloads. It is still null while the base constructor runs,
        /// because this class's constructor body assigns it afterwards.
        /// </summary>
        private AuditCreateSessionEventType m_typeDefinition;
        /// <summary>
        /// Child property nodes built by InitializeChildren and swapped through the protected
        /// setters. Each setter detaches the previous value with RemoveChild before it stores the
        /// new one.
        /// </summary>
        private Property<string> m_secureChannelId;
        private Property<byte[]> m_clientCertificate;
        private Property<string> m_clientCertificateThumbprint;
        private Property<double> m_revisedSessionTimeout;
        
        /// <summary>
        /// Protected, so instances come from Construct or Clone, and both follow construction with
        /// an Initialize call.
        /// </summary>
        protected AuditCreateSessionEvent(IServerInternal server, NodeSource parent) : 
                base(server, parent)
        {
            // FindSource returns the instance already registered in server.TypeSources under id
            // 2071, or creates one and lets it register, so repeated constructions on one server
            // reuse the registered type object instead of building new ones.
            m_typeDefinition = AuditCreateSessionEventType.FindSource(server);
        }
        
        /// <summary>
        /// Hides the base Construct so callers get this class. The new instance is initialized with
        /// the caller's reference type, node id, browse name and numeric id, plus the type
        /// definition's NodeId, which exists only because the constructor has already run
        /// FindSource.
        /// </summary>
        public static new AuditCreateSessionEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            AuditCreateSessionEvent component = new AuditCreateSessionEvent(server, parent);
            component.Initialize(referenceTypeId, nodeId, browseName, numericId, component.m_typeDefinition.NodeId);
            return component;
        }

        /// <summary>
        /// Parentless form: it passes null ids, a null browse name and numeric id 0, and keeps only
        /// the type definition NodeId; the base Initialize decides what those nulls become.
        /// </summary>
        public static new AuditCreateSessionEvent Construct(IServerInternal server)
        {
            AuditCreateSessionEvent component = new AuditCreateSessionEvent(server, null);
            component.Initialize(null, null, null, 0, component.m_typeDefinition.NodeId);
            return component;
        }

        /// <summary>
        /// Makes a copy of a node and any of its children.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            NodeSource node = null;
            // The new instance gets the supplied parent, and Initialize(this) takes the
            // event-instance branch, so base state and all four properties are copied from this
            // node while its DataLock is held.
            lock (DataLock)
            {
                AuditCreateSessionEvent clone = new AuditCreateSessionEvent(Server, parent);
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
            // Reading under DataLock makes a read wait for any Replace call in progress, which
            // holds the lock across both the swap and Create. A reader therefore never sees a
            // replacement before Create has run on it.
            get
            {
                lock (DataLock)
                {
                    return m_secureChannelId;
                }
            }
            
            // Assigning null also works: the old child is removed and the field cleared. The new
            // value is not attached as a child here; the Replace methods call Create on it
            // afterwards, and Initialize passes in a clone already parented to this node.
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
            // Null is rejected before any state changes, so a failed call leaves the current
            // property in place.
            if ((replacement == null))
            {
                throw new System.ArgumentNullException("replacement");
            }
            
            // Runs before DataLock is taken and before the swap; if it throws, nothing has been
            // replaced.
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.SecureChannelId = replacement;
                // Create gets the same values InitializeChildren gives Property.Construct:
                // reference type 46, no fixed NodeId, browse name SecureChannelId and numeric id
                // 2072. All of them use the index GetNamespaceIndex returns for the UA namespace
                // URI, and this node's NodeId is the first argument.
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
            
            // Same removal rule as the SecureChannelId setter: the old child is detached first,
            // and null clears the field.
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
            
            // Same sequence as ReplaceSecureChannelId: null check, CheckNodeManagerState, swap
            // under DataLock, then Create with browse name ClientCertificate and numeric id 2073.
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
            
            // Same sequence again, with browse name ClientCertificateThumbprint and numeric id
            // 2747.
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
            
            // Same sequence again, with browse name RevisedSessionTimeout and numeric id 2074.
            this.CheckNodeManagerState();
            lock (DataLock)
            {
                this.RevisedSessionTimeout = replacement;
                this.RevisedSessionTimeout.Create(this.NodeId, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("RevisedSessionTimeout", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2074u, null);
            }
        }
        
        /// <summary>
        /// Initializes the instance from another instance.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // The source may be another event of this class or the type definition. Only the
                // event case runs base.Initialize, so copying from the type model touches just the
                // four properties below. A null source matches neither cast and changes nothing.
                AuditCreateSessionEvent instance = source as AuditCreateSessionEvent;
                if ((instance != null))
                {
                    base.Initialize(source);
                }

                // check if the source is actually an instance of the Type Model.
                AuditCreateSessionEventType typedSource = source as AuditCreateSessionEventType;
                // For each property a type-definition source takes precedence over an event
                // source. If neither supplies a non-null property, the current child is kept,
                // because the setter is never called.
                if (((typedSource != null) 
                            && (typedSource.SecureChannelId != null)))
                {
                        // Clone(this) makes the copy a child of this node, and Initialize then
                        // copies the source property's state into it. The setter has already
                        // removed the old child by the time Initialize runs.
                        this.SecureChannelId = ((Property<string>)(typedSource.SecureChannelId.Clone(this)));
                        this.SecureChannelId.Initialize(typedSource.SecureChannelId);
                }
                else if (((instance != null) 
                            && (instance.SecureChannelId != null)))
                {
                        this.SecureChannelId = ((Property<string>)(instance.SecureChannelId.Clone(this)));
                        this.SecureChannelId.Initialize(instance.SecureChannelId);
                }
                
                if (((typedSource != null) 
                            && (typedSource.ClientCertificate != null)))
                {
                        this.ClientCertificate = ((Property<byte[]>)(typedSource.ClientCertificate.Clone(this)));
                        this.ClientCertificate.Initialize(typedSource.ClientCertificate);
                }
                else if (((instance != null) 
                            && (instance.ClientCertificate != null)))
                {
                        this.ClientCertificate = ((Property<byte[]>)(instance.ClientCertificate.Clone(this)));
                        this.ClientCertificate.Initialize(instance.ClientCertificate);
                }
                
                if (((typedSource != null) 
                            && (typedSource.ClientCertificateThumbprint != null)))
                {
                        this.ClientCertificateThumbprint = ((Property<string>)(typedSource.ClientCertificateThumbprint.Clone(this)));
                        this.ClientCertificateThumbprint.Initialize(typedSource.ClientCertificateThumbprint);
                }
                else if (((instance != null) 
                            && (instance.ClientCertificateThumbprint != null)))
                {
                        this.ClientCertificateThumbprint = ((Property<string>)(instance.ClientCertificateThumbprint.Clone(this)));
                        this.ClientCertificateThumbprint.Initialize(instance.ClientCertificateThumbprint);
                }
                
                if (((typedSource != null) 
                            && (typedSource.RevisedSessionTimeout != null)))
                {
                        this.RevisedSessionTimeout = ((Property<double>)(typedSource.RevisedSessionTimeout.Clone(this)));
                        this.RevisedSessionTimeout.Initialize(typedSource.RevisedSessionTimeout);
                }
                else if (((instance != null) 
                            && (instance.RevisedSessionTimeout != null)))
                {
                        this.RevisedSessionTimeout = ((Property<double>)(instance.RevisedSessionTimeout.Clone(this)));
                        this.RevisedSessionTimeout.Initialize(instance.RevisedSessionTimeout);
                }
            }
        }
        
        /// <summary>
        /// The base children are built first, then these four properties. Each one passes null as
        /// its node id, unlike the type definition, which gives its properties fixed ids. For
        /// example, the thumbprint here gets numeric id 2747 but no NodeId, while in
        /// AuditCreateSessionEventType it gets NodeId 2747 as well.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            this.m_secureChannelId = Property<string>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("SecureChannelId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2072u);
            this.m_clientCertificate = Property<byte[]>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ClientCertificate", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2073u);
            this.m_clientCertificateThumbprint = Property<string>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ClientCertificateThumbprint", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2747u);
            this.m_revisedSessionTimeout = Property<double>.Construct(this.Server, this, new NodeId(46u, this.GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("RevisedSessionTimeout", this.GetNamespaceIndex("http://opcfoundation.org/UA/")), 2074u);
        }
    }
}
