/*
 * Holds the AuditEventType type node that FindSource hands out to a server's audit events, with
 * five property declarations as children. FindSource, under the type sources' SyncRoot, returns
 * the registered node or builds one, and construction itself registers the node unless an
 * AuditEventType is already stored under its NodeId. The declarations are built in
 * InitializeChildren with fixed NodeIds, swapped through the Replace methods and copied by
 * Initialize from another AuditEventType; AuditEvent.Initialize clones them into events. Child
 * fields are read and written under DataLock.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of a AuditEventType ObjectType. 
    /// </summary>
    public class AuditEventType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default attribute values.
        /// </summary>
        public AuditEventType(IServerInternal server) 
        :
            base(server)
        {
            // Sets the node's NodeId from 2052, the AuditEventType browse name and a third NodeId
            // from 2041, each in the namespace index looked up for the standard URI; the
            // registration check below reads this.NodeId, so it has to follow this call.
            Initialize(
                new NodeId(2052, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("AuditEventType", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2041, this.GetNamespaceIndex("http://opcfoundation.org/UA/")));

            // Registers this node with the server as soon as it is built, unless an AuditEventType
            // is already stored under this NodeId, so the constructor call in Clone leaves it.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is AuditEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the the source for the type, creating a new one if necessary.
        /// </summary>
        public static AuditEventType FindSource(IServerInternal server)
        {
            AuditEventType source = null;
            // SyncRoot is held across both the lookup and the construction, so two concurrent
            // FindSource calls cannot both miss and both build a node; the constructor's
            // FindTypeSource and SetTypeSource calls also run under this lock.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the standard namespace URI to the server's table when it
                // is missing and returns its index; the explicit cast requires NamespaceUris to be
                // a StringTable and throws InvalidCastException otherwise.
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.AuditEventType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Namespaces.OpcUa));
                // The as cast gives null both when nothing is registered and when a node of
                // another type sits under this NodeId, so both cases fall through to construction,
                // whose check then overwrites that entry.
                source = server.TypeSources.FindTypeSource(typeId) as AuditEventType;

                if (source != null)
                {
                    // The lock statement releases SyncRoot on this early return as on any other
                    // exit.
                    return source;
                }

                // No explicit registration follows: the constructor stores the new node as the
                // type source, which lets the next FindSource call return it instead of building
                // another. That holds only while the NodeId the constructor builds equals typeId
                // above.
                source = new AuditEventType(server);
            }

            return source;
        }

        /// <summary>
        /// Makes a copy of the node.
        /// </summary>
        public override Opc.Ua.NodeSource Clone(Opc.Ua.NodeSource parent)
        {
            // DataLock is held so the Replace methods cannot swap a declaration while Initialize
            // copies it into the new node.
            lock (DataLock)
            {
                // Building the copy leaves the source registered under the same NodeId in the
                // server's type sources, so after Clone returns FindSource hands out the same node.
                AuditEventType copy = new AuditEventType(this.Server);
                // Initialize sees an AuditEventType source, so after the base copy it clones each
                // non-null property declaration with the copy as parent.
                copy.Initialize(this);
                return copy;
            }
        }

        #region ActionTimeStamp Property
     
        /// <summary>
        /// The data source associated with this component of the instance declaration.
        /// </summary>
        public Opc.Ua.Server.Property<System.DateTime> ActionTimeStamp
        {
            // Returns the declaration that AuditEvent.Initialize clones into an event when given
            // this type node as its source, so a replacement here shows up in events initialized
            // from this node afterwards.
            get
            {
                lock (DataLock)
                {
                    return m_actionTimeStamp;
                }
            }

            // Protected; outside code swaps the declaration through ReplaceActionTimeStamp, which
            // also calls Create on it.
            protected set
            {
                lock (DataLock)
                {
                    if (m_actionTimeStamp != null)
                    {
                        // The old declaration goes to RemoveChild before the field takes the new
                        // one.
                        RemoveChild(m_actionTimeStamp);
                    }

                    m_actionTimeStamp = value;
                }
            }
        }

        /// <summary>
        /// Replaces the ActionTimeStamp with another node in the address space.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">when replacement is null</exception>
        public void ReplaceActionTimeStamp(Opc.Ua.Server.Property<System.DateTime> replacement)
        {
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            // Called before the lock and before the field changes, so if it throws the old
            // declaration stays in place.
            CheckNodeManagerState();

            lock (DataLock)
            {
                ActionTimeStamp = replacement;

                // Unlike InitializeChildren, which gives the default declaration a NodeId built
                // from 2053, this passes null as the NodeId argument; the numeric id 2053 is still
                // passed.
                ActionTimeStamp.Create(
                    this.NodeId, 
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    null,
                    new QualifiedName("ActionTimeStamp", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    2053, 
                    null);
            }
        }
        #endregion
        
        #region Status Property
     
        /// <summary>
        /// The data source associated with this component of the instance declaration.
        /// </summary>
        public Opc.Ua.Server.Property<bool> Status
        {
            get
            {
                lock (DataLock)
                {
                    return m_status;
                }
            }

            protected set
            {
                // The setters take DataLock themselves; Initialize and the Replace methods call
                // them while already holding it, which C# locks allow on the same thread.
                lock (DataLock)
                {
                    if (m_status != null)
                    {
                        RemoveChild(m_status);
                    }

                    m_status = value;
                }
            }
        }

        /// <summary>
        /// Replaces the Status with another node in the address space.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">when replacement is null</exception>
        public void ReplaceStatus(Opc.Ua.Server.Property<bool> replacement)
        {
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // Setting the field first lets Create be called on the new declaration through the
                // getter.
                Status = replacement;

                // 2054 is the same id InitializeChildren gives Status.
                Status.Create(
                    this.NodeId, 
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    null,
                    new QualifiedName("Status", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    2054, 
                    null);
            }
        }
        #endregion
        
        #region ServerId Property
     
        /// <summary>
        /// The data source associated with this component of the instance declaration.
        /// </summary>
        public Opc.Ua.Server.Property<string> ServerId
        {
            get
            {
                lock (DataLock)
                {
                    return m_serverId;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_serverId != null)
                    {
                        RemoveChild(m_serverId);
                    }

                    m_serverId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the ServerId with another node in the address space.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">when replacement is null</exception>
        public void ReplaceServerId(Opc.Ua.Server.Property<string> replacement)
        {
            // A null replacement throws here, before the field or the children change.
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                ServerId = replacement;

                // 2055 pairs with the ServerId browse name, as in InitializeChildren.
                ServerId.Create(
                    this.NodeId, 
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    null,
                    new QualifiedName("ServerId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    2055, 
                    null);
            }
        }
        #endregion
        
        #region ClientAuditEntryId Property
     
        /// <summary>
        /// The data source associated with this component of the instance declaration.
        /// </summary>
        public Opc.Ua.Server.Property<string> ClientAuditEntryId
        {
            get
            {
                lock (DataLock)
                {
                    return m_clientAuditEntryId;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_clientAuditEntryId != null)
                    {
                        RemoveChild(m_clientAuditEntryId);
                    }

                    m_clientAuditEntryId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the ClientAuditEntryId with another node in the address space.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">when replacement is null</exception>
        public void ReplaceClientAuditEntryId(Opc.Ua.Server.Property<string> replacement)
        {
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // Example: after ReplaceClientAuditEntryId(p), the getter returns p and the
                // previous declaration has gone through RemoveChild; events initialized from this
                // node later clone p.
                ClientAuditEntryId = replacement;

                // 2056, matching ClientAuditEntryId in InitializeChildren.
                ClientAuditEntryId.Create(
                    this.NodeId, 
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    null,
                    new QualifiedName("ClientAuditEntryId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    2056, 
                    null);
            }
        }
        #endregion
        
        #region ClientUserId Property
     
        /// <summary>
        /// The data source associated with this component of the instance declaration.
        /// </summary>
        public Opc.Ua.Server.Property<string> ClientUserId
        {
            get
            {
                lock (DataLock)
                {
                    return m_clientUserId;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_clientUserId != null)
                    {
                        RemoveChild(m_clientUserId);
                    }

                    m_clientUserId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the ClientUserId with another node in the address space.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">when replacement is null</exception>
        public void ReplaceClientUserId(Opc.Ua.Server.Property<string> replacement)
        {
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                ClientUserId = replacement;

                // 2057, the last of the ids 2053 to 2057 this class uses.
                ClientUserId.Create(
                    this.NodeId, 
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    null,
                    new QualifiedName("ClientUserId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                    2057, 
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
            // The whole copy runs under DataLock; the setters below take it again on the same
            // thread, which C# allows.
            lock (DataLock)
            {
                // Unlike AuditEvent.Initialize, the base copy runs for any source; only the
                // property copies below depend on the source being an AuditEventType.
                base.Initialize(source);

                // Any other source type makes instance null, so none of the five declarations is
                // touched and this node keeps the ones it already has.
                AuditEventType instance = source as AuditEventType;
                
                // A declaration is copied only when the source has one; a null on the source
                // leaves this node's own declaration in place rather than clearing it.
                if (instance != null && instance.ActionTimeStamp != null)    
                {
                    // The clone is parented to this node, and the setter hands the previous
                    // declaration to RemoveChild first.
                    this.ActionTimeStamp = (Opc.Ua.Server.Property<System.DateTime>)instance.ActionTimeStamp.Clone(this);
                    // Copies the source declaration's state onto the clone, reached through the
                    // getter, which now returns it.
                    this.ActionTimeStamp.Initialize(instance.ActionTimeStamp);
                }

                if (instance != null && instance.Status != null)    
                {
                    this.Status = (Opc.Ua.Server.Property<bool>)instance.Status.Clone(this);
                    this.Status.Initialize(instance.Status);
                }

                if (instance != null && instance.ServerId != null)    
                {
                    this.ServerId = (Opc.Ua.Server.Property<string>)instance.ServerId.Clone(this);
                    this.ServerId.Initialize(instance.ServerId);
                }

                if (instance != null && instance.ClientAuditEntryId != null)    
                {
                    this.ClientAuditEntryId = (Opc.Ua.Server.Property<string>)instance.ClientAuditEntryId.Clone(this);
                    this.ClientAuditEntryId.Initialize(instance.ClientAuditEntryId);
                }

                // Last of the five; a property added to this type needs a block here too, or Clone
                // will not carry it to the copy.
                if (instance != null && instance.ClientUserId != null)    
                {
                    this.ClientUserId = (Opc.Ua.Server.Property<string>)instance.ClientUserId.Clone(this);
                    this.ClientUserId.Initialize(instance.ClientUserId);
                }
            }
        }
        
        /// <summary>
        /// Initializes all of the data source children.
        /// </summary>
        protected override void InitializeChildren()
        {
            // The base children are built first, then the five declarations.
            base.InitializeChildren();
            
            // Each declaration gets this node as parent, a HasProperty reference, a NodeId built
            // from its numeric id in the standard namespace, and that same id, 2053 through 2057;
            // AuditEvent builds the same properties with a null NodeId.
            m_actionTimeStamp = Opc.Ua.Server.Property<System.DateTime>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2053, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("ActionTimeStamp", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2053);
            
            m_status = Opc.Ua.Server.Property<bool>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2054, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("Status", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2054);
            
            m_serverId = Opc.Ua.Server.Property<string>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2055, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("ServerId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2055);
            
            m_clientAuditEntryId = Opc.Ua.Server.Property<string>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2056, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("ClientAuditEntryId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2056);
            
            // 2057 closes the sequence the Replace methods reuse.
            m_clientUserId = Opc.Ua.Server.Property<string>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2057, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("ClientUserId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2057);
        }

        #region Private Fields
        /// <summary>
        /// The current declarations, one per property; AuditEvent.Initialize reads them through the
        /// getters, and a null field means that property is not copied into events.
        /// </summary>
        private Opc.Ua.Server.Property<System.DateTime> m_actionTimeStamp;
        private Opc.Ua.Server.Property<bool> m_status;
        private Opc.Ua.Server.Property<string> m_serverId;
        private Opc.Ua.Server.Property<string> m_clientAuditEntryId;
        private Opc.Ua.Server.Property<string> m_clientUserId;
        #endregion
        #endregion
    }
}
