using System;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of a AuditChannelEventType ObjectType. 
    /// </summary>
    public class AuditChannelEventType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default attribute values.
        /// </summary>
        public AuditChannelEventType(IServerInternal server) 
        :
            base(server)
        {
            // The supertype is 2058, the AuditSecurityEventType node; this type adds only the
            // SecureChannelId property.
            Initialize(
                new NodeId(2059, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("AuditChannelEventType", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2058, this.GetNamespaceIndex("http://opcfoundation.org/UA/")));

            if (!(server.TypeSources.FindTypeSource(this.NodeId) is AuditChannelEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the the source for the type, creating a new one if necessary.
        /// </summary>
        public static AuditChannelEventType FindSource(IServerInternal server)
        {
            AuditChannelEventType source = null;
            // The type-source lock covers both the lookup and the construction, so concurrent
            // callers end up with the same registered node.
            lock (server.TypeSources.SyncRoot)
            {
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.AuditChannelEventType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Namespaces.OpcUa));
                source = server.TypeSources.FindTypeSource(typeId) as AuditChannelEventType;

                if (source != null)
                {
                    return source;
                }

                source = new AuditChannelEventType(server);
            }

            return source;
        }

        /// <summary>
        /// Makes a copy of the node.
        /// </summary>
        public override Opc.Ua.NodeSource Clone(Opc.Ua.NodeSource parent)
        {
            lock (DataLock)
            {
                // Construction leaves the registered source for the type in place, so the copy
                // does not replace it.
                AuditChannelEventType copy = new AuditChannelEventType(this.Server);
                copy.Initialize(this);
                return copy;
            }
        }

        #region SecureChannelId Property
     
        /// <summary>
        /// The data source associated with this component of the instance declaration.
        /// </summary>
        public Opc.Ua.Server.Property<string> SecureChannelId
        {
            get
            {
                lock (DataLock)
                {
                    return m_secureChannelId;
                }
            }

            // The protected setter removes the current SecureChannelId child before storing the
            // new one, so only one such child is ever attached.
            protected set
            {
                lock (DataLock)
                {
                    if (m_secureChannelId != null)
                    {
                        RemoveChild(m_secureChannelId);
                    }

                    m_secureChannelId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the SecureChannelId with another node in the address space.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">when replacement is null</exception>
        public void ReplaceSecureChannelId(Opc.Ua.Server.Property<string> replacement)
        {
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                SecureChannelId = replacement;

                // Numeric id 2745 must stay equal to the NodeId and numeric id given to
                // SecureChannelId in InitializeChildren.
                SecureChannelId.Create(
                    this.NodeId, 
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    null,
                    new QualifiedName("SecureChannelId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    2745, 
                    null);
            }
        }
        #endregion
    
        #endregion

        #region Protected Members
        
        /// <summary>
        /// Initializes the instance with the default values.
        /// </summary>
        public override void Initialize(Opc.Ua.NodeSource source)
        {
            lock (DataLock)
            {
                // The base class is initialized before the property is copied, so the cloned child
                // replaces the one the base step left in place.
                base.Initialize(source);

                AuditChannelEventType instance = source as AuditChannelEventType;
                
                // The property is copied only when the source is an AuditChannelEventType and has
                // a SecureChannelId; otherwise the default child is kept.
                if (instance != null && instance.SecureChannelId != null)    
                {
                    this.SecureChannelId = (Opc.Ua.Server.Property<string>)instance.SecureChannelId.Clone(this);
                    this.SecureChannelId.Initialize(instance.SecureChannelId);
                }
            }
        }
        
        /// <summary>
        /// Initializes all of the data source children.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
            
            // Unlike the inherited audit properties, this child's NodeId and numeric id are both
            // 2745 in the standard namespace.
            m_secureChannelId = Opc.Ua.Server.Property<string>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2745, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("SecureChannelId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2745);
        }

        #region Private Fields
        private Opc.Ua.Server.Property<string> m_secureChannelId;
        #endregion
        #endregion
    }
}
